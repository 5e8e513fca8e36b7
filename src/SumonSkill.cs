/*
 * Two-sided summon skill that places the left and right snake objects at their points and then
 * activates both.
 */
using UnityEngine;

public class SumonSkill : SkillTwoSide 
{
	public GameObject snakeLeft;
	public GameObject snakeRight;

	public Transform snakePointLeft;
	public Transform snakePointRight;

	private string side;

	public void Sumon()
	{
		snakeLeft.transform.position = snakePointLeft.position;
		snakeRight.transform.position = snakePointRight.position;

		snakeLeft.SetActive(true);
		snakeRight.SetActive(true);
	}
}

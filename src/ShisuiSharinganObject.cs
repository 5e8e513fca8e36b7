/*
 * Effect object for the Sharingan ray skill. Start records the first sprite, and disabling or Hide
 * restores it. Explosion forwards to ShisuiSharinganScript, switching its ray from stunning to
 * killing. FinishSkill ends the two-sided skill, stops the ray check and clears the explosion
 * flag.
 */
using UnityEngine;

public class ShisuiSharinganObject : MonoBehaviour
{

	private Sprite startSprite;

	public ShisuiSharinganScript script;




	void Start ()
	{
		
		startSprite = GetComponent<SpriteRenderer> ().sprite;
		
		
	}

	void OnDisable ()
	{
		
		
		GetComponent<SpriteRenderer> ().sprite = startSprite;
		
	}

	public void MakeShisuiSound ()
	{
		SoundManager.Instance.MakeShisuiSharinganEffect ();
	}

	public void Hide ()
	{
		GetComponent<SpriteRenderer> ().sprite = startSprite;
		gameObject.SetActive (false);
	}

	public void Explosion ()
	{
		script.Explosion ();
	}

	public void FinishSkill ()
	{
		SkillTwoSide.Instance.FinishSkillAttack2Side ();
		SkillTwoSide.Instance.isActive = false;
		script.hasExplosion = false;
	}

	public void MakeSnakeSound()
	{
		SoundManager.Instance.MakeMissSound();
	}
	
}

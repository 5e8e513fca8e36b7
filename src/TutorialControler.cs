/*
 * Leads the tutorial level in three steps, each with its hint in tutorialText. First an enemy
 * comes and the hero strikes it with a tap on its side; that step ends once the enemy is dead.
 * Then the tutorial boss comes, and its arrows must be tapped in order before the time runs out;
 * BossInTutorial says "Oops!" or "Awesome!" and calls NextState when it is removed. The last
 * step praises the player and goes back to the menu after delayBeforeMenu.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class TutorialControler : MonoBehaviour
{
	public static TutorialControler instance;

	public Text tutorialText;
	public AbstractEnemy enemy;
	public GameObject boss;
	public float delayBeforeMenu = 2f;

	private int currentState;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		ShowState();
	}

	void Update()
	{
		// Only the enemy step ends by itself; the boss step waits for BossInTutorial.
		if (currentState == 0 && (enemy == null || enemy.isDie))
		{
			NextState();
		}
	}

	public void NextState()
	{
		currentState++;
		ShowState();
	}

	private void ShowState()
	{
		if (currentState == 0)
		{
			tutorialText.text = "Tap the side the enemy comes from to attack it!";
			if (enemy != null)
			{
				enemy.gameObject.SetActive(true);
			}
		}
		else if (currentState == 1)
		{
			tutorialText.text = "Tap left or right as the arrows show before the time runs out!";
			boss.SetActive(true);
		}
		else
		{
			tutorialText.text = "Well done! You are ready to fight.";
			StartCoroutine(ReturnToMenu());
		}
	}

	private IEnumerator ReturnToMenu()
	{
		yield return new WaitForSeconds(delayBeforeMenu);
		Application.LoadLevel(0);
	}
}

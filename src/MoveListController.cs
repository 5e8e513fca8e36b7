/*
 * Runs the boss tap challenge: enabling it starts the boss countdown, randomizes numArrow arrows
 * and switches the game state to Boss, and disabling switches it back to Game. Each tap on the
 * right or left half must match the current arrow, and the first wrong tap or the last correct one
 * ends the sequence through ProcessWhenFinishMove.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MoveListController : MonoBehaviour {

	public int numArrow;
	public ArrowScript[] arrows;

	public int currentStep;
	public static MoveListController instance;
	public GameObject bossCounter;
	public bool canPress = true;

	public int numSkillOfPlayer = 1;
	public string skillName = "Skill2";

	void Awake(){
		instance = this;
	}



	void OnEnable(){		


		bossCounter.SetActive (true);

		InitMoveList ();
		currentStep = 0;

		GameManagerTest.instance.GM.SetGameState (GameState.Boss);
	}

	void OnDisable(){
		GameManagerTest.instance.GM.SetGameState (GameState.Game);
	
	}




	// Update is called once per frame
	void Update () {
		
		Press ();
		
	}


	public void Press(){
		if (canPress && Input.GetMouseButtonDown (0)) {
			// Integer division: taps in the bottom fifth are ignored, e.g. below 216 px on a 1080
			// px screen; a tap exactly on the centre line matches neither half.
			if (Input.mousePosition.y > Screen.height / 5 && GameManager.Instance().gameState != GameState.Paused) {			

				if (Input.mousePosition.x > Screen.width / 2) {
					if (arrows [currentStep].currentDirection == "right") {						

						SoundManager.Instance.MakeClickSound ();
						arrows [currentStep].SetSpriteWhenPress (true);
						++currentStep;

						// Reaching numArrow ends the run and clears canPress, so currentStep never
						// indexes past the last arrow.
						if (currentStep == numArrow) {
							ProcessWhenFinishMove (true);
						}
					} else {						

						arrows [currentStep].SetSpriteWhenPress (false);
						ProcessWhenFinishMove (false);
					}
				}

				if (Input.mousePosition.x < Screen.width / 2) {
					if (arrows [currentStep].currentDirection == "left") {
						SoundManager.Instance.MakeClickSound ();
						arrows [currentStep].SetSpriteWhenPress (true);
						++currentStep;

						if (currentStep == numArrow) {
							ProcessWhenFinishMove (true);
						}
					} else {
						arrows [currentStep].SetSpriteWhenPress (false);
						ProcessWhenFinishMove (false);
					}
				}


			}
		}
	}

	public void ProcessWhenFinishMove(bool isSuccess){
		
		// Hiding the countdown first triggers its OnDisable, which fires the boss skill only if it
		// had already run out.
		bossCounter.SetActive (false);


		if (isSuccess) {			
			canPress = false;			
			ControllerUseSkill.Instance.SetUsingOneSkill ();
			ControllerUseSkill.Instance.gameObject.GetComponent<Animator> ().Play (skillName);			
		} else {			
			// A wrong tap makes the boss use its skill at once instead of waiting for the
			// countdown.
			Boss.instance.SKillAttack ();				
			SoundManager.Instance.MakeMissSound ();
			canPress = false;
		}
	}


	public IEnumerator HideMoveList(){
		yield return new WaitForSeconds (1f);
		gameObject.SetActive (false);
	}

	public void ChangeToNormal(){
		bossCounter.SetActive (false);
		AttackScript.Instance.isFightingWithBoss = false;
		MoveListHolder.instance.HideMoveList ();

	}
	public void ChangeToNormalWhenMiss(){
		AttackScript.Instance.isFightingWithBoss = false;

	}



	/// <summary>
	/// Only the first numArrow entries are enabled and randomized, each with 50 % odds; arrows must
	/// hold at least that many.
	/// </summary>
	public void InitMoveList(){		
		for (int i = 0; i < numArrow; i++) {			

			arrows [i].gameObject.SetActive (true);

			if (Random.value >= 0.5f) {
				arrows [i].SetSPrite ("right");
			} else {
				arrows [i].SetSPrite ("left");
			}
		}
		canPress = true;
	}



}

/*
 * Fire-ball skill. StartSkillFire opens a window in which screen taps turn the hero. ThrowFireBall
 * spawns an item at throwPoint, aimed by the current direction. ReturnToIdle waits skillTime, then
 * closes the window and finishes the skill. FinishSkillAttackWhenMissBoss1 ends it early, clearing
 * the flag and stopping the pending wait.
 */
using UnityEngine;
using System.Collections;

public class GenFireBallScript : Skill1 {
	

	public float skillTime;
	
	public AttackScript attackControl;
    public ThrowScript throwScript;
    
	public Transform throwPoint;
	private DirectionControl directionControl;
	
	public GameObject item;

	private bool isUseSkill = false;

	public SkillScript skillScript;





	public void Start () {
		base.Start ();
		// These assignments overwrite any inspector-assigned attackControl and throwScript with
		// this object's components.
		attackControl = GetComponent<AttackScript> ();
      throwScript = GetComponent<ThrowScript>();
		directionControl = GetComponent<DirectionControl> ();


	}

	void Update ()
	{
		if (isUseSkill) {




			if (Input.GetMouseButtonDown (0)) {

				// Taps in the bottom fifth of the screen are ignored, as is input while paused. On
				// a 1000-pixel-high screen only y above 200 counts, and integer division truncates
				// the threshold.
				if (Input.mousePosition.y > Screen.height / 5 && GameManager.Instance ().gameState != GameState.Paused) {

					if (Input.mousePosition.x > Screen.width / 2) {

						directionControl.changeDirection ("right");
					}


					// A tap exactly at the horizontal midpoint leaves the direction unchanged.
					if (Input.mousePosition.x < Screen.width / 2) {

						directionControl.changeDirection ("left");
					}

				}
			}

		}

	}

	public void StartSkillFire()
	{
		isUseSkill = true;
		
		MakeKatunSound ();
	}

	public void ReturnToIdle () {
		// Starting the coroutine by name lets StopAllCoroutines in the early finish cancel it.
		StartCoroutine ("BackToIdle");
	}
	
	public IEnumerator BackToIdle () {
		yield return new WaitForSeconds (skillTime);
		
		isUseSkill = false;
		FinishSkillAttack1 ();
	
	}

	public void ThrowFireBall ()
	{

		SoundManager.Instance.MakeMissSound ();

		if (directionControl.currentDirection == "left")
		{
			
			GameObject throwObj = Instantiate(item, throwPoint.position, gameObject.transform.rotation) as GameObject;
			throwObj.GetComponent<ItemScript> ().direction = "left";
			
		}
		else
		{
			
			GameObject throwObj = Instantiate(item, throwPoint.position, gameObject.transform.rotation) as GameObject;
			throwObj.GetComponent<ItemScript> ().direction = "right";
			
		}
		
	}


	public void MakeKatunSound ()
	{
		SoundManager.Instance.MakeKatunSound ();
	}


	
	public override void FinishSkillAttackWhenMissBoss1 ()
	{
		isUseSkill = false;

		// Stops BackToIdle so it cannot call FinishSkillAttack1 after this early finish.
		StopAllCoroutines ();
		
		     
		AttackScript.Instance.canAttack = true;
		ThrowScript.Instance.canThrow = true;
		
		
		ActiveSkillButton1 ();
		
		
		

		animator.Play ("Idle");
		
		
	}



}

/*
 * Player melee controller. Arrow keys, or a tap above the bottom fifth of the screen, choose a
 * side; taps are ignored while paused, during a boss fight or in the first 0.4 seconds. AttackLeft
 * and AttackRight lock canAttack, turn the player, play Move and start MoveScript. Attack casts
 * DetectorCollision's shared ray, kills each Enemy it hits and cycles the attack type. BackToIdle
 * then restores Idle and canAttack after a hit or miss delay.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class AttackScript : AbstractAction {

	 public int maxTypeAttack;
	 public int minTypeAttack;
	 public int currentTypeAttack;

	 public float miss_delayTime;
	 public float hit_delayTime;

	 public float attackLength;
	 private RaycastHit2D[] hits;
	 private bool isHit;

	 public GameObject missAnimation;

	 public MoveScript moveScript;

	 public bool isPress;

	 public DirectionControl directionControl;

	 private Hashtable stateTable;


	 private ControllerUseSkill controllerUseSkill;

	private Health healthScript;

	public static AttackScript Instance;

	public bool canClick;

	public bool isFightingWithBoss;

	public bool canAttack = true;

	private int typeEffect = 1;

	public void MouseEnter()
	{	
		isPress = true;
	}

	public void MouseOut()	{
		isPress = false;
	}

	private void Awake()
	{
		healthScript = GetComponent<Health>();
		moveScript = gameObject.GetComponent<MoveScript>();
		directionControl = gameObject.GetComponent<DirectionControl>();
		controllerUseSkill = GetComponent<ControllerUseSkill>();
		Instance = this;
	}

	public void Start()
	{
		base.Start();
		currentTypeAttack = minTypeAttack;
		StartCoroutine(SetCanClick());
	}

	public IEnumerator SetCanClick()
	{
		yield return new WaitForSeconds(0.4f);
		canClick = true;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// R reloads the current scene.
		if(Input.GetKeyDown(KeyCode.R)){
			Debug.Log("reset");
			Application.LoadLevel(Application.loadedLevel);
		}

		if(Input.GetKeyDown(KeyCode.LeftArrow)){
			AttackLeft();
		}
		if(Input.GetKeyDown(KeyCode.RightArrow)){
			AttackRight();
		}

		if(Input.GetMouseButtonDown(0) && !isFightingWithBoss && canClick){
			// Taps in the bottom fifth are ignored; on a 1920-pixel-high screen, only y above 384
			// attacks.
			if(Input.mousePosition.y > Screen.height / 5 && GameManager.Instance().gameState != GameState.Paused )	
			{	
				// A tap exactly on the middle column passes neither test, so it does nothing.
				if(Input.mousePosition.x > Screen.width / 2){
					AttackRight();
				}

				if(Input.mousePosition.x < Screen.width / 2)
				{
					AttackLeft();
				}
			}
		}
	}
	
	public virtual void AttackLeft()
	{
		if(canAttack && !IsDie()){
			canAttack = false;
			CancelAutoReturn();
			
			directionControl.changeDirection("left");
			animator.Play("Move");
			moveScript.StartMoveLeft();
		}
	}
	
	public virtual void AttackRight()
	{
		if(canAttack && !IsDie()){
			canAttack = false;
			CancelAutoReturn();
			
			directionControl.changeDirection("right");
			animator.Play("Move");
			moveScript.StartMoveRight();
		}
	}
	
	public void Attack()
	{
		isHit = false;
		// Type cycles from min to max; with min 1 and max 3, the sequence after Start is 2, 3, 1,
		// 2.
		currentTypeAttack ++;
		if(currentTypeAttack > maxTypeAttack)
		{
			currentTypeAttack = minTypeAttack;
		}

		DetectorCollision.rayOrigion = transform.position;
		// Reach is the player's half-width plus attackLength, so it is measured from the
		// collider's edge.
		DetectorCollision.rayLength = DetectorCollision.widthBound + attackLength;
		hits = DetectorCollision.DetectedCollision();
		foreach(RaycastHit2D hit in hits){
			if(hit.collider.tag=="Enemy" && !IsDie()){
				SoundManager.Instance.MakeRandomHitSound();
				hit.collider.gameObject.GetComponent<AbstractEnemy>().Dying();

				isHit = true;

				SpecialEffectsHelper.Instance.GenRandomEffect(hit.collider.gameObject);
			}
		}
		if(isHit)
		{
			canAttack = true;
			AutoReturn(hit_delayTime);
		}
		else{
			SoundManager.Instance.MakeMissSound();
			missAnimation.SetActive(true);
			canAttack = false;
			AutoReturn(miss_delayTime);
		}
	}
	
	public void ChangeToAction()
	{
		if(!IsDie()){
			// The state name is Attack plus the current type, for example Attack2.
			nameState = "Attack" + currentTypeAttack;
			base.ChangeToAction();
		}
	}
	
	public void CancelAutoReturn()
	{
		// StopCoroutine by name only stops coroutines started by name, which is why AutoReturn
		// starts BackToIdle with a string.
		StopCoroutine("BackToIdle");
	}
	
	public void AutoReturn(float time)
	{
		CancelAutoReturn();
		// Returning to idle also clears the shared one-skill flag before the wait.
		controllerUseSkill.SetNotUsingOneSKill();
		StartCoroutine("BackToIdle", time);
	}


	// backto idle function
	public IEnumerator BackToIdle(float time)
	{
		yield return new WaitForSeconds(time);
		// Idle is skipped if the player died or a skill started during the wait; during a boss
		// fight, canAttack is left unchanged.
		if(!healthScript.isDie && !controllerUseSkill.isUsingOneSkill){
			animator.Play("Idle");
			if(!isFightingWithBoss)	
			{
				canAttack = true;
			}
		}
	}

	public void SetCanAttack()
	{
		if(!isFightingWithBoss)
		{
			canAttack = true;
		}
	}

	public void DisableAttackWhenDie()
	{
		CancelAutoReturn();
		canAttack = false;
	}

	public void DissableCanAttack()
	{
		canAttack = false;
	}

	public virtual bool FastAttackLeft()
	{
		return false;
	}

	public virtual bool FastAttackRight()
	{
		return false;
	}
}

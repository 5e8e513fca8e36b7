/*
 * Water dragon sequence driven by animation events. StartWaterDragon locks melee and throwing.
 * GenDragon or FinishSKill unlocks them, schedules the return to idle and re-enables both side
 * skill buttons' cooldowns. GenDragon also spawns a dragon aimed the way the player faces.
 * PauseTime and ResumeTime slow the whole game to a fifth of normal speed and back.
 */
using UnityEngine;

public class SwordSkill : Skill1 
{
	private DirectionControl directionControl;
	public GameObject waterDragon;
	public Transform waterDragonPoint;
	private AttackScript attackControl;
	private ThrowScript throwScript;
	private ControllerUseSkill controllerUseSkill;
	void Start()
	{
		animator = GetComponent<Animator>();
		rig2D = GetComponent<Rigidbody2D>();

		attackControl = AttackScript.Instance;
		throwScript = ThrowScript.Instance;
		directionControl = GetComponent<DirectionControl>();
		controllerUseSkill = ControllerUseSkill.Instance;
	}

	public void StartWaterDragon()
	{
		attackControl.canAttack = false;
		// Cancelling the pending BackToIdle stops it from re-enabling attacks mid-skill.
		attackControl.CancelAutoReturn();

		throwScript.canThrow = false;

		SoundManager.Instance.MakeCloneSound();
	}

	public void FinishWaterDragon()
	{
		attackControl.canAttack = true;
		throwScript.canThrow = true;

		attackControl.AutoReturn(delayToReturnIdle);
	}

	public void PauseTime()
	{
		// Time.timeScale is global, so everything slows; ResumeTime must follow, or the game stays
		// at 0.2.
		Time.timeScale = 0.2f;
	}

	public void ResumeTime()
	{
		Time.timeScale = 1f;
	}

	public void GenDragon()
	{
		FinishWaterDragon();
		ActiveSkillButton();
		if(directionControl.currentDirection == "left"){
			GameObject clone1 =  Instantiate(waterDragon, waterDragonPoint.position, gameObject.transform.rotation) as GameObject;
			clone1.GetComponent<ItemScript>().direction = "left";
		
		}
	
		else{
			GameObject clone2 =  Instantiate(waterDragon, waterDragonPoint.position, gameObject.transform.rotation) as GameObject;
			clone2.GetComponent<ItemScript>().direction = "right";
		}
	}

	public void FinishSKill()
	{
		FinishWaterDragon();
		ActiveSkillButton();
	}

	public void ActiveSkillButton()
	{
		ButtonSkill1Left.Instance.SetCooldownAcive(true);
		ButtonSkill1Right.Instance.SetCooldownAcive(true);
	}	

	public void MakeSwordThrowSound()
	{
		SoundManager.Instance.MakeTeleportSound();
	}
}

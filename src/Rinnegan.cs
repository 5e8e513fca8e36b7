/*
 * Speed-buff skill. BuffSpeed switches the move distance, move speed and attack length to fast
 * values, flags the fast state and activates the counter object. The counter's countdown later
 * calls SetNormalSpeed, which restores 1.2, 5 and 0.2 and re-enables the skill button's cooldown.
 * FinishRinnegan returns attack and throw control and clears isDie.
 */
using UnityEngine;

public class Rinnegan : SkillTwoSide
{
	public GameObject counter;
	public AttackScript attackControl;
	public ThrowScript throwScript;
	public ControllerUseSkill controllerUseSkill;

	
	void Start ()
	{
		// attackControl is the RockLeeAttackControl component, so its moveScript and attackLength
		// are the ones the buff changes.
		attackControl = GetComponent<RockLeeAttackControl> ();
		throwScript = ThrowScript.Instance;
		controllerUseSkill = ControllerUseSkill.Instance;
		animator = GetComponent<Animator> ();
	}

	public void BuffSpeed ()
	{

		SoundManager.Instance.MakeRockleeSkillSound ();

		
		// The fast values are a move distance of 5.0, speed 20 and attack length 0.4.
		// SetNormalSpeed holds the normal counterparts.
		attackControl.moveScript.distanceMove = 5.0f;
		attackControl.moveScript.moveSpeed = 20;
		attackControl.attackLength = 0.4f;
		GetComponent<RockLeeAttackControl>().isOnFastState = true;

		counter.SetActive (true);
	}

	public void SetNormalSpeed ()
	{

		attackControl.moveScript.distanceMove = 1.2f;
		attackControl.moveScript.moveSpeed = 5;
		attackControl.attackLength = 0.2f;
		GetComponent<RockLeeAttackControl>().isOnFastState = false;
		ButtonSkill2Side.Instance.SetCooldownAcive(true);
		counter.SetActive (false);
	}
	public void FinishRinnegan ()
	{
		AttackScript.Instance.canAttack = true;
		ThrowScript.Instance.canThrow = true;
		AttackScript.Instance.AutoReturn (delayToReturnIdle);
		
		
		GetComponent<Health> ().isDie = false;
	}
}

/*
 * Overrides the early finish to also stop the linked GenFireBallScript's coroutines, so its
 * pending BackToIdle cannot run afterwards. It then restores attack and throw, reactivates skill
 * button one and plays Idle.
 */
using UnityEngine;

public class CS2Skill1 : Skill1
{
	public GenFireBallScript genFireBallscript;
	
	public override void FinishSkillAttackWhenMissBoss1 ()
	{ 
		StopAllCoroutines (); 
		genFireBallscript.StopAllCoroutines ();
		        
        
		AttackScript.Instance.canAttack = true;
		ThrowScript.Instance.canThrow = true;
		ActiveSkillButton1 ();
		
		animator.Play ("Idle");
		
		
	}
	
	
}

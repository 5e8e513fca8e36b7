/*
 * Hero health with a chance of automatic defence. When no skill is in use, percentAutoDef is the
 * probability that a hit is blocked. A block marks the hero isDie, locks skills and throwing, and
 * plays Defend until FinishDefend restores Idle and the controls. Otherwise the hit costs 1
 * health. The hero then either becomes briefly unhittable and flickers, or at zero health is
 * knocked back and the game ends.
 */
using UnityEngine;

public class SasukeHealth : Health
{
	public float percentAutoDef;

	public override void Dying (string direction)
	{
		
		// isDie also acts as the lock during Defend, so hits during that animation are ignored.
		if (isDie) {
			
			return;
			
		}
		
		if (!canGetHit) {
			
			return;
			
		}

		// Random.value lies in [0,1], so percentAutoDef 0.25 blocks about one hit in four. A value
		// of 0 never blocks, and 1 blocks every hit while no skill runs.
		if (!ControllerUseSkill.Instance.isUsingOneSkill && Random.value < percentAutoDef) {

			isDie = true;

			ControllerUseSkill.Instance.isUsingOneSkill = true;

			ThrowScript.Instance.canThrow = false;

			SoundManager.Instance.MakeRockleeSkillSound();
			
			animator.Play ("Defend");
			
		} else {

			
			healthbar.DecreaseHealth (1.0f);
			
			if (healthbar.current_Health > 0) {
				
				// With canGetHit false, Dying returns at the second check until the flag is set
				// back.
				canGetHit = false;
				invisibleTime = INVISiBLE_COOLDOWN;
				
				flickerEffect.StartEffect ();
				
				
			} else {

				attackController.CancelAutoReturn ();
				
				directionControl.changeDirection (direction);
				
				// Direction "right" pushes toward negative x with an upward force of 100; any
				// other direction pushes toward positive x.
				if (direction == "right") {
					
					rig2D.AddForce (new Vector2 (-200, 100));
					
				} else {
					
					rig2D.AddForce (new Vector2 (200, 100));
					
				}
				
				ChangeToAction ();
				isDie = true;
				
				AttackScript.Instance.DisableAttackWhenDie();
				
				
				StartCoroutine (GameOver ());
				
			}
			
			
			SpecialEffectsHelper.Instance.HitEffect2 (transform.position, transform.rotation);
			
			
			
			
			
			SoundManager.Instance.MakeRandomHitSound ();
			
		}
		
		
	}

	public void FinishDefend ()
	{
		animator.Play ("Idle");

		isDie = false;
		ThrowScript.Instance.canThrow = true;
		
		AttackScript.Instance.canAttack = true;

		ControllerUseSkill.Instance.SetNotUsingOneSKill ();
	}

	
}

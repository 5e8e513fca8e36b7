/*
 * Overrides hit handling for one hero. Some hits are dodged with a water escape, and the rest cost
 * one health point.
 */
using UnityEngine;

public class ZabuzaHealth : Health
{
	public float percentAutoDef;

	public override void Dying(string direction)
	{
		if (isDie || !canGetHit)
		{
			return;
		}
		// Random.value lies in 0..1, so a percentAutoDef of 0.25 dodges about a quarter of hits. A
		// dodge never costs health. If another skill is already running, the hit is simply
		// ignored.
		if (Random.value < percentAutoDef)
		{
			if (!ControllerUseSkill.Instance.isUsingOneSkill)
			{
				ControllerUseSkill.Instance.isUsingOneSkill = true;
				ThrowScript.Instance.canThrow = false;
				isDie = true;
				SoundManager.Instance.MakeWaterExplosionSound();
				animator.Play("WaterExplosion");
			}
			return;
		}
		healthbar.DecreaseHealth(1f);
		if (healthbar.current_Health > 0f)
		{
			canGetHit = false;
			invisibleTime = INVISiBLE_COOLDOWN;
			flickerEffect.StartEffect();
		}
		else
		{
			attackController.CancelAutoReturn();
			directionControl.changeDirection(direction);
			// When direction is "right", the knockback force is (-200, 100), which pushes left and
			// up.
			if (direction == "right")
			{
				rig2D.AddForce(new Vector2(-200f, 100f));
			}
			else
			{
				rig2D.AddForce(new Vector2(200f, 100f));
			}
			ChangeToAction();
			isDie = true;
			AttackScript.Instance.DisableAttackWhenDie();
			StartCoroutine(GameOver());
		}
		SpecialEffectsHelper.Instance.HitEffect2(base.transform.position, base.transform.rotation);
		SoundManager.Instance.MakeRandomHitSound();
	}

	public void ZabuzaAppear()
	{
		animator.Play("WaterAppear");
	}

	public void RealAppear()
	{
		animator.Play("Idle");
	}

	/// <summary>
	/// Reverses the dodge lock by clearing isDie and re-enabling skills, throwing and attacking.
	/// </summary>
	public void SetCanAttackWhenAppear()
	{
		isDie = false;
		ControllerUseSkill.Instance.SetNotUsingOneSKill();
		ThrowScript.Instance.canThrow = true;
		AttackScript.Instance.canAttack = true;
	}
}

/*
 * Runs a two-sided melee skill. When the base UseSkill allows it, this plays a sound, sets the
 * shared Health.Instance.isDie flag and shows midObject. While isActive is set through
 * SetIsUsingSkill, Update kills every Enemy-tagged collider on a ray facing the character.
 * FinishMidSkill hides midObject and clears isDie again.
 */
using System.Collections;

using UnityEngine;

public class MidSkill : SkillTwoSide
{
	public MidObject midObject;

	public Transform rayOrigion;

	public float skillLength;

	private RaycastHit2D[] hits;

	public override bool UseSkill()
	{
		if (base.UseSkill())
		{
			SoundManager.Instance.MakeRockleeSkillSound();
			Health.Instance.isDie = true;
			midObject.Appear();
			return true;
		}
		return false;
	}

	private void Update()
	{
		if (isActive)
		{
			Debug.DrawRay(rayOrigion.position, GetRayDirection() * skillLength, Color.red);
			hits = Physics2D.RaycastAll(rayOrigion.transform.position, GetRayDirection(), skillLength);
			if (hits.Length <= 0)
			{
				return;
			}
			foreach (RaycastHit2D hit in hits)
			{
				if (hit.collider.tag == "Enemy")
				{
					SoundManager.Instance.MakeRandomHitSound();
					EnemyMove enemyMove = hit.collider.gameObject.GetComponent<EnemyMove>();
					if (enemyMove != null)
					{
						enemyMove.enabled = false;
					}
					hit.collider.gameObject.GetComponent<AbstractEnemy>().DyingBySkill();
					SpecialEffectsHelper.Instance.GenRandomEffect(hit.collider.gameObject);
				}
			}
		}
	}

	public void SetIsUsingSkill()
	{
		isActive = true;
	}

	public void SetNonUsingSkill()
	{
		isActive = false;
	}

	public Vector2 GetRayDirection()
	{
		// The yaw is truncated to an int, so exactly 180 faces left, while 179.9 truncates to 179
		// and faces right.
		if ((int)base.transform.rotation.eulerAngles.y == 180)
		{
			return -Vector2.right;
		}
		return Vector2.right;
	}

	public void Appear()
	{
		Health.Instance.isDie = false;
	}

	public void ChangeToLoop()
	{
		animator.Play("Loop");
		// After four seconds the coroutine plays Appear, which ends the loop.
		StartCoroutine(ChangeToFinish(4f));
	}

	private IEnumerator ChangeToFinish(float time)
	{
		yield return new WaitForSeconds(time);
		animator.Play("Appear");
	}

	public void FinishMidSkill()
	{
		FinishSkillAttack2Side();
		midObject.Dissappear();
		Appear();
	}

	public override void FinishSkillAttack2SideWhenMissBoss()
	{
		// The isActive guard makes a repeated call do nothing. Clearing the flag first also stops
		// Update from raycasting.
		if (isActive)
		{
			isActive = false;
			FinishMidSkill();
			ActiveMidSkillButton();
		}
	}

	public void ActiveMidSkillButton()
	{
		ButtonSkill2Side.Instance.SetCooldownAcive(true);
	}

	public void MakeLightingSound()
	{
		SoundManager.Instance.MakeChidoriSound();
	}

	public void MakeSwordSound()
	{
		SoundManager.Instance.MakeKunaiSound();
	}
}

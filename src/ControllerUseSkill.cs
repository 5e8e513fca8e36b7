/*
 * Holds the shared isUsingOneSkill flag that marks a skill in progress. When the flag is set,
 * CancelSkill clears it and tells Skill1, Skill2 and SkillTwoSide to end their attacks, stopping
 * SkillTwoSide's coroutines first.
 */
using UnityEngine;

public class ControllerUseSkill : MonoBehaviour {

	public bool isUsingOneSkill;

	public static ControllerUseSkill Instance;

	private Animator animator;
	private void Awake()
	{
		Instance = this;
		animator = GetComponent<Animator>();
	}

	public void CancelSkill()
	{
		if(isUsingOneSkill)
		{
			isUsingOneSkill = false;
			Skill1.Instance.FinishSkillAttackWhenMissBoss1();
			Skill2.Instance.FinishSkillAttackWhenMissBoss();
			
			SkillTwoSide.Instance.StopAllCoroutines();
			SkillTwoSide.Instance.FinishSkillAttack2SideWhenMissBoss();
		}
	}

	public bool IsUsingOneSkill()
	{
		return isUsingOneSkill;
	}

	public void SetUsingOneSkill(){
		isUsingOneSkill = true;
	}

	public void SetNotUsingOneSKill()
	{
		isUsingOneSkill = false;
	}
}

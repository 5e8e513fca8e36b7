/*
 * Right button variant that, while on cooldown, moves an active Kamui to the right side.
 */
using UnityEngine;

public class ObitoSkillButton1Right : ButtonSkill1Right {

    public ObitoKamui obitoKamuiScript;

	public override void UseSkill(){
		
		if (CanUseSkill ()) {
			if (Skill1.Instance.UseSkillRight ()) {
				coolTime = coolTimeMax;
			}
		} else {
            obitoKamuiScript.ChangePositionKamuiRight();
        }
	}



}

/*
 * Left button variant that, while on cooldown, moves an active Kamui to the left instead of
 * playing the drop sound.
 */
using UnityEngine;

public class ObitoSkillButton1Left : ButtonSkill1Left {

    public ObitoKamui obitoKamuiScript;

	public override void UseSkill(){

		if (CanUseSkill ()) {
			if (Skill1.Instance.UseSkillLeft ()) {
				coolTime = coolTimeMax;
			}
		}else {
            obitoKamuiScript.ChangePositionKamuiLeft();
        }
	}

}

/*
 * Starts the button with a full cooldown and an empty foreGround fill.
 */
using UnityEngine;

public class SkillButton2 : SkillButton {

	void Start () {
		coolTime = coolTimeMax;
		foreGround.fillAmount = 0f;
	}
}

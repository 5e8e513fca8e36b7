/*
 * Works the same way for Skill2's left-side attack. The cooldown starts full in Start, so the
 * skill cannot be used until coolTimeMax seconds have counted down.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonSkill2Left : AbstractButtonSkill {

	public Image foreGround;
	public static ButtonSkill2Left Instance;
	public bool isActive = true;

	void Awake() {
		Instance = this;
	}

	void Start(){
		coolTime = coolTimeMax;
		foreGround.fillAmount = 0f;
	}

	public void UseSkill() {

		if (CanUseSkill ()) {
			// If Skill2 refuses the use, coolTime stays at or below zero and the button remains
			// ready.
			if (Skill2.Instance.UseSkillLeft ()) {
				coolTime = coolTimeMax;
			} 
		} else {
			SoundManager.Instance.MakeKunaiDropSound ();
		}
	}

	public bool IsUsedSkill(){
		if (coolTime < 0) {
			coolTime = coolTimeMax;
			return true;
		}
		return false;
	}

	public bool Fire() {
		if (IsUsedSkill ()) {
			return true;
		}
		return false;
	}

	void Update(){
		if(isActive){
			if(coolTime > 0) {
				coolTime -= Time.deltaTime;
				// Example: coolTimeMax 4 and coolTime 1 give a fill of 0.25, so the foreGround
				// fill shrinks toward empty as the skill nears ready.
				float fillAmounttemp = coolTime/coolTimeMax;
				if(foreGround != null) {
					foreGround.fillAmount = fillAmounttemp;

				}

			}
		}
	}

	public void SetCooldownAcive(bool ck){
		if (!ck) {
			isActive = false;
			foreGround.fillAmount = 1;
		} else {
			isActive = true;
		}
	}

	public bool CanUseSkill(){
		if (coolTime <= 0) {
			return true;
		}
		return false;
	}

	public override void Refresh(){
		foreGround.fillAmount = 0f;
	}
}

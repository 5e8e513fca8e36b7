/*
 * Drives a skill button for Skill1's right-side attack: Update counts coolTime down each frame and
 * draws the remaining fraction on foreGround. UseSkill restarts the cooldown only when the skill
 * itself reports success.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonSkill1Right : AbstractButtonSkill {
	public Image foreGround;
	public static ButtonSkill1Right Instance;
	public bool isSakura = false;
	public bool isActive = true;

	void Awake() {
		Instance = this;
	}

	void Start(){
		// With isSakura set, coolTime keeps its prior value here, so the button does not begin
		// with a full cooldown.
		if (!isSakura) {
			coolTime = coolTimeMax;
		}
		foreGround.fillAmount = 0f;
	}

	public virtual void UseSkill() {
		if (CanUseSkill ()) {
			if (Skill1.Instance.UseSkillRight ()) {
				coolTime = coolTimeMax;
			}
		} else {
			SoundManager.Instance.MakeKunaiDropSound ();
		}
	}

	public bool IsUsedSkill(){
		// This needs coolTime strictly below zero, so a value of exactly zero counts as ready in
		// CanUseSkill but not here.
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

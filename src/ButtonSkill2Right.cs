/*
 * Cooldown button for Skill2's right-side attack: each frame it lowers coolTime and draws coolTime
 * divided by coolTimeMax onto foreGround.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonSkill2Right : AbstractButtonSkill {

	public Image foreGround;
	public static ButtonSkill2Right Instance;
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
			if (Skill2.Instance.UseSkillRight ()) {
				coolTime = coolTimeMax;
			}
		} else {
			// Pressing the button before the cooldown ends only plays this sound, and nothing
			// fires.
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
				float fillAmounttemp = coolTime/coolTimeMax;
				if(foreGround != null) {
					foreGround.fillAmount = fillAmounttemp;

				}

			}
		}
	}

	public void SetCooldownAcive(bool ck){
		if (!ck) {
			// Pausing freezes coolTime and shows a full fill. Resuming leaves the fill as it is,
			// and Update rewrites it only while coolTime is still positive.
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

/*
 * Cooldown button for SkillTwoSide whose countdown can be paused: SetCooldownAcive(false) freezes
 * it with a full fill, and CounterScript turns it back on when its timer object is disabled.
 * UseSkill restarts the cooldown only if SkillTwoSide.Instance.UseSkill returns true.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonSkill2Side : AbstractButtonSkill {

    public static ButtonSkill2Side Instance;
    public Image foreGround;
    public bool isActive = true;

    void Awake() {
        Instance = this;
    }

    void Start() {
        coolTime = coolTimeMax;
        foreGround.fillAmount = 0f;
    }

    public bool IsUsedSkill() {
        // Resets coolTime and reports true only once it has dropped below zero; Fire just forwards
        // this result.
        if (coolTime < 0) {
            coolTime = coolTimeMax;
            return true;
        }
        return false;
    }

    public bool Fire() {
        if (IsUsedSkill()) {
            return true;
        }
        return false;
    }

    void Update() {
        if (isActive) {
            if (coolTime > 0) {
                // Time.deltaTime scales with Time.timeScale, so the cooldown stops while the game
                // runs at timeScale 0.
                coolTime -= Time.deltaTime;
                float fillAmounttemp = coolTime / coolTimeMax;
                if (foreGround != null) {
					foreGround.fillAmount = fillAmounttemp;
                }

            }
        }
    }

	public void UseSkill() {
		if (CanUseSkill ()) {
			if (SkillTwoSide.Instance.UseSkill ()) {
				coolTime = coolTimeMax;
			} 
		} else {
			SoundManager.Instance.MakeKunaiDropSound ();
		}
	}

    public void SetCooldownAcive(bool ck) {
        if (!ck) {
            isActive = false;
            foreGround.fillAmount = 1;
        } else {
            isActive = true;
        }
    }

    public bool CanUseSkill() {
        if (coolTime <= 0) {
            return true;
        }
        return false;
    }

    public override void Refresh() {
        foreGround.fillAmount = 0f;
    }
}

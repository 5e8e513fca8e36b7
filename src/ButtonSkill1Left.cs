/*
 * Left skill button whose cooldown counts down each frame and drives a fill overlay. UseSkill
 * starts the skill through Skill1.Instance and restarts the cooldown only when that call reports
 * success.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonSkill1Left : AbstractButtonSkill {

	public static ButtonSkill1Left Instance;

	public UnityEngine.UI.Image foreGround;

	public bool isActive = true;

	void Awake(){
		Instance = this;
		
	}
	// Use this for initialization
	void Start () {
		coolTime = coolTimeMax;
		foreGround.fillAmount = 0;

	}

	public virtual void UseSkill(){
		
		if (CanUseSkill ()) {
			if (Skill1.Instance.UseSkillLeft ()) {
				coolTime = coolTimeMax;
			}
		} else {
			SoundManager.Instance.MakeKunaiDropSound ();
		}
	}




	public bool IsUsedSkill (){
		// Tests strictly below zero, unlike CanUseSkill's <= 0; a ready skill is consumed by
		// restarting the cooldown.
		if (coolTime < 0) {
			coolTime = coolTimeMax;
			return true;
		}
		return false;
	}

	public bool Fire(){
		if (IsUsedSkill ()) {
			return true;
		}
		return false;
	}

	// Update is called once per frame
	void Update () {		
		if (isActive) {

            if (coolTime > 0) {
                coolTime -= Time.deltaTime;            

                // The overlay shows the remaining fraction: with coolTimeMax 2, after 0.5 s the
                // ratio is 0.75.
                float ratio = coolTime / coolTimeMax;
			
                if( foreGround != null){
                    foreGround.fillAmount = ratio;
                }
            }
				

		} else {			
		}
	}


	public void SetCooldownAcive(bool ck){
		if (!ck) {
			isActive = false;
			// Pausing freezes the countdown and shows the overlay full; resuming does not reset
			// coolTime.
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

	public override void Refresh ()
	{
		foreGround.fillAmount = 0;
	}

}

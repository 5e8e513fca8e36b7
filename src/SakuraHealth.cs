/*
 * Healing summon that plays a sound and adds 2 to the shared Health. It also toggles that Health's
 * hit immunity.
 */
using UnityEngine;

public class SakuraHealth : SumonWoodSkill2 {

	public void BuffHealth(){
		SoundManager.Instance.MakeHealthSound();
		Health.Instance.IncreaseHealth(2);
	}
	public void MakeSumonSmokeSound(){
		SoundManager.Instance.MakeCloneSound();
	}
	public void SetBatTu(){
		Health.Instance.canGetHit = false;
	}
	public void SetBinhThuong(){
		Health.Instance.canGetHit = true;
	}
}

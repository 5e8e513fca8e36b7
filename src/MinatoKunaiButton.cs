using UnityEngine;

public class MinatoKunaiButton : KunaiButton {

	// Hàm Throw khi nhấn nút Throw

	public void ThrowLeft(){
		if (CanUseKunai()) {
						if (AttackScript.Instance.FastAttackLeft()) {
								coolTime = coolTimeMax;
						}
				} else {
						SoundManager.Instance.MakeKunaiDropSound ();
				}
	}

	// Hàm Throw khi nhấn nút Throw
	public void ThrowRight(){
		if (CanUseKunai()) {
						if (AttackScript.Instance.FastAttackRight()) {
								coolTime = coolTimeMax;
						}
				} else {
						SoundManager.Instance.MakeKunaiDropSound ();
				}
	}
}

/*
 * Thin forwarding layer: each public method triggers one SoundManager sound and holds no
 * parameters or state.
 */
using UnityEngine;

public class BossSoundEffectHelper : MonoBehaviour {
	


	public void MakeHandSealSound(){
		SoundManager.Instance.MakeHandSealSound ();
	}
	public void MakeWaterSound(){
		SoundManager.Instance.MakeWaterSound ();
	}
	/// <summary>
	/// Throw plays the miss sound, not a dedicated throw sound.
	/// </summary>
	public void MakeThrowSound(){
		SoundManager.Instance.MakeMissSound ();
	}
	public void MakeDeidaraSound(){
		SoundManager.Instance.MakeDeidaraSound();

	}
	public void MakeTeleportSound(){
		SoundManager.Instance.MakeTeleportSound();

	}

	public void MakeSealSound(){
		SoundManager.Instance.MakeSealSound();

	}

	public void MakeHitSound(){
		SoundManager.Instance.MakeHit1Sound ();
	}





}

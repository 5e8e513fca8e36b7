/*
 * Skill whose animation events show the fire ball object and play its sounds.
 */
using UnityEngine;

public class FireSkill : Skill1 {

	public GameObject fireBall;

	public void InitFireBall()
	{
		fireBall.SetActive(true);
		SoundManager.Instance.MakeFireSound();
	}

	public void MakeKatumSound()
	{
		SoundManager.Instance.MakeKatunSound();
	}

}

/*
 * Two-sided skill that activates the sharingan effect object and plays the Chidori sound on
 * request.
 */
using UnityEngine;

public class KakashiSharinganSkill : SkillTwoSide
{
	public GameObject sharinganEffect;


	public void GenSharingan ()
	{
		sharinganEffect.SetActive (true);
	}

	public void MakeLightingSound ()
	{
		SoundManager.Instance.MakeChidoriSound ();
	}
}

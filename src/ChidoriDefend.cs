/*
 * Adds a hook to the two-sided skill that plays the Chidori sound.
 */
using UnityEngine;

public class ChidoriDefend : SkillTwoSide
{
	public void MakeLightingSound ()
	{
		SoundManager.Instance.MakeChidoriSound ();
	}
}

/*
 * Each Dying call removes one of three clone hit points and spawns an effect. When the third hit
 * lands, and only once, it plays Explosion and sets CloneObject.hasExplosion.
 */
using UnityEngine;

public class CloneObjectHealth : Health
{
	private bool hasExplosion;

	private int cloneHealth = 3;

	private void Awake()
	{
	}

	private void Start()
	{
	}

	public override void Dying(string direction)
	{
		if (cloneHealth > 0)
		{
			cloneHealth--;
			SpecialEffectsHelper.Instance.GenRandomEffect(base.gameObject);
		}
		if (cloneHealth == 0 && !hasExplosion)
		{
			hasExplosion = true;
			GetComponent<Animator>().Play("Explosion");
			GetComponent<CloneObject>().hasExplosion = true;
		}
	}

	public void MakeWaterExplosionSound()
	{
		SoundManager.Instance.MakeWaterExplosionSound();
	}
}

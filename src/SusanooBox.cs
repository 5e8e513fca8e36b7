/*
 * Susanoo hit box. Any Enemy-tagged collider entering it plays a hit sound, dies by skill and gets
 * a random effect.
 */
using UnityEngine;

public class SusanooBox : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.tag == "Enemy"){

			SoundManager.Instance.MakeRandomHitSound();
			other.gameObject.GetComponent<AbstractEnemy>().DyingBySkill();
			SpecialEffectsHelper.Instance.GenRandomEffect(other.gameObject);

		}
	}
}

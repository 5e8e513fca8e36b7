/*
 * A trigger that kills any Enemy-tagged collider it touches by skill, with a random hit sound and
 * effect.
 */
using UnityEngine;

public class BigHandBox : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.tag == "Enemy") {
			SoundManager.Instance.MakeRandomHitSound ();
			other.gameObject.GetComponent <AbstractEnemy>().DyingBySkill();
			SpecialEffectsHelper.Instance.GenRandomEffect(other.gameObject);
		}
	}

}

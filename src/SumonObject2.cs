/*
 * Trigger that kills any Enemy-tagged object it touches by skill, with a hit sound and effect;
 * Hide deactivates it.
 */
using UnityEngine;

public class SumonObject2 : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.tag == "Enemy") {
            SoundManager.Instance.MakeRandomHitSound();
            other.gameObject.GetComponent<AbstractEnemy>().DyingBySkill();
			SpecialEffectsHelper.Instance.GenRandomEffect (other.gameObject);
		}
	}

	public void Hide(){
		gameObject.SetActive (false);
	}

}

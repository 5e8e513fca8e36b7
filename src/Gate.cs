/*
 * A falling gate that plays a seal sound on spawn and, on touching Ground, kills the player and
 * plays effects.
 */
using UnityEngine;

public class Gate : MonoBehaviour {

	public GameObject effect;
	public static Gate instance;

	void Awake(){
		instance = this;
		SoundManager.Instance.MakeSealSound ();
	}

	void OnCollisionEnter2D(Collision2D other){		
		if (other.gameObject.tag == "Ground") {
			effect.SetActive (true);
			SoundManager.Instance.MakeSkillSound ();

			// The player is reached through AttackScript.Instance, not through the collision.
			AttackScript.Instance.gameObject.GetComponent<Health> ().Dying ();

						SpecialEffectsHelper.Instance.GenRandomEffect (other.gameObject);

		}	

	}

	public void Remove(){
		Destroy (gameObject);
	}


}

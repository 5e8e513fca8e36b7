/*
 * Each time the hand is enabled it returns to origionalPosision, and it shows the ground explosion
 * once it collides with an object tagged Ground.
 */
using UnityEngine;

public class BigHand : MonoBehaviour {

	public GameObject groundExplosionEffect;
	public Transform origionalPosision;

	void OnEnable(){
		transform.position = origionalPosision.position;
		groundExplosionEffect.SetActive (false);

	}

	void OnCollisionEnter2D(Collision2D other){
		if (other.gameObject.tag == "Ground") {
			groundExplosionEffect.SetActive (true);
		}
	}
}

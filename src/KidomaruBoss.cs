/*
 * Jumps with an upward force on Space or via Jump, and StopInAir freezes physics by going
 * kinematic before attacking.
 */
using UnityEngine;

public class KidomaruBoss : MonoBehaviour {

	public float upForce;


	void Update(){
		if (Input.GetKeyDown (KeyCode.Space)) {
			Jump ();	
		}

	}

	public void Jump(){
		SoundManager.Instance.MakeMissSound ();
		GetComponent<Rigidbody2D> ().AddForce (new Vector2(0, upForce));
	}

	public void StopInAir(){
		GetComponent<Rigidbody2D> ().isKinematic = true;
		GetComponent<Animator> ().Play ("RealAttack");
	}





}

/*
 * Projectile that drifts diagonally, damaging any Player it touches and destroying itself once no
 * camera renders it.
 */
using UnityEngine;

public class KidomaruArrow : MonoBehaviour {

	public string direction;
	public float moveSpeed;


	public void  Update(){
		// Moves moveSpeed units per second on both local axes, down and to the left in local
		// space.
		transform.Translate (new Vector2 (-moveSpeed * Time.deltaTime, -moveSpeed * Time.deltaTime));	
	}

	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.tag == "Player") {
			SoundManager.Instance.MakeKunaiSound ();
			other.gameObject.GetComponent<Health> ().Dying ();
			SpecialEffectsHelper.Instance.KunaiHitEffect (other.gameObject.transform.position, other.gameObject.transform.rotation);
		}
	}


	void OnBecameInvisible () {
		Destroy (gameObject);
	}


}

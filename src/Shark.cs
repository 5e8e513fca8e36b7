using UnityEngine;

/// <summary>
/// Hazard that slides along its own negative x axis at moveSpeed while isMoving is set. Touching a
/// Player makes it call Dying on that player's Health.
/// </summary>
public class Shark : ItemScript {
	public bool isMoving;

	public void Update(){
		if (isMoving){
			// Translate defaults to local space, so rotating the object changes the direction of
			// travel.
			transform.Translate(new Vector2(-moveSpeed*Time.deltaTime,0));
		}
	}
	public void StartMove(){
		isMoving = true;
	}

	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.tag == "Player"){
			SoundManager.Instance.MakeRandomHitSound();
			other.gameObject.GetComponent<Health>().Dying();
			SpecialEffectsHelper.Instance.GenRandomEffect(other.gameObject);
		}
	}

	public void Remove(){
		Destroy(gameObject);
	}
	public void DeActive(){
		gameObject.SetActive(false);
	}
}

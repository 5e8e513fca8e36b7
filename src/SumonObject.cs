/*
 * Summoned attack that moves by moveSpeedX and moveSpeedY per second in local space. It kills
 * enemies on trigger contact and hides itself when no camera sees it or when Hide is called.
 */
using UnityEngine;

public class SumonObject : MonoBehaviour {
	public float moveSpeedX;
	public float moveSpeedY;
	public Sprite startSprite;
	void Awake(){
		// Awake runs before the first OnEnable. Each later re-enable restores this starting
		// sprite, so a reused object begins from the same frame.
		startSprite = GetComponent<SpriteRenderer>().sprite;
	}
	void Update(){
		transform.Translate(new Vector2(moveSpeedX*Time.deltaTime,moveSpeedY*Time.deltaTime));
	}
	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.tag == "Enemy"){
			SoundManager.Instance.MakeRandomHitSound();
			if (other.gameObject.GetComponent<EnemyMove>()!= null){
				other.gameObject.GetComponent<EnemyMove>().enabled = false;
			}
			other.gameObject.GetComponent<AbstractEnemy>().DyingBySkill();
			SpecialEffectsHelper.Instance.GenRandomEffect(other.gameObject);
		}
	}
	void OnEnable(){
		GetComponent<SpriteRenderer>().sprite =	startSprite;
	}
	void OnBecameInvisible (){
		gameObject.SetActive(false);
	}
	public void Hide(){
		gameObject.SetActive(false);
	}
}

/*
 * Projectile trigger that kills any Enemy it touches. It first disables EnemyMove when present.
 * Remove destroys the object, while DeActive only hides it.
 */
using UnityEngine;

public class OrochimaruSwordObject : ItemScript {
	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.tag == "Enemy"){
			SoundManager.Instance.MakeKunaiSound();
			if (other.gameObject.GetComponent<EnemyMove>() != null){
				other.gameObject.GetComponent<EnemyMove>().enabled = false;
			}
			other.gameObject.GetComponent<AbstractEnemy>().DyingBySkill();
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

/*
 * Puts startSprite back whenever the object is disabled, so the next enable starts from that
 * sprite.
 */
using UnityEngine;

public class RockleeOpenGateEffect : MonoBehaviour {
	
	public Sprite startSprite;

	void OnDisable()
	{
		GetComponent<SpriteRenderer> ().sprite = startSprite;

	}

}

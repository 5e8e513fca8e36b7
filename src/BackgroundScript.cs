/*
 * Sets the attached renderer's sprite to sprites[id]; id must be a valid index.
 */
using UnityEngine;

public class BackgroundScript : MonoBehaviour {

	new SpriteRenderer renderer;
	public Sprite[] sprites;

	void Awake(){
		renderer = GetComponent<SpriteRenderer> ();
	}
	public void SetSprite(int id){
		renderer.sprite = sprites [id];
	}
}

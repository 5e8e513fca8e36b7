/*
 * Sets the attached renderer's sprite; SetSprite shows sprites[0] whatever id is given.
 */
using UnityEngine;

public class BackgroundDemoScript : MonoBehaviour {

	new SpriteRenderer renderer;
	public Sprite[] sprites;

	void Awake(){
		renderer = GetComponent<SpriteRenderer> ();
	}
	public void SetSprite(int id){
		renderer.sprite = sprites [0];
	}

}

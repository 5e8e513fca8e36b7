/*
 * Displays one move-list arrow, first by its direction, then by whether the tap on it was correct.
 */
using UnityEngine;

public class ArrowScript : MonoBehaviour {

	public Sprite[] sprites;
	public SpriteRenderer currentSprite; 

	public string currentDirection;

	void Awake(){
		currentSprite = GetComponent<SpriteRenderer> ();
	}

	public void SetSPrite(string direction){
		currentDirection = direction;

		// Only "right" maps to sprites[1]; any other string falls back to sprites[0].
		if (currentDirection == "right") {
			currentSprite.sprite = sprites [1];		
		} else {
			currentSprite.sprite = sprites [0];		
		}

	}

	public void SetSpriteWhenPress(bool isCorrect){
		if (isCorrect) {
			currentSprite.sprite = sprites [2];		
		} else{
			currentSprite.sprite = sprites [3];		
		}
	}



}

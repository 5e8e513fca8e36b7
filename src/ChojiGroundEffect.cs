/*
 * Hides the linked hand, or deactivates this object's parent to end the ground effect.
 */
using UnityEngine;

public class ChojiGroundEffect : MonoBehaviour {

	public GameObject bigHand;

	public void HideHand(){
		bigHand.SetActive (false);
	}

	public void HideGroundEffect(){
		gameObject.transform.parent.gameObject.SetActive (false);
	}

	void OnDisable(){
	}

}

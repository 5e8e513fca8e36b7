/*
 * Shows or hides both giant hands together; enabling them runs BigHand's OnEnable reset.
 */
using UnityEngine;

public class ChojiEffectHelper : MonoBehaviour {

	public GameObject handLeft;
	public GameObject handRight;

	public void GenBigHand(){
		handLeft.SetActive (true);
		handRight.SetActive (true);
	}

	public void HideBigHand(){
		handLeft.SetActive (false);
		handRight.SetActive (false);
	}
}

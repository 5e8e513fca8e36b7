/*
 * Shows or hides the controller object on request; instance is set in Start, so calls before then
 * find it null.
 */
using UnityEngine;

public class MoveListHolder : MonoBehaviour {

	public static MoveListHolder instance;


	public GameObject controller;
	// Use this for initialization
	void Start () {
		instance = this;
	}
	
	public void ShowMoveList(){
		controller.SetActive (true);
	}

	public void HideMoveList(){
		controller.SetActive (false);
	}

}

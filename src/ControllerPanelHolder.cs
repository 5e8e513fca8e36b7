/*
 * Caches the ControlPanel object at Start so it can be hidden later; ControlPanel.instance must
 * already exist by then.
 */
using UnityEngine;

public class ControllerPanelHolder : MonoBehaviour {

	public static ControllerPanelHolder instance;

	public GameObject controllPanel;

	void Start(){
		instance = this;

		controllPanel = ControlPanel.instance.gameObject;

	}

	public void HideControlPanel(){
		controllPanel.SetActive (false);
	}

}

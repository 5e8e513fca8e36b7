/*
 * UI button handler that forwards a press to the HealthItem found on the Player-tagged object at
 * Start.
 */
using UnityEngine;

public class Btn_HealthItem : MonoBehaviour {

	private HealthItem healthItem;
	// Use this for initialization
	void Start () {
		healthItem = GameObject.FindGameObjectWithTag("Player").GetComponent<HealthItem>();
	}
	
	public void Use(){
		healthItem.UseItem();
	}
}

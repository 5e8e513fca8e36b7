/*
 * Self-registering Sakon that can remove itself or drop a gate from 10 units above the player.
 */
using UnityEngine;

public class SakonLeft : MonoBehaviour {

	public static SakonLeft instance;
	public GameObject gate;

	void Awake(){
		instance = this;
	}

	public void Remove(){
		Destroy (gameObject);
	}

	public void ShowGate(){
		GameObject clone = Instantiate (gate);
		clone.transform.position = new Vector2 (AttackScript.Instance.transform.position.x, 
			AttackScript.Instance.transform.position.y + 10);

	}


}

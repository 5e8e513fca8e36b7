/*
 * Self-registering right Sakon that SakonBoss can destroy through Remove.
 */
using UnityEngine;

public class SakonRight : MonoBehaviour {

	public static SakonRight instance;

	void Awake(){
		instance = this;
	}
	public void Remove(){
		Destroy (gameObject);
	}

	public void ShowGate(){		
	}


}

/*
 * Lets an animation event hide the miss effect by deactivating its object.
 */
using UnityEngine;

public class MissAnimationScript : MonoBehaviour {

	void OnEnable () {
		
	}

	void OnDisable()
	{
	}

	public void Disable(){
		this.gameObject.SetActive(false);
	}
}

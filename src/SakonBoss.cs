/*
 * Spawns the two Sakon clones on either side of the player and later tears down the gate and both
 * clones.
 */
using UnityEngine;

public class SakonBoss : MonoBehaviour {

	public GameObject leftSakon;
	public GameObject rightSakon;

	public void GenSakon(){
		GameObject clone = Instantiate (leftSakon);
		// The clones sit 2.4 units to the left and right of the player, at the player's height.
		clone.transform.position = new Vector2(AttackScript.Instance.transform.position.x - 2.4f , AttackScript.Instance.transform.position.y);
		GameObject clone2 = Instantiate (rightSakon);
		clone2.transform.position = new Vector2(AttackScript.Instance.transform.position.x + 2.4f , AttackScript.Instance.transform.position.y);	
	}

	public void DissappearGate(){
		Gate.instance.GetComponent<Animator> ().Play ("GateDissappear");
		SakonLeft.instance.Remove ();
		SakonRight.instance.Remove ();

	}
}

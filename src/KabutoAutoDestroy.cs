/*
 * When a teleported, living enemy leaves the camera view, it is reported to the spawner as killed
 * and destroyed.
 */
using UnityEngine;

public class KabutoAutoDestroy : MonoBehaviour {
	
	void OnBecameInvisible()
	{
		if(!GetComponent<KabutoHealth>().isDie && GetComponent<KabutoHealth>().isTeleport){
			Spawner.instance.KillEnemy();
			Destroy(gameObject);
		}
	}
}

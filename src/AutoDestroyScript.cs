/*
 * A living enemy that leaves the camera view is reported to the spawner as killed and then
 * destroyed.
 */
using UnityEngine;

public class AutoDestroyScript : MonoBehaviour
{
    
    void OnBecameInvisible()
    {

        if (!GetComponent<AbstractEnemy>().isDie ) {
            Spawner.instance.KillEnemy(); 
            Destroy(gameObject); 
        }
    }
}

/*
 * Lets an enemy start acting. Appear switches on its movement and player detector unless it is
 * already dead, and SetDieWhenRunning destroys the enemy at once if it is already dead.
 */
using UnityEngine;

public class EnemyAppear : AbstractAction {

    private EnemyMove moveScript;
    private EnemyDetectorCollision detectorCollision;
    // Use this for initialization
	void Awake () {
        moveScript = GetComponent<EnemyMove>();
        detectorCollision = GetComponent<EnemyDetectorCollision>();
	}
	// Use this for initialization
    new void Start()
    {
        base.Start();
         
    }

    public void Appear()
    {
        if (!GetComponent<AbstractEnemy>().isDie) {
            moveScript.enabled = true; 
            detectorCollision.enabled = true;
        }
    } 

    public void SetDieWhenRunning() {
       if (GetComponent<AbstractEnemy>().isDie == true) {
            Destroy(gameObject); 
        }
    }
}

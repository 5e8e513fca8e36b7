/*
 * Starts an enemy's movement and detection when it appears, with a chance of extra speed.
 * SetDieWhenRunning destroys the object if the enemy is already dead.
 */
using UnityEngine;

public class MidNinjaAppear : AbstractAction
{

	private EnemyMove moveScript;
	private EnemyDetectorCollision detectorCollision;

	void Awake ()
	{
		moveScript = GetComponent<EnemyMove> ();
		detectorCollision = GetComponent<EnemyDetectorCollision> ();
	}

	void Start ()
	{
		base.Start ();
	}

	public void Appear ()
	{
		if (!GetComponent<AbstractEnemy> ().isDie) {
			moveScript.enabled = true;
			detectorCollision.enabled = true;
			// Random.value lies in [0,1], so about 3 in 10 appearances multiply the current
			// moveSpeed by 1.5.
			if (Random.value < 0.3f) {
				moveScript.moveSpeed *= 1.5f;
			}
		}
	}

	public void SetDieWhenRunning ()
	{

		if (GetComponent<AbstractEnemy> ().isDie) {
			Destroy (gameObject);
		}
	}
	
}

/*
 * Moves an enemy horizontally every frame and runs a knock-back sequence when it is hit. Update
 * translates the object by -moveSpeed units per second unless isGetHit is set. PullBack sets that
 * flag, disables the collision detector and slides the enemy two units. After a pause it restores
 * Idle, the detector and movement, but only if the enemy is still alive. SetSpeed and
 * IncreaseSpeed both write moveSpeed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class EnemyMove : AbstractAction
{
	protected DirectionControl directionControl;
	protected EnemyDetectorCollision enemyDetectorCollision;
	public float origionMoveSpeed;
	public float moveSpeed;
	protected bool isGetHit = false;

	public void Awake()
	{
		directionControl = GetComponent<DirectionControl> ();
		enemyDetectorCollision = GetComponent<EnemyDetectorCollision> ();
	}

	void Start ()
	{
		base.Start ();
		ChangeToAction ();
	}

	void OnEnable ()
	{
		// The null check skips this until animator has been set. On later enables the detector is
		// re-armed and isNearPlayer is cleared.
		if (animator != null && !IsDie ()) {
			ChangeToAction ();
			enemyDetectorCollision.enabled = true;
			enemyDetectorCollision.isNearPlayer = false;
		}
	}
	

	void Update ()
	{
		// While isGetHit is true, PullBack controls the position and this step is skipped.
		if (!isGetHit) {
			if (directionControl.currentDirection == "right") {
				transform.Translate (new Vector2 (-moveSpeed * Time.deltaTime, 0));
			} else {
				transform.Translate (new Vector2 (-moveSpeed * Time.deltaTime, 0));
			}
		}
	}

	public IEnumerator PullBack ()
	{
		animator.Play ("Damaged");
		enemyDetectorCollision.enabled = false;
		isGetHit = true;
		
		string currentDirection = directionControl.currentDirection;
		
		float curX = transform.position.x;
		float deltaX;
		// The knock-back target is 2 units along currentDirection. For example, facing left at x 5
		// gives a target of x 3.
		if (currentDirection == "left") {
			deltaX = -2f;
		} else {
			deltaX = 2f;
		}
		
		Vector2 targetPoint = new Vector2 (curX + deltaX, transform.position.y);
		// The loop ends when the target x is passed or the enemy dies. At 10 units per second,
		// MoveTowards covers the 2 units in about 0.2 s.
		while ((currentDirection == "left" ? transform.position.x > targetPoint.x : transform.position.x < targetPoint.x) && !(IsDie ())) {

			transform.position = Vector3.MoveTowards (transform.position, targetPoint, 10.0f * Time.deltaTime); 

			yield return null;


		}
		
		yield return new WaitForSeconds (0.2f);


		if (!IsDie ()) {
			animator.Play ("Idle");

		}


		yield return new WaitForSeconds (1.0f);

		// A dead enemy never gets movement or its detector back.
		if (!IsDie ()) {
			isGetHit = false;
			enemyDetectorCollision.enabled = true;
			ChangeToAction ();
			enabled = true;
		}


	}

	public void SetSpeed (float speed)
	{
		moveSpeed = speed;
	}

	public void IncreaseSpeed (float time)
	{
		// time is a multiplier on the base speed, not a duration. origionMoveSpeed 2 and time 1.5
		// give 3, and repeated calls do not compound.
		moveSpeed = origionMoveSpeed * time;
	}
}

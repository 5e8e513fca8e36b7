/*
 * Gives an enemy one teleport before it can die. The first lethal hit plays Teleport and raises
 * drag instead of killing it. Dissapear marks it teleported, takes it off the Enemy tag and layer,
 * and stops movement. Teleport puts it teleportDistance to the other side of the player, and
 * Appear restores the tag, layer and detector. Once isTeleport is true, Dying calls reach the base
 * death.
 */
using UnityEngine;
using System.Collections;

public class KabutoHealth : EnemyHealth
{
	public bool isTeleport = false;
	private GameObject player;
	public float teleportDistance;
	private EnemyDetectorCollision detectorControl;
	
	void Start ()
	{

		
		base.Start ();
		player = GameObject.FindGameObjectWithTag ("Player");
		detectorControl = GetComponent<EnemyDetectorCollision> ();
	}
	
	public override void Dying (string direction, float xForce, float yForce)
	{
		
		if (!isTeleport) {
			animator.Play ("Teleport");
			// A drag of 10 damps the rigidbody's velocity, so the enemy settles while the
			// animation plays.
			rig2D.drag = 10;
		} else {
			rig2D.drag = 0;
			base.Dying (direction, xForce, yForce);
		}
		
		
	}

	public override void Dying (string direction)
	{
		
		if (!isTeleport) {
			animator.Play ("Teleport");
			rig2D.drag = 10;
		} else {
			// Clears the drag set on the first hit before the base death runs.
			rig2D.drag = 0;
			base.Dying (direction);
		}
		
		
	}
	
	
	public override void DyingBySkill ()
	{
		// A skill kill never teleports; it always dies, with drag cleared first.
		rig2D.drag = 0;
		base.DyingBySkill ();
		
	}
	
	public void Teleport ()
	{
		// If the player is dead, the enemy is not repositioned.
		if (!player.GetComponent<Health>().isDie) {
			Vector3 leftPos = new Vector3 (player.transform.position.x - teleportDistance,
		                             gameObject.transform.position.y, -6);
			Vector3 rightPos = new Vector3 (player.transform.position.x + teleportDistance,
		                              gameObject.transform.position.y, -6);
			// An enemy facing right moves to the player's x minus teleportDistance and switches to
			// left. For example, player x 10 and distance 3 give x 7. The detector ray is then
			// flipped to match.
			if (directionControl.currentDirection == "right") {
				transform.position = leftPos;
				animator.Play ("Appear");
				
				directionControl.changeDirection ("left");
				detectorControl.ChangeRayDirection ();
			} else {
				transform.position = rightPos;
				animator.Play ("Appear");
				
				directionControl.changeDirection ("right");
				detectorControl.ChangeRayDirection ();
			}
		}
	}
	
	public void Dissapear ()
	{
		detectorControl.enabled = false;
		isTeleport = true;

		SoundManager.Instance.MakeTeleportSound ();
		// With the tag and layer changed, Enemy tag checks in the skills ignore it until Appear
		// runs.
		gameObject.tag = "Dissapear";
		gameObject.layer = LayerMask.NameToLayer ("Dissapear");
		GetComponent<EnemyMove>().enabled = false;
	}
	
	public void Appear ()
	{
		gameObject.tag = "Enemy";
		gameObject.layer = LayerMask.NameToLayer ("Enemy");
		detectorControl.enabled = true;
	}
	
	public IEnumerator EnableDetector ()
	{
		// The detector comes back after 1 s unless the enemy has died in the meantime.
		yield return new WaitForSeconds (1.0f);
		if (!isDie) {
			detectorControl.enabled = true;
		}
	}
	
}

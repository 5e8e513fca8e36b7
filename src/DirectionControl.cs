/*
 * Tracks which way an object faces as a string and turns it with a 180 degree Y rotation; for the
 * Player tag, it also flips the attack ray. Facing right and touching a BoxPointLeft marker moves
 * it to BoxPointRight, and the same holds the other way round.
 */
using UnityEngine;

public class DirectionControl : MonoBehaviour {

	public string currentDirection;

	void Start () {
		
	}
	
	public void changeDirection(string direction)
	{
		// Repeating the current direction does nothing, which keeps the rotation and the ray in
		// step.
		if(currentDirection != direction)
		{
			if(gameObject.tag == "Player")
			{
				DetectorCollision.ChangeRayDirection();
			}
			if(direction == "right")
			{
				transform.Rotate (0,180,0);
				currentDirection = "right";
			}
			else if(direction == "left")
			{
				transform.Rotate (0,-180,0);
				currentDirection = "left";
			}
		}
	}

	public void OnTriggerEnter2D(Collider2D other)
	{
		if(currentDirection == "right" && other.tag == "BoxPointLeft"){
			gameObject.transform.position = BoxPointRight.instance.gameObject.transform.position;
		}
		if(currentDirection == "left" && other.tag == "BoxPointRight"){
			gameObject.transform.position = BoxPointLeft.instance.gameObject.transform.position;
		}
	}
}

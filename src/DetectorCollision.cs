/*
 * Player's attack ray, kept in static fields. Start sets the direction from startDirection, the
 * length to half the BoxCollider2D width and the origin to the object's position. AttackScript
 * later moves the origin and lengthens the ray before calling the parameterless DetectedCollision.
 * DirectionControl flips rayDirection on each turn, and Update draws the ray every frame.
 */
using UnityEngine;

public class DetectorCollision : MonoBehaviour {

	private Ray2D ray;
	private RaycastHit2D[] hits;
	public static Vector2 rayDirection;
	public static float rayLength;
	public static float widthBound;
	public static Vector2 rayOrigion;

	public static DetectorCollision Instance;
	public AttackScript attackScript;


	public string startDirection = "right";
	private void Awake()
	{
		Instance = this;
	}
	void Start () 
	{
		if(startDirection == "right"){
			rayDirection = Vector2.right;
		}
		else{
			rayDirection = -Vector2.right;
		}

		attackScript = GetComponent<AttackScript>();
		widthBound = GetComponent<BoxCollider2D>().bounds.size.x / 2;

		rayLength = widthBound;

		rayOrigion = transform.position;
	}
	
	// Update is called once per frame
	void Update () 
	{
		DrawRay();
	}

	public static void DrawRay()
	{
		Debug.DrawRay(rayOrigion, rayDirection * rayLength, Color.red);
	}

	public static void DrawRay(Vector2 rayPosition, Vector2 rayDirection)
	{
		Debug.DrawRay(rayPosition, rayDirection * rayLength, Color.red);
	}

	public void DrawRay(Vector2 rayPosition, Vector2 rayDirection, float length)
	{
		Debug.DrawRay(rayPosition, rayDirection * length, Color.red);
	}
	
	public static RaycastHit2D[] DetectedCollision(Vector2 position, Vector2 direction)
	{
		return Physics2D.RaycastAll(position, direction, rayLength);
	}

	public RaycastHit2D[] DetectedCollision(Vector2 position, Vector2 direction, float length)
	{
		return Physics2D.RaycastAll(position, direction, length);
	}


	public static RaycastHit2D[] DetectedCollision()
	{
		return Physics2D.RaycastAll(rayOrigion, rayDirection, rayLength);
	}

	public static void ChangeRayDirection()
	{
		// Flips the sign, so two calls restore the original direction; each real turn must call it
		// exactly once.
		rayDirection = -rayDirection;
	}
}

/*
 * Provides raycast helpers for boss detection, plus debug drawing of the rays. Static overloads
 * use shared static ray settings that Start fills from this object's BoxCollider2D and position;
 * the instance overloads take an explicit length, as BossController uses them through Instance.
 */
using UnityEngine;

public class BossDetectorCollision : MonoBehaviour {

	Ray2D ray;
	RaycastHit2D[] hits;

	public static Vector2 rayDirection;
	public static float rayLength;
	public static float widthBound;
	public static Vector2 rayOrigion;
	public AttackScript attackScript;
	public string startDirection = "right";

	public static BossDetectorCollision Instance;


	void Awake(){
		Instance = this;
	}

	void Start(){
		if (startDirection == "right") {
			rayDirection = Vector2.right;
		} else {
			rayDirection = -Vector2.right;
		}
		attackScript = GetComponent<AttackScript> ();
		widthBound = GetComponent<BoxCollider2D>().bounds.size.x / 2;
		// The default ray length is half the collider width, e.g. a width of 3 gives 1.5 units.
		rayLength = widthBound;
		// The origin is captured once here and does not follow the object afterwards.
		rayOrigion = transform.position;
	}

	void Update(){
		DrawRay ();
	}


	public static void DrawRay(){
		Debug.DrawRay (rayOrigion, rayDirection * rayLength, Color.red);
	}

	public static void DrawRay(Vector2 rayPosition,Vector2 rayDirection){
		Debug.DrawRay (rayPosition, rayDirection * rayLength, Color.red);
	}

	public void DrawRay(Vector2 rayPosition,Vector2 rayDirection, float length){
		Debug.DrawRay (rayPosition, rayDirection * length, Color.red);
	}



	public static RaycastHit2D[] DetectedCollision(Vector2 position,Vector2 direction){
		return Physics2D.RaycastAll (position, direction, rayLength);
	}

	public  RaycastHit2D[] DetectedCollision(Vector2 position,Vector2 direction, float length){
		return Physics2D.RaycastAll (position, direction, length);
	}


	public static RaycastHit2D[] DetectedCollision(){
		return Physics2D.RaycastAll (rayOrigion, rayDirection, rayLength);
	}

	/// <summary>
	/// Reverses the shared direction used by the static DrawRay() and DetectedCollision().
	/// </summary>
	public static void ChangeRayDirection(){
		rayDirection = -rayDirection;
	}

}

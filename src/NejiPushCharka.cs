/*
 * Projectile for a push skill. Each time it is enabled, it moves to fireBallPoint and faces the
 * owner's current direction, and Update then slides it sideways at moveSpeed units per second. Any
 * Enemy-tagged collider it touches dies through DyingBySkill, with a hit sound and a random
 * effect. Disable restores the starting sprite before deactivating, so the next activation begins
 * with that sprite.
 */
using UnityEngine;

public class NejiPushCharka : MonoBehaviour {

	private Vector3 minPos;
	public DirectionControl directionControl;
	public Vector3 positionWhenAppear;
	public Vector3 rotationWhenAppear;
	public Transform fireBallPoint;
	private Sprite startSprite;

	public float deltaX;

	public float moveSpeed;

	private string currentDirection;
	// Use this for initialization
	void Start () {
		minPos = GetComponent<BoxCollider2D>().bounds.min;
		startSprite = GetComponent<SpriteRenderer>().sprite;
	}
	
	// Update is called once per frame
	public void Update () {
		// currentDirection is fixed at enable time, so turning the owner mid-flight does not turn
		// the projectile; any value other than right moves it left.
		if(currentDirection == "right"){
			transform.position = new Vector3(transform.position.x + moveSpeed*Time.deltaTime, transform.position.y, transform.position.z);
		}
		else{
			transform.position = new Vector3(transform.position.x - moveSpeed*Time.deltaTime, transform.position.y, transform.position.z);
		}
	}

	void OnEnable()
	{
		transform.position = fireBallPoint.position;
		if(directionControl.currentDirection == "left"){
			// A 180 degree Y rotation mirrors the sprite for leftward travel.
			rotationWhenAppear = new Vector3(0f, 180f, 0f);
			currentDirection = "left";
		}
		else{
			currentDirection = "right";
			rotationWhenAppear = new Vector3(0f, 0f, 0f);
		}
		transform.rotation = Quaternion.Euler(rotationWhenAppear);
	}

	private void SetCanAttack(){
		directionControl.gameObject.GetComponent<AttackScript>().canAttack = true;
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.tag == "Enemy"){
			other.gameObject.GetComponent<AbstractEnemy>().DyingBySkill();
			SoundManager.Instance.MakeHit1Sound();
			SpecialEffectsHelper.Instance.GenRandomEffect(other.gameObject);
		}
	}

	public void Disable(){
		GetComponent<SpriteRenderer>().sprite = startSprite;
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Jump reads the owner's live direction, not the stored one, and shifts by deltaX; assigning a
	/// Vector2 sets z to 0.
	/// </summary>
	public void Jump(){
		if(directionControl.currentDirection == "right"){
			transform.position = new Vector2(transform.position.x + deltaX, transform.position.y);
		}
		else{
			transform.position = new Vector2(transform.position.x - deltaX, transform.position.y);
		}
	}
}

/*
 * Runs a boss forward until a raycast ahead finds the player, then stops once and opens the move
 * list. SKillAttack and GenSkillObject play the boss skill unless hasPlayerFinishMove is set, and
 * ProcessWhenBossDissappear returns to normal play and moves on to the next level. The Die
 * overloads and DieBySkill share one death path: retag, drop an item, flip direction and knock
 * back. Flags such as isRunning, isAttacking, isDie and hasStop gate movement and animation
 * between Update and the coroutines.
 */
using UnityEngine;
using System.Collections;

public class BossController : AbstractEnemyScript {

	public Transform rayOrigion;

	public bool isDie;
	public int health = 1;

	public float moveSpeed;
	public bool isRunning;
	public bool isNearPlayer;
	public float attackLength;

	public float smallDelayAfterAttack;
	public float delayToReturnIdle = 0.3f;

	public bool isAttacking;
	protected IEnumerator autoReturnIdle;
	protected bool checkNearPlayer;

	public string currentDirection = "right";
	public string currentSide = "right";
	private string origionalDirection;

	public static float DELAY_TO_RETURN_IDLE = 0.3f;

	public bool isStun;

	public string skillName;
	public static BossController instance;
	/// <summary>
	/// Set the first time the player is detected; afterwards Update never re-runs the stop logic
	/// and movement stays blocked.
	/// </summary>
	public bool hasStop;

	public float delayBeforeDissappear;

	public GameObject skillObject;
	public Transform skillPosition;
	/// <summary>
	/// Once set, GenSkillObject and Dissappear skip their effects, so the player's finished
	/// sequence cancels the boss skill.
	/// </summary>
	public bool hasPlayerFinishMove;

	// Use this for initialization
	void Start () {

		animator.Play ("Running");


		instance = this;

	}
	
	// Update is called once per frame
	void Update () {

		BossDetectorCollision.Instance.DrawRay (rayOrigion.position, currentDirection == "right" ? Vector2.right : Vector2.left, attackLength);
		if (isRunning && !isAttacking && !isDie && !hasStop) {
			transform.Translate (new Vector2 (moveSpeed * Time.deltaTime, 0));
		}

		// The ray points where currentDirection faces, not currentSide, and reaches attackLength
		// units from rayOrigion.
		hits = BossDetectorCollision.Instance.DetectedCollision (rayOrigion.position, currentDirection == "right" ? Vector2.right : Vector2.left, attackLength);

		checkNearPlayer = false;

		// A single hit is ignored; the player is only looked for when two or more colliders lie on
		// the ray.
		if (hits.Length > 1) {
			foreach (RaycastHit2D hit in hits) {
				if (hit.collider.tag == "Player" && !hasStop) {

					animator.Play ("Idle");
					ThrowScript.Instance.gameObject.GetComponent<DirectionControl>().changeDirection(currentSide);



					MoveListHolder.instance.ShowMoveList();

				

					isRunning = false;
					isNearPlayer = true;
					checkNearPlayer = true;

					hasStop = true;

					break;
				}	
			}
		}


		// Cleared every frame unless the player was found in this frame, so after hasStop is set
		// isRunning flips back to true, though Update still won't move the boss.
		if (!checkNearPlayer) {
			isNearPlayer = false;
			isRunning = true;
		}

	}


	public void SKillAttack(){
		animator.Play (skillName);
		StartCoroutine (Dissappear ());

	}

	protected void Attack(){
		isAttacking = true;
		animator.Play ("Attack");
		autoReturnIdle = AutoReturnToIdle ();
		StartCoroutine (autoReturnIdle);
	}

	public void AttackEffect(){
		

	}

	public void GenSkillObject(){
		if (!hasPlayerFinishMove) {
			GameObject skillClone = (GameObject)Instantiate (skillObject, skillPosition.transform.position, skillPosition.transform.rotation);	
			// SetSide is sent as a message, so any component on the clone with that method
			// receives currentSide.
			skillClone.SendMessage("SetSide", currentSide);			
		}

	}

	protected  IEnumerator Dissappear(){
		yield return new WaitForSeconds (delayBeforeDissappear);
		if (!hasPlayerFinishMove) {
			animator.Play ("Dissappear");
			gameObject.tag = "Dissapear";
		}

	}

	public void ProcessWhenBossDissappear(){
		MoveListController.instance.ChangeToNormal ();	
		Spawner.instance.NextLevel ();
	}


	protected IEnumerator AutoReturnToIdle(){
		yield return new WaitForSeconds (smallDelayAfterAttack);
		if (!isDie) {
			animator.Play ("Idle");		
			// With the default delayToReturnIdle of 0.3 this wait is zero seconds; isAttacking
			// stays true if the boss dies during the first wait.
			yield return new WaitForSeconds (delayToReturnIdle - 0.3f);
			isAttacking = false;
			if (!isNearPlayer && !isDie) {
				animator.Play ("Running");
			}
		}		
	}



	public override void Die(float xForce, float yForce){
		// base.Die runs even when the boss is already dead; only the code after this check is
		// skipped.
		base.Die ();
		if (isDie) {
			return;
		}
		// With the default health of 1 a single call kills. On death, a currentSide of "right"
		// turns the direction to "left" and pushes by +xForce; otherwise the signs mirror.
		health--;
		if (health <= 0) {
			StopAllCoroutines ();
			isDie = true;		
			gameObject.tag = "Enemy_Die";
			GetComponent<DropItem> ().GenItem ();
			if (currentSide == "right") {
				ChangeDirection ("left");
				animator.Play ("Dying");			
				rig2D.AddForce (new Vector2 (xForce, yForce));			
			} else {
				ChangeDirection ("right");
				animator.Play ("Dying");
				rig2D.AddForce (new Vector2 (-xForce, yForce));			
			}
		}
		// Runs after surviving hits too, ending the boss-fight mode even when health remains.
		MoveListController.instance.ChangeToNormal ();


	}
	public override void Die(){
		base.Die ();
		float velocityX = 220;
		float velocityY = 300;
		if (isDie) {
			return;
		}
		health--;
		// A surviving hit stuns the boss until EndStun clears isStun, and cancels any running
		// coroutine such as AutoReturnToIdle.
		if (health > 0) {
			isStun = true;
			StopAllCoroutines ();
			animator.Play ("GetHit");

		} else {			
			StopAllCoroutines ();
			isDie = true;		
			gameObject.tag = "Enemy_Die";
			GetComponent<DropItem> ().GenItem ();
			if (currentSide == "right") {
				ChangeDirection ("left");
				animator.Play ("Dying");			
				rig2D.AddForce (new Vector2 (velocityX, velocityY));			
			} else {
				ChangeDirection ("right");
				animator.Play ("Dying");
				rig2D.AddForce (new Vector2 (-velocityX, velocityY));			
			}
			RealDie ();
		}
		MoveListController.instance.ChangeToNormal ();
	}
	public override void DieBySkill(){
		base.Die ();
		float velocityX = 220;
		float velocityY = 300;
		if (isDie) {
			return;
		}
		health = 0;
		StopAllCoroutines ();
		isDie = true;		
		gameObject.tag = "Enemy_Die";
		GetComponent<DropItem> ().GenItem ();
		if (currentSide == "right") {
			ChangeDirection ("left");
			animator.Play ("Dying");			
			rig2D.AddForce (new Vector2 (velocityX, velocityY));			
		} else {
			ChangeDirection ("right");
			animator.Play ("Dying");
			rig2D.AddForce (new Vector2 (-velocityX, velocityY));			
		}
		RealDie ();

		MoveListController.instance.ChangeToNormal ();
	}


	public void GetHit(){
		// Restarts the return-to-idle timer from the start instead of letting the earlier one
		// finish.
		StopCoroutine (autoReturnIdle);
		animator.Play ("GetHit");
		autoReturnIdle = AutoReturnToIdle ();
		StartCoroutine (autoReturnIdle);
	}

	/// <summary>
	/// Slides the boss 1 unit toward currentSide at 10 units per second, then after 0.2 s returns
	/// it to Idle unless it is dead.
	/// </summary>
	public IEnumerator PullBack(){

		float curX = transform.position.x;
		float deltaX;
		if (currentSide == "left") {
			deltaX = -1f;			
		} else {
			deltaX = 1f;			
		}
		Vector2 targetPoint = new Vector2 (curX + deltaX, transform.position.y);

		// The ternary binds first: on the left side only the position test ends the loop, while on
		// the right side the loop also stops once isDie is set.
		while (currentSide == "left" ? (transform.position.x > targetPoint.x) : (transform.position.x < targetPoint.x) && !isDie) {
			transform.position = Vector3.MoveTowards (transform.position, targetPoint, 10f * Time.deltaTime);	

			yield return null;
		}
		yield return new WaitForSeconds (0.2f);
		if (!isDie) {
			animator.Play ("Idle");		
		}



		yield return new WaitForSeconds (0.5f);

	}


	protected void ChangeDirection(string direction){
		if (currentDirection == direction) {
			return;
		}

		currentDirection = direction;			

	}


	/// <summary>
	/// SetSide("right") sets currentDirection to "left", so Update's ray then points along
	/// Vector2.left.
	/// </summary>
	public void SetSide(string side){			
		currentSide = side;
		if (side == "right") {
			currentDirection = "left";
		} else {
			currentDirection = "right";
		}

	}

	public void IncreaseSpeed(float speed){
	}

	public void MulSpeed(float ratio){
		// Scales the current speed, e.g. moveSpeed 2 with ratio 1.5 becomes 3; repeated calls
		// compound.
		moveSpeed *= ratio;
	}
	public void EndStun(){
		isStun = false;
		isAttacking = false;


	}



}

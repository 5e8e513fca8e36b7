/*
 * Dash variant of Skill1. ChangeToSkillMove picks a point deltaXMoveSkill ahead in the facing
 * direction. Then, on each Update while isUsingSkill is set, it casts a ray of skillLength from
 * the player, kills every Enemy the ray hits and moves toward that point at speedMoveSkill.
 */
using UnityEngine;

public class ChojiScrollSkill : Skill1 {

	public float skillLength;
	public float deltaXMoveSkill;
	private RaycastHit2D[] hits;
	private bool isUsingSkill;
	private DirectionControl directionControl;
	private Vector3 targetPoint;
	public float speedMoveSkill;

	void Start() {
		base.Start ();
		directionControl = GetComponent <DirectionControl>();
	}

	void Update() {
		if (isUsingSkill) {
			// DetectorCollision is configured through static fields, so the origin and length must
			// be set before each DetectedCollision call.
			DetectorCollision.rayOrigion = transform.position;
			DetectorCollision.rayLength = skillLength;
			hits = DetectorCollision.DetectedCollision ();
			foreach (RaycastHit2D hit2D in hits) {
				if (hit2D.collider.tag == "Enemy") {
					SoundManager.Instance.MakeRandomHitSound ();
					SpecialEffectsHelper.Instance.GenEffect (Random.Range (1, 4), hit2D.collider.gameObject);
					hit2D.collider.gameObject.GetComponent<AbstractEnemy>().DyingBySkill();
					
				}
			}
			transform.position = Vector3.MoveTowards (transform.position, targetPoint, Time.deltaTime * speedMoveSkill);
		}
	}

	public void ChangeToSkillMove(){
		isUsingSkill = true;
		// Any direction other than "right" dashes left. Example: at x 2 with deltaXMoveSkill 5,
		// facing right gives a target x of 7.
		if (directionControl.currentDirection == "right") {
			targetPoint = new Vector3(transform.position.x + deltaXMoveSkill, transform.position.y, transform.position.z);
		} else {
			targetPoint = new Vector3(transform.position.x - deltaXMoveSkill, transform.position.y, transform.position.z);
		}
	}

	public void StartChidori(){
		// StartChidori sets isDie; SetNormal clears it, stops the dash and restores the Player
		// tag.
		GetComponent <Health>().isDie = true;
		SoundManager.Instance.MakeSealSound ();
	}

	private void SetNormal()
	{
		isUsingSkill = false;
		GetComponent <Health>().isDie = false;
		gameObject.tag = "Player";
	}

	public void MakeHandSealSkillSound(){
		SoundManager.Instance.MakeMissSound ();
	}

	public void MakeKunaiSound(){
		SoundManager.Instance.MakeKunaiSound ();
	}

	public void MakeMissSound(){
		SoundManager.Instance.MakeMissSound ();
	}
}

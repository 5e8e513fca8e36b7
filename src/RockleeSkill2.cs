using UnityEngine;

/// <summary>
/// Dash skill. ChangeToSkillMove cancels the attack's auto return, sets the speed to fastSpeed and
/// fixes a target deltaXMoveSkill units ahead. Update then kills enemies on the detector ray and
/// moves toward that target. StopSkillMove ends the movement and restores the Player tag and isDie.
/// The two UseSkill overrides refuse while the FastMove animation state plays.
/// </summary>
public class RockleeSkill2 : Skill1 {
	//skill 2 side la di chuyen nhanh
	// su dung target src vi tri va cong them delta de -> move nhanh voi toc do speed den vi tri
	// do + checker -> enemy -> diet
	public float skillLength;

	public float deltaXMoveSkill;

	RaycastHit2D[] hits;

	private bool isUsingSkill;

	private DirectionControl directionControl;

	private Vector3 targetPoint;

	public float speedMoveSkill;
	public float slowSpeed;

	public float fastSpeed = 10f;

	public GameObject dustEffect;

	public Transform dustTransform;
	void Start(){
		base.Start();
		directionControl = GetComponent<DirectionControl>();
	}

	void Update(){
		if (isUsingSkill){
			DetectorCollision.rayOrigion = transform.position;
			// The ray is rebuilt every frame from the current position, so the cast follows the
			// dash.
			DetectorCollision.rayLength = skillLength;
			hits = DetectorCollision.DetectedCollision();
			foreach(RaycastHit2D hit in hits){
				if (hit.collider.tag == "Enemy"){
					SoundManager.Instance.MakeRandomHitSound();
					// Integer Random.Range excludes its upper bound, so the effect id is 1, 2 or
					// 3.
					SpecialEffectsHelper.Instance.GenEffect(Random.Range(1,4),hit.collider.gameObject);
					hit.collider.gameObject.GetComponent<AbstractEnemy>().DyingBySkill(1000f,200f);
				}
			}
			// Example: with fastSpeed 10 and a 0.02 s frame, the object advances 0.2 units per
			// frame until it sits on the target.
			transform.position = Vector3.MoveTowards (transform.position, targetPoint, Time.deltaTime * speedMoveSkill);
		}
	}
	public void ChangeToSkillMove(){
		SoundManager.Instance.MakeLeeSkill2();
		AttackScript.Instance.CancelAutoReturn();
		isUsingSkill = true;
		// The speed is reset on every start because StopSkillMove leaves it at slowSpeed.
		speedMoveSkill = fastSpeed;
		//update x
		if (directionControl.currentDirection == "right"){
			// Example: x = 4 and deltaXMoveSkill = 6 give a target of 10 facing right, or -2 for
			// any other direction.
			targetPoint = new Vector3(transform.position.x + deltaXMoveSkill,transform.position.y,transform.position.z);
		}
		else{
			targetPoint = new Vector3(transform.position.x - deltaXMoveSkill,transform.position.y,transform.position.z);
		}
	}
	
	public void StopSkillMove(){
		speedMoveSkill = slowSpeed;
		isUsingSkill = false;
		SetNormal();
	}
	
	private void SetNormal(){
		GetComponent<Health>().isDie = false;
		gameObject.tag = "Player";
		
	}
	public override bool UseSkillLeft(){
		// Returning false skips the base call entirely, so no skill starts during FastMove.
		if (animator.GetCurrentAnimatorStateInfo(0).IsName("FastMove")){
			return false;
		}	
		return base.UseSkillLeft();
	}
	public override bool UseSkillRight(){
		if (animator.GetCurrentAnimatorStateInfo(0).IsName("FastMove")){
			return false;
		}
		return base.UseSkillRight();
	}
	public void ShowDustEffect(){
		// The effect is activated first, then placed and rotated to match dustTransform on every
		// call.
		dustEffect.SetActive(true);
		dustEffect.transform.position = dustTransform.position;
		dustEffect.transform.rotation = dustTransform.rotation;
	}
	public void StartUseSkill2(){
	}
}

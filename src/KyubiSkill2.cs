/*
 * Dash skill that kills enemies along its path. StartSkill2Attack fixes a target deltaXMoveSkill
 * units ahead in the facing direction and sets isUsingSkill. While that flag is set, each Update
 * casts the detector ray and kills every Enemy it hits, then slides toward the target. SetNormal2
 * ends the dash.
 */
using UnityEngine;

public class KyubiSkill2 : Skill1 {
	//skill 2 side la di chuyen nhanh
	// su dung target src vi tri va cong them delta de -> move nhanh voi toc do speed den vi tri
	// do + checker -> enemy -> diet
	public float skillLength;

	public float deltaXMoveSkill;

	RaycastHit2D[] hits;

	public bool isUsingSkill;

	private DirectionControl directionControl;

	private Vector3 targetPoint;

	public float speedMoveSkill;

	private AttackScript attackControl;
	private ThrowScript throwScript;	

	private ControllerUseSkill controllerUseSKill;

	void Start(){
		animator = GetComponent<Animator>();
		rig2D = GetComponent<Rigidbody2D>();
		attackControl = AttackScript.Instance;
		throwScript = ThrowScript.Instance;
		directionControl = GetComponent<DirectionControl>();
		controllerUseSKill = ControllerUseSkill.Instance;
	}

	void Update(){
		if (isUsingSkill){
			// The ray origin is reset every frame from the current position so that the cast
			// follows the dash.
			DetectorCollision.rayOrigion = transform.position;
			DetectorCollision.rayLength = skillLength;
			hits = DetectorCollision.DetectedCollision();
			foreach(RaycastHit2D hit in hits){
				if (hit.collider.tag == "Enemy"){
					SoundManager.Instance.MakeRandomHitSound();
					// Integer Random.Range excludes its upper bound, so the effect id is 1, 2 or
					// 3.
					SpecialEffectsHelper.Instance.GenEffect(Random.Range(1,4),hit.collider.gameObject);
					hit.collider.gameObject.GetComponent<AbstractEnemy>().DyingBySkill();
				}
			}
			// MoveTowards stops exactly on the target without overshooting. The object then waits
			// there, still killing with the ray, until SetNormal2 clears isUsingSkill.
			transform.position = Vector3.MoveTowards (transform.position, targetPoint, Time.deltaTime * speedMoveSkill);
		}
	}

	public void StartSkill2Attack(){
		// Health.isDie stays true for the whole dash, and SetNormal2 is where this class clears it
		// again.
		GetComponent<Health>().isDie = true;
		isUsingSkill = true;
		//update x
		if (directionControl.currentDirection == "right"){
			// Example: x = 2 and deltaXMoveSkill = 5 give a target x of 7. Any direction string
			// other than "right" gives -3.
			targetPoint = new Vector3(transform.position.x + deltaXMoveSkill,transform.position.y,transform.position.z);
		}
		else{
			targetPoint = new Vector3(transform.position.x - deltaXMoveSkill,transform.position.y,transform.position.z);
		}
	}
	public void SetNormal2(){
		isUsingSkill = false;
		GetComponent<Health>().isDie = false;
		gameObject.tag = "Player";
	}
	public override void FinishSkillAttackWhenMissBoss1(){
		// The guard keeps FinishSkillAttack1 from running when no dash is active.
		if (isUsingSkill){
			SetNormal2();
			FinishSkillAttack1();
		}
	}
}

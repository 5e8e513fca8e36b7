using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Multi-step skill driven from outside. Step1 plays RockleeDissappear. Step2 aims distanceFastMove
/// ahead and starts FastMove, which steps toward the target, casting a ray of widthBound plus
/// fastMoveAttackLength. It plays actionStateName at the first qualifying Enemy, or on arrival.
/// CastKickAttack kills every enemy in that ray and sets hasAttacked. MakeSound and
/// FinishRockleeSkill2 read that flag to choose between the miss path and the hit path.
/// </summary>
public class RockleeSkill3 : Skill2 {
	private string side;


	private bool isFastMove;

	private Vector3 target;

	private bool stopMove;

	protected RaycastHit2D[] hits;

	private bool hasAttacked;

	public float fastMoveSpeed;

	public float fastMoveAttackLength;

	public float distanceFastMove;

	public string actionStateName;

	private Vector3 targetPoint;
	private Health health;

	public GameObject effect;
	private DirectionControl directionControl;
	void Start(){
		base.Start();
		health = GetComponent<Health>();
		directionControl = GetComponent<DirectionControl>();
	}

	/// <summary>
	/// The target parameter hides the field of the same name inside this coroutine.
	/// </summary>
	public IEnumerator FastMove(Vector3 target){
		stopMove = false;
		hasAttacked = false;
		while ((Vector3.Distance(gameObject.transform.position, target) > 0) && !stopMove){
			if (IsDie()){
				break;
			}
			transform.position = Vector3.MoveTowards(transform.position, target,fastMoveSpeed*Time.deltaTime);
			DetectorCollision.rayOrigion = transform.position;
			DetectorCollision.rayLength = DetectorCollision.widthBound + fastMoveAttackLength;
	
			hits =	DetectorCollision.DetectedCollision();
			// Enemies are only checked when the cast returns more than one hit.
			if (hits.Length > 1){
				foreach(RaycastHit2D hit in hits){
					// Enemies that carry a BombBirdChecker do not stop the move.
					if (hit.collider.tag == "Enemy" && hit.collider.gameObject.GetComponent<BombBirdChecker>() == null){

						if (!IsDie()){
							animator.Play(actionStateName);
							hasAttacked = true;
							stopMove = true;	
						}
						break;
					}
				}
			}
			yield return null;
		}

		// Reaching the target without a hit still plays actionStateName unless dead.
		if (!hasAttacked && !IsDie()){
			animator.Play(actionStateName);
		}
	}

	public void Step1(){

		animator.Play("RockleeDissappear");

	}

	public void Step2(){
		if (directionControl.currentDirection == "right"){
			targetPoint = new Vector3(transform.position.x + distanceFastMove,transform.position.y,transform.position.z);
		}
		else{
			targetPoint = new Vector3(transform.position.x - distanceFastMove,transform.position.y,transform.position.z);

		}
		StartCoroutine("FastMove",targetPoint);
	}

	public void CastKickAttack(){
			bool newHit = false;
			DetectorCollision.rayOrigion = transform.position;
			DetectorCollision.rayLength = DetectorCollision.widthBound + fastMoveAttackLength;

			hits =	DetectorCollision.DetectedCollision();
			foreach(RaycastHit2D hit in hits){
				// IsDie is checked for each hit, so death partway through the loop stops further
				// kills.
				if (hit.collider.tag == "Enemy" && !IsDie()){
					SoundManager.Instance.MakeRandomHitSound();
					hasAttacked = true;
					hit.collider.gameObject.GetComponent<AbstractEnemy>().DyingByRockleeSkill();
					newHit = true;
					SpecialEffectsHelper.Instance.GenRandomEffect(hit.collider.gameObject);
				}
			}

	}
	public void Start3Gate(){
		health.canGetHit = false;
		MakeRockleeSound();
	}
	public void MakeRockleeSound(){
		SoundManager.Instance.MakeRockleeSkillSound();
	}
	public void MakeSealSound(){
		SoundManager.Instance.MakeSealSound();
	}
	public void MakeSound(){
		if (!hasAttacked){
			SoundManager.Instance.MakeMissSound();
		}
	}
	/// <summary>
	/// Being an iterator, this only runs when started with StartCoroutine. A plain call does
	/// nothing.
	/// </summary>
	public IEnumerator FinishRockleeSkill2(){
		if (!hasAttacked){
			// The miss path finishes the skill and restores hittability. The hit path plays
			// Dissappear and shows the effect after a 0.25 s scaled wait.
			FinishSkillAttack2();
			EnableCanGetHit();
		}
		else{
			animator.Play("Dissappear");
			hasAttacked = false;
			yield return new WaitForSeconds(0.25f);
		

			effect.SetActive(true);
		}
	}
	public void EnableCanGetHit(){
		health.canGetHit = true;
	}
}

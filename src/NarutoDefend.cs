/*
 * Defensive area skill. StartKyubyDefend, with or without its sound, sets isUsingSkill and blocks
 * hits on the shared Health. While the flag is set, Update kills enemies along a horizontal ray
 * centred on the character. FinishKyubyDefend clears the flag and allows hits again.
 */
using UnityEngine;

public class NarutoDefend : SkillTwoSide {
	public float skillLength;

	RaycastHit2D[] hits;

	public bool isUsingSkill;

	private DirectionControl directionControl;

	public AttackScript attackControl;
	public ThrowScript throwScript;	

	public ControllerUseSkill controllerUseSkill;

	public void Start(){
		// Runs SkillTwoSide's setup before the components on this same object are fetched.
		base.Start();
		attackControl = GetComponent<AttackScript>();
		throwScript = GetComponent<ThrowScript>();
		directionControl = GetComponent<DirectionControl>();
		controllerUseSkill = GetComponent<ControllerUseSkill>();
	}
	void Update(){
		if (isUsingSkill){
			// The origin is shifted half the length to the left and the ray points right, so it
			// covers both sides whatever the facing. Example: x = 3 and skillLength = 4 cover x
			// from 1 to 5.
			Vector2 rayOrigion = new Vector2(transform.position.x - skillLength/2, transform.position.y);
			DetectorCollision.rayLength = skillLength;
			DetectorCollision.DrawRay(rayOrigion, Vector2.right);
			hits = DetectorCollision.DetectedCollision(rayOrigion, Vector2.right);
			// Enemies are only processed when the cast returns more than one hit.
			if (hits.Length > 1){
				
				foreach(RaycastHit2D hit in hits){
					
					if (hit.collider.tag == "Enemy"){
						hit.collider.gameObject.GetComponent<AbstractEnemy>().DyingBySkill();
						SpecialEffectsHelper.Instance.HitEffect1(hit.collider.gameObject.transform.position, hit.collider.gameObject.transform.rotation);						
					}
				}
			}
		}
	}


	public void StartKyubyDefend(){
		isUsingSkill = true;
		SoundManager.Instance.MakeRockleeSkillSound();
		Health.Instance.canGetHit = false;

	}
	public void StartKyubyDefendWithoutSound(){
		isUsingSkill = true;
		Health.Instance.canGetHit = false;

	}

	/// <summary>
	/// SetBatTu and SetNormal toggle hit immunity only. They leave isUsingSkill and the ray
	/// unchanged.
	/// </summary>
	public void SetBatTu(){
		Health.Instance.canGetHit = false;
	}
	public void SetNormal(){
		Health.Instance.canGetHit = true;
	}
	
	
	public void FinishKyubyDefend(){
		isUsingSkill = false; // dừng skill
		Health.Instance.canGetHit = true;
		
	}

	public void MakeSkillSound(){
		SoundManager.Instance.MakeNejiSkillSound();
	}
	
}

/*
 * Move-then-strike skill. StartUseRasegan marks the hero isDie and sets the ray to
 * skillLengthWhenMove. ChangeToSkillAttack turns on the ray check and plays Skill1End. While the
 * check is on, Update casts from skillRayStart each frame and kills every Enemy-tagged hit.
 * SetDetectorWhenSkillAttack switches the ray to skillLength, and SetNormal clears the flag and
 * isDie and sets the Player tag.
 */
using UnityEngine;

public class KyubiRasegan : Skill2
{
	
	
	public float skillLength, skillLengthWhenMove, deltaXMoveSkill;
	private RaycastHit2D[] hits;
	private bool isUsingSkill = false;
	private DirectionControl directionControl;
	private Vector3 targetPoint;
	public float speedMoveSkill;
	public Transform skillRayStart;
	private AttackScript attackControl;
	private ThrowScript throwScript;
	private ControllerUseSkill controllerUseSKill;

	void Start ()
	{
		
		base.Start ();
		
		
		directionControl = GetComponent<DirectionControl> ();

		attackControl = AttackScript.Instance;
		throwScript = ThrowScript.Instance;
		controllerUseSKill = ControllerUseSkill.Instance;
		
		
	}
	
	void Update ()
	{
		if (isUsingSkill) {

			
			// The origin follows skillRayStart every frame, so the ray tracks that point as the
			// hero moves.
			DetectorCollision.rayOrigion = skillRayStart.position;
			
			hits = DetectorCollision.DetectedCollision ();
			
			foreach (RaycastHit2D hit in hits) {
				if (hit.collider.tag == "Enemy") {
					
					SoundManager.Instance.MakeRandomHitSound ();
					
					// The integer Random.Range gives an effect id of 1, 2 or 3.
					SpecialEffectsHelper.Instance.GenEffect (Random.Range (1, 4), hit.collider.gameObject);
					
					hit.collider.gameObject.GetComponent<AbstractEnemy>().DyingBySkill();
				}
			}

		}
		
	}

	
	public void SetDetectorWhenSkillMove ()
	{
		DetectorCollision.rayLength = skillLengthWhenMove;
	}
	
	public void SetDetectorWhenSkillAttack ()
	{
		DetectorCollision.rayLength = skillLength;
	}
	
	public void ChangeToSkillAttack ()
	{
		isUsingSkill = true;
		animator.Play ("Skill1End");
	}
	
	public void StartUseRasegan ()
	{
		// isDie stays true until SetNormal runs; no other method in this class clears it.
		GetComponent<Health>().isDie = true;
		
		SetDetectorWhenSkillMove ();
		
		
		SoundManager.Instance.MakeSealSound ();
	}
	
	void SetNormal ()
	{
		
		isUsingSkill = false;
		GetComponent<Health>().isDie = false;
		
		
		gameObject.tag = "Player";

	}

	public void MakeSkillSound ()
	{
		SoundManager.Instance.MakeSkillSound ();
	}
}

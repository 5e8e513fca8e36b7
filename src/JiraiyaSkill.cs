/*
 * Area skill that kills enemies along a ray while it runs. FinishSkill sets the running flag,
 * waits skillTime and plays Skill1End. During that window Update lets taps turn the hero, moves
 * the DetectorCollision ray origin to the hero and kills every Enemy-tagged hit each frame.
 * SetRayLength stretches the ray to skillLength, PauseTime slows time, and FinishSumonCoc or the
 * early finish return control.
 */
using UnityEngine;
using System.Collections;

public class JiraiyaSkill : Skill1
{
	
	public float skillLength;
	private RaycastHit2D[] hits;
	private bool isUsingSkill=false;
	private DirectionControl directionControl;
	private Vector3 targetPoint;
	public Transform skillRayStart;
	public float skillTime;
	
	public GameObject healthBar;
	
	
	void Start ()
	{
		
		base.Start ();
		
		
		directionControl = GetComponent<DirectionControl> ();
		
		
	}
	

	void Update ()
	{
		if (isUsingSkill) {
			
			
			if (Input.GetMouseButtonDown (0)) {
				
				// Same tap rule as the fire-ball skill: the bottom fifth of the screen and paused
				// states are ignored, and the side of the midpoint picks the direction.
				if (Input.mousePosition.y > Screen.height / 5 && GameManager.Instance ().gameState != GameState.Paused) {
					
					if (Input.mousePosition.x > Screen.width / 2) {
						
						directionControl.changeDirection ("right");
					}
					
					
					if (Input.mousePosition.x < Screen.width / 2) {
						
						directionControl.changeDirection ("left");
					}
					
				}
			}
			
			
			// The origin is set every frame so the ray follows the hero as it moves.
			DetectorCollision.rayOrigion = transform.position;
			
			hits = DetectorCollision.DetectedCollision ();
			
			foreach (RaycastHit2D hit in hits) {
				if (hit.collider.tag == "Enemy") {
					
					SoundManager.Instance.MakeRandomHitSound ();
					
					// Random.Range with ints excludes the upper bound, so the effect id is 1, 2 or
					// 3.
					SpecialEffectsHelper.Instance.GenEffect (Random.Range (1, 4), hit.collider.gameObject);
					
					
					hit.collider.gameObject.GetComponent<AbstractEnemy>().DyingBySkill ();
				}
			}
			
			
			
			
			
		}
		
		
	}


	public void FinishSumonCoc ()
	{
		AttackScript.Instance.canAttack = true;
		ThrowScript.Instance.canThrow = true;
		AttackScript.Instance.AutoReturn (delayToReturnIdle);

		
		GetComponent<Health> ().isDie = false;
	}

	public void SetDetectorWhenSkillAttack ()
	{
		DetectorCollision.rayLength = skillLength;
	}



	

	public void SetIsUsingSkill ()
	{

		isUsingSkill = true;

	}
	
	
	public IEnumerator FinishSkill ()
	{
		SetIsUsingSkill ();

		// WaitForSeconds uses scaled time. While PauseTime holds timeScale at 0.1, skillTime 2
		// lasts about 20 s in real time.
		yield return new WaitForSeconds (skillTime);
		
		animator.Play ("Skill1End");
	}

	void SetNormal ()
	{
		
		// Only stops the per-frame ray check; the ray length set for the skill is left as it is.
		isUsingSkill = false;
		
	}


	public void SetRayLength ()
	{
		DetectorCollision.rayLength = skillLength;
	}

	public void MakeFireSound ()
	{
		SoundManager.Instance.MakeFireSound ();
	}

	public void MakeSkill1HandSeal ()
	{
		SoundManager.Instance.MakeHandSealSound ();
	}

	public void MakeSealSound ()
	{
		SoundManager.Instance.MakeSealSound ();
	}

	public void PauseTime ()
	{

		// A timeScale of 0.1 slows movement and scaled waits to a tenth until ResumeTime sets it
		// back to 1.
		Time.timeScale = 0.1f;
	}
	
	public void ResumeTime ()
	{
		Time.timeScale = 1;
	}

	public override void FinishSkillAttackWhenMissBoss1 ()
	{

		// Stops FinishSkill so Skill1End will not play after this early exit, and gives back the
		// time that PauseTime may have slowed.
		StopAllCoroutines ();
		ResumeTime ();
		        
        
		AttackScript.Instance.canAttack = true;
		ThrowScript.Instance.canThrow = true;
		
		SetNormal ();
		ActiveSkillButton1 ();
		
		animator.Play ("Idle");

	}

	
}

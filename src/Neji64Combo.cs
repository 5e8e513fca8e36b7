/*
 * Timed combo skill. Start64Combo sets isUsingSkill, plays 64End after skillTime, repeats the miss
 * sound, and shows comboEffect after 0.4 s. While the skill is active, Update lets a click turn
 * the character toward the clicked half of the screen and kills enemies along the detector ray.
 * The ray length is set separately by SetDetectorWhenSkillAttack or SetRayLength. Three methods
 * end the skill, each undoing a different amount of state.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Neji64Combo : SkillTwoSide {
	public float skillLength;

	RaycastHit2D[] hits;

	private bool isUsingSkill;

	private DirectionControl directionControl;


	private Vector3 targetPoint;

	public Transform skillRayStart;

	public float skillTime;

	public GameObject effect;
	public GameObject comboEffect;

	private ControllerUseSkill controllerUseSkill;
	private AttackScript attackControl;
	private ThrowScript throwScript;	


	void Start () {
		base.Start();

		directionControl = GetComponent<DirectionControl>();

		controllerUseSkill = ControllerUseSkill.Instance;
		attackControl = AttackScript.Instance;
		throwScript = ThrowScript.Instance;

	}
	

	void Update () {
		if (isUsingSkill){
			if (Input.GetMouseButtonDown(0)){
				// Screen.height/5 is integer division, so with a 1000-pixel screen, clicks at y
				// 200 or lower are ignored. Clicks are also ignored while the game is paused.
				if (Input.mousePosition.y > Screen.height/5 && GameManager.Instance().gameState != GameState.Paused){
					if (Input.mousePosition.x > Screen.width/2){
						directionControl.changeDirection("right");
					}
					// A click exactly on the centre column matches neither test and keeps the
					// current facing.
					if (Input.mousePosition.x < Screen.width/2){
						directionControl.changeDirection("left");
					}					
				}	
			}
			// Only the origin is set here. The ray length is whatever was last written to the
			// detector.
			DetectorCollision.rayOrigion = transform.position;
			hits = DetectorCollision.DetectedCollision();
			foreach(RaycastHit2D hit in hits){
				if (hit.collider.tag == "Enemy"){
					SoundManager.Instance.MakeRandomHitSound();
					SpecialEffectsHelper.Instance.GenEffect(Random.Range(1,4),hit.collider.gameObject);
					hit.collider.gameObject.GetComponent<AbstractEnemy>().DyingBySkill();
				}
			}
		}

		// The T key plays 64Start whether or not the skill is already running.
		if (Input.GetKeyDown(KeyCode.T)){
			animator.Play("64Start");
		}
	}

	public void SetDetectorWhenSkillAttack(){
		DetectorCollision.rayLength = skillLength;
	}
	
	public void Start64Combo(){
		isUsingSkill = true;
		
		// Starting the coroutine by name lets Finish64ComboWhenDie stop it with
		// StopCoroutine("Finish64Combo").
		StartCoroutine("Finish64Combo");
		StartPlayComboEffect();
		StartCoroutine("EnableComboEffect");
	}
	public IEnumerator Finish64Combo(){
		yield return new WaitForSeconds(skillTime);
		animator.Play("64End");
	}

	public void FinishSkill1(){
		SetNormal();
		
		StartCoroutine("DeactiveEffect");
		// CancelInvoke stops the repeating HitEffectWhenCombo calls, and any other pending Invoke
		// on this component.
		CancelInvoke();
		DeactiveComboEffect();
	}	

	/// <summary>
	/// Besides ending the skill, this re-enables attacking and throwing, restarts the side-skill
	/// cooldown, hides both effects at once and forces Idle.
	/// </summary>
	public override void FinishSkillAttack2SideWhenMissBoss(){
		CancelInvoke();
		attackControl.canAttack = true;
		throwScript.canThrow = true;
		SetNormal();
		ButtonSkill2Side.Instance.SetCooldownAcive(true);
		effect.SetActive(false);
		comboEffect.SetActive(false);
		animator.Play("Idle");
	}
	/// <summary>
	/// Stops only the timed end and the repeating sound. It leaves the tag, Health and effects as
	/// they are.
	/// </summary>
	public void Finish64ComboWhenDie(){
		isUsingSkill = false;

		StopCoroutine("Finish64Combo");
		CancelInvoke();
	}
	private void SetNormal(){
		isUsingSkill = false;
		GetComponent<Health>().isDie = false;
		gameObject.tag = "Player";
	}
	public void SetRayLength(){
		DetectorCollision.rayLength = skillLength;
	}

	public void EnableEffect(){
		effect.SetActive(true);
	}
	
	public IEnumerator DeactiveEffect(){
		// delayToReturnIdle comes from the base class, so the effect hides on the same delay used
		// elsewhere.
		yield return new WaitForSeconds(delayToReturnIdle);
		effect.SetActive(false);
	}

	public IEnumerator EnableComboEffect(){
		yield return new WaitForSeconds(0.4f);
		comboEffect.SetActive(true);
	}

	public void DeactiveComboEffect(){
		comboEffect.SetActive(false);
	}

	public void StartPlayComboEffect(){
		// The first call comes after 0.1 s, then one every 0.15 s. By 2 s it has fired 13 times
		// (0.1, 0.25, … 1.9), and it continues until CancelInvoke.
		InvokeRepeating("HitEffectWhenCombo",0.1f,0.15f);
	}

	public void HitEffectWhenCombo(){
		SoundManager.Instance.MakeMissSound();
	}
}

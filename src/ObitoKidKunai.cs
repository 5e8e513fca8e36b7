/*
 * Kunai skill with slow motion. StartWaterDragon halves Time.timeScale, shows smallSharingan and
 * marks isSlowTimeByKunai. ResumeTime restores normal speed after delayToReturnIdle. GenDragon
 * spawns the projectile toward the current facing. When no slowdown is active, it also re-enables
 * attacking and throwing and schedules AutoReturn(0.3f).
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ObitoKidKunai : Skill2 {
	private DirectionControl directionControl;

	public GameObject waterDragon;

	public Transform waterDragonPoint;

	private AttackScript attackControl;
	private ThrowScript throwScript;	

	private ControllerUseSkill controllerUseSkill;
	
	public GameObject smallSharingan;

	public bool isSlowTimeByKunai;
	void Start(){
		animator = GetComponent<Animator>();
		rig2D = GetComponent<Rigidbody2D>();
		attackControl = AttackScript.Instance;
		throwScript = ThrowScript.Instance;
		directionControl = GetComponent<DirectionControl>();
		
		controllerUseSkill = ControllerUseSkill.Instance;
	}

	public void StartWaterDragon(){
		// Slowdown only starts from a scale of exactly 1. At any other scale the flag stays false,
		// and GenDragon takes its re-enable branch.
		if (Time.timeScale == 1){
			SlowTime();
			isSlowTimeByKunai = true;
		}
	}
	public void GenDragon(){
		if (!isSlowTimeByKunai){
			attackControl.canAttack = true;
			throwScript.canThrow = true;
			attackControl.AutoReturn(0.3f);
		}
		SoundManager.Instance.MakeRockleeSkillSound();
		if (directionControl.currentDirection == "left"){
			GameObject dragon = Instantiate(waterDragon, waterDragonPoint.position, gameObject.transform.rotation) as GameObject;	
			dragon.GetComponent<ItemScript>().direction = "left";
		}
		else{
			GameObject dragon = Instantiate(waterDragon, waterDragonPoint.position, gameObject.transform.rotation) as GameObject;	
			dragon.GetComponent<ItemScript>().direction = "right";
		}
		

	}

	public void SlowTime(){
		
		smallSharingan.SetActive(true);
		// WaitForSeconds counts scaled time, so at 0.5 a delay of 1 lasts about 2 real seconds.
		StartCoroutine(ResumeTime());
		Time.timeScale = 0.5f;
	}
	public IEnumerator ResumeTime(){
		yield return new WaitForSeconds(delayToReturnIdle);
		// Resets the scale to 1 no matter what changed it in the meantime.
		Time.timeScale = 1;
		smallSharingan.SetActive(false);
		isSlowTimeByKunai = false;
	}
}

/*
 * Spawns the waterDragon prefab at waterDragonPoint, using this object's rotation, and tells its
 * ItemScript which way to travel from the current facing. StartWaterDragon only plays the clone
 * sound.
 */
using UnityEngine;

public class NarutoClone : Skill2 {
	
	
	private DirectionControl directionControl;

	public GameObject waterDragon;

	public Transform waterDragonPoint;

	private AttackScript attackControl;
	private ThrowScript throwScript;	

	private ControllerUseSkill controllerUseSkill;
	void Start(){
		animator = GetComponent<Animator>();
		rig2D = GetComponent<Rigidbody2D>();
		attackControl = AttackScript.Instance;
		throwScript = ThrowScript.Instance;
		directionControl = GetComponent<DirectionControl>();
		
		controllerUseSkill = ControllerUseSkill.Instance;
	}

	public void StartWaterDragon(){
		SoundManager.Instance.MakeCloneSound();
	}
	public void GenDragon(){
		// Only "left" gives a left-moving projectile. Every other direction value sends it right.
		if (directionControl.currentDirection == "left"){
			GameObject dragon = Instantiate(waterDragon, waterDragonPoint.position, gameObject.transform.rotation) as GameObject;	
			dragon.GetComponent<ItemScript>().direction = "left";
		}
		else{
			GameObject dragon = Instantiate(waterDragon, waterDragonPoint.position, gameObject.transform.rotation) as GameObject;	
			dragon.GetComponent<ItemScript>().direction = "right";
		}

	}

}

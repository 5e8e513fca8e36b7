/*
 * Projectile skill. StartWaterDragon sets the shared Health.Instance.isDie and plays the seal
 * sound. GenDragon spawns waterDragon at waterDragonPoint with the hero's rotation and current
 * direction. FinishWaterDragon clears isDie, which otherwise stays true after StartWaterDragon.
 */
using UnityEngine;

public class JiraiyaRasegan : Skill2
{
	private DirectionControl directionControl;
	public GameObject waterDragon;
	public Transform waterDragonPoint;
	private AttackScript attackControl;

	private ThrowScript throwScript;
	
	private ControllerUseSkill controllerUseSkill;
	
	void Start ()
	{
		animator = GetComponent<Animator> ();
		rig2D = GetComponent<Rigidbody2D> ();

		// The cached singletons are set up here, and this Start does not call base.Start.
		attackControl = AttackScript.Instance;
		throwScript = ThrowScript.Instance;
		directionControl = GetComponent<DirectionControl> ();
		controllerUseSkill = ControllerUseSkill.Instance;


	}

	public void StartWaterDragon ()
	{
		Health.Instance.isDie = true;

		SoundManager.Instance.MakeSealSound ();
	}

	public void FinishWaterDragon ()
	{
		Health.Instance.isDie = false;
	}
	
	public void GenDragon ()
	{
		SoundManager.Instance.MakeWaterSound ();



		if (directionControl.currentDirection == "left") {
			
			
			GameObject throwObj = Instantiate (waterDragon, waterDragonPoint.position, gameObject.transform.rotation) as GameObject;
			        
			throwObj.GetComponent<ItemScript> ().direction = "left";
			
		} else {
			
			GameObject throwObj = Instantiate (waterDragon, waterDragonPoint.position, gameObject.transform.rotation) as GameObject;
			        
			throwObj.GetComponent<ItemScript> ().direction = "right";
			
		}
		
	}
}

/*
 * Drives a skill that freezes game time, spawns a waterDragon projectile at waterDragonPoint and
 * plays sounds. The projectile is aimed along the hero's current direction. Start caches the
 * animator, rigidbody, direction control and shared singleton controllers. PauseTime and
 * ResumeTime must be paired, because a timeScale of 0 also halts physics and WaitForSeconds
 * coroutines everywhere.
 */
using UnityEngine;

public class OrochimaruSwordSkill : Skill1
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
		
		attackControl = AttackScript.Instance;
		throwScript = ThrowScript.Instance;
		directionControl = GetComponent<DirectionControl> ();
		controllerUseSkill = ControllerUseSkill.Instance;
		
		
	}

	public void StartWaterDragon ()
	{
		SoundManager.Instance.MakeRockleeSkillSound ();
	}
	
	public void PauseTime ()
	{
		Time.timeScale = 0f;
	}
	
	public void ResumeTime ()
	{
		Time.timeScale = 1f;
	}
	
	public void GenDragon ()
	{

		// Both branches spawn with the hero's rotation. Only the direction string handed to
		// ItemScript differs.
		if (directionControl.currentDirection == "left") {
			
			
			GameObject throwObj = Instantiate (waterDragon, waterDragonPoint.position, gameObject.transform.rotation) as GameObject;
			throwObj.GetComponent<ItemScript> ().direction = "left";
			
		} else {
			
			GameObject throwObj = Instantiate (waterDragon, waterDragonPoint.position, gameObject.transform.rotation) as GameObject;
			throwObj.GetComponent<ItemScript> ().direction = "right";
			
		}
		
	}


	public void MakeSwordThrowSound ()
	{
		SoundManager.Instance.MakeTeleportSound ();
	}
}

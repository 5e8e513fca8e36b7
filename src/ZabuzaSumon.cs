/*
 * Summons a water dragon and toggles the shared Health.Instance.isDie flag around it, with sound
 * helpers for each step. Start caches the components and the AttackScript, ThrowScript and
 * ControllerUseSkill singletons, so the other methods need Start to have run first.
 */
using UnityEngine;

public class ZabuzaSumon : Skill2
{
	private DirectionControl directionControl;

	public GameObject waterDragon;

	public Transform waterDragonPoint;

	private AttackScript attackControl;

	private ThrowScript throwScript;

	private ControllerUseSkill controllerUseSkill;

	private void Start()
	{
		animator = GetComponent<Animator>();
		rig2D = GetComponent<Rigidbody2D>();
		attackControl = AttackScript.Instance;
		throwScript = ThrowScript.Instance;
		directionControl = GetComponent<DirectionControl>();
		controllerUseSkill = ControllerUseSkill.Instance;
	}

	public void StartSumon()
	{
		SoundManager.Instance.MakeHandSealSound();
	}

	public void DisableCanGetHit()
	{
		Health.Instance.isDie = true;
	}

	public void EnableCanGetHit()
	{
		Health.Instance.isDie = false;
	}

	public void GenSumonObject()
	{
		SoundManager.Instance.MakeWaterSound();
		// Any direction other than "left" spawns the dragon facing right. The prefab must carry an
		// ItemScript, or setting direction throws.
		if (directionControl.currentDirection == "left")
		{
			GameObject dragon = Object.Instantiate(waterDragon, waterDragonPoint.position, base.gameObject.transform.rotation) as GameObject;
			dragon.GetComponent<ItemScript>().direction = "left";
		}
		else
		{
			GameObject dragon = Object.Instantiate(waterDragon, waterDragonPoint.position, base.gameObject.transform.rotation) as GameObject;
			dragon.GetComponent<ItemScript>().direction = "right";
		}
	}

	public void MakeWaterExplosionSound()
	{
		SoundManager.Instance.MakeWaterExplosionSound();
	}

	public void MakeWaterAppearSound()
	{
		SoundManager.Instance.MakeWaterSound();
	}

	public void MakeHandSealSound1()
	{
		SoundManager.Instance.MakeHandSealSound();
	}
}

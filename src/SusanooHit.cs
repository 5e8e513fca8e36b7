/*
 * Susanoo strike. ShowSusanooBox activates the hit-box object and makes the hero unhittable, and
 * HideSusanooBox deactivates the box. DKM finishes the skill and makes the hero hittable again.
 * Hits stay blocked after the box is hidden until DKM runs.
 */
using UnityEngine;

public class SusanooHit : Skill2
{
	
	public float skillLength;
	private RaycastHit2D[] hits;
	private DirectionControl directionControl;
	private Animation animation;
	public GameObject sunanooHitBoxCollider;


	void Start ()
	{
		
		base.Start ();
		
		
		directionControl = GetComponent<DirectionControl> ();
		
		

	}

	public void ShowSusanooBox ()
	{
		SoundManager.Instance.MakeSealSound ();

		sunanooHitBoxCollider.SetActive (true);

		Health.Instance.canGetHit = false;
		
	}

	public void HideSusanooBox ()
	{
		sunanooHitBoxCollider.SetActive (false);
	}

	public void DKM ()
	{
		FinishSkillAttack2 ();
		
		Health.Instance.canGetHit = true;

	}

	
	public void MakeSealSound ()
	{
		SoundManager.Instance.MakeMissSound ();
	}
	
	
}

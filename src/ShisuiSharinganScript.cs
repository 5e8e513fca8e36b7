/*
 * Ray attack for the two-sided Sharingan skill. While isActive is true, Update casts a ray of the
 * given length from rayOrigion along the facing and acts on every Enemy-tagged hit. It stuns them
 * until Explosion sets hasExplosion, after which each hit enemy dies by skill. SetUsingSkill
 * starts the checks, and ShisuiSharinganObject.FinishSkill stops them and resets the flag.
 */
using UnityEngine;

public class ShisuiSharinganScript : SkillTwoSide
{
	

	public GameObject sharinganEffect;
	
	public bool hasExplosion = false;

	public Transform rayOrigion;
	public float length;
	private RaycastHit2D[] hits;



	void Update ()
	{

		if (!isActive) {

			return;

		}

		Debug.DrawRay (rayOrigion.position, GetRayDirection () * length, Color.blue);

		// RaycastAll returns every collider on the segment, not just the first, so enemies behind
		// one another are all affected. The cast repeats each frame, so Stun is called on every
		// frame an enemy stays in the ray.
		hits = Physics2D.RaycastAll (rayOrigion.position, GetRayDirection (), length);

		if (hits.Length > 0) {

			foreach(RaycastHit2D hit in hits){

				if(hit.collider.tag == "Enemy"){
					

					if (hasExplosion) {
						
						SoundManager.Instance.MakeRandomHitSound ();
						hit.collider.gameObject.GetComponent<AbstractEnemy> ().DyingBySkill ();
						SpecialEffectsHelper.Instance.GenRandomEffect(hit.collider.gameObject);


					} else {
						
						hit.collider.gameObject.GetComponent<AbstractEnemy> ().Stun ();
					}

				}
			}


		}

	}

	public void SetUsingSkill ()
	{

		isActive = true;

	}

	public void Explosion ()
	{

		hasExplosion = true;
		
		SoundManager.Instance.MakeSkillSound ();
		
	}

	public Vector2 GetRayDirection ()
	{
		
		// The cast to int truncates the y angle. Only exactly 180 points the ray left; 0, or 179.9
		// truncated to 179, points it right.
		if ((int)transform.rotation.eulerAngles.y == 180) {
			
			return -Vector2.right;
			
		} else {
			
			return Vector2.right;
			
		}
		
	}

	public void GenSharingan ()
	{
		sharinganEffect.SetActive (true);
	}

	public void MakeLightingSound ()
	{
		SoundManager.Instance.MakeChidoriSound ();
	}
}

/*
 * While isUsingSkill is set, each Update casts one ray from rayOrigion toward the facing and kills
 * every Enemy along skillLength. EnemyMove is disabled first when present. EnableRayCast and
 * DisableRayCast toggle the flag.
 */
using UnityEngine;

public class SkillCenterRayCast : SkillTwoSide {
	public Transform rayOrigion;
	public float skillLength;
	public bool isUsingSkill;
	private RaycastHit2D[] hits;


	void Update () {
		if (isUsingSkill){
			Debug.DrawRay(rayOrigion.position, GetRayDirection() * skillLength, Color.red);
			hits = Physics2D.RaycastAll(rayOrigion.transform.position, GetRayDirection(),skillLength);
			if (hits.Length > 0){
				foreach(RaycastHit2D hit in hits){
					if (hit.collider.tag == "Enemy"){
						SoundManager.Instance.MakeRandomHitSound();
						EnemyMove enMove = hit.collider.gameObject.GetComponent<EnemyMove>();
						if (enMove != null){
							enMove.enabled = false;
						}
						hit.collider.gameObject.GetComponent<AbstractEnemy>().DyingBySkill();
						SpecialEffectsHelper.Instance.GenRandomEffect(hit.collider.gameObject);
					}
				}
			}
		}
	}
	public void EnableRayCast(){
		isUsingSkill = true;
	}
	public void DisableRayCast(){
		isUsingSkill = false;
	}

	public Vector2 GetRayDirection(){
		// The angle is truncated to an int. Only a y rotation that truncates to 180 casts left;
		// 179.9 truncates to 179 and casts right.
		if ( (int)transform.rotation.eulerAngles.y == 180){
		return -Vector2.right;
		}
		else{
			return Vector2.right;
		}
	}

}

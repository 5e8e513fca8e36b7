using UnityEngine;

//	class dùng để quản lý kỹ năng Hú Gọi Kyubi của Naruto
public class NarutoSkill : Skill1 {
	//	raycast cho kyubi attack 
	public float skillLength;
	private RaycastHit2D[] hits;

	private DirectionControl directionControl;

	private Animation animation;

	// Use this for initialization
	void Start () {
		base.Start ();
		directionControl = GetComponent<DirectionControl> ();
	}

	public void MakeSound(){
		SoundManager.Instance.MakeSealSound ();
	}

	//	cho raycast
	public void KyubiAttackEffect(){
		bool canMakeSound = false;
				//	vẽ raycast
		DetectorCollision.rayOrigion = transform.position;
		DetectorCollision.rayLength = skillLength;

		DetectorCollision.DrawRay ();
		hits = DetectorCollision.DetectedCollision ();

		//	nếu có trúng đối thủ thì thực hiện hoạt động gây damage (sẽ được thực hiện trong đối tượng Enemy)
		if (hits.Length > 1) {
			foreach (RaycastHit2D hit in hits) {
				if (hit.collider.tag == "Enemy") {
					if(!canMakeSound){
						canMakeSound = true;
						SoundManager.Instance.MakeSkillSound();
					}
					hit.collider.gameObject.GetComponent<AbstractEnemy>().DyingBySkill();
					SpecialEffectsHelper.Instance.HitEffect2(hit.collider.gameObject.transform.position, hit.collider.gameObject.transform.rotation);
				}
			}
		}
	}
	
}

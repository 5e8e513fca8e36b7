using UnityEngine;

//	class dùng để quản lý các sự kiện cho skill Hoi Thien, kỹ năng này được kích hoạt ngay lập tức, nó chỉ cho hiệu ứng vẽ raycast
//	và phát ra âm thanh
public class NejiSkill : Skill1 {
	//	raycast để dò trúng đối thủ
	private RaycastHit2D[] hits;

	private bool isUsingSkill;
	private DirectionControl directionControl;

	//	độ dài raycast
	public float skillLength;

	// Use this for initialization
	void Start () {
		base.Start ();
		directionControl = GetComponent<DirectionControl> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (isUsingSkill) {

			Vector2 vectorStart = new Vector2 (transform.position.x - skillLength / 2, transform.position.y);

			//	vẽ raycast
			DetectorCollision.rayLength = skillLength;
			DetectorCollision.DrawRay (vectorStart, Vector2.right);
			hits = DetectorCollision.DetectedCollision (vectorStart, Vector2.right);

			//	nếu có trúng đối thủ thì thực hiện hoạt động gây damage (sẽ được thực hiện trong đối tượng Enemy)
			if (hits.Length > 1) {
				foreach (RaycastHit2D hit in hits) {
					if (hit.collider.tag == "Enemy") {
						hit.collider.gameObject.GetComponent<AbstractEnemy>().DyingBySkill();
						SpecialEffectsHelper.Instance.HitEffect1(hit.collider.gameObject.transform.position, hit.collider.gameObject.transform.rotation);
					}
				}
			}
		}
	}

	//	một khi skill này đang được sử dụng thì phải vẽ raycast
	public void StartHoiThien(){
		isUsingSkill = true;
		DisableCanGetHit ();
	}

	//	kết thúc skill thì ngừng vẽ raycast
	public void FinishHoiThien(){
		isUsingSkill = false;
		EnableCanGetHit ();
	}

	//	phát ra âm thanh
	public void MakeSkillSound (){
		SoundManager.Instance.MakeNejiSkillSound();
	}

	public void DisableCanGetHit(){
		Health.Instance.canGetHit = false;
	}

	public void EnableCanGetHit(){
		Health.Instance.canGetHit = true;
	}
}

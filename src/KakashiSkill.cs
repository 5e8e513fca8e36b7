using UnityEngine;

//	class dùng để quản lý các sự kiện cho kỹ năng tạo động pha trời
public class KakashiSkill : Skill2 {
	//	biến độ dài của tia raycast để dò trúng đối thủ
	public float skillLength;

	//	raycast
	private RaycastHit2D[] hits;

	//	kiểm sát xem có đang sử dụng skill không
	private bool isUsingSkill;

	//	để lấy DirectionControl của script kiểm soát hướng
	private DirectionControl directionControl;

	//	điểm mà kakashi sẽ phải di chuyển đến trong kỹ năng
	private Vector3 targetPoint;

	//	khoảng cách dọc trục x đến targetPoint mà kakashi phải dịch chuyển để kết thúc skill
	public float deltaXMoveSkill;

	//	vận tốc dịch chuyển kakashi trong kỹ năng Chidori
	public float speedMoveSkill;

	void Start () {
		base.Start ();
		directionControl = GetComponent<DirectionControl> ();
	}

	void Update () {
		if (isUsingSkill) {
			//	vẽ raycast
			DetectorCollision.rayOrigion = transform.position;
			DetectorCollision.rayLength = skillLength;
			hits = DetectorCollision.DetectedCollision ();

			//	nếu có trúng đối thủ thì thực hiện hoạt động gây damage (sẽ được thực hiện trong đối tượng Enemy)
			foreach (RaycastHit2D hit in hits) {
				if (hit.collider.tag == "Enemy") {
					SoundManager.Instance.MakeRandomHitSound();
					SpecialEffectsHelper.Instance.GenEffect(Random.Range(1, 4), hit.collider.gameObject);
					hit.collider.gameObject.GetComponent<AbstractEnemy>()
						.DyingBySkill();
				}
			}

			//	chạy phương thức MoveTowards của Vector3
			//	transform.position là điểm hiện tại
			//	Time.deltaTime * speedMoveSkill là vận tốc (yếu tố trục x là quan trọng nhất)
			transform.position = Vector3.MoveTowards (transform.position, targetPoint, Time.deltaTime * speedMoveSkill);
			//	nếu đã tiến đến targetPoint
			if (transform.position.x == targetPoint.x) {
				//	kết thúc skill
				isUsingSkill = false;
				animator.Play("EndSkill");
			}
		}
	}

	//	chuyển animation sang skillMove
	public void ChangeToSkillMove(){
		isUsingSkill = true;
		animator.Play("SkillMove");
		if (directionControl.currentDirection == "right") {
			targetPoint = new Vector3(transform.position.x + deltaXMoveSkill, transform.position.y, 
			                          transform.position.z);
				} else {
			targetPoint = new Vector3(transform.position.x - deltaXMoveSkill, transform.position.y, 
			                          transform.position.z);
				}
	}

	//	kích hoạt skill Chidori.
	//	làm cho đối tượng này trở thành một viên đạn, nó chuyển động sang trái hoặc phải sẽ gây damage cho những thằng đối thủ mà nó động vào.
	public void StartChidori(){
		GetComponent<Health> ().isDie = true;
		SoundManager.Instance.MakeChidoriSound ();
	}

	//	phương thức dùng để làm tag của đối tượng này lại trở thành Player
	void SetNormal(){
		GetComponent<Health> ().isDie = false;
		gameObject.tag = "Player";
	}

	//	kết thúc kỹ năng Chidori, làm cho kakashi trở thành Player
	public void FinishChidori(){
		SetNormal ();
	}

	//	khi skill Chidori được sử dụng thì nút bấm SkillButton trở nên không khả dụng cho đến khi kỹ năng được giải phóng (khi Kakashi không bị Chidori hóa)
	public void DeActiveSkillButton(){
		ButtonSkill2Left.Instance.SetCooldownAcive (false);
		ButtonSkill2Right.Instance.SetCooldownAcive (false);
	}

	//	active lại nút SkillButton
	public void ActiveSkillButton(){
		ButtonSkill2Left.Instance.SetCooldownAcive (true);
		ButtonSkill2Right.Instance.SetCooldownAcive (true);
	}

	//	có thể phát ra âm thanh đặc trưng
	public void MakeHandSealSkillSound(){
		SoundManager.Instance.MakeMissSound ();
	}

	//	khi attack không trúng đối thủ nào thì bắt buộc phải chuyển ngay sang EndState
	public override void FinishSkillAttackWhenMissBoss(){
		//	nếu đang dùng kỹ năng này
		if (isUsingSkill) {
			//	thì cho dừng
			isUsingSkill = false;
			//	hoạt động FinishChidori để kakashi trở lại là nhân vật bình thường
			FinishChidori ();
			//	kích hoạt lại các nút skill
			ActiveSkillButton();
		}
	}
}

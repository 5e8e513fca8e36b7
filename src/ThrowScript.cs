using UnityEngine;

//	class này phải chứa các thành phần sau:
//		+ item: phải được gán là prefab Kunai
//		+throwPoint: điểm phóng ra Kunai
public class ThrowScript : AbstractAction {

	// item là vật phẩm dự định sẽ phóng ra
	public GameObject item;

	// điểm xuất phát khi ném vật phẩm
	public Transform throwPoint;

	// class kiểm soát hướng nhân vật
	private DirectionControl directionControl;

	public bool isUseSkill;

	public static ThrowScript Instance;

	private void Awake(){
		Instance = this;
	}

	void Start () {
		base.Start ();
		directionControl = gameObject.GetComponent<DirectionControl>();
	}

	public bool canThrow = true;

	//	hàm Throw khi nhấn nút Throw
	public bool ThrowLeft(){
		// nếu có thể ném
		if (!canThrow) {
			return false;
		}
		// Nếu đang bị tấn công hoặc die hay đang ném hoặc đang fast
		if( animator.GetCurrentAnimatorStateInfo(0).IsName("Move") ||
		   Health.Instance.isDie || 
		   animator.GetCurrentAnimatorStateInfo (0).IsName ("Throw")
		   || animator.GetCurrentAnimatorStateInfo (0).IsName ("FastMove")) {
			return false;
				}

		// Nếu đang kunai nhỏ hơn 1 thì drop luôn
				if (DataScript.Instance.GetKunai () <= 0) {
						SoundManager.Instance.MakeKunaiDropSound ();
						return false;
				}

		// Nếu đang sử dụng skill thì không cho ném
		if (ControllerUseSkill.Instance.isUsingOneSkill) {
			return false;
				}

		// Huỷ bỏ hàm auto return
		AttackScript.Instance.CancelAutoReturn ();

		// Đặt lại số skill đang dùng
		ControllerUseSkill.Instance.SetUsingOneSkill ();

		// Hủy khả năng tấn công
		GetComponent<AttackScript> ().canAttack = false;

		// Đặt lại hướng
		directionControl.changeDirection ("left");
		
		// Kích hoạt Animation tương ứng với hành động
		ChangeToAction ();
		
		return true;
	}

	// Hàm Throw khi nhấn nút Throw
	public bool ThrowRight(){
		
		// nếu có thể ném
		if (!canThrow) {
						return false;
				}
		// Nếu đang bị tấn công hoặc die hay đang ném hoặc đang fast
		if( animator.GetCurrentAnimatorStateInfo(0).IsName("Move") || 
		   Health.Instance.isDie || 
		   animator.GetCurrentAnimatorStateInfo (0).IsName ("FastMove") || 
		   animator.GetCurrentAnimatorStateInfo (0).IsName ("Throw")){
						return false;
				}
		
		// Nếu đang kunai nhỏ hơn 1 thì drop luôn
		if (DataScript.Instance.GetKunai () <= 0) {
			SoundManager.Instance.MakeKunaiDropSound ();
						return false;
				}
		
		// Nếu đang sử dụng skill thì không cho ném
		if (ControllerUseSkill.Instance.isUsingOneSkill) {
						return false;
				}
		
		// Huỷ bỏ hàm auto return
		AttackScript.Instance.CancelAutoReturn ();
		
		// Đạt lại số skill đang dùng
		ControllerUseSkill.Instance.SetUsingOneSkill ();
		
		// Hủy khả năng tấn công
		GetComponent<AttackScript> ().canAttack = false;

		// Đặt lại hướng
		directionControl.changeDirection ("right");
		
		// Kích hoạt Animation tương ứng với hành động
		ChangeToAction ();

		return true;
	}

	//	hoạt động phóng Kunai
	public void ThrowItem(){
		SoundManager.Instance.MakeMissSound();
		GameManagerTest.instance.ThrowKunai ();
		GameObject goCheck = Instantiate(item, throwPoint.position, throwPoint.transform.rotation) as GameObject ;
		ControllerUseSkill.Instance.isUsingOneSkill = false;
		AttackScript.Instance.AutoReturn (timeToReturnAfterThrow);
		AttackScript.Instance.SetCanAttack ();
	}

	public void SetIsUseSkill(){
		isUseSkill = true;
	}
	public void FinishUseSkill(){
		isUseSkill = false;
	}
	public float timeToReturnAfterThrow = 0.25f;
}

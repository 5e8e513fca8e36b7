using UnityEngine;

public class SkillScript : MonoBehaviour {
	// Dùng để thiết lập thời gian delay để chạy đến animation Idle
	public float delayToReturnIdle;

	// Class chứa các phương thức cơ bản khi nhấn nút Attack
	public AttackScript attackControl; 

	public ThrowScript throwScript;

	//	dùng để chứa tham số bool thể hiện có đang sử dụng skill không ["Active is using one skill"]
	public ControllerUseSkill controllerUseSkill;

	//	chứa Animator
	public Animator animator;

	public void Start() {
		attackControl = GetComponent<AttackScript>();
		throwScript = GetComponent<ThrowScript>();
		controllerUseSkill = GetComponent<ControllerUseSkill> ();
	}
	// Hàm StartUseSkill dùng chung cho tất cả các loại Skill
	// Dùng để thiết lập các yếu tố đầu vào
	public virtual void StartUseSkill() {
		// Đặt lại canAttack
		attackControl.canAttack = false;
		// Hủy hàm AutoReturn do Update gọi
		attackControl.CancelAutoReturn ();
		// Đặt lại canThrow
		throwScript.canThrow = false;
	}
	
	
	// Hàm FinishSkillAttack được animation kích hoạt ở Sự kiện thứ 2
	public virtual void FinishSkillAttack() {
		// Kích hoạt tính năng attack lại
		attackControl.canAttack = true;
		// Kích họa tính năng ném Kunai lại
		throwScript.canThrow = true;
		// Thiết lập việc gọi hàm AutoReturn sau thời gian delayToReturnIdle
		attackControl.AutoReturn (delayToReturnIdle);

		// Active tính năng nhận damage bình thường
		GetComponent<Health>().isDie = false;
	}

	//	có thể phát ra âm thanh đặc trưng
	public void MakeHandSealSound(){
		SoundManager.Instance.MakeMissSound ();
	}
}

using UnityEngine;

//	class kiểm soát skill của rock lee
public class RockleeSkill : SkillTwoSide {

	public GameObject counter;

	public AttackScript attackControl;
	public ThrowScript throwScript;
	public ControllerUseSkill controllerUseSkill;

	void Start () {
		attackControl = GetComponent<RockLeeAttackControl>();
		throwScript = ThrowScript.Instance;
		controllerUseSkill = ControllerUseSkill.Instance;
		animator = GetComponent<Animator>();
	}

	//	tăng tốc độ di chuyển và tầm tấn công
	public void BuffSpeed(){
		SoundManager.Instance.MakeRockleeSkillSound();
		attackControl.moveScript.distanceMove = 5;
		attackControl.moveScript.moveSpeed = 20;
		attackControl.attackLength = 0.4f;
		GetComponent<RockLeeAttackControl>().isOnFastState = true;
		counter.SetActive (true);
	}

	//	hồi lại tốc độ bình thường
	public void SetNormalSpeed(){
		attackControl.moveScript.distanceMove = 1.2f;
		attackControl.moveScript.moveSpeed = 5;
		attackControl.attackLength = 0.2f;
		GetComponent<RockLeeAttackControl>().isOnFastState = false;
		ButtonSkill2Side.Instance.SetCooldownAcive (true);
		counter.SetActive (false);
	}

	//	kết thúc skill: cho phép tấn công và ném lại
	//	tự trở về trạng thái chờ sau delayToReturnIdle
	public void FinishOpenGate(){
		AttackScript.Instance.canAttack = true;
		ThrowScript.Instance.canThrow = true;
		AttackScript.Instance.AutoReturn (delayToReturnIdle);
		GetComponent<Health>().isDie = false;
	}
}

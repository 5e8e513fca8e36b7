using UnityEngine;

//	SharinganSkill này dùng chung cho Kakashi và Itachi
public class SharinganSkill : SkillTwoSide {

	public GameObject redBackground;

	private AttackScript attackControl;

	//	class chứa các phương thức cơ bản để ném Kunai
	private ThrowScript throwScript;

	//	mediator chứa các hiệu ứng liên quan đến sharingan
	public Mediator mediator;

	//	mediator cho Itachi
	public ItachiMediator itachiMediator;

	//	main skill của sharigan (an edit image)
	public GameObject sharinganEffect;

	private ControllerUseSkill controllerUseSkill;

	//	kiểm tra xem nhân vật này có phải là Itachi hay không
	private bool isItachi = false;

	//	còn gọi là activeIsUsingSkill		
	public bool isUsingSharingan = false;

	// Use this for initialization
	public void Start () {
		base.Start ();
		attackControl = GetComponent<AttackScript>();
		throwScript = GetComponent<ThrowScript>();
		//	detech xem nhân vật hiện tại có phải là Itachi không, nếu đúng là Itachi thì lấy ra ItachiMediator
		if (gameObject.name == "Itachi") {
			itachiMediator = GetComponent<ItachiMediator> ();
			isItachi = true;
				} else {
			mediator = GetComponent<Mediator>();
				}

		controllerUseSkill = GetComponent<ControllerUseSkill> ();
	}

	//	ghi đè phương thức UseSkill
	//	nếu đang dùng skill Sharingan thì thông báo lỗi
	//	nếu không gọi phương thức UseSkill của lớp cha
	//	nếu kết quả trả về true thì việc sử dụng skill này thành công
	//	thiết lập biến isUsingSharingan để không thể dùng Sharingan lần 2
	public override bool UseSkill ()	{
		if (isUsingSharingan) {
						SoundManager.Instance.MakeKunaiDropSound();
						return false;
				}
		if (base.UseSkill()) {
						isUsingSharingan = true;
						return true;
				}
		return false;
		
	}

	//	đặt lại mọi thuộc tính như "hiện trạng chưa bị ảnh hưởng bởi kỹ năng", "trạng thái cho tấn công,"..
	public void FinishSharingan(){
		AttackScript.Instance.canAttack = true;
		ThrowScript.Instance.canThrow = true;
		AttackScript.Instance.AutoReturn (delayToReturnIdle);
		GetComponent<Health>().isDie = false;
	}

	//	phát ra tiếng Sharingan, redBackground visible nếu có (dùng cũng giống như việc
	// làm cho sharingan effect visible cho tất cả các nhân vật)
	public void StartUseSharingan(){
		SoundManager.Instance.MakeSharinganSound();
		if (redBackground != null) {
						redBackground.SetActive (true);
				}
	}
}

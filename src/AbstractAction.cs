using UnityEngine;

//	class chứa chức năng chung của các animation của nhận vật
//	Chức năng của class này:
//		+ Lấy được những component cần thiết và lưu giữ chúng vào biến tương ứng
//		+ Có một phương thức ChangeToAction để chuyển Animation tương ứng với hành động chỉ với tham số đầu vào
//	là tham số chuỗi biểu diễn tên Animation cần chuyển
//	Nguyên tắc đặt tham số cho hành động là phải viết đúng tên mới có thể chuyển động
public class AbstractAction : MonoBehaviour{
	[HideInInspector]
	public Animator animator;
	[HideInInspector]
	public Rigidbody2D rig2D;
	[HideInInspector]
	public string nameState;

	public void Start(){
		//	lấy thành phần Animator (animator) mà thuộc tính animator thuộc gameObject này
		animator = GetComponent<Animator> ();
		//	lấy thành phần Rigidbody2D (rig2D) mà thuộc tính rig2D thuộc gameObject này
		rig2D = GetComponent<Rigidbody2D> ();
	}

	//	function chuyển sang animation có tên là nameState
	public void ChangeToAction(){
		//	kích hoạt animation có tên là nameState
		animator.Play(nameState);
	}

	public bool IsDie(){
		if (gameObject.tag == "Player") {
			return GetComponent<Health> ().isDie;
						} else {
			return GetComponent<AbstractEnemy> ().isDie;
				}
	}
}

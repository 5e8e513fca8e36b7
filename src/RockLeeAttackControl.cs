using UnityEngine;

//	class quản lý animation và các nhóm thao tác của RockLee
public class RockLeeAttackControl : AttackScript {
	public bool isOnFastState;

	void Start () {
		base.Start ();
	}

	//	hàm xử lý khi nhấn nút attack theo hướng sang phải
	public override void AttackRight(){
		//	nếu kích hoạt trạng thái fast
		if (isOnFastState == true) {
			if (canAttack && !IsDie()) {
				SoundManager.Instance.MakeTeleportSound();
				//	phủ định canAttack
				canAttack = false;
				
				//	hủy hàm auto return,có gọi khi đang nhấn nút sàn sàng di chuyển về phía bên phải
				CancelAutoReturn ();
				
				// Đặt lại direction cho nhân vật
				directionControl.changeDirection ("right");
				
				// Chuyển Animation sang trạng thái FastMove
				animator.Play ("FastMove");
				
				moveScript.StartMoveRight();
			}
		} else {
			base.AttackRight();
		}
	}
	
	public override void AttackLeft(){
		//	nếu kích hoạt trạng thái fast
		if (isOnFastState == true) {
			if (canAttack && !IsDie()) {
				SoundManager.Instance.MakeTeleportSound();
				//	phủ định canAttack
				canAttack = false;
				
				//	hủy hàm auto return,có gọi khi đang nhấn nút sàn sàng di chuyển về phía bên trái
				CancelAutoReturn ();
				
				// Đặt lại direction cho nhân vật
				directionControl.changeDirection ("left");
				
				// Chuyển Animation sang trạng thái FastMove
				animator.Play ("FastMove");
				
				moveScript.StartMoveLeft();
			}
		} else {
			base.AttackLeft();
		}
	}
}

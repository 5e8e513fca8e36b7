using UnityEngine;

public class MinatoAttack : AttackScript {
	// kai phi phi tieu ban luon phi tieu nha
	public override bool FastAttackLeft(){
		if (!ThrowScript.Instance.canThrow){ // neu ma dang bi khoa
			return false;
		}
		if (DataScript.Instance.GetKunai() <= 0 ){	
			SoundManager.Instance.MakeKunaiDropSound(); //phat sound
			return false; // ngung k phi the
		}
		if (animator.GetCurrentAnimatorStateInfo(0).IsName("Move") || animator.GetCurrentAnimatorStateInfo(0).IsName("Die") || animator.GetCurrentAnimatorStateInfo(0).IsName("FastMove")){
			return false;
		}
		canAttack = false; //khoa dong thoi cai nay no se chuyen ve lai action
		CancelAutoReturn();
		directionControl.changeDirection("left");
		animator.Play("FastMove");
		moveScript.StartFastMoveLeft();
		GameManagerTest.instance.ThrowKunai(); // phi tieu
		SoundManager.Instance.MakeTeleportSound();
		return true;

	}
	public override bool FastAttackRight(){
		if (!ThrowScript.Instance.canThrow){ // neu ma dang bi khoa
			return false;
		}
		if (DataScript.Instance.GetKunai() <= 0 ){	
			SoundManager.Instance.MakeKunaiDropSound(); //phat sound
			return false; // ngung k phi the
		}
		if (animator.GetCurrentAnimatorStateInfo(0).IsName("Move") || animator.GetCurrentAnimatorStateInfo(0).IsName("Die") || animator.GetCurrentAnimatorStateInfo(0).IsName("FastMove")){
			return false;
		}
		canAttack = false; //khoa dong thoi cai nay no se chuyen ve lai action
		CancelAutoReturn();
		directionControl.changeDirection("right");
		animator.Play("FastMove");
		moveScript.StartFastMoveRight();
		GameManagerTest.instance.ThrowKunai(); // phi tieu
		SoundManager.Instance.MakeTeleportSound();
		return true;
	}
	public void MakeSealSound(){
		SoundManager.Instance.MakeRockleeSkillSound();
	}
}

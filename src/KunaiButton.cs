using UnityEngine;
using UnityEngine.UI;

public class KunaiButton : MonoBehaviour {

	// coolTimeMax là thời gian cool down lớn nhất
	public float coolTimeMax = 2;

	// coolTime là lượng thời gian còn lại để cool down
	public float coolTime;

	// foreGround mặc định là một Image nền đen không trong suốt, nó sử dụng thuộc tính fillAmount (lớn nhất là 1.0f, tương đương với ngắn nhất tương đối là 100% hình ảnh nền này được hiển thị)
	public Image foreGround;

	// các tham số dùng để bắn Ray
	private  Ray ray;
	private RaycastHit hit;

	public bool isActive = true;

	void Start () {
		coolTime = coolTimeMax;
		foreGround.fillAmount = 0f;
	}

	void Update () {
		if (isActive && coolTime > 0) {
						coolTime -= Time.deltaTime;
						float percent = coolTime / coolTimeMax;
			if (foreGround != null) {
								foreGround.fillAmount = percent;
						}
				}
	}

	public void SetCooldownAcive(bool ck){
		if (ck == false) {
						isActive = false;
						foreGround.fillAmount = 1;
				}else {
			isActive = true;
				}
	}

	public bool CanUseKunai(){
				if (coolTime < 0) {
						return true;
				}
				return false;
	}

	// Hàm Throw khi nhấn nút Throw
	public void ThrowLeft(){
				
				if (CanUseKunai()) {
						if(ThrowScript.Instance.ThrowLeft()){
								coolTime = coolTimeMax;
						}
				} else {
						SoundManager.Instance.MakeKunaiDropSound();
				}
				
	}

	// Hàm Throw khi nhấn nút Throw
	public void ThrowRight(){
				if (CanUseKunai()) {
						if(ThrowScript.Instance.ThrowRight()){
								coolTime = coolTimeMax;
						}
				} else {
						SoundManager.Instance.MakeKunaiDropSound();
				}
	}
	
}

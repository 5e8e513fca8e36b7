using UnityEngine;

//	class dùng để ném các vật phẩm khác
public class ThrowOtherItem : MonoBehaviour {

	// item là vật phẩm dự định sẽ phóng ra
	public GameObject item;

	// điểm xuất phát khi ném vật phẩm
	public Transform throwPoint;

	// class kiểm soát hướng nhân vật
	private DirectionControl directionControl;

	// Use this for initialization
	void Start () {
		directionControl = GetComponent<DirectionControl> ();
	}
	
	//	hoạt động ném vật phẩm
	public void ThrowFireBall(){

		SoundManager.Instance.MakeMissSound();

		// Điều chỉnh hướng nhìn theo hướng nhân vật
		if(directionControl.currentDirection == "left"){
			GameObject goCheck = Instantiate(item,throwPoint.position,	gameObject.transform.rotation) as GameObject ;
			goCheck.GetComponent<ItemScript>().direction = "left";
		}else{
			GameObject goCheck = Instantiate(item,throwPoint.position,	gameObject.transform.rotation) as GameObject ;
			goCheck.GetComponent<ItemScript>().direction = "right";
		}
		
	}
}

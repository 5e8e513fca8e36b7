using UnityEngine;
using System.Collections;

public class MoveScript : AbstractAction {

	public float moveSpeed;
	public float distanceMove;
	protected RaycastHit2D[]  hits;
	protected bool hasAttacked;

	protected bool stopMove; 

	public AttackScript attackControl;

	void Start () {
		base.Start ();
		attackControl = GetComponent<AttackScript>();
		moveSpeed = 8;
	}

	// Hàm MoveLeft khi nhận vào sự kiện kích nút di chuyển gần sang trái
	public void StartMoveLeft(){
		
		Vector3 target = new Vector3(transform.position.x -  distanceMove, transform.position.y, transform.position.z);
		StartCoroutine ("Move", target);
	}

	// Hàm MoveRight khi nhận vào sự kiện kích nút di chuyển gần sang phải
	public void StartMoveRight(){
		Vector3 target = new Vector3(transform.position.x + distanceMove, transform.position.y, transform.position.z);
		StartCoroutine ("Move", target);
	}

	public virtual void StartFastMoveLeft(){
	}

	public virtual void StartFastMoveRight(){
	}

	// Hàm coroutine để di chuyển nhân vật
	public IEnumerator Move(Vector3 target){
		stopMove = false;
		hasAttacked = false;
		while (Vector3.Distance(gameObject.transform.position, target) > 0 && !stopMove) {
						if(IsDie()){
								break;
						}

						transform.position = Vector3.MoveTowards (transform.position, target, moveSpeed * Time.deltaTime);
						// kiểm tra xem trước đối tượng có đá ai không
						DetectorCollision.rayOrigion = transform.position;
						DetectorCollision.rayLength = DetectorCollision.widthBound + attackControl.attackLength;
						hits = DetectorCollision.DetectedCollision();
						
						if (hits.Length > 1) {
								// biến chạy i tới các phần tử trong hits, kiểm tra xem phần tử nào trùng thằng Enemy thì dừng chạy luôn
								foreach (RaycastHit2D hit in hits) {
										if (hit.collider.tag == "Enemy") {
												if(!IsDie())
												{
														attackControl.ChangeToAction ();
														hasAttacked = true;
														stopMove = true;
												}

												break;
										}
								}
						}
						yield return null;
										
				}
				if (!hasAttacked && !IsDie()) {
						attackControl.ChangeToAction ();
			}
			
	}

}

/*
 * Fast move used by the left and right fast attacks. StartFastMoveLeft and StartFastMoveRight aim
 * distanceFastMove units to one side and start the FastMove coroutine. Each frame the coroutine
 * steps toward the target and casts a ray of widthBound plus attackLength. It stops at the first
 * Enemy hit, calls ChangeToAction and clears the isUsingOneSkill flag it raised at the start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MinatoMove : MoveScript {

	public float fastMoveSpeed;

	public float distanceFastMove = 5f;

	public IEnumerator FastMove(Vector3 target){
		ControllerUseSkill.Instance.isUsingOneSkill = true;

		stopMove = false;
		hasAttacked = false;
		// The loop ends when the object reaches the target, when stopMove is set by a hit, or when
		// IsDie becomes true.
		while ((Vector3.Distance(gameObject.transform.position, target) > 0) && !stopMove){
			if (IsDie()){
				break;
			}
			transform.position = Vector3.MoveTowards(transform.position, target,fastMoveSpeed*Time.deltaTime);
			DetectorCollision.rayOrigion = transform.position;
			DetectorCollision.rayLength = DetectorCollision.widthBound + attackControl.attackLength;
	
			hits =	DetectorCollision.DetectedCollision();
			// Enemies are only checked when the cast returns more than one hit.
			if (hits.Length > 1){
				foreach(RaycastHit2D hit in hits){
					if (hit.collider.tag == "Enemy"){
						if (!IsDie()){
							attackControl.ChangeToAction();
							ControllerUseSkill.Instance.isUsingOneSkill = false;
							hasAttacked = true;
							stopMove = true;	
						}
						break;

					}
				}
			}
			yield return null;
		}

		// This covers a move that reached the target without a hit. After death, neither
		// ChangeToAction nor the flag reset runs here.
		if (!hasAttacked && !IsDie()){
			attackControl.ChangeToAction();
			ControllerUseSkill.Instance.isUsingOneSkill = false;
		}
	}
	public override void StartFastMoveLeft(){
		// Example: x = 1 with the default distance of 5 gives a target x of -4.
		Vector3 target = new Vector3(transform.position.x - distanceFastMove, transform.position.y, transform.position.z);
		StartCoroutine("FastMove",target);
	}
	public override void StartFastMoveRight(){
		Vector3 target = new Vector3(transform.position.x + distanceFastMove,transform.position.y,transform.position.z);
		StartCoroutine("FastMove",target);
	}
}

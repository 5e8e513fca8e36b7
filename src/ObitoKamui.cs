/*
 * Kamui skill built on AmaterasuSkill: it registers itself as Skill1.Instance, places the fire
 * object and lets the buttons move an active Kamui to the other side.
 */
using UnityEngine;

public class ObitoKamui : AmaterasuSkill {

	public Transform kamuiPointRight;
	public Transform kamuiPointLeft;

	void Awake(){
		Skill1.Instance = this;
	}

	public void InitKamui(){
		SoundManager.Instance.MakeFireSound ();
		amaterasuFire.transform.position = amaterasuPointRight.position;
		amaterasuFire.transform.rotation = amaterasuPointRight.rotation;

		amaterasuFire.GetComponent<Kamui> ().sideKamui = GetSide ();
		amaterasuFire.SetActive (true);
	}

	string GetSide(){		
		// The y angle is truncated, so 180 gives "left" while 179.9 becomes 179 and gives "right".
		if ((int)transform.rotation.eulerAngles.y == 180) {
			return "left";
		} else {
			return "right";
		}
	}

	public void ChangePositionKamuiLeft(){
		// Switching only works from the right side; otherwise the drop sound signals failure.
		if (amaterasuFire.GetComponent<Kamui> ().IsActiveOnRight ()) {		
			amaterasuFire.GetComponent<Kamui> ().sideKamui = "left";
			amaterasuFire.GetComponent<Kamui> ().HideWithoutRemove ();
		} else {

			SoundManager.Instance.MakeKunaiDropSound ();
		}


	}

	public void ChangePositionKamuiRight(){		
		if (amaterasuFire.GetComponent<Kamui> ().IsActiveOnLeft ()) {
			amaterasuFire.GetComponent<Kamui> ().sideKamui = "right";
			amaterasuFire.GetComponent<Kamui> ().HideWithoutRemove ();
		} else {

			SoundManager.Instance.MakeKunaiDropSound ();
		}


	}

}

/*
 * Drains a countdown bar over time; when it empties, move-list input stops and the boss skill
 * fires.
 */
using UnityEngine;

public class BossCounter : MonoBehaviour {

	public float speed;
	public GameObject foreGround;
	public float[] speeds;

	public float progress = 1f;

	private int counter = -1;

	public float[] newSpeeds = new float[]{ 0.3f,0.3f,0.4f,0.45f};

	public void Update(){
		progress -= speed * Time.deltaTime;
		foreGround.transform.localScale = new Vector2 (progress,1);

		if (progress <= 0) {
			gameObject.SetActive (false);

		}
	}

	/// <summary>
	/// Each enable uses the next speed, clamped at the last: 0.3 drains in about 3.3 s, and 0.45 in
	/// about 2.2 s.
	/// </summary>
	void OnEnable(){
		progress = 1f;
		counter++;

		if (counter >= newSpeeds.Length) {
			counter = newSpeeds.Length - 1;
		}

		speed = newSpeeds [counter];
	}

	void OnDisable(){
		if (progress < 0) {
			MoveListController.instance.canPress = false;					
			Boss.instance.SKillAttack ();
		} else {			
		}
	}

}

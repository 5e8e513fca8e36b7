using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a whole-number countdown while the speed buff lasts. Each enable starts at duration and
/// ticks down every speed seconds. At zero it hides itself and the eye and restores normal speed
/// through the Rinnegan skill.
/// </summary>
public class RinneganCounter : MonoBehaviour {

	public Text time;
	public int duration;
	public int currentTime;
	public Rinnegan rinneganSkill;
	public GameObject rinneganEye;
	public float speed=1;
	
	void OnEnable()
	{
		time.gameObject.SetActive(true);
		currentTime = duration;
		
		
		time.text = currentTime+"";
		
		// With zero delay the first tick comes almost at once, so duration 5 displays 4, 3, 2, 1
		// and 0.
		InvokeRepeating("CountTime",0,speed);

		rinneganEye.SetActive(true);
		
	}
	
	void OnDisable()
	{
		CancelInvoke();
		
		if(time != null){
			time.gameObject.SetActive(false);
		}
		
		ButtonSkill2Side.Instance.SetCooldownAcive(true);
	}
	
	public void CountTime(){
		currentTime--;
		
		time.text = currentTime+"";
		
		if(currentTime == 0){
			time.gameObject.SetActive(false);
			// Deactivating runs OnDisable, which cancels the repeating call, so the count stops at
			// zero.
			gameObject.SetActive(false);

			rinneganSkill.SetNormalSpeed();
			
			rinneganEye.SetActive(false);
		}
	}
	
}

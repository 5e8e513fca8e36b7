/*
 * Player health used by attacks and items. Each hit removes one point from the shared
 * HealthBarScript, and while points remain the player flickers and ignores hits for
 * INVISiBLE_COOLDOWN seconds. The hit that empties the bar turns the player toward the attack side
 * when one is given, knocks him back and plays the death action. It then sets isDie, locks attacks
 * and starts game over one second later. Once isDie is set, every further hit is ignored.
 */
using UnityEngine;
using System.Collections;

public class Health : AbstractAction {


	public bool isDie;
	public DirectionControl directionControl;
	public AttackScript attackController;

	public float invisibleTime;
	public FlickerEffect flickerEffect;
	public HealthBarScript healthbar;
	public static Health Instance;

	private Item healthItem;

	public bool canGetHit = true;
	public float INVISiBLE_COOLDOWN = 1.5f;
	void Awake()
	{
		Instance = this;
	}
	
	void Start () {
		base.Start();
		healthItem = GetComponent<HealthItem>();
		attackController = GetComponent<AttackScript>();
		directionControl = GetComponent<DirectionControl>();
		flickerEffect = GetComponent<FlickerEffect>();
		// HealthBarScript.instance must already exist when this Start runs.
		healthbar = HealthBarScript.instance;
	}
	
	// Update is called once per frame
	void Update () {
		// canGetHit turns true only on the frame invisibleTime drops below zero; with 1.5, that is
		// after 1.5 seconds of scaled time.
		if(invisibleTime >= 0){
			invisibleTime -= Time.deltaTime;
			if(invisibleTime < 0){
				canGetHit = true;
			}
		}
	}

	public virtual void Dying(string direction, float xForce, float yForce){
		if(isDie){
			return;
		}

		if(!canGetHit){
			return;
		}

		healthbar.DecreaseHealth(1);

		// Health is read after the decrease, so with 1 point left this hit is fatal.
		if(healthbar.current_Health > 0){
			canGetHit = false;
			invisibleTime = INVISiBLE_COOLDOWN;
			flickerEffect.StartEffect();
		}
		else{
			attackController.CancelAutoReturn();
			directionControl.changeDirection(direction);
			// Knockback is away from the attack side; a hit from the right pushes with (-xForce,
			// yForce).
			if(direction == "right"){
				rig2D.AddForce(new Vector2(-xForce, yForce));
			}
			else{
				rig2D.AddForce(new Vector2(xForce, yForce));
			}
			ChangeToAction();
			isDie = true;
			AttackScript.Instance.DisableAttackWhenDie();
			StartCoroutine(GameOver());
		}
		SpecialEffectsHelper.Instance.HitEffect2(transform.position, transform.rotation);
		SoundManager.Instance.MakeRandomHitSound();
	}

	public virtual void Dying(string direction){
		if(isDie){
			return;
		}

		if(!canGetHit){
			return;
		}

		healthbar.DecreaseHealth(1);

		if(healthbar.current_Health > 0){
			canGetHit = false;
			invisibleTime = INVISiBLE_COOLDOWN;
			flickerEffect.StartEffect();
		}
		else{
			attackController.CancelAutoReturn();
			directionControl.changeDirection(direction);
			if(direction == "right"){
				rig2D.AddForce(new Vector2(-200, 100));
			}
			else{
				rig2D.AddForce(new Vector2(200, 100));
			}
			ChangeToAction();
			isDie = true;
			AttackScript.Instance.DisableAttackWhenDie();
			StartCoroutine(GameOver());
		}
		SpecialEffectsHelper.Instance.HitEffect2(transform.position, transform.rotation);
		SoundManager.Instance.MakeRandomHitSound();
	}

	public virtual void Dying(){
		if(isDie){
			return;
		}

		if(!canGetHit){
			return;
		}

		healthbar.DecreaseHealth(1);

		if(healthbar.current_Health > 0){
			canGetHit = false;
			invisibleTime = INVISiBLE_COOLDOWN;
			flickerEffect.StartEffect();
		}
		else{
			attackController.CancelAutoReturn();
			
			// With no attack side given, it knocks back opposite to where the player faces and
			// does not turn him.
			if(directionControl.currentDirection == "right"){
				rig2D.AddForce(new Vector2(-200, 100));
			}
			else{
				rig2D.AddForce(new Vector2(200, 100));
			}
			ChangeToAction();
			isDie = true;
			AttackScript.Instance.DisableAttackWhenDie();
			StartCoroutine(GameOver());
		}
		SpecialEffectsHelper.Instance.HitEffect2(transform.position, transform.rotation);
		SoundManager.Instance.MakeRandomHitSound();
	}

	public IEnumerator GameOver(){
		yield return new WaitForSeconds(1.0f);
        GameManagerTest.instance.StartGameOver(); 
	}

	public void CollectHealthItem()
	{
		healthItem.AddItem();
	}

	public void IncreaseHealth()
	{
		healthbar.IncreaseHealth(1);
	}

	public void IncreaseHealth(int num)
	{
		healthbar.IncreaseHealth(num);
	}
}

/*
 * Player health with a Z-key shortcut. Each hit removes one point from healthbar, and while points
 * remain it starts a flicker and an INVISiBLE_COOLDOWN window in which further hits are ignored.
 * The hit that empties the bar swaps which BoxCollider2D is enabled, turns the player toward the
 * attack side, knocks him back, plays the death action and sets isDie. After that, every hit is
 * ignored. The health bar group stays hidden for half a second after Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NormalHealth : AbstractAction 
{
	public bool isDie;
	public DirectionControl directionControl;
	public AttackScript attackController;

	public float invisibleTime;
	public FlickerEffect flickerEffect;
	public HealthBarScript healthbar;
	public GameObject healthBarGroup;
	public static NormalHealth Instance;

	public bool canGetHit = true;
	public float INVISiBLE_COOLDOWN = 1.5f;
	public Item healthItem;
	void Awake()
	{
		Instance = this;
	}

	void Start()
	{
		base.Start();
		healthItem = GetComponent<HealthItem>();
		healthBarGroup.SetActive(false);
		attackController = GetComponent<AttackScript>();
		directionControl = GetComponent<DirectionControl>();
		flickerEffect = GetComponent<FlickerEffect>();

		StartCoroutine(ShowHealthBar());
	}

	void Update()
	{
		// invisibleTime counts down from INVISiBLE_COOLDOWN, and canGetHit returns only on the
		// frame it drops below zero. Example: 1.5 at 60 fps lasts about 90 frames.
		if(invisibleTime >= 0){
			invisibleTime -= Time.deltaTime;
			if(invisibleTime < 0){
				canGetHit = true;
			}
		}

		// Z marks a skill as in use and the player as dead, then plays WaterExplosion directly.
		if(Input.GetKeyDown(KeyCode.Z)){
			ControllerUseSkill.Instance.isUsingOneSkill = true;
			isDie = true;
			animator.Play("WaterExplosion");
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
			// Needs at least two BoxCollider2D components: the second is enabled and the first
			// disabled.
			GetComponents<BoxCollider2D>()[1].enabled = true;
			GetComponents<BoxCollider2D>()[0].enabled = false;
			directionControl.changeDirection(direction);
			// Knockback pushes away from the attack side; a hit from the right applies (-xForce,
			// yForce).
			if(direction == "right"){
				
				rig2D.AddForce(new Vector2(-xForce, yForce));
			}
			else{
				rig2D.AddForce(new Vector2(xForce, yForce));
			}
			ChangeToAction();
			
			isDie = true;
			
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

			GetComponents<BoxCollider2D>()[1].enabled = true;
			GetComponents<BoxCollider2D>()[0].enabled = false;
			directionControl.changeDirection(direction);
			if(direction == "right"){
				rig2D.AddForce(new Vector2(-200, 100));
			}
			else{
				rig2D.AddForce(new Vector2(200, 100));
			}
			ChangeToAction();
			
			isDie = true;
			
		}
		SpecialEffectsHelper.Instance.HitEffect2(transform.position, transform.rotation);
		SoundManager.Instance.MakeRandomHitSound();
	}

	public IEnumerator GameOver()
	{
		yield return new WaitForSeconds(1.3f);
		GameManagerTest.instance.GameOver();
		yield return new WaitForSeconds(0.2f);
	}

	public IEnumerator ShowHealthBar()
	{
		yield return new WaitForSeconds(0.5f);
		healthBarGroup.SetActive(true);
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

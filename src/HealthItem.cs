/*
 * Player-side health potion stock, loaded from DataScript and shown on the text tagged
 * HealthButton. Additions are capped at five. One is spent only while the Health component's bar
 * is below its maximum, and the new count is saved after every change.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthItem : Item {

	private Health healthScript;


	public Text txt_numHealth;

	public GameObject effect;
	// Use this for initialization
	void Start () {
		currentNum = DataScript.Instance.GetNumItemHealth();

		healthScript = GetComponent<Health>();

		txt_numHealth = GameObject.FindGameObjectWithTag("HealthButton").GetComponent<Text>();
		txt_numHealth.text = currentNum+ string.Empty;

	}

	public override void AddItem()
	{
		currentNum+=1;
		// Caps at 5, so a pickup while holding five still saves 5.
		if(currentNum >= MAX_NUM)
		{
			currentNum = MAX_NUM;
		}

		SaveData(currentNum);
		SetTxtNumHealth(currentNum);
	}

	public override void UseItem()
	{
		// With no potions or a full bar, nothing is spent and only a click sound plays.
		if(currentNum > 0 && healthScript.healthbar.current_Health < healthScript.healthbar.max_Health)
		{
			effect.SetActive(true);
			SoundManager.Instance.MakeHealthSound();
			currentNum -= 1;
			healthScript.IncreaseHealth();

			SaveData(currentNum);
			SetTxtNumHealth(currentNum);
		}
		else{
			SoundManager.Instance.MakeClickSound();
		}
	}

	public override void SaveData(int num)
	{
		DataScript.Instance.SaveItemHealth(num);
	}

	public void SetTxtNumHealth(int health)
	{
		txt_numHealth.text = health + string.Empty;
	}
}

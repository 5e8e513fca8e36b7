/*
 * Player-side mana item stock, loaded from DataScript and shown on the text tagged ManaButton.
 * Additions are capped at five, and every change is saved. Btn_ManaItem checks CanUseMana before
 * spending.
 */
using UnityEngine;
using UnityEngine.UI;

public class ManaItem : Item {

	public Text txt_numMana;
	public static ManaItem Instance;
	public GameObject effect;
	void Awake()
	{
		Instance = this;
	}
	void Start () {
		currentNum = DataScript.Instance.GetNumItemMana();

		txt_numMana = GameObject.FindGameObjectWithTag("ManaButton").GetComponent<Text>();
		txt_numMana.text = currentNum+ string.Empty;

	}
	
	public override void AddItem()
	{
		currentNum+=1;
		// A pickup while already holding five leaves the count at 5.
		if(currentNum >= MAX_NUM)
		{
			currentNum = MAX_NUM;
		}

		SaveData(currentNum);
		SetTxtNumHealth(currentNum);
	}

	public override void UseItem()
	{
		// There is no fullness check here; any positive count can be spent.
		if(currentNum > 0)
		{
			SoundManager.Instance.MakeHealthSound();
			currentNum -= 1;

			SaveData(currentNum);
			SetTxtNumHealth(currentNum);
			effect.SetActive(true);
		}
		else{
			SoundManager.Instance.MakeClickSound();
		}
	}

	/// <summary>
	/// True whenever at least one item is held.
	/// </summary>
	public bool CanUseMana(){
		if(currentNum > 0)
		{
			return true;
		}
		return false;
	}

	public override void SaveData(int num)
	{
		DataScript.Instance.SaveItemMana(num);
	}

	public void SetTxtNumHealth(int mana)
	{
		txt_numMana.text = mana + string.Empty;
	}
}

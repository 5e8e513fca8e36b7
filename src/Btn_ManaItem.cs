/*
 * UI button handler for the mana item. When ManaItem reports at least one charge, it spends one
 * and resets every listed skill button's cooldown; otherwise it only plays a click.
 */
using UnityEngine;

public class Btn_ManaItem : MonoBehaviour {

	public GameObject[] buttons;

	private ManaItem manaItem;

	public static Btn_ManaItem instance;
	// Use this for initialization
	void Start () {
		manaItem = GameObject.FindGameObjectWithTag("Player").GetComponent<ManaItem>();
		instance = this;
	}
	
	public void Use(){
		if(manaItem.CanUseMana())
		{
			manaItem.UseItem();
			foreach(var button in buttons){
				// Sets coolTime to -1 before calling Refresh on each button's AbstractButtonSkill.
				button.GetComponent<AbstractButtonSkill>().coolTime = -1f;
				button.GetComponent<AbstractButtonSkill>().Refresh();
			}
		}
		else{
			SoundManager.Instance.MakeClickSound();
		}
		
	}

	/// <summary>
	/// Same cooldown reset as Use, but without spending a mana item.
	/// </summary>
	public void UseWhenMeetBoss()
	{
		foreach(var button in buttons){
			button.GetComponent<AbstractButtonSkill>().coolTime = -1f;
			button.GetComponent<AbstractButtonSkill>().Refresh();
		}
	}
}

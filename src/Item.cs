/*
 * Base for stackable items; subclasses override add, use and save around currentNum.
 */
using UnityEngine;

public class Item : MonoBehaviour {
	public int MAX_NUM = 5;
	protected int currentNum;

	public virtual void AddItem()
	{

	}
	public virtual void UseItem()
	{
		
	}
	public virtual void SaveData(int num){

	}

}

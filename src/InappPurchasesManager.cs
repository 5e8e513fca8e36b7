using UnityEngine;
using UnityEngine.Purchasing;

//	class chứa các sự kiện cho button In-app purchases
public class InappPurchasesManager : MonoBehaviour {
	public string[] idItem;

	void Start () {
	}
	
	//	sự kiện iap RemoveAds
	public void BuyRemoveAds () {
	}	

	//	sự kiện iap DoubleCoin
	public void BuyDoubleCoin () {
	}

	//	sự kiện iap Buy2000Coins
	public void Buy2000Coins () {
	}

	//	sự kiện iap Buy5000Coins
	public void Buy5000Coins () {
	}

	//	sự kiện iap Buy15000Coins
	public void Buy15000Coins () {
	}

	//	sự kiện iap Buy40000Coins
	public void Buy40000Coins () {
	}

	//	sự kiện iap Buy100000Coins
	public void Buy100000Coins () {
	}

	//	sự kiện iap UnlockAll
	public void UnlockAll () {
	}
}

/*
 * Runs the shop screen: counts launches in PlayerPrefs to decide on the rate panel, redraws the
 * coin total each frame, swaps between shop and buy-coin panel, and prepares a random coin reward
 * on AdmobManager before its video plays.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopPanel : MonoBehaviour {

	public static ShopPanel Instance;

	public GameObject buyCoinPanel;

	public Text coin;

	public bool isOpenInappPurchasesPanel = false;

	public GameObject rewardVideoBtn;

	public GameObject ratePanel;

	public GameObject watchRewardVideoPanel;

	public Text rewardText;

	public int numPlayToShowRatePanel;

	public int numPlay = 0;

	private int hasRate;

	void Awake(){
		Instance = this;
	}
	void Start () {
		// On the first launch both keys are seeded so the reads below find stored values.
		if(!PlayerPrefs.HasKey("hasRate")){
			PlayerPrefs.SetInt("hasRate",0);
			PlayerPrefs.SetInt("numPlay",0);
			PlayerPrefs.Save();
		}
		numPlay = PlayerPrefs.GetInt("numPlay");
		hasRate = PlayerPrefs.GetInt("hasRate");
		if(PlayerPrefs.GetInt("hasRate") == 0 && numPlay > numPlayToShowRatePanel){
			ratePanel.SetActive(true);
		}
		// numPlay stops rising at numPlayToShowRatePanel + 2; with a threshold of 3 it counts up
		// to 5, and the rate panel shows once the read value is 4 or 5.
		if (numPlay < numPlayToShowRatePanel + 2) {
						numPlay++;
						PlayerPrefs.SetInt ("numPlay", numPlay);
						PlayerPrefs.Save ();
				}
		if(AdmobManager.Instance.CheckTimeToShowRewardButton() && AdmobManager.Instance.HasLoadVideo()){
			rewardVideoBtn.SetActive(true);
		}
	}

	void Update(){
		coin.text = DataScript.Instance.GetCoin () + "";
	}

	//	hiện bảng mua coin
	public void ShowBuyCoinPanel(){
		SoundManager.Instance.MakeClickSound ();
		gameObject.SetActive(false);
		buyCoinPanel.SetActive(true);
		MenuScreenScript.Instance.canExit = false;
		isOpenInappPurchasesPanel = true;
	}

	//	ẩn bảng mua coin
	public void HideBuyCoinPanel(){
		gameObject.SetActive(true);
		buyCoinPanel.SetActive(false);
		MenuScreenScript.Instance.canExit = true;
		isOpenInappPurchasesPanel = false;
	}

	public void RewardVideoBtnClick(){
				rewardVideoBtn.SetActive (false);
		AdmobManager.Instance.currentRewardVideoMode = AdmobManager.Instance.MODE_ADDCOIN;
				watchRewardVideoPanel.SetActive (true);
		// The int range excludes its max, so the offer is 40 to 99 coins, stored on AdmobManager
		// before ClickYes shows the video.
		int randNum = Random.RandomRange (40, 100);
		AdmobManager.Instance.rewardValue = randNum;
		rewardText.text = "Watch a short video to get " + randNum + " coins?";
		}

	public void ClickYes(){
		watchRewardVideoPanel.SetActive (false);
		AdmobManager.Instance.ShowRewardVideo ();
	}

	public void ClickNo(){
		watchRewardVideoPanel.SetActive (false);
	}
}

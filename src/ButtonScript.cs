/*
 * Handles end-of-round buttons: replay, which may show an interstitial ad before reloading the
 * scene, and two buttons that open store pages.
 */
using UnityEngine;
using System.Collections;

public class ButtonScript : MonoBehaviour {

	public void RePlay(){
		// The round's coins are zeroed before SaveCoin runs.
		DataScript.Instance.SetCurrentCoin (0);
		GameManagerTest.instance.SaveCoin ();
		if (AdmobManager.Instance.CheckLoadFullAds ()) {
			if (AdmobManager.Instance.CheckTimeShowFullBanner ()) {
				// On this path the scene is not reloaded; only the isRequestingReplay flag is set
				// before the ad is shown.
				AdmobManager.Instance.isRequestingReplay = true;
				AdmobManager.Instance.ShowFullBanner ();
			} else {
				// Time.timeScale carries over across scene loads, so it is set back to 1 before
				// the reload.
				Time.timeScale = 1f;
				Application.LoadLevel (Application.loadedLevel);
			}
		} else {
			if (!DataScript.Instance.IsBuyRemoveAds ()) {
				AdmobManager.Instance.RequestInterstitial ();
			}
			Time.timeScale = 1f;
			Application.LoadLevel (Application.loadedLevel);
		}
	}

	public void Share(){
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Games");
	}

	public void Rate(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.elbetor.battleofninja");
	}

	IEnumerator PostFBScreenshot() { 
		yield return new WaitForEndOfFrame();
	}

}

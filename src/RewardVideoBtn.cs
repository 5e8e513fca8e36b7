/*
 * Button that shows or hides itself. When clicked, it sets AdmobManager's reward mode to double
 * coin, shows the reward video and hides itself.
 */
using UnityEngine;

public class RewardVideoBtn : MonoBehaviour{

    public static RewardVideoBtn instance;

    public void ShowItSelf() {
        this.gameObject.SetActive(true);
    }

    public void HideItSelf() {
        this.gameObject.SetActive(false);
    }

    public void Click() {

        AdmobManager.Instance.currentRewardVideoMode = AdmobManager.Instance.MODE_DOUBLE_COIN;
        AdmobManager.Instance.ShowRewardVideo();
        this.gameObject.SetActive(false);
    }

}

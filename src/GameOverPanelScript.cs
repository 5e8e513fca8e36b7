/*
 * Game-over panel controls for the double-coin reward video. The button appears only if a video is
 * loaded, a click opens a confirmation panel, and Yes sets AdmobManager's reward mode before
 * showing the video.
 */
using UnityEngine;

public class GameOverPanelScript : MonoBehaviour {

    public static GameOverPanelScript instance;

    public GameObject rewardVideoBtn;
    public GameObject rewardPanel;

    void Start() {
        instance = this;
        if (AdmobManager.Instance.HasLoadVideo()) {
            rewardVideoBtn.SetActive(true);
        }
    }

    public void ShowLeadreBoardBtn() {

    }

    public void ClickRewardBtn() {
        rewardVideoBtn.SetActive(false);
        rewardPanel.SetActive(true);
    }

    public void ClickYes() {

        rewardPanel.SetActive(false);
        AdmobManager.Instance.currentRewardVideoMode = AdmobManager.Instance.MODE_DOUBLE_COIN;
        AdmobManager.Instance.ShowRewardVideo();

    }

    public void ClickNo() {
        // No closes the panel but leaves the reward button hidden.
        rewardPanel.SetActive(false);
    }
}

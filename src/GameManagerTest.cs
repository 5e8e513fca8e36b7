/*
 * Runs one play session. Awake puts the shared GameManager into the Game state, Start loads score,
 * kunai and high score from DataScript, and Update redraws the coin and kunai labels every frame.
 * Escape pauses during play, or saves and quits after game over. GameOver shows the result panel
 * and stores the score. Quit adds the session's coins to the stored total and then either shows a
 * full-screen ad or reloads scene 0. Pause and Resume switch the time scale between 0 and 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManagerTest : MonoBehaviour {

    public Animator uiAnimator;

    public GameManager GM;

    public GameObject gameOverGroup;
    public GameObject controllGroup;
    public GameObject pausePanel;

    public GameObject scoreLabel;
    private int score;
    private int highScore;

    public Text coin;
    public Text kunai;
    public int currentCoin;
    public int currentKunai;
    public Spawner spawner;

    public Text gameOver_score;
    public Text gameOver_highScore;

    
    public static GameManagerTest instance;

    public float delayGameOver;

    void Awake() {
        GameManagerTest.instance = this;
        GM = GameManager.Instance();
        GM.OnStateChange += HandleOnStateChange;
        GM.SetGameState(GameState.Game);
        currentCoin = 0;
        // Unscaled time keeps UI animations playing while Pause holds the time scale at 0.
        uiAnimator.updateMode = AnimatorUpdateMode.UnscaledTime;
    }

    void OnDestroy() {
        GM.OnStateChange -= HandleOnStateChange;
    }

    void Start() {

        // The score carries over from DataScript's saved current score instead of starting at
        // zero; GameOver resets that saved value to 0.
        score = DataScript.Instance.GetCurrentScore();
        currentKunai = DataScript.Instance.GetKunai();
        highScore = DataScript.Instance.GetHighScore();
        scoreLabel.GetComponent<Text>().text = score + string.Empty;

        // Replaces the inspector-assigned kunai label with the text under the kunai icon.
        kunai = IconKunaiScript.Instance.GetComponentInChildren<Text>();

        AdmobManager.Instance.HideBanner();
    }

    void Update() {

        kunai.text = currentKunai + string.Empty;
        coin.text = currentCoin + string.Empty;
        if (Input.GetKeyDown(KeyCode.Escape)) {

            if (GameManager.Instance().gameState == GameState.GameOver) {
                SaveHighScore();
                Quit();
            }
            else if (GameManager.Instance().gameState == GameState.Game) {
                Pause();
            }
        }
    }

    private void HandleOnStateChange() {
    }

    public void StartGameOver() {
        GameOver();
    }

    public void Pause() {

        GM.SetGameState(GameState.Paused);
        AdmobManager.Instance.ShowBanner();
        Time.timeScale = 0;
        pausePanel.SetActive(true);
    }

    public void Resume() {

        AdmobManager.Instance.HideBanner();
        GM.SetGameState(GameState.Game);
        Time.timeScale = 1;
        pausePanel.SetActive(false);
    }

    public void GameOver() {

        GM.SetGameState(GameState.GameOver);
        DataScript.Instance.SetKunai(currentKunai);

        gameOverGroup.SetActive(true);
        controllGroup.SetActive(false);

        gameOver_score.text = score + string.Empty;
        // Shows whichever is larger, the session score or the stored high score; e.g. score 12
        // against a stored 20 shows 20.
        if (score > DataScript.Instance.GetHighScore()) {
            gameOver_highScore.text = score + string.Empty;
        }
        else {
            gameOver_highScore.text = DataScript.Instance.GetHighScore() + string.Empty;
        }



        // Runs after the comparison above, so the display uses the high score from before this
        // write.
        SaveHighScore();
        DataScript.Instance.SetCurrentScore(0);
        AdmobManager.Instance.ShowBanner();
    }

    public void Quit() {

        SaveCoin();
        AdmobManager.Instance.ShowBanner();
        if (AdmobManager.Instance.CheckLoadFullAds()) {

            if (AdmobManager.Instance.CheckTimeShowFullBanner()) {

                AdmobManager.Instance.ShowFullBanner();
                // This branch does not load scene 0 itself; it only sets isRequestingQuit on
                // AdmobManager.
                AdmobManager.Instance.isRequestingQuit = true;
            }
            else {
                // Time scale is global and survives a scene load, so it is reset to 1 in case
                // Pause left it at 0.
                Time.timeScale = 1;
                Application.LoadLevel(0);
            }
        }
        else {
            if (!AdmobManager.Instance.CheckLoadFullAds() && !DataScript.Instance.IsBuyRemoveAds()) {
                AdmobManager.Instance.RequestInterstitial();
            }
            Time.timeScale = 1;
            Application.LoadLevel(0);
        }


    }

    public void IncreaseScore() {
        score++;

        scoreLabel.GetComponent<Text>().text = score + string.Empty;
    }

    public void IncreaseCoin(int coin) {
        currentCoin += coin;
    }

    public void IncreaseKunai(int kunai) {
        currentKunai += kunai;
        DataScript.Instance.SetKunai(currentKunai);
    }

    public void ThrowKunai() {
        currentKunai--;
        DataScript.Instance.SetKunai(currentKunai);
    }

    public void SaveCoin() {
        int storedCoin = DataScript.Instance.GetCoin();
        // Adds rather than overwrites; e.g. stored 50 plus 12 collected gives 62. Each call adds
        // currentCoin again.
        DataScript.Instance.SetCoin(storedCoin + currentCoin);
    }

    public void SaveHighScore() {
        DataScript.Instance.SetHighScore(score);
    }

    public void SaveScore() {
        DataScript.Instance.SetCurrentScore(score);
    }
}

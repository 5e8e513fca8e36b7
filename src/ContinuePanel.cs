/*
 * Offers a continue after a loss. Enabling the panel shows the life count and sets the Continue
 * game state. Yes spends a life, reloads the current level and messages the GameController object
 * to replay. No resets the level to 1 and the score to 0, passes the score to SetHighScore, and
 * switches to the game-over group.
 */
using UnityEngine;
using UnityEngine.UI;

public class ContinuePanel : MonoBehaviour
{
    public Text message1;
    public GameObject gameOverGroup;
    // Use this for initialization
    void Start()
    {

    }

    private void OnEnable()
    {
        
        int life = DataScript.Instance.GetLife();
        this.message1.text = "You have " + life;
        GameManager.Instance().SetGameState(GameState.Continue);
    }

    public void Yes()
    {
        // Takes one from the stored life count before the level reloads.
        DataScript.Instance.SetLife(DataScript.Instance.GetLife()-1);
        Application.LoadLevel(Application.loadedLevel);
        GameObject.FindGameObjectWithTag("GameController").SendMessage("Replay");
    }

    public void No()
    {
        DataScript.Instance.SetCurrentLevel(1);
        DataScript.Instance.SetHighScore(DataScript.Instance.GetCurrentScore());
        DataScript.Instance.SetCurrentScore(0);
        this.gameOverGroup.SetActive(true);
        this.gameObject.SetActive(false);
        GameManager.Instance().SetGameState(GameState.GameOver);
        GameObject.FindGameObjectWithTag("GameController").SendMessage("NoContinue");

    }
}

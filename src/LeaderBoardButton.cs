/*
 * Plays the click sound and then deletes every saved PlayerPrefs key and value.
 */
using UnityEngine;

public class LeaderBoardButton : MonoBehaviour
{

    public void Click()
    {
        SoundManager.Instance.MakeClickSound();
        PlayerPrefs.DeleteAll();
    }
}

/*
 * Shows a loading screen, loads scene 1 asynchronously, and fills a bar from the load's progress
 * every frame.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LevelLoader : MonoBehaviour
{

    public GameObject LoadingScene;
    public Image LoadingBar;
    public void LoadLevel()
    {
        StartCoroutine(LevelCoroutine());
    }
    private IEnumerator LevelCoroutine()
    {
        LoadingScene.SetActive(true);
        AsyncOperation async = Application.LoadLevelAsync(1);
        while (!async.isDone)
        {
            // Async progress stops at 0.9 until the scene activates, so dividing by 0.9 lets the
            // bar reach full. For example, a progress of 0.45 fills half the bar.
            LoadingBar.fillAmount = async.progress / 0.9f;
            yield return null;
        }
    }
}

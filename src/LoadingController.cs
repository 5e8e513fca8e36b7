/*
 * Starts loading scene 2 asynchronously as soon as this object starts, and yields each frame until
 * the load completes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadingController : MonoBehaviour {

    public Image ContentLoading;
    private void Start()
    {
        StartCoroutine(LoadScene());
    }

    private IEnumerator LoadScene()
    {
        AsyncOperation async = SceneManager.LoadSceneAsync(2);

        while (!async.isDone)
        {
            yield return null;
        }
    }
}

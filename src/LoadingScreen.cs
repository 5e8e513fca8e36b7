/*
 * Keeps a single loading overlay across scenes. The first instance claims the static slot, starts
 * hidden and persists across scene loads. Later copies hide their own image and destroy
 * themselves. show and hide toggle loadingImage only while a static instance exists.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class LoadingScreen : MonoBehaviour
{
	public static LoadingScreen instance;

	public GameObject loadingImage;

	private void Awake()
	{
		if (instance)
		{
			Object.Destroy(base.gameObject);
			hide();
			return;
		}
		instance = this;
		instance.loadingImage.SetActive(false);
		Object.DontDestroyOnLoad(this);
	}

	private void Update()
	{
	}

	public void show()
	{
		if (InstanceExists())
		{
			loadingImage.SetActive(true);
		}
	}

	public void hide()
	{
		if (InstanceExists())
		{
			loadingImage.SetActive(false);
		}
	}

	private static bool InstanceExists()
	{
		if (!instance)
		{
			return false;
		}
		return true;
	}
}

/*
 * Turns its own GameObject on in Show and off in Hide.
 */
using UnityEngine;

public class OneTimeEffect : MonoBehaviour
{
	public Sprite startSprite;

	public void Hide()
	{
		base.gameObject.SetActive(false);
	}

	public void Show()
	{
		base.gameObject.SetActive(true);
	}
}

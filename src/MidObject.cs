/*
 * Plays the Appear and Dissappear animator states and deactivates its object in Hide.
 */
using UnityEngine;

public class MidObject : MonoBehaviour
{
	public void Appear()
	{
		GetComponent<Animator>().Play("Appear");
	}

	public void Dissappear()
	{
		GetComponent<Animator>().Play("Dissappear");
	}

	public void Hide()
	{
		base.gameObject.SetActive(false);
	}
}

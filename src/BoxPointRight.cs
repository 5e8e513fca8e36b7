/*
 * Publishes whichever instance awoke most recently through the static instance field.
 */
using UnityEngine;

public class BoxPointRight : MonoBehaviour
{
	public static BoxPointRight instance;

	private void Awake()
	{
		instance = this;
	}
}

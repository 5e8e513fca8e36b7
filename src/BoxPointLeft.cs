/*
 * Publishes whichever instance awoke most recently through the static instance field.
 */
using UnityEngine;

public class BoxPointLeft : MonoBehaviour
{
	public static BoxPointLeft instance;

	private void Awake()
	{
		instance = this;
	}
}

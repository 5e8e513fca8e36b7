/*
 * Marks its object to persist across scene loads when it awakes.
 */
using UnityEngine;

public class PreventDestroyObject : MonoBehaviour
{
	private void Awake()
	{
		Object.DontDestroyOnLoad(this);
	}
}

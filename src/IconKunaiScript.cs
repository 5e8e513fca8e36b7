/*
 * The kunai icon of a level's screen. GameManagerTest finds the Text that shows the kunai count
 * among its children through Instance.
 */
using UnityEngine;

public class IconKunaiScript : MonoBehaviour
{
	public static IconKunaiScript Instance;

	void Awake()
	{
		Instance = this;
	}
}

/*
 * Marks the panel of the level's controls (the kunai, item and skill buttons).
 * ControllerPanelHolder finds its GameObject through instance to hide and show it around a boss
 * fight.
 */
using UnityEngine;

public class ControlPanel : MonoBehaviour
{
	public static ControlPanel instance;

	void Awake()
	{
		instance = this;
	}
}

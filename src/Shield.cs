/*
 * Publishes itself through the static Instance field. It disables its own component in Start, so
 * its callbacks stay off until something enables it again.
 */
using System.Collections;

using UnityEngine;

public class Shield : MonoBehaviour
{
	public static Shield Instance;

	public float shieldTime = 5f;

	private void Awake()
	{
		Instance = this;
	}

	private void Start()
	{
		base.enabled = false;
	}

	private void OnEnable()
	{
	}

	private IEnumerator HideAfterSecond()
	{
		yield return new WaitForSeconds(shieldTime);
	}
}

/*
 * On Start, asks the DataScript singleton to unlock all characters.
 */
using UnityEngine;

public class UnlockAll : MonoBehaviour
{
	private void Start()
	{
		DataScript.Instance.UnlockAllCharacters();
	}
}

/*
 * Caches the Animator in Start, so EnableAnimator and DisableAnimator only work after Start has
 * run.
 */
using UnityEngine;

public class DailyRewardScript : MonoBehaviour
{
	private Animator animator;

	private void Start()
	{
		animator = GetComponent<Animator>();
	}

	private void Update()
	{
	}

	public void EnableAnimator()
	{
		animator.enabled = true;
	}

	public void DisableAnimator()
	{
		animator.enabled = false;
	}
}

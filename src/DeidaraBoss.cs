/*
 * Boss that stays idle until Appear is called, then walks and stops at the player the same way
 * Boss does.
 */
using UnityEngine;

public class DeidaraBoss : Boss
{
	/// <summary>
	/// Set only by Appear; until then Update returns before drawing the ray or moving.
	/// </summary>
	private bool hasAppear;
	// Update is called once per frame
	void Update()
	{
		if (!hasAppear)
			return;
		Debug.DrawRay(transform.position, GetRayDirection() * stopRange, Color.red);
		if (!hasStop)
		{
			hits = Physics2D.RaycastAll(transform.position, GetRayDirection(), stopRange);
			if (hits.Length > 0)
			{
				foreach (RaycastHit2D hit in hits)
				{
					if (hit.collider.tag == "Player")
					{
						hasStop = true;
						animator.Play("Idle");
						ThrowScript.Instance.gameObject.GetComponent<DirectionControl>().changeDirection(GetAttackDirection());
						MoveListHolder.instance.ShowMoveList();
						break;
					}
				}
			}
			if (!isDie)
				transform.Translate(new Vector2(-moveSpeed * Time.deltaTime, 0));
		}


	}
	public void Appear()
	{
		if (isDie)
		{
			return;
		}
		hasAppear = true;
		animator.Play("Running");
	}
	public void FinishAttack()
	{

	}
}

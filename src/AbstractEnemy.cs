/*
 * Base of the wave enemies (Enemy, Boss, BombirdEnemy and their subclasses). Awake caches the
 * animator and the rigidbody for the subclasses. An enemy walks with Translate(-moveSpeed, 0) in
 * local space, so unrotated it faces left and turned 180 degrees about Y it faces right;
 * GetDirection, GetRayDirection and GetAttackDirection all read that facing. The death hooks are
 * virtual: every override of Dying calls the base first and then tests isDie, so the base never
 * changes isDie. The skill deaths of an enemy with none of its own fall back to Dying.
 */
using UnityEngine;

public class AbstractEnemy : MonoBehaviour
{
	public bool isDie;
	protected bool isStun;
	protected RaycastHit2D[] hits;
	protected Animator animator;
	protected Rigidbody2D rig2D;

	protected virtual void Awake()
	{
		animator = GetComponent<Animator>();
		rig2D = GetComponent<Rigidbody2D>();
	}

	/// <summary>
	/// The way the enemy faces: "right" when it is turned 180 degrees about Y, otherwise "left".
	/// </summary>
	public string GetDirection()
	{
		if ((int)transform.rotation.eulerAngles.y == 180)
		{
			return "right";
		}
		return "left";
	}

	/// <summary>
	/// The ray the enemy looks along, the way it faces.
	/// </summary>
	public Vector2 GetRayDirection()
	{
		if ((int)transform.rotation.eulerAngles.y == 180)
		{
			return Vector2.right;
		}
		return -Vector2.right;
	}

	/// <summary>
	/// The side the enemy strikes the hero from, as Health.Dying(string) expects it: an enemy that
	/// faces left stands on the hero's right, so it attacks from the right, and the other way round.
	/// </summary>
	public string GetAttackDirection()
	{
		if (GetDirection() == "left")
		{
			return "right";
		}
		return "left";
	}

	/// <summary>
	/// Runs first in every override, which then decides by isDie whether the hit counts, so the
	/// base leaves the enemy's state as it is.
	/// </summary>
	public virtual void Dying()
	{
	}

	public virtual void DyingBySkill()
	{
		Dying();
	}

	public virtual void DyingBySkill(float xForce, float yForce)
	{
		DyingBySkill();
	}

	public virtual void DyingByRockleeSkill()
	{
		DyingBySkill();
	}

	public virtual void Stun()
	{
		isStun = true;
	}

	/// <summary>
	/// Only the enemies that walk by a moveSpeed of their own scale it; the base has none.
	/// </summary>
	public virtual void IncreaseSpeed(float scale)
	{
	}

	public virtual void RemoveAfterTime(float time)
	{
		Destroy(gameObject, time);
	}
}

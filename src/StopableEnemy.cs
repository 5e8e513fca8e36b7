using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Enemy variant that, in about 70% of spawns, pauses for 0.3 seconds when it first sees the player
/// from a random distance, then closes in and fights as Enemy does. The pause works by zeroing
/// moveSpeed, which StartMoveAgain or Dying restores from originalSpeed.
/// </summary>
public class StopableEnemy : Enemy
{
    public bool hasStop;
    public float distanceWhenStop;
    public float originalAttackLength;
    public float originalSpeed;
    public bool hasTouchPlayer;
    public bool isStopable;
    protected float timeStop = 0.3f;

    void Awake()
    {
        base.Awake();
        distanceWhenStop = Random.Range(2.3f, 2.8f);
        // A roll above 0.3 makes the spawn stopable; the rest keep their configured attackLength.
        if (Random.value > 0.3f )
        {
            isStopable = true;
            attackLength = distanceWhenStop;
        } else
        {
            isStopable = false;
        }

        // The starting speed is recorded so the pause can restore it.
        originalSpeed = moveSpeed;
        
    }


    // Update is called once per frame
    void Update()
    {
		isNearPlayer = false;
        Debug.DrawRay(rayOrigion.position, GetRayDirection() * attackLength, Color.red);
		hits = Physics2D.RaycastAll(rayOrigion.position, GetRayDirection(), attackLength);
		if (hits.Length > 0)
		{
			foreach (RaycastHit2D hit in hits)
			{
				if (hit.collider.tag == "Player")
				{
					if (!hasStop && isStopable)
					{
						hasStop = true;
						moveSpeed = 0;
						// The ray shrinks to originalAttackLength, so after the pause it walks on
						// until the player is within normal attack reach.
						attackLength = originalAttackLength;
                        StartCoroutine(StartMoveAgain(timeStop));
                        break;
                    } else
                    {
						isRunning = false;
						isNearPlayer = true;
						break;
					}
                    
				}
			}
		}


		if (!isDie && !isStun)
		{
			if (isNearPlayer && !isAttacking)
			{
				animator.Play("Idle");
			}
			if (!isNearPlayer && !isRunning && !isAttacking && attackCooldown < 0.5f)
			{
				animator.Play("Running");
				isRunning = true;
				isNearPlayer = false;
			}

			if (isRunning && !isAttacking)
			{
				transform.Translate(new Vector2(-moveSpeed * Time.deltaTime, 0));
			}
			// Here the cooldown ticks only while alive and not stunned.
			attackCooldown -= Time.deltaTime;
			if (attackCooldown < 0 && isNearPlayer)
			{
				Attack();
			}
		}
	}

	public override void Dying()
	{
		base.Dying();
		moveSpeed = originalSpeed;
	}

	public IEnumerator StartMoveAgain(float time)
	{ 
        yield return new WaitForSeconds(time);
        moveSpeed = originalSpeed;

	}
}

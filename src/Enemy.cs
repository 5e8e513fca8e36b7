/*
 * Base ground enemy: each frame it casts a ray ahead, walks along its local negative x while the
 * player is out of reach, and starts an attack once the player is in reach and the cooldown has
 * run out. Attack only starts the animation and raises isAttacking; CastAttack does the actual hit
 * check and reloads the cooldown, and FinishAttack lets movement resume. A non-final hit stuns the
 * enemy and starts PullBack, while the last hit or any skill kills it, drops an item, launches the
 * body and reports to Spawner and the score. Touching a boundary box in its facing direction wraps
 * it to the opposite side.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class Enemy : AbstractEnemy
{
    /// <summary>
    /// Value CastAttack reloads into attackCooldown after each hit check.
    /// </summary>
    public float ATTACK_COOLDOWN;
    public Transform rayOrigion;
    public float moveSpeed;
    public bool isRunning;
    public bool isNearPlayer;
    public bool isAttacking;
    public float attackLength;
    public float attackCooldown;
    public float deltaXPullBack;
    public float speedPullBack;
    public float stunCooldown;

    public float delayToReturnIdle = 0.3f;

    /// <summary>
    /// Hits needed to kill; with the default 1 the first Dying call kills.
    /// </summary>
    public int health = 1;

    // Update is called once per frame
    void Update()
    {
        attackCooldown -= Time.deltaTime;
        // Cleared every frame so the enemy counts as near only while the ray finds the player this
        // frame.
        isNearPlayer = false;
        Debug.DrawRay(rayOrigion.position, GetRayDirection() * attackLength, Color.red);
        hits = Physics2D.RaycastAll(rayOrigion.position, GetRayDirection(), attackLength);
        if (hits.Length > 0)
        {
            foreach (RaycastHit2D hit in hits)
            {
                if (hit.collider.tag == "Player")
                {
                    // isRunning is dropped so that, once the player leaves the ray, the branch
                    // below restarts the running animation.
                    isRunning = false;
                    isNearPlayer = true;
                    break;
                }
            }
        }
        if (!isDie && !isStun)
        {
            if (isNearPlayer)
            {
                if (!isAttacking)
                {
                    animator.Play("Idle");
                }
            }
            else if (!isRunning && !isAttacking)
            {
                animator.Play("Running");
                isRunning = true;
                isNearPlayer = false;
            }

            if (isRunning && !isAttacking)
            {
                // Translate works in local space, so the facing rotation decides which world
                // direction negative x is.
                transform.Translate(new Vector2(-moveSpeed * Time.deltaTime, 0));
            }

            // Attack is reached every frame while the player is near and the cooldown is negative,
            // until CastAttack reloads it.
            if (attackCooldown < 0 && isNearPlayer)
            {
                Attack();
            }
        }
    }




    //On Attacking
    protected void Attack()
    {
		if (!isDie)
		{
            animator.Play("Attack");
		}
   
        // isAttacking blocks movement and the idle and running switches in Update until
        // FinishAttack clears it.
        isAttacking = true;
    }
    public void CastAttack()
    {
        // The cooldown counts from this hit check, not from when Attack began.
        attackCooldown = ATTACK_COOLDOWN;
        // The ray is cast again, so the player is hit only if still in reach at this moment.
        hits = Physics2D.RaycastAll(rayOrigion.position, GetRayDirection(), attackLength);
        if (hits.Length > 0)
        {
            foreach (RaycastHit2D hit in hits)
            {
                if (hit.collider.tag == "Player")
                {
					SoundManager.Instance.MakeRandomHitSound();
					hit.collider.gameObject.GetComponent<Health>().Dying(GetAttackDirection());
                    break;
                }
            }
        }
    }
    public void FinishAttack()
    {
        isAttacking = false;
    }



    public IEnumerator PullBack()
    {
        float curX = transform.position.x;
        float deltaX;
        // Facing left knocks back toward positive x, facing right toward negative x; facing left
        // at x 4 with deltaXPullBack 1.5 gives a target of 5.5.
        if (GetDirection() == "left")
        {
            deltaX = deltaXPullBack;
        } else
        {
            deltaX = -deltaXPullBack;
        }
        Vector2 targetPoint = new Vector2(curX + deltaX, transform.position.y);
        // Because && binds tighter than ?:, the isDie test applies only when the direction is not
        // "right".
        while (GetDirection() == "right" ? transform.position.x > targetPoint.x : transform.position.x < targetPoint.x && !isDie)
        {
            // Positive local x is opposite to the walking direction, so this moves the enemy
            // backward.
            transform.Translate(new Vector2(speedPullBack * Time.deltaTime, 0));
            yield return null;
        }
		yield return new WaitForSeconds(0.2f);
		if (!isDie)
		{
            animator.Play("Idle");
            isRunning = false;
		}
        // isStun is lifted only after this extra wait; until then Update neither moves nor
        // attacks.
        yield return new WaitForSeconds(stunCooldown);
        isStun = false;
    }

    public override void Stun()
    {
        base.Stun();
        // Within this class, isStun is cleared only at the end of PullBack.
        isStun = true;
    }


    public override void Dying()
	{
        // base.Dying runs before the isDie guard, so it also runs on calls made after death.
        base.Dying();
        float xForce = 220;
        float yForce = 300;
        if (isDie)
        {
            return;
        }
        // With health 2 the first call leaves 1 and knocks the enemy back; the second reaches 0
        // and kills it.
        health--;
        if(health > 0)
        {
            isStun = true;
            isAttacking = false;
            // Stopping coroutines first cancels a PullBack from an earlier hit, so only one runs
            // at a time.
            StopAllCoroutines();
            animator.Play("Defend");
            StartCoroutine(PullBack());
        } else
        {
            StopAllCoroutines();
            isDie = true;
            gameObject.tag = "Dissapear";
            GetComponent<DropItem>().GenItem();


            if (GetDirection() == "right")
            {
                animator.Play("Dying");

                // The launch pushes opposite to the facing: facing right gives (-220, 300),
                // otherwise (220, 300).
                rig2D.AddForce(new Vector2(-xForce, yForce));

            }
            else
            {
                animator.Play("Dying");

                rig2D.AddForce(new Vector2(xForce, yForce));
            }
            Spawner.instance.KillEnemy();
            GameManagerTest.instance.IncreaseScore();
        }

	}

    public override void DyingBySkill()
    {
        // A skill kill ignores health and kills in one call.
        base.Dying();
        float xForce = 220;
        float yForce = 300;
        if (isDie)
        {
            return;
        }
        StopAllCoroutines();
        isDie = true;
        gameObject.tag = "Dissapear";
        GetComponent<DropItem>().GenItem();

        if (GetDirection() == "right")
        {
            animator.Play("Dying");

            rig2D.AddForce(new Vector2(-xForce, yForce));

        }
        else
        {
            animator.Play("Dying");

            rig2D.AddForce(new Vector2(xForce, yForce));
        }
        Spawner.instance.KillEnemy();
        GameManagerTest.instance.IncreaseScore();
    }


	public override void DyingBySkill(float xForce, float yForce)
	{
		
		base.Dying();
		if (isDie)
		{
			return;
		}
        StopAllCoroutines();
		isDie = true;
		gameObject.tag = "Dissapear";
		GetComponent<DropItem>().GenItem();

		if (GetDirection() == "right")
		{
			animator.Play("Dying");

			rig2D.AddForce(new Vector2(-xForce, yForce));

		}
		else
		{
			animator.Play("Dying");

			rig2D.AddForce(new Vector2(xForce, yForce));
		}
		Spawner.instance.KillEnemy();
		GameManagerTest.instance.IncreaseScore();
	}


	public void OnTriggerEnter2D(Collider2D other)
    {
        if (isDie)
        {
            return;
        }
        if (GetDirection() == "right")
        {
		
            if (other.tag == "BoxPointRight")
            {
                // Walking off the right edge while facing right wraps to the left boundary point;
                // the else branch wraps the other way.
                gameObject.transform.position = BoxPointLeft.instance.gameObject.transform.position;//spawn to the left
			}
        } else
        {
            if (other.tag == "BoxPointLeft")
            {
                gameObject.transform.position = BoxPointRight.instance.gameObject.transform.position;//spawn to the right
			}
        }
    }
    public override void DyingByRockleeSkill()
    {
        base.Dying();
        float xForce = 0;
        // This death launches the body straight up, with zero horizontal and 800 vertical force.
        float yForce = 800;
        if (isDie)
        {
            return;
        }
        StopAllCoroutines();
        isDie = true;
        gameObject.tag = "Dissapear";
        GetComponent<DropItem>().GenItem();

        if (GetDirection() == "right")
        {
            animator.Play("Dying");

            rig2D.AddForce(new Vector2(-xForce, yForce));

        }
        else
        {
            animator.Play("Dying");

            rig2D.AddForce(new Vector2(xForce, yForce));
        }
        Spawner.instance.KillEnemy();
        GameManagerTest.instance.IncreaseScore();
    }
    public override void IncreaseSpeed(float scale)
    {
        // Scales the current speed, so repeated calls compound: 2 × 1.5 × 1.5 gives 4.5.
        moveSpeed = moveSpeed * scale;
    }
}

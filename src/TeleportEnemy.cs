using UnityEngine;

/// <summary>
/// Enemy variant that teleports instead of being knocked back. A non-final hit plays a teleport
/// animation, retags it and pauses its Update. Teleport places it beside ControllerUseSkill's
/// position, and SetNonTeleporting restores the "Enemy" tag and resumes. The last hit kills it the
/// same way Enemy's Dying does.
/// </summary>
public class TeleportEnemy : Enemy
{
    public float teleportDistance;
    public bool isTeleporting;


    // Update is called once per frame
    void Update()
    {
        // The cooldown keeps ticking during a teleport, so an attack can follow as soon as it
        // ends.
        attackCooldown -= Time.deltaTime;
        if (isTeleporting)
            return;
		isNearPlayer = false;
		Debug.DrawRay(rayOrigion.position, GetRayDirection() * attackLength, Color.red);
		hits = Physics2D.RaycastAll(rayOrigion.position, GetRayDirection(), attackLength);
		if (hits.Length > 0)
		{
			foreach (RaycastHit2D hit in hits)
			{
				if (hit.collider.tag == "Player")
				{
					isRunning = false;
					isNearPlayer = true;
					break;
				}
			}
		}


		if (!isDie && !isStun)
		{
			if (isNearPlayer && !isAttacking)
			{
				animator.Play("Idle");
			}
			if (!isNearPlayer && !isRunning && !isAttacking)
			{
				animator.Play("Running");
				isRunning = true;
				isNearPlayer = false;
			}

			if (isRunning && !isAttacking)
			{
				transform.Translate(new Vector2(-moveSpeed * Time.deltaTime, 0));
			}

			if (attackCooldown < 0 && isNearPlayer)
			{
				Attack();
			}
		}
	}



    public void Teleport()
    {
        SoundManager.Instance.MakeTeleportSound();
        // Both points lie teleportDistance either side of ControllerUseSkill on x, at the enemy's
        // current height; with that object at x 0 and distance 3 they are -3 and 3.
        Vector3 leftPoint = new Vector3(ControllerUseSkill.Instance.transform.position.x-teleportDistance, gameObject.transform.position.y, 0);
        Vector3 rightPoint = new Vector3(ControllerUseSkill.Instance.transform.position.x + teleportDistance, gameObject.transform.position.y, 0);
        if (GetDirection() == "left")
        {
            transform.position = leftPoint;
            // Turning 180 degrees on y makes local negative x point to world positive x, so the
            // walk in Update heads back toward the centre point.
            transform.rotation = Quaternion.Euler(new Vector3(0, 180, 0));
            animator.Play("Appear");
        }
        else
        {
            transform.position = rightPoint;
            animator.Play("Appear");
            // Zero rotation keeps local negative x as world negative x, again walking toward the
            // centre point.
            transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));

        }
    }
    public void SetNonTeleporting()
    {
        isTeleporting = false;
        tag = "Enemy";
    }

    public override void Dying()
	{
        // Unlike Enemy's Dying, base.Dying is not called here.
        float xForce = 220;
        float yForce = 300;
        if (isDie)
        {
            return;
        }
        health--;
        // With health 2 the first hit teleports and the second kills.
        if (health > 0)
        {
            StopAllCoroutines();
            isTeleporting = true;
            isAttacking = false;
            animator.Play("Teleport");
            // The tag stays "Dissapear" until SetNonTeleporting sets it back to "Enemy".
            gameObject.tag = "Dissapear";
        }
        else
        {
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

	}
}

/*
 * Drives a flying bomb enemy that moves along its local negative x until its ray touches the
 * player, then explodes on the spot and kills the player. Each non-final hit tints it with the
 * next colour, stuns it and starts PullBack, which knocks it back, waits the matching stun time
 * and sends it flying again, faster. The last hit, a stun or any skill death makes it explode.
 * Whether a death adds score or counts as a spawner kill depends on isDeidaraSkill, split between
 * the death methods and BombBirdDie.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BombirdEnemy : AbstractEnemy
{
    public Transform rayOrigion;
    public float attackLength;
    public bool isRunning = true;
    public bool hasExplosion;
    public float moveSpeed;
    private bool hasHitPlayer;

	public bool isDeidaraSkill;

    public float deltaXPullBack;
    public float speedPullBack;
    public float stunCooldown;


	//normal enemy
	public int health;
	/// <summary>
	/// colors and stunCooldowns are indexed per hit, so both need at least health minus one
	/// entries: with health 3, hits one and two use index 0 and 1, and hit three explodes.
	/// </summary>
	public Color[] colors;
	public float[] stunCooldowns;
	private int indexColor;

    // Update is called once per frame
    void Update()
	{
		if (isDie || isStun)
		{
			return;
		}
		Debug.DrawRay(rayOrigion.position, GetRayDirection() * attackLength, Color.red);
		hits = Physics2D.RaycastAll(rayOrigion.position, GetRayDirection(), attackLength);
		if (hits.Length > 0)
		{
			foreach (RaycastHit2D hit in hits)
			{
				if (hit.collider.tag == "Player")
				{
					// hasHitPlayer limits the explosion and the kill on the player to a single
					// time.
					if (!hasHitPlayer)
					{
						hasHitPlayer = true;
						isRunning = false;
						hasExplosion = true;
						isDie = true;
						GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 255);
						animator.Play("Explosion");
						gameObject.tag = "Dissapear";
						SoundManager.Instance.MakeRandomHitSound();
						hit.collider.gameObject.GetComponent<Health>().Dying(GetAttackDirection());
						break;
					} 
				}
			}
		}
		if (isRunning)

			transform.Translate(new Vector2(-moveSpeed * Time.deltaTime, 0));
	}

	public IEnumerator PullBack()
	{
		float curX = transform.position.x;
		float deltaX;
		if (GetDirection() == "left")
		{
			deltaX = deltaXPullBack;
		}
		else
		{
			deltaX = -deltaXPullBack;
		}
		Vector2 targetPoint = new Vector2(curX + deltaX, transform.position.y);
		// Because && binds tighter than ?:, the isDie test applies only when GetDirection is not
		// "right". The loop steps along local positive x, against the flying direction, until the
		// target x is passed.
		while (GetDirection() == "right" ? transform.position.x > targetPoint.x : transform.position.x < targetPoint.x && !isDie)
		{
			transform.Translate(new Vector2(speedPullBack * Time.deltaTime, 0));
			yield return null;
		}
		yield return new WaitForSeconds(0.2f);
        if (!isDie)
        {
			animator.Play("Idle");
			isRunning = false;
		}
	
		// indexColor was already advanced in Dying, so index minus one is the hit just taken; the
		// first hit waits stunCooldowns[0].
		yield return new WaitForSeconds(stunCooldowns[indexColor-1]);
        // Each recovery makes the next approach 20% faster and the next knockback one unit longer.
        moveSpeed *= 1.2f;
        deltaXPullBack++;
		isStun = false;
		isRunning = true;
        if (!isDie)
        {
			animator.Play("Fly");
		}
		
	}
	public override void Dying()
	{
		base.Dying();
		if (isDie)
		{
			return;
		}
		health--;
		if(health > 0)
		{
			GetComponent<SpriteRenderer>().color = colors[indexColor];
			indexColor++;
			isStun = true;
			// Stopping coroutines first cancels a PullBack still running from an earlier hit, so
			// only the new one runs.
			StopAllCoroutines();
			animator.Play("Damaged");
			StartCoroutine(PullBack());
		} else
		{
			StopAllCoroutines();
			isDie = true;
			GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 255);
			animator.Play("Explosion");
			gameObject.tag = "Dissapear";
			if (isDeidaraSkill)
			{
				// Only birds spawned by the skill add score here; the others are counted through
				// BombBirdDie instead.
				GameManagerTest.instance.IncreaseScore();
			}
		}
	}
	
	public override void Stun()
	{
		// A stun is fatal for this enemy.
		DyingBySkill();
	}
	public override void DyingByRockleeSkill()
	{
		base.Dying();
		if (isDie)
		{
			return;
		}
		isDie = true;
		GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 255);
		animator.Play("Explosion");
		gameObject.tag = "Dissapear";
		if (isDeidaraSkill)
		{
			GameManagerTest.instance.IncreaseScore();
		}
	}

	
	/// <summary>
	/// The force arguments are not used; the bird explodes in place.
	/// </summary>
	public override void DyingBySkill(float xForce, float yForce)
	{

		base.Dying();
		if (isDie)
		{
			return;
		}
		isDie = true;
		GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 255);
		animator.Play("Explosion");
		gameObject.tag = "Dissapear";
		if (isDeidaraSkill)
		{
			GameManagerTest.instance.IncreaseScore();
		}
	}
	public void BombBirdDie()
	{
		if (!isDeidaraSkill)
		{
			Spawner.instance.KillEnemy();
		}
	}

	public override void DyingBySkill()
	{
		base.Dying();
		if (isDie)
		{
			return;
		}
		isDie = true;
		GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 255);
		animator.Play("Explosion");
		gameObject.tag = "Dissapear";
		if (isDeidaraSkill)
		{
			GameManagerTest.instance.IncreaseScore();
		}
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
				// Crossing the right boundary while facing right wraps the bird to the left
				// boundary point, and the else branch wraps it the other way.
				gameObject.transform.position = BoxPointLeft.instance.gameObject.transform.position;//spawn to the left
			}
		}
		else
		{
			if (other.tag == "BoxPointLeft")
			{
				gameObject.transform.position = BoxPointRight.instance.gameObject.transform.position;//spawn to the right
			}
		}
	}
    public void IncreaseSpeed(float scale)
    {
    }
}

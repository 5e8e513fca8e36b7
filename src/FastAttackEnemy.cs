/*
 * Enemy variant that walks until the player enters a random detection range, halts, and after a
 * delay rushes through the player, hitting them once per pass. Its Update replaces Enemy's, so it
 * never uses the cooldown or Attack, and the boundary wrap rearms the single hit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FastAttackEnemy : Enemy
{
    public bool hasStop;
    protected float distanceWhenStop;
    public float originalAttackLength = 0.4f;
    public float originalSpeed;
    public float fastAttackSpeed;
    public bool hasTouchPlayer;
    public float timeBeforeFastAttack;
    public float fastAttackLength;
	private bool hasHitEnemy;


	// Start is called before the first frame update
	void Start()
    {
		// Float Random.Range can return any value from 3 to 4.5 inclusive, used as the first
		// detection range.
		distanceWhenStop = Random.Range(3f, 4.5f);
        attackLength = distanceWhenStop;
        originalSpeed = moveSpeed;
    }

    // Update is called once per frame
    void Update()
    {
        if (isStun || isDie)
            return;
        isNearPlayer = false;
		if (!hasStop)
        {
			Debug.DrawRay(rayOrigion.position, GetRayDirection() * attackLength, Color.red);
        } else
        {
			Debug.DrawRay(rayOrigion.position, GetRayDirection() * fastAttackLength, Color.red);
		}
        

		hits = Physics2D.RaycastAll(rayOrigion.position, GetRayDirection(), attackLength);
		if (hits.Length > 0)
		{
			foreach (RaycastHit2D hit in hits)
			{
				if (hit.collider.tag == "Player")
				{
					if (!hasStop)
					{
						// First detection: speed drops to zero and the ray shrinks to
						// originalAttackLength while FastAttack waits timeBeforeFastAttack.
						hasStop = true;
						moveSpeed = 0;
						attackLength = originalAttackLength;
						animator.Play("Stop");
						StartCoroutine(FastAttack(timeBeforeFastAttack));
						break;
					} else
                    {
						// After the halt any ray contact kills the player, but hasHitEnemy allows
						// one hit until a wrap clears it.
						if (!hasHitEnemy)
						{
							hasHitEnemy = true;
							SoundManager.Instance.MakeRandomHitSound();
							hit.collider.gameObject.GetComponent<Health>().Dying(GetAttackDirection());
							break;
						}

					}


					
				}
			}
		}
		if(isRunning && !isDie)
                transform.Translate(new Vector2(-moveSpeed * Time.deltaTime, 0));
    }


	public void SetFastMoveSpeed()
    {
        // The rush only moves once this runs; FastAttack sets isRunning but leaves moveSpeed at
        // zero.
        moveSpeed = fastAttackSpeed;
    }

    public IEnumerator FastAttack(float time)
    {
        yield return new WaitForSeconds(time);
		if (!isDie)
		{
			isRunning = true;

			animator.Play("PrepareAttack");
			// The ray grows to fastAttackLength for the rush.
			attackLength = fastAttackLength;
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
				gameObject.transform.position = BoxPointLeft.instance.gameObject.transform.position;//spawn to the left
				hasHitEnemy = false;
			}
		}
		else
		{
			if (other.tag == "BoxPointLeft")
			{
				gameObject.transform.position = BoxPointRight.instance.gameObject.transform.position;//spawn to the right
				hasHitEnemy = false;
			}

		}

	}

}

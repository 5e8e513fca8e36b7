/*
 * Runs an Enemy variant that only counts down its attack cooldown until it has appeared, then
 * walks, stops at the player and attacks through Enemy's Attack. Appear either brings it in at
 * once or first plays a skill-attack animation, after which FinishSkillAttack marks it as appeared
 * half a second later. Shoot spawns one of two skill prefabs at the spawn point, choosing by a
 * random roll.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AppearEnemy : Enemy
{
    public GameObject[] skillObjects;
    public Transform spawmSkillPoint;
    public bool hasAppear;
    public float percent_skill_attack;
    /// <summary>
    /// Roll threshold for Shoot: a roll above it picks the second prefab, so 0.8 gives about a 20%
    /// chance and 0.65 about 35%.
    /// </summary>
    public float percent_big_bird = 0.8f;
    
    protected void Awake()
    {
        base.Awake();
    }

    // Update is called once per frame
    void Update()
    {
        attackCooldown -= Time.deltaTime;
        if(!hasAppear) return;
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
            if (isNearPlayer)
            {
                if (!isAttacking)
                {
                    animator.Play("Idle");
                }
            } else if (!isRunning && !isAttacking &&  attackCooldown < 0.5f)
            {
                // Walking resumes only once less than half a second of cooldown is left, so with
                // ATTACK_COOLDOWN 2 it stands for about 1.5 seconds after a hit check.
                animator.Play("Running");
                isRunning = true;
                isNearPlayer = false;
            }

            if(isRunning && !isAttacking)
            {
                transform.Translate(new Vector2(-moveSpeed * Time.deltaTime, 0));
            }

            if (attackCooldown < 0 && isNearPlayer)
            {
                Attack();
            }
        }
    }
    
    
    public void Appear()
    {
        if (isDie)
        {
            return;
        }
        // A roll above percent_skill_attack plays the skill attack first and leaves hasAppear
        // false until FinishSkillAttack runs; otherwise it appears immediately.
        if (Random.value > percent_skill_attack)
        {
            animator.Play("SkillAttack");
        } else
        {
            hasAppear = true;
            animator.Play("Idle");
        }
    }

    

	public IEnumerator FinishSkillAttack()
	{
        yield return new WaitForSeconds(0.5f);
        if (!isDie) {
            animator.Play("Idle");
        }
        hasAppear = true;
	}
    public void Shoot()
    {
        int indexSkillObject = 0;
        if (Spawner.instance.currentLevel > 30)
        {
            // Once the level passes 30 the lower threshold is stored in the field and is not set
            // back.
            percent_big_bird = 0.65f;
        }
        if (Random.value >  percent_big_bird)
        {
            // Choosing the second prefab lowers Spawner's kill count by one.
            Spawner.instance.numberEnemyKilled--;
            indexSkillObject = 1;
        }
        GameObject instance = Instantiate(skillObjects[indexSkillObject], spawmSkillPoint.position, spawmSkillPoint.rotation) as GameObject;
    }

    



}

/*
 * Resolves an enemy's melee strike and returns the enemy to moving. AttackEffect casts
 * EnemyDetectorCollision's ray and kills the first living player it finds. On a miss it re-enables
 * EnemyMove after miss_delayTime. EnemyHealth calls CancelAutoReturn on death, so no pending
 * coroutine re-enables a dead enemy.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemyAttack : AbstractAction {

    public float miss_delayTime;
    public float hit_delayTime;
    public float attackLength;
    private RaycastHit2D[] hits;
    private bool isHit;
    private EnemyMove enemyMoveControl;
    private DirectionControl directionControl;
    private EnemyDetectorCollision detectorCollision;
    private EnemyHealth healthScript;
    
	// Use this for initialization
	public new void Start () {
        base.Start();
        enemyMoveControl = gameObject.GetComponent<EnemyMove>();
        directionControl = gameObject.GetComponent<DirectionControl>();
        detectorCollision = GetComponent<EnemyDetectorCollision>();
        healthScript = GetComponent<EnemyHealth>();
	}

    public void AttackEffect()    
    {
        isHit = false;
        hits = detectorCollision.DetectedCollision();
         
        foreach (RaycastHit2D hit in hits) { 
            // A hit counts only if the player is alive and this enemy is not dead. The player is
            // knocked the way the enemy faces.
            if (hit.collider.tag == "Player" && !hit.collider.gameObject.GetComponent<Health>().isDie && !IsDie())
            {
                SoundManager.Instance.MakeRandomHitSound();
                hit.collider.gameObject.GetComponent<Health>().Dying(directionControl.currentDirection);
                isHit = true;
                break;
            }

        }
        // After a hit, nothing here re-enables movement.
        if (isHit == false) {
            AutoReturnMove(miss_delayTime);
        }
    }

    public void CancelAutoReturn() {
        // StopCoroutine by name only stops coroutines that were started by name, which is why
        // AutoReturn and AutoReturnMove pass strings.
        StopCoroutine("BackToIdle");
        StopCoroutine("BackToMove");
    }


    public IEnumerator BackToIdle(float time) {
        yield return new WaitForSeconds(time);
        if (!healthScript.isDie) {
            animator.Play("Running");
        }
    }

    public IEnumerator BackToMove(float time) {
        yield return new WaitForSeconds(time);
        if (!healthScript.isDie) {
            enemyMoveControl.enabled = true;
        }
    }

    public void AutoReturn(float time) {
        StartCoroutine("BackToIdle", time);
    }

    public void AutoReturnMove(float time) {
        StartCoroutine("BackToMove", time);
    }

    public void Stun() {
        animator.Play("Stun");
    }

}

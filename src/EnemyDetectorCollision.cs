/*
 * Drives an enemy's approach-and-attack loop from a horizontal ray. Each frame while the enemy
 * lives and no attack delay runs, it casts from rayOrigionTransform. Finding a player stops
 * EnemyMove, plays Idle, triggers EnemyAttack's action and holds a 1.2-second delay. Finding none
 * lets EnemyMove run again. SetSide chooses which way the ray and the facing point.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemyDetectorCollision : MonoBehaviour {

    protected Ray2D ray;
    protected RaycastHit2D[] hits;

    public Vector2 rayDirection;// ( 1, 0 ) , with right = 1 , left = -1
    public float rayLength;
    public float attackLength;
    protected float widthBound;

    protected Vector2 rayOrigion;
    public EnemyAttack attackScript;
    public EnemyMove enemyMoveControl;
    public DirectionControl directionControl;

    public Transform rayOrigionTransform;
    public bool isNearPlayer;
    public string startRayDirection = "right";
    public float attackCooldownTime;
    private float ATTACK_COOLDOWN = 1.2f;
    protected Animator animator;
    private bool isIdle;
    public bool isMidNinja;

    private bool isInDelay;

    public float deltaX;

	// Use this for initialization
     
	void Awake () {
        enemyMoveControl = GetComponent<EnemyMove>();
        directionControl = GetComponent<DirectionControl>();
        attackScript = GetComponent<EnemyAttack>();
        // Start adds attackLength to this half width to get the ray length. A 1-unit collider with
        // attackLength 0.5 gives a 1-unit ray.
        widthBound = GetComponent<BoxCollider2D>().bounds.size.x / 2f;
         
	}

    void Start() {
        animator = GetComponent<Animator>();
        attackLength = attackScript.attackLength;
        rayLength = widthBound + attackLength;
        rayOrigion = rayOrigionTransform.position;
    }

	void OnEnable () {
		// Clearing the delay lets a re-enabled detector, for example after EnableDetector, cast on
		// its first Update. attackCooldownTime is not reset here.
		isInDelay = false;
	}

    void Update() {
        // The cooldown counts down only while it is non-negative. The frame it drops below zero
        // ends the delay, about 1.2 seconds after the attack was triggered.
        if (attackCooldownTime >= 0){
            attackCooldownTime -= Time.deltaTime;

            if (attackCooldownTime < 0) {
                isInDelay = false;
            }
        }

        if (!enemyMoveControl.IsDie()) {
            // isNearPlayer is reset every frame and set only by a fresh cast, so it reads false
            // during the delay.
            isNearPlayer = false;
            rayOrigion = rayOrigionTransform.position;
            if (!isInDelay)
            {
                 
                hits = DetectedCollision();
                
                foreach (RaycastHit2D hit in hits)
                {
        
    
                    if (hit.collider.tag == "Player")
                    {
                        isNearPlayer = true;
                        enemyMoveControl.enabled = false;
        
                        ChangeToIdle();
                        break;
                    }
                }

            }
            // During the delay neither branch runs, so EnemyMove keeps whatever state it had.
            if (!isNearPlayer && !isInDelay)
            {
                isIdle = false;
                enemyMoveControl.enabled = true;
            }
            else
                if (!isInDelay)
                {
                    // An attack needs a player seen this frame and no active delay.
                    attackCooldownTime = ATTACK_COOLDOWN;
                    attackScript.ChangeToAction();
                    isInDelay = true;
                }

        }

    }


    public void ChangeToIdle() {
        // The isIdle flag keeps Idle from replaying every frame while the player stays in range.
        // It clears once no player is seen.
        if (!isIdle)
        {
            isIdle = true; 
            animator.Play("Idle");
        }
    }

    public void DrawRay()
    {
        Debug.DrawRay(rayOrigion + new Vector2(0, 0f), rayDirection * rayLength, Color.red);
    }

    public RaycastHit2D[] DetectedCollision(Vector2 position, Vector2 direction)
    {
        return Physics2D.RaycastAll(position, direction, rayLength);
    }

    public RaycastHit2D[] DetectedCollision()
    {
         
        return Physics2D.RaycastAll(rayOrigion + new Vector2(0, 0f), rayDirection, rayLength);
    } 

    public RaycastHit2D[] DetectedCollision(float range)
    {

        return Physics2D.RaycastAll(rayOrigion + new Vector2(0, 0f), rayDirection, range);
    } 

    public void ChangeRayDirection()
    {
        rayDirection = -rayDirection;
    }

    public void SetSide(string direction)
    {
        if (direction == "right")
        {
            rayDirection = -Vector2.right;
            directionControl.currentDirection = "right";
        }
        else
        {
            rayDirection = Vector2.right;
            directionControl.changeDirection("left");
        }
    }

    public IEnumerator EnableDetector() {
        yield return new WaitForSeconds(1f);
        this.enabled = true;
    }
}

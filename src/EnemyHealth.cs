/*
 * Handles an enemy taking hits and dying. Each Dying variant first stops this component's
 * coroutines and ignores calls once isDie is set. The plain variants spend one health point and,
 * while health remains, only start EnemyMove's pull-back; the others kill outright. A death drops
 * an item, retags the enemy "Dissapear", counts score and a spawner kill, cancels EnemyAttack's
 * pending return, knocks the body away, then disables the enemy's scripts and destroys it two
 * seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemyHealth : AbstractAction {
    public bool isDie;
    public int health = 1;
    public DirectionControl directionControl;
    public EnemyAttack attackController;
    public DropItem dropItemScript;
    public EnemyDetectorCollision detectorCollision;
    protected EnemyMove enemyMove;

    void Awake()
    {
        rig2D = GetComponent<Rigidbody2D>();
        attackController = GetComponent<EnemyAttack>();
        directionControl = GetComponent<DirectionControl>();
        dropItemScript = GetComponent<DropItem>();
        detectorCollision = GetComponent<EnemyDetectorCollision>();
        enemyMove = GetComponent<EnemyMove>();
    }
    // Use this for initialization
    public new void Start()
    {
        base.Start();
    }

    public virtual void Dying(string direction, float xForce, float yForce)
    {
        // StopAllCoroutines affects only coroutines run by this component, which includes a
        // PullBack started below, so a new hit cuts an earlier knockback short.
        StopAllCoroutines();
        if(isDie)
        {
            return;
        }

        // With health 2, the first hit leaves 1 and only pulls the enemy back, and the second hit
        // reaches 0 and kills it. With the default of 1, every hit kills.
        health--;
        if(health > 0) {
            StartCoroutine(enemyMove.PullBack());
            return;
        }
        detectorCollision.enabled = false;
        if (dropItemScript != null)
        {
            dropItemScript.GenItem();
        }
        gameObject.tag = "Dissapear";

        isDie = true;
        GameManagerTest.instance.IncreaseScore();
        Spawner.instance.KillEnemy();
        attackController.CancelAutoReturn();

        // The direction is where the body is thrown: "right" pushes toward positive x, and
        // anything else toward negative x, with yForce upward either way.
        directionControl.changeDirection(direction);
        if (direction == "right")
            rig2D.AddForce(new Vector2(xForce, yForce));
        else
            rig2D.AddForce(new Vector2(-xForce, yForce));
        ChangeToAction();
        DisableComponentWhenDie();
    }

   
    public virtual void Dying(string direction)
    {
        StopAllCoroutines();
        if (isDie)
        {
            return;
        }
        health--;
        if(health > 0) {
            StartCoroutine(enemyMove.PullBack());
            return;
        }
        isDie = true;
        detectorCollision.enabled = false;
        if(dropItemScript != null)
        {
            dropItemScript.GenItem();
        }
        Spawner.instance.KillEnemy();
        GameManagerTest.instance.IncreaseScore();
        gameObject.tag = "Dissapear";
        attackController.CancelAutoReturn();

        directionControl.changeDirection(direction);
        // Fixed knockback, so Dying("left") pushes with (-220, 300).
        if (direction == "right")
            rig2D.AddForce(new Vector2(220, 300));
        else
            rig2D.AddForce(new Vector2(-220, 300));
        ChangeToAction();
        DisableComponentWhenDie();
    }

    /// <summary>
    /// Kills in one hit regardless of health and throws the body mostly upward: (0, 800) for
    /// "right" and (8, 800) otherwise.
    /// </summary>
    public virtual void DyingByRockleeSkick(string direction) {
        StopAllCoroutines();
        if (isDie)
        {
            return;
        }
        detectorCollision.enabled = false;
        if (dropItemScript != null)
        {
            dropItemScript.GenItem();
        }
        else {
            Debug.Log("chua kip load ");
        }
        Spawner.instance.KillEnemy();
        GameManagerTest.instance.IncreaseScore();

        gameObject.tag = "Dissapear";

        GetComponent<EnemyMove>().enabled = false;
        attackController.CancelAutoReturn();

        directionControl.changeDirection(direction);
        if (direction == "right")
            rig2D.AddForce(new Vector2(0, 800));
        else
            rig2D.AddForce(new Vector2(8, 800));
        ChangeToAction();
        isDie = true;
        DisableComponentWhenDie();
    }

    /// <summary>
    /// Skill kills ignore health and use the same (±220, 300) knockback as Dying(direction).
    /// </summary>
    public virtual void DyingBySkill(string direction)
    {
        StopAllCoroutines();
        if (isDie)
        {
            return;
        }
        detectorCollision.enabled = false;
        if (dropItemScript != null)
        {
            dropItemScript.GenItem();
        }
        else {
            Debug.Log("chua kip load ");
        }
        Spawner.instance.KillEnemy();
        GameManagerTest.instance.IncreaseScore();
        gameObject.tag = "Dissapear";

        GetComponent<EnemyMove>().enabled = false;
        attackController.CancelAutoReturn();

        directionControl.changeDirection(direction);
        if (direction == "right")
            rig2D.AddForce(new Vector2(220, 300));
        else
            rig2D.AddForce(new Vector2(-220, 300));
        ChangeToAction();
        isDie = true;
        DisableComponentWhenDie();
    }


    /// <summary>
    /// Takes no direction. The push follows the enemy's current facing: (300, 300) when facing
    /// right and (-300, 300) otherwise.
    /// </summary>
    public virtual void DyingBySkill()
    {
        StopAllCoroutines();
        if (isDie)
        {
            return;
        }
        detectorCollision.enabled = false;
        if (dropItemScript != null)
        {
            dropItemScript.GenItem();
        }
        gameObject.tag = "Dissapear";
        GameManagerTest.instance.IncreaseScore();
        Spawner.instance.KillEnemy();

        GetComponent<EnemyMove>().enabled = false;
        attackController.CancelAutoReturn();

        if (directionControl.currentDirection == "right")
            rig2D.AddForce(new Vector2(300, 300));
        else
            rig2D.AddForce(new Vector2(-300, 300));
        ChangeToAction();
        isDie = true;
        DisableComponentWhenDie();
    }


    /// <summary>
    /// Works like Dying(direction, xForce, yForce) but spends no health, so one skill hit always
    /// kills.
    /// </summary>
    public virtual void DyingBySkill(string direction, float xForce, float yForce)
    {
        StopAllCoroutines();
        if (isDie)
        {
            return;
        }
        detectorCollision.enabled = false;
        if (dropItemScript != null)
        {
            dropItemScript.GenItem();
        }
        gameObject.tag = "Dissapear";
        GetComponent<EnemyMove>().enabled = false;

        GameManagerTest.instance.IncreaseScore();
        Spawner.instance.KillEnemy();

        attackController.CancelAutoReturn();

        directionControl.changeDirection(direction);
        if (direction == "right")
            rig2D.AddForce(new Vector2(xForce, yForce));
        else
            rig2D.AddForce(new Vector2(-xForce, yForce));
        ChangeToAction();
        isDie = true;
        DisableComponentWhenDie();
    }

    public void Remove() {
        Destroy(gameObject);
    }

    /// <summary>
    /// Must be run through StartCoroutine. Destruction happens time seconds after that.
    /// </summary>
    public IEnumerator RemoveAfterTime(float time) {
        yield return new WaitForSeconds(time);
        Destroy(gameObject);
    }
	
	/// <summary>
	/// Disabling attack, movement and detection stops the dead body from acting during the two
	/// seconds before Destroy removes it.
	/// </summary>
	public void DisableComponentWhenDie(){
		GetComponent<EnemyAttack> ().enabled = false;
		GetComponent<EnemyMove> ().enabled = false;
		GetComponent<EnemyDetectorCollision> ().enabled = false;
		Destroy (gameObject , 2);
	}
}

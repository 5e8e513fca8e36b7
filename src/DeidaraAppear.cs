/*
 * Runs an enemy's entrance. Appear plays the "SkillAttack" animation, and RealAppear waits half a
 * second before enabling movement and collision detection. Each of these steps is skipped once the
 * enemy is dead. InitBombBird spawns a projectile facing the enemy's current direction, and
 * SetDieWhenRunning removes a dead enemy.
 */
using UnityEngine;
using System.Collections;

public class DeidaraAppear : AbstractAction {
    public GameObject bombBird;
    public Transform bombBirdPosition;

    private EnemyMove moveScript;
    private EnemyDetectorCollision detectorCollision;
	// Use this for initialization
    void Awake ()
    {
        moveScript = GetComponent<EnemyMove>();
        detectorCollision = GetComponent<EnemyDetectorCollision>();
    }
    void Start()
    {
        base.Start();
    }
    public void Appear() {
        if (!GetComponent<AbstractEnemy>().isDie)
        {
            animator.Play("SkillAttack");
        }
    }

    public IEnumerator RealAppear()
    {
        yield return new WaitForSeconds(0.5f);
        if (!GetComponent<AbstractEnemy>().isDie)
        {
            moveScript.enabled = true;
            detectorCollision.enabled = true;
        }
    }

    public void InitBombBird()
    {
        // The direction string is passed to the spawned object with SendMessage, and its speed is
        // then set to 6 after it is created.
        GameObject thrownBody = Instantiate(bombBird, bombBirdPosition.position, bombBirdPosition.rotation) as GameObject;
        thrownBody.SendMessage("SetSide", GetComponent<DirectionControl>().currentDirection);
        thrownBody.GetComponent<BombirdDeidaraThrow>().moveSpeed = 6;
    }

    public void SetDieWhenRunning()
    {
        if (GetComponent<AbstractEnemy>().isDie)
        {
            Destroy(gameObject);
        }
    }
    public void ShowControlPanel() {
        
    }

}

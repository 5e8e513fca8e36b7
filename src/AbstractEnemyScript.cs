/*
 * Base behaviour for enemies. Awake caches the rigidbody, animator and collision detector for
 * subclasses, and the virtual death hooks do nothing except that Die(xForce, yForce) spawns a
 * random effect.
 */
using UnityEngine;

public class AbstractEnemyScript : MonoBehaviour
{
    protected Rigidbody2D rig2D;
    protected Animator animator;
    protected RaycastHit2D[] hits;
    protected DetectorCollision detector;
    public float time_remove = 1;
    // Use this for initialization
    protected void Awake() {
        rig2D = GetComponent<Rigidbody2D>();
        animator = GetComponent<Animator>();
        detector = GetComponent<DetectorCollision>();
    }

    public virtual void Die(float xForce, float yForce) {
        SpecialEffectsHelper.Instance.GenRandomEffect(gameObject);
    }

    public virtual void Die()
    {
    }

    public virtual void DieBySkill(){
    }

    /// <summary>
    /// Only reports the kill to the spawner; the object is not destroyed here.
    /// </summary>
    public void RealDie() {
        Spawner.instance.KillEnemy();
    }

    /// <summary>
    /// Destruction waits time_remove seconds, 1 by default.
    /// </summary>
    public virtual void Remove () {
		Destroy(gameObject, time_remove);
	}

    public void MulSpeed(float ratio) {
    }
}

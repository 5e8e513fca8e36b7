/*
 * Every death path of the ordinary bomb bird funnels into Dying. Dying stops the bird's movement,
 * retags it, starts its death action and counts one kill and one score point.
 */
using UnityEngine;

public class BomBirdHealth : EnemyHealth {

    // Use this for initialization
    public void Start()
    {
        animator = GetComponent<Animator>();

    }

    public override void Dying(string direction)
    {

        // The isDie guard keeps a later hit, or leaving the screen afterwards, from counting the
        // kill twice.
        if (isDie)
        {
            return;
        }
        GetComponent<BomBird>().isExplosion = true;
        gameObject.tag = "Dissapear";
        ChangeToAction();
        isDie = true;
        GameManagerTest.instance.IncreaseScore();
        Spawner.instance.KillEnemy();
    }

    public override void DyingBySkill(string direction)
    {
        Dying(direction);
    }

    public override void DyingBySkill(string direction, float xForce, float yForce)
    {
        Dying(direction);
    }

    public override void DyingBySkill()
    {
        Dying("left");
    }

    /// <summary>
    /// An unhit bird that flies off screen also runs Dying, so it still adds score and a spawner
    /// kill.
    /// </summary>
    void OnBecameInvisible()
    {
        Dying("right");
    }

    public override void DyingByRockleeSkick(string direction)
    {
        Dying("right");
    }
}

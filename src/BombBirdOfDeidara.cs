/*
 * Every death path of a thrown bomb bird routes to Dying, including leaving the camera view. Dying
 * stops movement via isExplosion, retags the bird and starts its death action.
 */
using UnityEngine;

public class BombBirdOfDeidara : EnemyHealth
{

    // Use this for initialization
    public void Start()
    {
        animator = GetComponent<Animator>();
    }

    public override void Dying(string direction)
    {

        if (isDie)
        {
            return;
        }
        // Unlike the ordinary bird, no score or spawner kill is counted here.
        GetComponent<BombirdDeidaraThrow>().isExplosion = true;
        gameObject.tag = "Dissapear";
        ChangeToAction();
        isDie = true;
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

    public override void DyingByRockleeSkick(string direction)
    {
        Dying("right");
    }

    void OnBecameInvisible()
    {
        Dying("right");
    }
}

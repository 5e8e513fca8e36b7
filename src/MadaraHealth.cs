/*
 * Handles damage for a character with an automatic block. When its auto-defense object is ready,
 * the hit is absorbed by moving that object to defPoint and playing its defend animation.
 * Otherwise one health point is lost, followed either by a flickering invulnerable period or, at
 * zero health, by knockback, disabled attacks and the game-over coroutine. FinishDefend re-enables
 * throwing and attacking, returns to Idle and clears isDie.
 */
using UnityEngine;

public class MadaraHealth : Health {


    public MadaraAutoDefObject autoDefObject;
    public Transform defPoint;

    override public void Dying(string direction)
    {
        if (isDie)
        {
            return;
        }

        if (canGetHit == false)
            return;
        // A ready auto-defense absorbs the whole hit: no health loss, no hit effect and no sound.
        if (autoDefObject.canDef)
        {
            autoDefObject.transform.position = defPoint.position;
            autoDefObject.transform.rotation = defPoint.rotation;
            autoDefObject.Def();
            return;
        }

        healthbar.DecreaseHealth(1);        

        if (healthbar.current_Health > 0)

        {
            // Clearing canGetHit and setting invisibleTime starts the invulnerable window; while
            // canGetHit is false, further calls return at the check above.
            canGetHit = false;
            invisibleTime = INVISiBLE_COOLDOWN;
            flickerEffect.StartEffect();
        }
        else

        {
            attackController.CancelAutoReturn();
            directionControl.changeDirection(direction);


            // Knockback pushes away from the hit, so a hit from the right sends the body left and
            // upward.
            if (direction == "right")

            {
                rig2D.AddForce(new Vector2(-200f, 100f));
            }

            else rig2D.AddForce(new Vector2(200, 100));

            ChangeToAction();

            isDie = true;

            AttackScript.Instance.DisableAttackWhenDie();
            StartCoroutine(GameOver());
        }

        SpecialEffectsHelper.Instance.HitEffect2(transform.position, transform.rotation);
        SoundManager.Instance.MakeRandomHitSound();
    }

    public void FinishDefend()

    {
        ThrowScript.Instance.canThrow = true;
        AttackScript.Instance.canAttack = true;



        animator.Play("Idle");
        ControllerUseSkill.Instance.SetNotUsingOneSKill();
        isDie = false;
    }
}

/*
 * An auto-defense that becomes ready again after a cooldown. Hide plays the hide animation, clears
 * canDef and starts a DELAY countdown. Update sets canDef once the countdown drops below zero. Def
 * only plays the defend animation.
 */
using UnityEngine;

public class MadaraAutoDefObject : MonoBehaviour {

    public float DELAY;
    public float currentDelay;

    public bool canDef;

    public string side;
    void Update()

    {
        if (currentDelay > 0)

        {
            currentDelay -= Time.deltaTime;
            if (currentDelay < 0)

            {
                canDef = true;
            }
        }
    }

    public void Def()

    {
        GetComponent<Animator>().Play("MadaraDef");
    }

    public void Hide()

    {
        canDef = false;
        currentDelay = DELAY;
        GetComponent<Animator>().Play("Hide");
    }
}

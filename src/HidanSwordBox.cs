/*
 * Trigger box that, for each enemy entering it, plays a kunai sound, kills the enemy by skill and
 * spawns a random effect on it.
 */
using UnityEngine;

public class HidanSwordBox : MonoBehaviour {

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Enemy")
        {
            SoundManager.Instance.MakeKunaiSound();
            other.gameObject.GetComponent<AbstractEnemy>().DyingBySkill();
            SpecialEffectsHelper.Instance.GenRandomEffect(other.gameObject);
        }
    }
}

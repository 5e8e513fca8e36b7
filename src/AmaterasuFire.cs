/*
 * Fire object that kills every enemy entering its trigger, adding a random effect and a hit sound.
 * Each enable starts a timer that plays "AmaterasuEnd" after four seconds. Hide turns the object
 * off and re-enables skill button 1.
 */
using UnityEngine;
using System.Collections;

public class AmaterasuFire : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Enemy")
        {
            other.gameObject.GetComponent<AbstractEnemy>().DyingBySkill();
            SpecialEffectsHelper.Instance.GenRandomEffect(other.gameObject);
            SoundManager.Instance.MakeRandomHitSound();
        }
    }

    IEnumerator DestroyAfterTime(float time)
    {
        yield return new WaitForSeconds(time);

        GetComponent<Animator>().Play("AmaterasuEnd");
    }

    public void Hide()
    {
        this.gameObject.SetActive(false);
        Skill1.Instance.ActiveSkillButton1();
    }

    void OnEnable()
    {
        // Unity stops coroutines when the object deactivates, so each enable restarts the full
        // four seconds.
        StartCoroutine(DestroyAfterTime(4f));
    }

    void OnDisable()
    {
   
    }
}

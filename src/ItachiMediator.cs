/*
 * SharinganEffect slows the game by setting the time scale to 1/rate, while scaling up the
 * player's speeds and animators and shortening its delays. DisableSharinganEffect undoes this.
 * Multiplied fields are divided back, so the two calls must alternate, with rate unchanged between
 * them. Animator speeds, the spawner rate and the flicker timings are instead reset to fixed
 * values.
 */
using UnityEngine;

public class ItachiMediator : MonoBehaviour
{

    public AttackScript attackScript;

    public MoveScript moveScript;

    public ItachiFireBall fireSkill;

    public SharinganSkill sharinganSkill;

    public AmaterasuSkill amaterasuSkill;

    public FlickerEffect flickerEffect;

    public Spawner spawner;

    public GameObject fireBall;

    public GameObject atemaruFire;

    public GameObject counter;

    public GameObject miss;

    public float rate = 2;

    void Start()
    {

        spawner = Spawner.instance;

    }

    public void ResumeWhenSharingan()
    {

        // The active counter is taken as the sign that the effect is on. Disabling first keeps the
        // scaled fields from compounding while the time scale goes back to 1/rate; e.g. this
        // restores slow motion after GameManagerTest.Resume has set the time scale to 1.
        if (counter.activeInHierarchy)
        {
            DisableSharinganEffect();
            SharinganEffect();

        }

    }

    public void SharinganEffect()
    {

        Time.timeScale = 1 / rate;


        // With rate 2 the move speed grows fourfold, e.g. 3 becomes 12, and Disable divides by 4
        // to get back to 3.
        moveScript.moveSpeed *= rate * 2;

        moveScript.distanceMove *= 2;

        GetComponent<Animator>().speed = rate;
        fireBall.GetComponent<Animator>().speed = rate;
        counter.GetComponent<CounterScript>().speed = 1 / rate;

        counter.SetActive(true);

        // Delays shrink by 1/rate; e.g. 0.4 becomes 0.2 at rate 2.
        attackScript.hit_delayTime *= 1 / rate;
        attackScript.miss_delayTime *= 1 / rate;

        miss.GetComponent<Animator>().speed = rate;

        fireSkill.delayToReturnIdle *= 1 / rate;

        amaterasuSkill.delayToReturnIdle *= 1 / rate;

        sharinganSkill.sharinganEffect.SetActive(true);

        atemaruFire.GetComponent<Animator>().speed = rate;

        flickerEffect.blinkTime /= rate;
        flickerEffect.duration /= rate;

        spawner.rate = rate;

    }

    public void DisableSharinganEffect()
    {

        Time.timeScale = 1;
        GetComponent<Animator>().speed = 1;
        moveScript.moveSpeed /= rate * 2;

        moveScript.distanceMove /= 2;

        fireBall.GetComponent<Animator>().speed = 1;

        counter.GetComponent<CounterScript>().speed = 1;

        attackScript.hit_delayTime *= rate;
        attackScript.miss_delayTime *= rate;

        miss.GetComponent<Animator>().speed = 1;

        fireSkill.delayToReturnIdle *= rate;

        amaterasuSkill.delayToReturnIdle *= rate;

        atemaruFire.GetComponent<Animator>().speed = 1;

        sharinganSkill.sharinganEffect.SetActive(false);
        spawner.rate = 1;
        flickerEffect.blinkTime = 0.1f;
        flickerEffect.duration = 1.2f;

    }

}

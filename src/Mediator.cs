/*
 * Slows the game world through Time.timeScale while scaling the player's movement, animators,
 * attack and skill delays, spawner and flicker timing to keep the player quicker;
 * DisableSharinganEffect reverses this, and several fields are scaled in place, so each apply
 * needs exactly one undo.
 */
using UnityEngine;

public class Mediator : MonoBehaviour {

    //các thành phần cần dùng
    public AttackScript attackScript;
    public MoveScript moveScript;
    public FireSkill fireSkill;
    public SharinganSkill sharinganSkill;
    public FlickerEffect flickerEffect;

    //các Object cần dùng
    public GameObject fireBall;
    public GameObject counter;
    public GameObject miss;

    public float rate;

    //spawn tạo  enemy
    public Spawner spawner;

    void Start()
    {
        spawner = Spawner.instance;
    }

    //kích hoạt hiệu ứng Sharingan
    public void SharinganEffect() {
        // With rate 2, timeScale becomes 0.5 while the player's animator speed becomes 2, so the
        // player's animations keep about their real-time pace in a half-speed world.
        Time.timeScale = 1 / rate;
        moveScript.moveSpeed *= rate;
        GetComponent<Animator>().speed = rate;
        fireBall.GetComponent<Animator>().speed = rate;
        counter.GetComponent<CounterScript>().speed = 1 / rate;
        counter.SetActive(true);
        attackScript.hit_delayTime *= 1 / rate;
        attackScript.miss_delayTime *= 1 / rate;
        miss.GetComponent<Animator>().speed = rate;
        fireSkill.delayToReturnIdle *= 1 / rate;
        sharinganSkill.sharinganEffect.SetActive(true);
        spawner.rate = rate;
        flickerEffect.blinkTime /= rate;
        flickerEffect.duration /= rate;
    }

    //huỷ bỏ hiệu ứng sharingan
    public void DisableSharinganEffect()
    {
        Time.timeScale = 1;
        GetComponent<Animator>().speed = 1;
        moveScript.moveSpeed /= rate;
        fireBall.GetComponent<Animator>().speed = 1;
        counter.GetComponent<CounterScript>().speed = 1;
        attackScript.hit_delayTime *= rate;
        attackScript.miss_delayTime *= rate;
        miss.GetComponent<Animator>().speed = 1;
        fireSkill.delayToReturnIdle *= rate;
        sharinganSkill.sharinganEffect.SetActive(false);
        spawner.rate = 1;
        // Flicker timing is reset to fixed values, not scaled back, so other starting values are
        // lost.
        flickerEffect.blinkTime = 0.1f;
        flickerEffect.duration = 1.2f;
    }

    //tiếp tục hiệu ứng sharingan nếu đã kích hoạt từ trước
    public void ResumeWhenSharingan()
    {
        // Undoing before reapplying keeps the in-place scaled fields from being multiplied twice.
        if (counter.activeInHierarchy) {
            DisableSharinganEffect();
            SharinganEffect();
        }
    }
}

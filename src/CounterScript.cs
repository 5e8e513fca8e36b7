/*
 * Runs a whole-number on-screen countdown for timed powers: enabling the object starts it,
 * CountTime ticks every speed seconds, and reaching zero deactivates the object. Its OnDisable
 * then turns the side skill button's cooldown back on and clears isUsingSharingan, before the rest
 * of the zero branch restores rockleeSkill speed and turns off the Sharingan effects.
 */
using UnityEngine;
using UnityEngine.UI;

public class CounterScript : MonoBehaviour {

    public Text time;
    public int duration;
    public int currentTime;
    public RockleeSkill rockleeSkill;
    public SharinganSkill sharinganSkill;
    public GameObject effect;
    public GameObject redBackground;
    public float speed = 1;

    void OnEnable() {
        time.gameObject.SetActive(true);
        if (effect != null) {
            effect.gameObject.SetActive(true);
        }
        currentTime = duration;
        time.text = currentTime + string.Empty;
        // The first tick fires almost at once, so a duration of 3 shows 2, 1, 0 and stops after
        // about 2 × speed seconds. With a duration of 0 or less, currentTime never equals zero and
        // the ticks go on.
        InvokeRepeating("CountTime", 0, speed);
    }

    void OnDisable() {
        CancelInvoke();
        if (time != null) {
            time.gameObject.SetActive(false);
        }
        if (effect != null) {
            effect.gameObject.SetActive(false);
        }
        ButtonSkill2Side.Instance.SetCooldownAcive(true);
        if (sharinganSkill != null) {
            sharinganSkill.isUsingSharingan = false;
        }
    }

    public void CountTime() {
        currentTime--;
        time.text = currentTime + string.Empty;
        if(currentTime == 0) {
            time.gameObject.SetActive(false);
            // OnDisable runs right here, cancelling further ticks, before the cleanup below
            // executes.
            gameObject.SetActive(false);
            if (rockleeSkill != null) {
                rockleeSkill.SetNormalSpeed();
            }
            if (sharinganSkill != null) {
                if (redBackground != null) {
                    redBackground.SetActive(false);
                }
                if(sharinganSkill.mediator != null) {
                    sharinganSkill.mediator.DisableSharinganEffect();
                }
                if(sharinganSkill.itachiMediator != null) {
                    sharinganSkill.itachiMediator.DisableSharinganEffect();
                }
            }
        }
    }

}

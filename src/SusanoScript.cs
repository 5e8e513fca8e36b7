/*
 * Controls a skill object that kills the enemies it touches: each trigger contact with an
 * Enemy-tagged object calls DyingBySkill and plays a hit sound and effect. Awake stores the
 * starting sprite so Hide can restore it after the object is deactivated and made transparent.
 * Hide tells Skill1 the attack has finished only while Health reports the player is alive.
 */
using UnityEngine;

public class SusanoScript : MonoBehaviour

{
    public float timeBeforeAttack;
    public static SusanoScript Instance;
    public Sprite sprite;

    private void Awake()
    {
        sprite = GetComponent<SpriteRenderer>().sprite;
    }
    public void MakeSound()
    {
        SoundManager.Instance.MakeKunaiSound();
    }

    public void Hide()
    {
        gameObject.SetActive(false);
        GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0);
        if(Health.Instance.isDie==false)
        Skill1.Instance.FinishSkillAttack1();
        GetComponent<SpriteRenderer>().sprite = sprite;
    }

    /// <summary>
    /// handle event trigger of susano
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        // GetComponent<AbstractEnemy> is used without a null check, so any object tagged Enemy
        // must carry that component.
        if (other.gameObject.tag == "Enemy")
        {
            other.gameObject.GetComponent<AbstractEnemy>().DyingBySkill();
            SoundManager.Instance.MakeHit1Sound();
            SpecialEffectsHelper.Instance.GenRandomEffect(other.gameObject);
        }
    }
}

/*
 * Skill2 variant that fills its inherited animator and rig2D fields at Start, shows the fireBall
 * object with a fire sound, and plays SoundManager's Katun sound on request.
 */
using UnityEngine;

public class ItachiFireBall : Skill2
{
    private DirectionControl directionControl;
    public GameObject fireBall;

    void Start()
    {
        animator = GetComponent<Animator>();
        rig2D = GetComponent<Rigidbody2D>();
    }

    public void InitFireBall()
    {

        fireBall.SetActive(true);
        SoundManager.Instance.MakeFireSound();
    }

    public void MakeKatumSound()
    {
        SoundManager.Instance.MakeKatunSound();
    }
}

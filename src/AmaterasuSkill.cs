/*
 * Skill1 variant that records which side an accepted use came from, then moves the reusable fire
 * object to the matching spawn point and shows it. FinishSkillAttack1 hands control back to
 * attacking and throwing and schedules the delayed return to idle.
 */
using UnityEngine;

public class AmaterasuSkill : Skill1
{
    public GameObject amaterasuFire;
    public Transform amaterasuPointLeft;
    public Transform amaterasuPointRight;
    protected string side;
    public void InitAmaterasu()
    {
        SoundManager.Instance.MakeFireSound();
        // Any side other than "left", including null before the first use, picks the right point.
        Transform amaterasuPoint = side == "left" ? amaterasuPointLeft : amaterasuPointRight;
        amaterasuFire.transform.position = amaterasuPoint.position;
        amaterasuFire.transform.rotation = amaterasuPoint.rotation;

        amaterasuFire.SetActive(true);
    }

    public override bool UseSkillRight()
    {
        // side is written only when the base check accepts the use, so a refused press keeps the
        // previous side.
        if (base.UseSkillRight())
        {
            side = "right";
            return true;
        }

        return false;
    }

    public override bool UseSkillLeft()
    {
        if (base.UseSkillLeft())
        {
            side = "left";          
            return true;
        }
        return false;
    }

    public override void FinishSkillAttack1()
    {
        AttackScript.Instance.canAttack = true;
        ThrowScript.Instance.canThrow = true;
        AttackScript.Instance.AutoReturn(delayToReturnIdle);
        GetComponent<Health>().isDie = false;

    }

    public void StarAmaterasuSkill()
    {
        SoundManager.Instance.MakeRockleeSkillSound();

    }

}

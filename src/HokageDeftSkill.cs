/*
 * SkillTwoSide variant whose Sumon shows the woodJustsu object; finishing the skill runs the base
 * finish first and then hides the object again.
 */
using UnityEngine;

public class HokageDeftSkill : SkillTwoSide
{
    public GameObject woodJustsu;


    public void Sumon()
    {
        woodJustsu.SetActive(true);

    }

    public void MakeWindSound()
    {
        SoundManager.Instance.MakeTeleportSound();
    }

    public override void FinishSkillAttack2Side()
    { 
        base.FinishSkillAttack2Side();
        woodJustsu.SetActive(false);
    }

    
}

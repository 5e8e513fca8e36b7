/*
 * SkillTwoSide helpers that end the two-sided skill, call SetCooldownAcive(true) on
 * ButtonSkill2Side and play the lightning sound.
 */
using UnityEngine;

public class HidanSkillCenter : SkillTwoSide
{




    public void FinishSumonSkill()
    {
        FinishSkillAttack2Side();

    }

    public void ActiveSumonSkillButton()
    {
        ButtonSkill2Side.Instance.SetCooldownAcive(true);

    }

    public void MakeLightingSound()
    {
        
        SoundManager.Instance.MakeChidoriSound();
      
    }


}

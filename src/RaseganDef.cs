/*
 * Extends SkillTwoSide with methods that set the global time scale to half or back to 1 and play
 * the Chidori sound.
 */
using UnityEngine;

public class RaseganDef : SkillTwoSide
{
    public void PauseTime()
    {
        Time.timeScale = 0.5f;
    }

    public void ResumeTime()
    {
        Time.timeScale = 1;
    }

    public void MakeLightingSound()
    {
        SoundManager.Instance.MakeChidoriSound();
    }
}

/*
 * Summon skill guarded by its own SkillButton. UseSumonSkill refuses while the Move or Die state
 * plays or another skill is running, and plays a failure sound if the button is not ready.
 * Otherwise it locks out other skills, starts the cooldown and plays "Skill3". Sumon then places
 * four fire objects at their spawn points.
 */
using UnityEngine;

public class HokageSkill3 : SkillScript
{
    public GameObject[] fires;
    public Transform[] firesPoint;

    /// <summary>
    /// Sumon reads this many entries from both arrays, so each needs at least four.
    /// </summary>
    int numFire = 4;
    private string side;
    public SkillButton skillButton;

    public void Sumon()
    {
        for (int i = 0; i < numFire; i++)
        {
            fires[i].transform.position = firesPoint[i].position;
            fires[i].SetActive(true);
        }
    }

    public void UseSumonSkill()
    {
        // Checks only the current state of animator layer 0.
        if (animator.GetCurrentAnimatorStateInfo(0).IsName("Move") || animator.GetCurrentAnimatorStateInfo(0).IsName("Die"))
        {
            return;
        }

        if (controllerUseSkill.IsUsingOneSkill())
        {
            return;

        }

        bool canUse = skillButton.CanUseSkill();
        if (!canUse)
        {
            SoundManager.Instance.MakeKunaiDropSound();

        }
        else
        {
            SoundManager.Instance.MakeRockleeSkillSound();
            GetComponent<ControllerUseSkill>().SetUsingOneSkill();
            skillButton.SetCooldownAcive(false);
            animator.Play("Skill3");
        }
    }

    public void StartSumonSkill()
    {
        StartUseSkill();
    }

    public void FinishSumonSkill()
    {
        FinishSkillAttack();
    }

    public void ActiveSumonSkillButton()
    {
        skillButton.SetCooldownAcive(true);
    }
}

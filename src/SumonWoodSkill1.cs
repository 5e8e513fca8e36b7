/*
 * Skill1 variant that records the side of each accepted use, places woodJustsu at pointRight's
 * position and rotation and shows it, and plays seal and hand-seal sounds.
 */
using UnityEngine;

public class SumonWoodSkill1 : Skill1
{
    public GameObject woodJustsu;

    public Transform pointRight;

    private string side;

    public void InitWood() {
        woodJustsu.transform.position = pointRight.position;
        woodJustsu.transform.rotation = pointRight.rotation;
        woodJustsu.SetActive(true);

    }

    public override bool UseSkillRight() {
        if (base.UseSkillRight()) {
            side = "right";
            return true;

        }
        return false;

    }

    public override bool UseSkillLeft() {
        if (base.UseSkillLeft()) {

            side = "left";
            return true;
        }
        return false;
    }

    public void MakeSkill1Sound() {
        MakeHandSealSound();
        // Besides the hand-seal sound, this restores 2 health through the shared Health instance
        // each time it is called.
        Health.Instance.IncreaseHealth(2);
    }

    public void MakeRockleeSound() {
        SoundManager.Instance.MakeRockleeSkillSound();

    }
    public void MakeSealSound() {

        SoundManager.Instance.MakeSealSound();

    }

}

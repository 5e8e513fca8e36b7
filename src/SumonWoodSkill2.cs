/*
 * Skill2 counterpart: it records the side of each accepted use, shows woodJustsu at pointRight's
 * position and rotation, and wraps the hand-seal and skill sounds.
 */
using UnityEngine;

public class SumonWoodSkill2 : Skill2
{
    public GameObject woodJustsu;

    public Transform pointRight;

    private string side;

    public void InitWoodTwo() {
        woodJustsu.transform.position = pointRight.position;

        woodJustsu.transform.rotation = pointRight.rotation;
        woodJustsu.SetActive(true);

    }

    public override bool UseSkillRight() {
        // side changes only when the base check accepts the use, so a refused press leaves the
        // previous value.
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

    public void MakeHandSealSound2() {
        MakeHandSealSound();
    }

    public void MakeRockleeSound() {

        SoundManager.Instance.MakeRockleeSkillSound();
    }

    public void MakeSealSound2() {
        // Plays the same sound as MakeRockleeSound.
        SoundManager.Instance.MakeRockleeSkillSound();

    }
}

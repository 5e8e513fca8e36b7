/*
 * SkillTwoSide variant that shows the woodJustsu object, either where it is or after moving it to
 * the player's x at y -1. SumonWithPosition only moves it.
 */
using UnityEngine;

public class SumonWoodDefend : SkillTwoSide
{
    public GameObject woodJustsu;

    public void Sumon()
    {
        woodJustsu.SetActive(true);

    }

    public void SumonWithPosition()
    {
        // Assigning a Vector2 also sets z to 0.
        woodJustsu.transform.position = new Vector2(gameObject.transform.position.x, -1);
    }

    public void SumonSakuraEffect()
    {

        woodJustsu.transform.position = new Vector2(gameObject.transform.position.x, -1);
        woodJustsu.SetActive(true);
    }

    public void MakeRockleeSound1()
    {
        SoundManager.Instance.MakeRockleeSkillSound();
    }
}

/*
 * Extends Skill1 with two calls, one that activates the susano object and one that plays the seal
 * sound.
 */
using UnityEngine;

public class SusanoSkill : Skill1
{

    /// <summary>
    /// object susano
    /// </summary>
    public GameObject susano;

    public void EnableSusano()
    {
        susano.SetActive(true);
    }

    public void MakeSealSound()
    {
        SoundManager.Instance.MakeSealSound();
    }
}

/*
 * Each InitBlackDragon call plays a water sound and spawns a new copy of the blackDragon prefab at
 * blackDragonPoint; it logs a message first when the prefab is unassigned. MakeJustsuSound plays
 * the seal sound.
 */
using UnityEngine;

public class BlackWaterDragonSkill : Skill1
{
    public GameObject blackDragon;
    public Transform blackDragonPoint;

    public void InitBlackDragon()
    {
        SoundManager.Instance.MakeWaterSound();
        if(blackDragon == null)
        {
            Debug.Log("null me roi");
        }
        Instantiate(blackDragon, blackDragonPoint.position, blackDragonPoint.rotation);
    }

    public void MakeJustsuSound()
    {

        SoundManager.Instance.MakeSealSound();

    }

}

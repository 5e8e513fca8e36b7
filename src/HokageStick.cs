/*
 * On disable, moves the first four sticks back to their stored origin positions so the next enable
 * starts there.
 */
using UnityEngine;

public class HokageStick : MonoBehaviour
{
    public GameObject[] sticks;
    public Transform[] stickOrigionalTransforms;

    void OnDisable()
    {
        for (int i = 0; i < 4; i++)
        {
            sticks[i].transform.position = stickOrigionalTransforms[i].position;
        }

    }
}

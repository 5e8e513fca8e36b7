/*
 * Marker component holding the isBombBird flag, true by default.
 */
using UnityEngine;

public class BombBirdChecker : MonoBehaviour {

    public bool isBombBird = true;

}

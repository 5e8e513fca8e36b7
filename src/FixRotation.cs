using UnityEngine;

public class FixRotation : MonoBehaviour {

    private Quaternion rotation;

    // Use this for initialization
    void Awake()
    {
        // Store the starting local rotation in our cached variable.
        rotation = transform.localRotation;
    }

    // Update is called once per frame
    void LateUpdate()
    {
        // Re-apply this objects local rotation at the end of each frame
        transform.localRotation = rotation;
    }
}

/*
 * Short-lived pickup effect that rises toward a point two units above where it started and is
 * destroyed 0.3 seconds after Start.
 */
using UnityEngine;

public class ItemDrop : MonoBehaviour {

    public float moveSpeed;

    private GameObject gameController;

    public float value;

    public float speed;

    private Vector3 targetPoin;


	void Start () {
        gameController = GameObject.FindGameObjectWithTag("GameController");

        // E.g. with speed 5 it rises only 1.5 units before destruction, so the target is reached
        // only when speed is at least about 6.7.
        Destroy(gameObject, 0.3f);
        targetPoin = new Vector3(transform.position.x, transform.position.y + 2, transform.position.z);

    }

    void Update()
    {
        transform.position = Vector3.MoveTowards(transform.position, targetPoin, Time.deltaTime * speed);

    }
}

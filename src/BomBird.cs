/*
 * Moves a bomb bird along the ground line until it explodes. SetSide sets both its travel
 * direction and its detector's ray. BomBirdHealth stops the movement by setting isExplosion, and
 * the detector starts the explosion animation.
 */
using UnityEngine;
using UnityEngine.UI;

public class BomBird : ItemScript {

    public bool isExplosion = false;
    public BomBirdDetectorCollision detector;
	// Use this for initialization
	void Start () {
        detector = GetComponent<BomBirdDetectorCollision>();

	}

	// Update is called once per frame
    void Update()
    {
        // y is pinned to 0 every frame, so the bird only ever travels along x.
        transform.position = new Vector2(transform.position.x, 0);
        if (!isExplosion)
        {
            // "right" means the bird flies toward negative x. At moveSpeed 5 and 60 frames a
            // second it covers about 0.083 units a frame.
            if (direction == "right")
            {
                transform.position = new Vector3(transform.position.x - moveSpeed * Time.deltaTime, transform.position.y, transform.position.z);
            }
            else
            {
                transform.position = new Vector3(transform.position.x + moveSpeed * Time.deltaTime, transform.position.y, transform.position.z);
            }
        }
    }

    public void SetSide(string side) {
        direction = side;
        // SetSide can run before Start, for example right after instantiation, so the detector is
        // fetched here if it is not cached yet.
        if (detector == null)
        {
            detector = GetComponent<BomBirdDetectorCollision>();
        }
        if (direction == "right")
        {
            detector.rayDirection = new Vector2(-1, 0);
        }
        else {
            detector.rayDirection = new Vector2(1, 0);
        }
    }

    public void ChangeToExplosionAnimation() {
        gameObject.GetComponent<Animator>().Play("Explosion");
    }

    public void Remove() {
        Destroy(gameObject);
    }

    public void SetSpeed(float speed)
    {
        moveSpeed = 5;
    }

    public void IncreaseSpeed(float time) {
        moveSpeed = 5;
    }

}

/*
 * Moves a thrown bomb bird along the y = 0 line until it explodes, and steers its
 * BomBirdFromDeidaraDetector ray to match. The detector and BombBirdOfDeidara stop the movement
 * through moveSpeed or isExplosion.
 */
using UnityEngine;

public class BombirdDeidaraThrow : ItemScript {

    public bool isExplosion = false;
    public BomBirdFromDeidaraDetector detector;
	// Use this for initialization
	void Start () {
        detector = GetComponent<BomBirdFromDeidaraDetector>();

	}

	// Update is called once per frame
    void Update()
    {
        transform.position = new Vector2(transform.position.x, 0);
        if (!isExplosion)
        {
            // "right" moves toward negative x and anything else toward positive x, each by
            // moveSpeed times the frame time.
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
        // Fetched lazily because SetSide may run before Start has cached the detector.
        if (detector == null)
        {
            detector = GetComponent<BomBirdFromDeidaraDetector>();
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

    /// <summary>
    /// Unlike SetSide, this leaves the detector's ray direction unchanged.
    /// </summary>
    public void SetDirection(string direction)
    {
        this.direction = direction;
    }

    public void IncreaseSpeed(float time) {
        moveSpeed = 5;
    }


}

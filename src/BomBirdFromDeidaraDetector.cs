/*
 * Runs the same ray check as the ordinary bomb bird's detector, but for birds driven by
 * BombirdDeidaraThrow and BombBirdOfDeidara. Each frame while the bird is alive, it casts a ray a
 * tenth of the collider's width long and lets the nearest Player, Kunai or Skill hit decide what
 * happens. Players are killed and the bird explodes, and kunai or skills kill the bird.
 */
using UnityEngine;

public class BomBirdFromDeidaraDetector : MonoBehaviour {

    private Ray2D ray;
    private RaycastHit2D[] hits;

    public Vector2 rayDirection;// ( 1, 0 ) , with right = 1 , left = -1

    public float rayLength;

    private float widthBound;
    private Vector2 rayOrigion;
    public Transform pointStartRay;
    public string startRayDirection = "right";
    private BombirdDeidaraThrow bomBird;
    private BombBirdOfDeidara bombirdHealth;

    // Use this for initialization
    void Start()
    {
        // A collider 3 units wide gives a 0.3-unit ray.
        widthBound = gameObject.GetComponent<BoxCollider2D>().bounds.size.x / 10f;
        rayLength = widthBound;
        rayOrigion = pointStartRay.position;
        bomBird = gameObject.GetComponent<BombirdDeidaraThrow>();
        bombirdHealth = gameObject.GetComponent<BombBirdOfDeidara>();

    }

    // Update is called once per frame
    void Update()
    {
        if(!bombirdHealth.isDie)
        {
            rayOrigion = pointStartRay.position;

            hits = DetectedCollision();

            foreach (RaycastHit2D hit in hits)
            {
                if(hit.collider.tag == "Player")
                {
                    // isDie is set first, so this check stops on the next frame and a later
                    // BombBirdOfDeidara.Dying call returns at once. Zeroing moveSpeed holds the
                    // bird in place during the explosion, because isExplosion stays false on this
                    // path.
                    bombirdHealth.isDie = true;
                    gameObject.GetComponent<BombirdDeidaraThrow>().moveSpeed = 0;
                    SoundManager.Instance.MakeBombSound();
                    hit.collider.gameObject.GetComponent<Health>().Dying(bomBird.direction == "left" ? "left" : "right");
                    bomBird.ChangeToExplosionAnimation();
                    break;
                }
                else if (hit.collider.tag == "Kunai")
                {
                    // The kunai that hit is destroyed along with killing the bird.
                    SoundManager.Instance.MakeBombSound();
                    bombirdHealth.Dying("left");
                    Destroy(hit.collider.gameObject);
                    break;
                }
                else if (hit.collider.tag == "Skill")
                {
                    bombirdHealth.Dying("left");
                    break;
                }
            }
            DrawRay();
        }
        
    }

    public void DrawRay()
    {
        Debug.DrawRay(rayOrigion, rayDirection * rayLength, Color.red);
    }

    public RaycastHit2D[] DetectedCollision(Vector2 position, Vector2 direction)
    {
        return Physics2D.RaycastAll(position, direction, rayLength);
    }

    public RaycastHit2D[] DetectedCollision()
    {          
        // Cast from 0.2 units above pointStartRay, rayLength long.
        return Physics2D.RaycastAll(rayOrigion + new Vector2(0, 0.2f), rayDirection, rayLength);
    }

    public void ChangeRayDirection()
    {
        rayDirection = -rayDirection;
    }

}

/*
 * Watches a short ray in front of a bomb bird and acts on what it touches. Each frame while the
 * bird is alive, the ray is cast from pointStartRay. The nearest Player, Kunai or Skill collider
 * decides the outcome: a player is killed and the explosion animation starts, while a kunai or a
 * skill kills the bird through BomBirdHealth.
 */
using UnityEngine;

public class BomBirdDetectorCollision : MonoBehaviour {

    private Ray2D ray;
    private RaycastHit2D[] hits;

    public Vector2 rayDirection;// ( 1, 0 ) , with right = 1 , left = -1

    public float rayLength;

    private float widthBound;
    private Vector2 rayOrigion;
    public Transform pointStartRay;
    public string startRayDirection = "right";
    private BomBird bomBird;
    private BomBirdHealth bombirdHealth;

    // Use this for initialization
    void Start()
    {
        // The ray is a tenth of the collider's width, so a collider 2 units wide gives a 0.2-unit
        // ray.
        widthBound = gameObject.GetComponent<BoxCollider2D>().bounds.size.x / 10f;
        rayLength = widthBound;
        rayOrigion = pointStartRay.position;
        bomBird = gameObject.GetComponent<BomBird>();
        bombirdHealth = gameObject.GetComponent<BomBirdHealth>();

    }

    // Update is called once per frame
    void Update()
    {
        if(!bombirdHealth.isDie)
        {
            // The origin is refreshed every frame because the bird keeps moving.
            rayOrigion = pointStartRay.position;

            hits = DetectedCollision();

            // Physics2D.RaycastAll returns hits ordered by distance, and every branch breaks, so
            // only the nearest tagged collider acts. Untagged hits are skipped.
            foreach (RaycastHit2D hit in hits)
            {
                if(hit.collider.tag == "Player")
                {
                    // The player is knocked the way the bird flies: "left" stays "left", and
                    // anything else becomes "right".
                    hit.collider.gameObject.GetComponent<Health>().Dying(bomBird.direction == "left" ? "left" : "right");
                    bomBird.ChangeToExplosionAnimation();
                    break;
                }
                else if (hit.collider.tag == "Kunai")
                {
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
        // The cast starts 0.2 units above the origin point.
        return Physics2D.RaycastAll(rayOrigion + new Vector2(0, 0.2f), rayDirection, rayLength);
    }

    public void ChangeRayDirection()
    {
        rayDirection = -rayDirection;
    }

}

/*
 * Drives a fire skill that, while enabled, casts a ray every frame from the owner's x position
 * along its facing. Each Enemy-tagged collider the ray meets is made to die by skill and gets a
 * random effect. OnEnable moves the object to fireBallPoint and turns it to face right or left
 * from DirectionControl. Disable and Hide both restore the first sprite and deactivate the object.
 */
using UnityEngine;

public class FireBallScript : MonoBehaviour {

    private Ray2D ray;
    private RaycastHit2D[] hits;
    public float skillLength;
    private Vector3 minPos;
    private Vector3 rayOrigion;
    public DirectionControl directionControl;

    public Vector3 positionWhenAppear;
    public Vector3 rotationWhenAppear;
    public Transform fireBallPoint;
    private Sprite startSprite;
    public float deltaX;
    void Start ()
    {
        // Ray length is the skill's collider width plus half the owner's; for example, widths of 4
        // and 1 give 4.5.
        skillLength = GetComponent<BoxCollider2D>().bounds.size.x + (directionControl.gameObject.GetComponent<BoxCollider2D>().bounds.size.x / 2);
        minPos = GetComponent<BoxCollider2D>().bounds.min;
        ray = new Ray2D(new Vector3(minPos.x, transform.position.y, -6), transform.right);
        startSprite = GetComponent<SpriteRenderer>().sprite;
    }
    void OnEnable()
    {
        transform.position = fireBallPoint.position;
        if (directionControl.currentDirection == "right")
        {
            rotationWhenAppear = new Vector3(0, 0, 0);
        }
        else {
            // Turning 180 degrees about Y makes transform.right point left, so the ray direction
            // below follows the facing.
            rotationWhenAppear = new Vector3(0, 180, 0);
        }
        transform.rotation = Quaternion.Euler(rotationWhenAppear);
        ray.direction = transform.right;
        rayOrigion = new Vector3(directionControl.gameObject.transform.position.x, transform.position.y, -6);
    }
    void OnDisable()
    {
    }
    void Update ()
    {
        Debug.DrawRay(rayOrigion, ray.direction * skillLength, Color.green);
        hits = Physics2D.RaycastAll(rayOrigion, ray.direction, skillLength);
        // Hits are processed only when the ray meets more than one collider; a single hit is
        // ignored.
        if (hits.Length > 1)
        {
            foreach (RaycastHit2D hit in hits)
            {
                if(hit.collider.tag == "Enemy")
                {
                        hit.collider.gameObject.GetComponent<AbstractEnemy>().DyingBySkill();
                    // The integer overload of Random.Range excludes its upper bound, so the effect
                    // id is 1, 2 or 3.
                    SpecialEffectsHelper.Instance.GenEffect(Random.Range(1,4), hit.collider.gameObject);
                }
            }
        }
    }
    void SetCanAttack()
    {
        // Restores the owner's ability to attack.
        directionControl.gameObject.GetComponent<AttackScript>().canAttack = true;
    }
    public void Disable()
    {
        GetComponent<SpriteRenderer>().sprite = startSprite;
        gameObject.SetActive(false);
    }
    public void Hide()
    {
        GetComponent<SpriteRenderer>().sprite = startSprite;
        gameObject.SetActive(false);
    }
    public void MakeSound()
    {
    }
}

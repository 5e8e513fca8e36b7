/*
 * Controls the clone's dodge and flight. PullBack locks attacking, throwing and other skills,
 * plays "Defend", tags the object "Dissapear" and pushes it. StartFly makes the body kinematic,
 * moves it forward each frame and shows the bird effect at its anchor. FinishFly restores physics,
 * plays "Appear" and restores the Player tag.
 */
using UnityEngine;

public class ItachiCloneScript : MonoBehaviour
{

    public GameObject birdEffect;

    public Transform birdEffectTransform;

    public float xForce;

    public float yForce;

    public float speedMove;

    public bool isFlying;

    void Update()
    {
        if (isFlying)
        {
            // Translate uses local space by default, so the clone flies along its facing.
            transform.Translate(new Vector2(speedMove * Time.deltaTime, 0));
        }

        if (Input.GetKeyDown(KeyCode.Space))
        {
           
            PullBack();
        }
    }

    public void PullBack()
    {

        ControllerUseSkill.Instance.SetUsingOneSkill();
        AttackScript.Instance.canAttack = false;
        AttackScript.Instance.CancelAutoReturn();
        ThrowScript.Instance.canThrow = false;
        GetComponent<Animator>().Play("Defend");
        gameObject.tag = "Dissapear";
        // xForce is signed by facing; e.g. xForce 200 facing left pushes with x -200.
        GetComponent<Rigidbody2D>().AddForce(new Vector2(xForce * GetDirection(), yForce));
    }

    public void StartDefend()
    {
        gameObject.tag = "Dissapear";
        GetComponent<Rigidbody2D>().AddForce(new Vector2(xForce * GetDirection(), yForce));

    }
    private int GetDirection()
    {
        // Only a y angle of exactly 180 counts as facing left; every other angle returns 1.
        if (transform.rotation.eulerAngles.y == 180)
        {
            return -1;
        }
        else
        {
            return 1;
        }
    }
    public void StartFly()
    {
        // Kinematic bodies ignore gravity and forces, so only the Translate in Update moves it.
        GetComponent<Rigidbody2D>().isKinematic = true;

        isFlying = true;

        birdEffect.transform.position = birdEffectTransform.position;
        birdEffect.transform.rotation = birdEffectTransform.rotation;
        birdEffect.SetActive(true);
    }

    public void FinishFly()
    {
        isFlying = false;

        GetComponent<Rigidbody2D>().isKinematic = false;
        GetComponent<Animator>().Play("Appear");
        gameObject.tag = "Player";
    }
}

/*
 * Dash skill: ChangeToSkillMove fixes a target a set distance ahead in the facing direction and
 * turns the dash on. From then on, every frame casts a ray from the current position, kills each
 * enemy it hits and steps toward the target. SetNormal ends the dash and restores the Player tag.
 * The remaining methods flip the Health isDie flag, toggle skill buttons and play sounds.
 */
using UnityEngine;

public class HindanSkill1 : Skill1
{
  
    public float skillLength;
    public float deltaXMoveSkill;
    private RaycastHit2D[] hits;
    private bool isUsingSkill;
    private DirectionControl directionControl;
    private Vector3 targetPoint;
    public float speedMoveSkill;


    void Start()
    {
        base.Start();
        directionControl = GetComponent<DirectionControl>();
    }

    void Update()
    {
        if (isUsingSkill)
        {

            // DetectorCollision takes its ray settings through static fields, so they are set each
            // frame before the query.
            DetectorCollision.rayOrigion = transform.position;
            DetectorCollision.rayLength = skillLength;

            hits = DetectorCollision.DetectedCollision();
            foreach (RaycastHit2D hit in hits)
            {
                if (hit.collider.tag == "Enemy")
                {
                    // Random.Range with ints excludes the upper bound, so the effect id is 1, 2 or
                    // 3.
                    SpecialEffectsHelper.Instance.GenEffect(Random.Range(1, 4), hit.collider.gameObject);
                    hit.collider.gameObject.GetComponent<AbstractEnemy>().DyingBySkill();

                }
            }

            // Moves at most speedMoveSkill units per second and stops exactly at the target.
            transform.position = Vector3.MoveTowards(transform.position, targetPoint, Time.deltaTime * speedMoveSkill);

        }




    }

    public void ChangeToSkillMove()
    {

        isUsingSkill = true;
        // Any direction other than "right" targets the left; e.g. x 2 with deltaXMoveSkill 5
        // facing right gives a target of 7.
        if(directionControl.currentDirection == "right")
        {
            targetPoint = new Vector3(transform.position.x + deltaXMoveSkill, transform.position.y, transform.position.z);

        }else
        {
            targetPoint = new Vector3(transform.position.x - deltaXMoveSkill, transform.position.y, transform.position.z);
        }

    }

    public void StartChidori()
    {
        GetComponent<Health>().isDie = true;
        SoundManager.Instance.MakeSealSound();

    }
    private void SetNormal()
    {
        GetComponent<Health>().isDie = false;
        gameObject.tag = "Player";
        // Until this runs, the dash keeps casting and moving every frame, even after reaching the
        // target.
        isUsingSkill = false;
    }

    public void DeActiveSkillButton()
    {
        ButtonSkill2Left.Instance.SetCooldownAcive(false);
        ButtonSkill2Right.Instance.SetCooldownAcive(false);
    }

    public void ActiveSkillButton()
    {
        ButtonSkill1Left.Instance.SetCooldownAcive(true);
        ButtonSkill1Right.Instance.SetCooldownAcive(true);
    }

    public void MakeHandSealSkillSound()
    {
        SoundManager.Instance.MakeHandSealSound();
    }

    public void MakeKunaiSound()
    {
        SoundManager.Instance.MakeKunaiSound();
    }

    public void MakeMissSound()
    {
        SoundManager.Instance.MakeMissSound();
    }

 
}

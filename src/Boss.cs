/*
 * Runs a boss that walks toward the player until its ray finds them within stopRange, then halts,
 * turns the player to face it and shows the move list. SKillAttack plays the named skill animation
 * and makes the boss vanish after a delay; GenSkillObject spawns the skill prefab. Every death
 * path drops an item, launches the body, adds score and calls ProcessWhenFinishFaceBoss, which
 * restores the controls and advances the level, undoing what ProcessWhenMeetBoss switched off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Boss : AbstractEnemy
{
    public GameObject skillObject;
    public bool hasStop;
    public float stopRange;
    public float moveSpeed;
	public string skillName;
    

    public Transform skillPoint;
	public float delayBeforeDissappear;
	/// <summary>
	/// The static reference points to whichever Boss ran Awake most recently.
	/// </summary>
	public static Boss instance;
	private void Awake()
	{
		base.Awake();
		instance = this;
	}
	// Update is called once per frame
	void Update()
    {
		Debug.DrawRay(transform.position, GetRayDirection() * stopRange, Color.red);
		if (!hasStop)
        {
			hits = Physics2D.RaycastAll(transform.position, GetRayDirection(), stopRange);
			if (hits.Length > 0)
			{
				foreach (RaycastHit2D hit in hits)
				{
					if (hit.collider.tag == "Player")
					{
						hasStop = true;
						animator.Play("Idle");
						// The player's facing is set from this boss's attack direction as soon as
						// it stops.
						ThrowScript.Instance.gameObject.GetComponent<DirectionControl>().changeDirection(GetAttackDirection());
						MoveListHolder.instance.ShowMoveList();
						break;
					}
				}
			}
			// The translate sits inside the not-stopped block, so the boss still moves on the
			// frame it stops.
			if (!isDie)
				transform.Translate(new Vector2(-moveSpeed * Time.deltaTime, 0));
		}
       

    }
    public virtual void SKillAttack()
	{
		animator.Play(skillName);
		StartCoroutine(ThreadDissappear());
    }
	protected IEnumerator ThreadDissappear()
	{
		// The tag changes only after the delay, so the boss keeps its earlier tag while the skill
		// animation plays.
		yield return new WaitForSeconds(delayBeforeDissappear);
		animator.Play("Dissappear");
		gameObject.tag = "Dissapear";
	}

    



	public void GenSkillObject()
    {
        GameObject instance = Instantiate(skillObject, skillPoint.position, skillPoint.rotation) as GameObject;
    }

    public void ProcessWhenMeetBoss()
	{
		// Player attacks stay off until SetPlayerCanAttack is called.
		AttackScript.Instance.isFightingWithBoss = true;
		AttackScript.Instance.canAttack = false;
		ControllerPanelHolder.instance.HideControlPanel();
		ControllerUseSkill.Instance.CancelSkill();
	}
	public void ProcessWhenFinishFaceBoss()
	{
		MoveListHolder.instance.controller.GetComponent<MoveListController>().ChangeToNormal();
		// Called from each death path, so a boss death is what moves the spawner to the next
		// level.
		Spawner.instance.NextLevel();
		ControllerPanelHolder.instance.controllPanel.SetActive(true);
	}

	public void SetPlayerCanAttack()
	{
		AttackScript.Instance.canAttack = true;
	}

	public override void Dying()
	{
        // Both plain death and Stun end up here, giving a 220 by 300 launch.
        DyingBySkill();
	}
    public override void DyingBySkill()
    {
        base.Dying();
        float xForce = 220;
        float yForce = 300;
        if (isDie)
        {
            return;
        }
        isDie = true;
        gameObject.tag = "Dissapear";
        GetComponent<DropItem>().GenItem();
        // The horizontal push is opposite to the facing: facing right pushes toward negative x.
        if (GetDirection() == "right")
        {
            animator.Play("Dying");

            rig2D.AddForce(new Vector2(-xForce, yForce));

        }
        else
        {
            animator.Play("Dying");

            rig2D.AddForce(new Vector2(xForce, yForce));
        }
        GameManagerTest.instance.IncreaseScore();
        ProcessWhenFinishFaceBoss();
    }
    public override void DyingBySkill(float xForce, float yForce)
	{
		base.Dying();
		if (isDie)
		{
			return;
		}
		isDie = true;
		gameObject.tag = "Dissapear";
		GetComponent<DropItem>().GenItem();
		if (GetDirection() == "right")
		{
			animator.Play("Dying");

			rig2D.AddForce(new Vector2(-xForce, yForce));

		} else
		{
			animator.Play("Dying");

			rig2D.AddForce(new Vector2(xForce, yForce));
		}
		GameManagerTest.instance.IncreaseScore();
		ProcessWhenFinishFaceBoss();
	}




	public override void DyingByRockleeSkill()
	{
		base.Dying();
		if (isDie)
		{
			return;
		}
		isDie = true;
		// This death launches the boss straight up, 600 with no horizontal force.
		float xForce = 0;
		float yForce = 600;
		gameObject.tag = "Dissapear";
		GetComponent<DropItem>().GenItem();
		if (GetDirection() == "right")
		{
			animator.Play("Dying");

			rig2D.AddForce(new Vector2(-xForce, yForce));

		}
		else
		{
			animator.Play("Dying");

			rig2D.AddForce(new Vector2(xForce, yForce));
		}
		GameManagerTest.instance.IncreaseScore();
		ProcessWhenFinishFaceBoss();
	}
	public void Appear()
	{
		if (isDie)
		{
            return;
		}
		animator.Play("Running");
	}
	public override void Stun()
	{
       Dying();
	}
  

    public void FinishAttack()
	{
		
	}
}

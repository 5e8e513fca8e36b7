/*
 * Tutorial boss that writes feedback into the tutorial text and advances the tutorial when
 * removed; its skill death skips items, score and the level change.
 */
using UnityEngine;

public class BossInTutorial : Boss
{
    public override void RemoveAfterTime(float time)
    {
        TutorialControler.instance.NextState();
        Destroy(gameObject, time);
    }
    public override void  SKillAttack()
	{
        TutorialControler.instance.tutorialText.text = "Oops!";
        animator.Play(skillName);
        StartCoroutine(ThreadDissappear());
    }
    public override void DyingBySkill()
    {
        // Boss's Dying also reaches this override; the text is set before the isDie guard, so
        // later calls still rewrite it.
        TutorialControler.instance.tutorialText.text = "Awesome!";
        float xForce = 220;
        float yForce = 300;
        if (isDie)
        {
            return;
        }
        isDie = true;
        gameObject.tag = "Dissapear";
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
    }
    /// <summary>
    /// This hides rather than overrides Boss's method, so the inherited two-force and Rocklee
    /// deaths still run Boss's version.
    /// </summary>
    public void ProcessWhenFinishFaceBoss()
	{
    }
}

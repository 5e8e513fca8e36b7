/*
 * A timed skill area on one side of the hero that kills every Enemy-tagged object entering its
 * trigger. Each enable starts a 4-second timer that plays KamuiEnd. The animation moves through
 * KamuiStart, KamuiLoop and KamuiEnd via the switch methods. Hide restarts both side skill
 * buttons' cooldowns and deactivates the object. sideKamui picks the anchor point and is what the
 * IsActiveOn methods report.
 */
using UnityEngine;
using System.Collections;

public class Kamui : MonoBehaviour
{
	public string sideKamui;
	public Transform kamuiPointRight;
	public Transform kamuiPointLeft;
	
	public bool isHiding = false;
	
	private Animator animator;
	
	
	void Start ()
	{
		animator = GetComponent<Animator> ();
	}
	
	void OnTriggerEnter2D (Collider2D other)
	{
		if (other.gameObject.tag == "Enemy") {
			other.gameObject.GetComponent<AbstractEnemy>().DyingBySkill();
			 
			SpecialEffectsHelper.Instance.GenRandomEffect(other.gameObject);
			
		}
	}
	
	public void HideWithoutRemove ()
	{
		// isHiding is only changed by SetIsHiding and SetNotHiding.
		if (!isHiding) {
			animator.Play ("KamuiEndWithoutHide");
		}
	}
	
	public bool IsActiveOnRight ()
	{
		// activeSelf ignores parent activation, so this can be true even while a parent is
		// inactive.
		if (this.gameObject.activeSelf && sideKamui=="right") {
			return true;
		}
		return false;
	}
	
	
	
	public bool IsActiveOnLeft ()
	{
		if (this.gameObject.activeSelf && sideKamui=="left") {
			return true;
		}
		return false;
	}
	
	public void SetNotHiding ()
	{
		isHiding = false;
	}

	public void SetIsHiding ()
	{
		isHiding = true;
	}
	
	
	private IEnumerator DestroyAfterTime (float time)
	{
		yield return new WaitForSeconds (time);
		animator.Play ("KamuiEnd");
	}
	
	
	public void Hide ()
	{
		
		ButtonSkill1Left.Instance.SetCooldownAcive (true);
		ButtonSkill1Right.Instance.SetCooldownAcive (true);
		gameObject.SetActive (false);
		
		
		
	}
	
	
	void OnEnable ()
	{
		
		// Coroutines stop when the object is disabled, so an early Hide cancels the pending
		// KamuiEnd. Each new enable starts a fresh 4-second timer.
		StartCoroutine (DestroyAfterTime (4f));
	}
	
	void OnDisable ()
	{
		
		
		
	}
	
	public void SwitchPosition ()
	{
		
		animator.Play ("KamuiStart");
		
		// Any sideKamui other than "right", including an empty value, uses the left point.
		if (sideKamui == "right") {
			transform.position = kamuiPointRight.position;
		} else {
			transform.position = kamuiPointLeft.position;
		}
		
	}
	
	public void ChangeFromStartToLoop ()
	{
		animator.Play ("KamuiLoop");
		
		
	}
	
	public void ChangeFromLoopToEnd ()
	{
		animator.Play ("KamuiEnd");
		
		
	}
}

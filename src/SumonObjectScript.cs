/*
 * Summoned skill object driven by animation events. Any Enemy-tagged collider touching it dies
 * through DyingBySkill, with a hit sound and a random effect. Its public methods play skill
 * sounds, show an extra effect, end the two-sided skill or hide the object. The starting sprite is
 * captured at Start and restored on disable, so a reused object reappears with that sprite.
 */
using UnityEngine;

public class SumonObjectScript : MonoBehaviour {

	private Sprite startSprite;

	public GameObject effect;

	public bool check;
	// Use this for initialization
	void Start () {
		startSprite = GetComponent<SpriteRenderer>().sprite;
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.tag == "Enemy"){
			other.gameObject.GetComponent<AbstractEnemy>().DyingBySkill();
			SoundManager.Instance.MakeHit1Sound();
			SpecialEffectsHelper.Instance.GenRandomEffect(other.gameObject);
		}
	}

	void OnDisable()
	{
		GetComponent<SpriteRenderer>().sprite = startSprite;
	}

	public void Hide()
	{
		GetComponent<SpriteRenderer>().sprite = startSprite;
		gameObject.SetActive(false);
	}

	public void HideGroundEffect()	{
		
			gameObject.SetActive(false);
		
	}

	public void FinishSkill()
	{
		// Ends the two-sided attack through SkillTwoSide first, then clears its isActive flag.
		SkillTwoSide.Instance.FinishSkillAttack2Side();
		SkillTwoSide.Instance.isActive = false;
	}

	public void MakeSnakeSound()
	{
		SoundManager.Instance.MakeMissSound();
	}

	public void MakeSkillSound()
	{
		SoundManager.Instance.MakeSkillSound();
	}

	public void MakeSealSound()
	{
		SoundManager.Instance.MakeRockleeSkillSound();
	}

	public void MakeKunaiSound()
	{
		SoundManager.Instance.MakeKunaiSound();
	}

	public void MakeWaterSound()
	{
		SoundManager.Instance.MakeWaterSound();
	}
	public void MakeFireSound()
	{
		SoundManager.Instance.MakeFireSound();
	}

	public void MakeLightningSound()
	{
		SoundManager.Instance.MakeChidoriSound();
	}
	public void MakeMissSound()
	{
		SoundManager.Instance.MakeMissSound();
	}

	public void InitEffect()
	{
		effect.SetActive(true);
	}

	public void MakeSound()
	{
		// The fire sound plays only when check is true.
		if(check){
			SoundManager.Instance.MakeFireSound();
		}
	}

	public void HideHand()
	{
		
	}
}

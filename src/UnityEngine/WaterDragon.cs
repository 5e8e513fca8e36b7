/*
 * A skill object that kills any Enemy-tagged collider entering its trigger, with a random hit
 * sound and effect; it can be destroyed or just deactivated.
 */
namespace UnityEngine
{
	public class WaterDragon : ItemScript
	{
		void OnTriggerEnter2D(Collider2D other)
		{
			if (other.gameObject.tag == "Enemy")
			{
				SoundManager.Instance.MakeRandomHitSound();
				other.gameObject.GetComponent<AbstractEnemy>().DyingBySkill();
				SpecialEffectsHelper.Instance.GenRandomEffect(other.gameObject);
			}
		}

		public void Remove()
		{
			Destroy(gameObject);
		}

		public void DeActive()
		{
			gameObject.SetActive(false);
		}
	}
}

/*
 * Each frame casts a ray of fixed length from origion in the facing direction and kills every
 * Enemy-tagged collider on it, disabling its EnemyMove first if it has one. HideAll also hides the
 * long shadow, whose OnDisable resets it.
 */
namespace UnityEngine
{
	public class ShadowAttack : MonoBehaviour
	{
		public Skill1 skill1;
		public GameObject longShadow;
		public Sprite startSprite;
		public Transform origion;
		private RaycastHit2D[] hits;
		public float length;
		
		private void Awake()
		{
			// The first sprite is cached here and restored in OnEnable, so a reused object starts
			// from it again.
			startSprite = GetComponent<SpriteRenderer>().sprite;
		}

		private void Update()
		{
			Debug.DrawRay(origion.position, GetRayDirection() * length, Color.red);
			hits = Physics2D.RaycastAll(origion.position, GetRayDirection(), length);
			if (hits.Length > 0)
			{
				foreach (RaycastHit2D h in hits)
				{
					if (h.collider.tag == "Enemy")
					{
						SoundManager.Instance.MakeRandomHitSound();
						EnemyMove enemyMove = h.collider.gameObject.GetComponent<EnemyMove>();
						if (enemyMove != null)
						{
							enemyMove.enabled = false;
						}
						h.collider.gameObject.GetComponent<AbstractEnemy>().DyingBySkill();
						SpecialEffectsHelper.Instance.GenRandomEffect(h.collider.gameObject);
					}
				}
			}
		}

		public void HideAll()
		{
			longShadow.SetActive(false);
			gameObject.SetActive(false);	
		}

		public void FinishSkill()
		{
			skill1.FinishSkillAttack1();
		}

		public Vector2 GetRayDirection()
		{
			if ((int) transform.rotation.eulerAngles.y == 180)
			{
				return -Vector2.right;
			}

			return Vector2.right;
		}

		private void OnEnable()
		{
			GetComponent<SpriteRenderer>().sprite = startSprite;
		}
	}
}

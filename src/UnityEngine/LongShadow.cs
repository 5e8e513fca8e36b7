/*
 * Lengthens a shadow in the facing direction until it reaches maxSize, stunning Enemy-tagged
 * colliders along a ray of the current length. At maxSize it activates the shadow attacks one by
 * one and then finishes Skill1. OnDisable resets size, scale and position so the next activation
 * grows from the start again.
 */
namespace UnityEngine
{
	public class LongShadow : MonoBehaviour
	{
		
		public float currentSize; 
		public float startWidth; 
		public float speed ;
		public float heso ;
		public bool hasTouchEnemy;
		public Transform origionPosition;
		public Transform startRayPosition;
		private RaycastHit2D[] hits;
		public GameObject[] shadowAttacks;
		public float maxSize;
		private float direction = 1f;
		public float scale;
		public float shadowWidth;
		public Transform[] shadowPositions;
		public int numOfShadowAttack;
		public float delay;
		

		private void Awake()
		{
			// Width at the starting scale; scale x is later set to currentSize/startWidth, so this
			// must be non-zero.
			startWidth = GetComponent<BoxCollider2D>().bounds.size.x;
			currentSize = startWidth;
		}

		private void Update()
		{
			if (!hasTouchEnemy)
			{
				currentSize += speed*Time.deltaTime;
				if (currentSize >= maxSize)
				{
					// Setting this stops further growth, so the attack coroutine starts only once
					// per activation.
					hasTouchEnemy = true;
					StartCoroutine(ShadowAttack(delay));
				}

				transform.localScale = new Vector3(currentSize/startWidth , transform.localScale.y, transform.localScale.z);
				// Example: startWidth 2 and currentSize 5 give scale x 2.5 and move the centre
				// (5-2)/2 = 1.5 forward (−1.5 when turned 180°), which keeps a centred object's
				// rear edge where it started.
				transform.position = new Vector2(origionPosition.position.x + (currentSize - startWidth)/(2*GetSpeedDirection()), origionPosition.position.y);
			}
			Debug.DrawRay(startRayPosition.position, GetRayDirection() * currentSize, Color.red);
			hits = Physics2D.RaycastAll(startRayPosition.position, GetRayDirection(), currentSize);
			if (hits.Length > 0)
			{
				foreach (RaycastHit2D h in hits)
				{
					if (h.collider.tag == "Enemy")
					{
						h.collider.gameObject.GetComponent<AbstractEnemy>().Stun();
					}
				}
			}
		}
		
		public System.Collections.IEnumerator ShadowAttack(float delay)
		{
			// numOfShadowAttack must not exceed the length of either array; a wait follows every
			// activation, the last one included, before Skill1 is finished.
			for (int i = 0; i < numOfShadowAttack; ++i)
			{
				shadowAttacks[i].transform.position = shadowPositions[i].position;
				shadowAttacks[i].transform.rotation = shadowPositions[i].rotation;
				shadowAttacks[i].SetActive(true);
				yield return new WaitForSeconds(delay);
			}

			Skill1.Instance.FinishSkillAttack1();
		}


		public Vector2 GetRayDirection()
		{
			// The angle is truncated to int, so 179.9 counts as facing right.
			if ((int) transform.rotation.eulerAngles.y == 180)
			{
				return -Vector2.right;
			}

			return Vector2.right;
		}

		public int GetSpeedDirection()
		{
			if ((int) transform.rotation.eulerAngles.y == 180)
			{
				return -1;
			}

			return 1;
		}
		
		public void OnDisable()
		{
			currentSize = startWidth;
			transform.localScale = new Vector3(currentSize/startWidth , transform.localScale.y, transform.localScale.z);
			hasTouchEnemy = false;
			transform.position = origionPosition.position;
		}

	}
}

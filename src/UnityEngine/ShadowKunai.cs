/*
 * Moves a thrown kunai until it hits the ground, then waits delayTime and plays its explosion
 * animation. Each frame a ray from the flight or ground origin checks Enemy-tagged colliders: they
 * are killed while the kunai flies or explodes, and stunned while it lies on the ground. Hide
 * restores the ray length and re-enables both skill-2 button cooldowns.
 */
using System.Collections;

namespace UnityEngine
{
	public class ShadowKunai : MonoBehaviour
	{
		public float moveSpeedX;
		public float moveSpeedY;
		public bool isOnGround;
		public bool isExplosing;
		private RaycastHit2D[] hits;
		public Transform flyOrigion;
		public Transform onGroundOrigion;
		public Transform currentOrigion;
		public float length;
		public float delayTime;
		
		public float explosionLength;
		public float origionLength;

		private void Update()
		{
			Debug.DrawRay(currentOrigion.position, GetRayDirection() * length, Color.red);
			if (!isOnGround)
			{
				currentOrigion = flyOrigion;
				// Translate works in local space by default, so a kunai turned 180° on y moves
				// with x reversed.
				transform.Translate(new Vector2(moveSpeedX*Time.deltaTime, moveSpeedY*Time.deltaTime));
			}
			else
			{
				currentOrigion = onGroundOrigion;
			}
			hits = Physics2D.RaycastAll(currentOrigion.position, GetRayDirection(), length);
			if (hits.Length > 0)
			{
				foreach (RaycastHit2D h in hits)
				{
					if (h.collider.tag == "Enemy")
					{
						if (isExplosing || !isOnGround)
						{
							SoundManager.Instance.MakeRandomHitSound();
							h.collider.gameObject.GetComponent<AbstractEnemy>().DyingBySkill();
							SpecialEffectsHelper.Instance.GenRandomEffect(h.collider.gameObject);
						}
						else
						{
							h.collider.gameObject.GetComponent<AbstractEnemy>().Stun();
							
						}
					}
				}
			}
		}

		private void OnCollisionEnter2D(Collision2D other)
		{
			// The isOnGround check makes only the first ground contact start the delayed
			// explosion.
			if (other.gameObject.tag == "Ground" && !isOnGround)
			{
				isOnGround = true;
				Explosion();
				GetComponent<Animator>().Play("OnGround");
			}
		}

		public Vector2 GetRayDirection()
		{
			if ((int) transform.rotation.eulerAngles.y == 180)
			{
				return -Vector2.right;
			}

			return Vector2.right;
		}

		public void Explosion()
		{
			StartCoroutine(ExplosionThread(delayTime));
		}

		private IEnumerator ExplosionThread(float time)
		{
			yield return new WaitForSeconds(time);
			GetComponent<Animator>().Play("Explosion");
		}

		public void ManualExplosion()
		{
			// Cancels the pending delayed explosion so the animation is not played again later;
			// this also stops any other coroutine on this component.
			StopAllCoroutines();
			GetComponent<Animator>().Play("Explosion");
		}

		public void Hide()
		{
			length = origionLength;
			isOnGround = false;
			gameObject.SetActive(false);
			ButtonSkill2Left.Instance.SetCooldownAcive(true);
			ButtonSkill2Right.Instance.SetCooldownAcive(true);
		}


	}
}

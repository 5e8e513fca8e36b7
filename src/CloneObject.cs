/*
 * Turns a clone into a damaging ray once hasExplosion is set, which CloneObjectHealth does when
 * the clone's health runs out. From then on, every frame it raycasts from its own position along
 * its right axis for skillLength. For each Enemy-tagged hit it plays a hit sound, disables
 * EnemyMove if present, calls DyingBySkill and spawns a kunai hit effect.
 */
using System;

using UnityEngine;

public class CloneObject : ItemScript
{
	public bool hasExplosion;

	public float skillLength;

	private RaycastHit2D[] hits;

	public Transform rayOrigionPoint;

	private void Start()
	{
	}

	private void Update()
	{
		Debug.DrawRay(rayOrigionPoint.position, base.transform.right * skillLength, Color.red);
		if (hasExplosion)
		{
			hits = Physics2D.RaycastAll(base.transform.position, base.transform.right, skillLength);
			if (hits.Length > 1)
			{
				foreach (RaycastHit2D hit in hits)
				{
					if (hit.collider.tag == "Enemy")
					{
						SoundManager.Instance.MakeRandomHitSound();
						if (hit.collider.gameObject.GetComponent<EnemyMove>() != null)
						{
							hit.collider.gameObject.GetComponent<EnemyMove>().enabled = false;
						}
						// Every Enemy-tagged collider must carry AbstractEnemy, or this call
						// throws.
						hit.collider.gameObject.GetComponent<AbstractEnemy>().DyingBySkill();
						SpecialEffectsHelper.Instance.KunaiHitEffect(hit.collider.gameObject.transform.position, hit.collider.gameObject.transform.rotation);
					}
				}
			}
		}
	}

	private void OnTriggerEnter2D(Collider2D other)
	{
	}

	public void Remove()
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}

	public void DeActive()
	{
		base.gameObject.SetActive(false);
	}
}

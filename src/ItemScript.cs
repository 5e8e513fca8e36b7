/*
 * Base of the objects that are thrown or summoned (water dragons, smoke, clones, sharks, swords,
 * bomb birds) and the script of the plain kunai. A thrower sets direction to the way it faced,
 * and the object flies that way at moveSpeed; the kunai gets no direction and flies along its own
 * right axis, which is the throw point's rotation. Subclasses that move or strike in their own way
 * declare their own Update or OnTriggerEnter2D. The kunai (tagged Kunai, as the bomb birds'
 * detectors expect) strikes the first enemy it touches and is gone; one that misses is removed
 * when it leaves the view.
 */
using UnityEngine;

public class ItemScript : MonoBehaviour
{
	public string direction;
	public float moveSpeed;

	private bool hasHit;

	protected void Update()
	{
		if (direction == "left")
		{
			transform.position = new Vector3(transform.position.x - moveSpeed * Time.deltaTime, transform.position.y, transform.position.z);
		}
		else if (direction == "right")
		{
			transform.position = new Vector3(transform.position.x + moveSpeed * Time.deltaTime, transform.position.y, transform.position.z);
		}
		else
		{
			transform.Translate(new Vector2(moveSpeed * Time.deltaTime, 0));
		}
	}

	protected void OnTriggerEnter2D(Collider2D other)
	{
		if (hasHit || gameObject.tag != "Kunai" || other.gameObject.tag != "Enemy")
		{
			return;
		}
		AbstractEnemy enemy = other.gameObject.GetComponent<AbstractEnemy>();
		if (enemy == null)
		{
			return;
		}
		// The flag keeps a second enemy touched in the same step from being struck before the
		// kunai is destroyed at the end of the frame.
		hasHit = true;
		SoundManager.Instance.MakeRandomHitSound();
		enemy.Dying();
		SpecialEffectsHelper.Instance.KunaiHitEffect(other.gameObject.transform.position, other.gameObject.transform.rotation);
		Destroy(gameObject);
	}

	protected void OnBecameInvisible()
	{
		if (gameObject.tag == "Kunai")
		{
			Destroy(gameObject);
		}
	}
}

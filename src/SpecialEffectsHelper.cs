/*
 * Shows the short effects of a fight. The hit effects are sparks on a struck enemy or hero, and
 * are removed after effectLifeTime. The kinds 1, 2 and 3 that the skills draw with
 * Random.Range(1, 4) are the two hit effects and the kunai hit effect. The drops (life, kunai,
 * coins, mana) float up from a dead enemy through their ItemDrop, which also removes them, and
 * show the amount given in their child Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpecialEffectsHelper : MonoBehaviour
{
	public static SpecialEffectsHelper Instance;

	public GameObject hitEffect1;
	public GameObject hitEffect2;
	public GameObject kunaiHitEffect;
	public float effectLifeTime = 1f;

	public GameObject lifeDrop;
	public GameObject kunaiDrop;
	public GameObject coinDrop;
	public GameObject manaDrop;

	void Awake()
	{
		Instance = this;
	}

	/// <summary>
	/// Shows one of the three hit effects, picked at random, on the struck object.
	/// </summary>
	public void GenRandomEffect(GameObject target)
	{
		GenEffect(Random.Range(1, 4), target);
	}

	/// <summary>
	/// Shows hit effect kind type (1, 2 or 3) at the struck object's position and rotation.
	/// </summary>
	public void GenEffect(int type, GameObject target)
	{
		if (type == 1)
		{
			HitEffect1(target.transform.position, target.transform.rotation);
		}
		else if (type == 2)
		{
			HitEffect2(target.transform.position, target.transform.rotation);
		}
		else
		{
			KunaiHitEffect(target.transform.position, target.transform.rotation);
		}
	}

	public void HitEffect1(Vector3 position, Quaternion rotation)
	{
		GenHitEffect(hitEffect1, position, rotation);
	}

	public void HitEffect2(Vector3 position, Quaternion rotation)
	{
		GenHitEffect(hitEffect2, position, rotation);
	}

	public void KunaiHitEffect(Vector3 position, Quaternion rotation)
	{
		GenHitEffect(kunaiHitEffect, position, rotation);
	}

	public void GenLife(Vector3 position, int value)
	{
		GenDrop(lifeDrop, position, value);
	}

	public void GenKunai(Vector3 position, int value)
	{
		GenDrop(kunaiDrop, position, value);
	}

	public void GenCoin(Vector3 position, int value)
	{
		GenDrop(coinDrop, position, value);
	}

	public void GenMana(Vector3 position)
	{
		Instantiate(manaDrop, position, Quaternion.identity);
	}

	private void GenHitEffect(GameObject effect, Vector3 position, Quaternion rotation)
	{
		GameObject instance = Instantiate(effect, position, rotation) as GameObject;
		Destroy(instance, effectLifeTime);
	}

	private void GenDrop(GameObject drop, Vector3 position, int value)
	{
		GameObject instance = Instantiate(drop, position, Quaternion.identity) as GameObject;
		ItemDrop itemDrop = instance.GetComponent<ItemDrop>();
		if (itemDrop != null)
		{
			itemDrop.value = value;
		}
		Text label = instance.GetComponentInChildren<Text>();
		if (label != null)
		{
			label.text = "+" + value;
		}
	}
}

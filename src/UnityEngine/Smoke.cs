/*
 * A WaterDragon, so it also kills enemies it touches, that can release a clone facing its own
 * direction.
 */
namespace UnityEngine
{
	public class Smoke : WaterDragon
	{
		public GameObject clone;

		public void InitClone()
		{
			if (direction == "left")
			{
				clone.GetComponent<ItemScript>().direction = "left";
			}
			else
			{
				clone.GetComponent<ItemScript>().direction = "right";
			}
			clone.SetActive(true);
		}

		public void Destroy()
		{
			Destroy(gameObject);
		}
	}
}

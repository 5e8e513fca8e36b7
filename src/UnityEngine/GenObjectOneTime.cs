/*
 * Spawns a copy of the prefab at index i, placed and rotated by the transform at that same index.
 */
namespace UnityEngine
{
	public class GenObjectOneTime : MonoBehaviour
	{
		public GameObject[] gameobjects;
		public Transform[] gameobjectTransforms;

		public void GenObject(int i)
		{
			Instantiate(gameobjects[i], gameobjectTransforms[i].position, gameobjectTransforms[i].rotation);
		}
	}
}

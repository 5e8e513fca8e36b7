namespace UnityEngine
{
	public class GenObjectOneTime : MonoBehaviour
	{
		public GameObject[] gameobjects;
		public Transform[] gameobjectTransforms;

		public void GenObject(int i)
		{
			GameObject generated = Instantiate(gameobjects[i], gameobjectTransforms[i].position, gameobjectTransforms[i].rotation) as GameObject;
		}
	}
}

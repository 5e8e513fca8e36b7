/*
 * Turns on a linked effect object, and hides itself together with the ocSen object.
 */
namespace UnityEngine
{
	public class OcSenScript : MonoBehaviour
	{
		public GameObject skillEffect;
		public GameObject ocSen;
		public void ShowSkillEffect()
		{
			skillEffect.SetActive(true);
		}

		public void HideOcSen()
		{
			gameObject.SetActive(false);
			ocSen.SetActive(false);
		}
	}
}

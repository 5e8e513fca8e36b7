/*
 * Runs a skill button's cooldown: coolTime counts down to zero while active, and the foreground
 * fill shows the remaining fraction. Deactivating freezes the countdown with a full overlay;
 * reactivating restarts it from coolTimeMax.
 */
using UnityEngine.UI;

namespace UnityEngine
{
	public class SkillButton : MonoBehaviour
	{
		public float coolTime;
		public float coolTimeMax = 2;
		public Image foreGround;
		public SkillScript skillScript;
		public bool isActive = true;

		void Start()
		{
			if (skillScript != null)
			{
				coolTime = coolTimeMax;
			}
			foreGround.fillAmount = 0;
			
	        
		}


		public bool IsUsedSkill()
		{
			if (coolTime < 0)
			{
				coolTime = coolTimeMax;
				return true;
			}

			return false;
		}

		public bool Fire()
		{
			coolTime = coolTimeMax;
			return true;
			
		}

		private void Update()
		{
			if (isActive)
			{
				if (coolTime > 0)
				{
					coolTime -= Time.deltaTime;
					// Example: coolTimeMax 2 and coolTime 1.5 give a fill of 0.75; the last step
					// can leave coolTime slightly below zero.
					float gauge = coolTime / coolTimeMax;
					if (foreGround != null)
						foreGround.fillAmount = gauge;
				}
			}
			
		}

		public void SetCooldownAcive(bool ck)
		{
			if (ck == false)
			{
				isActive = false;
				foreGround.fillAmount = 1;
			}

			else
			{
				isActive = true;
				coolTime = coolTimeMax;
			}
		}

		public bool CanUseSkill()
		{
			if (coolTime <= 0)
				return true;
			else return false;
		}

		public void Refresh()
		{
			foreGround.fillAmount = 0;
		}
	}
}

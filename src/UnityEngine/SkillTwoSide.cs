/*
 * Single-button skill: UseSkill runs only when the player is not moving, not dead and no skill is
 * in use, then locks the two-side button, attacks and throws before switching to the action.
 * FinishSkillAttack2Side undoes those locks and restarts the button's cooldown.
 */
namespace UnityEngine
{
    public class SkillTwoSide : AbstractAction
    {
        public static SkillTwoSide Instance;
        public float delayToReturnIdle;
        public bool isActive;
        private void Awake()
        {
            Instance = this;
        }

        public new void Start()
        {
            base.Start();
        }

        public virtual bool UseSkill()
        {
            if (animator.GetCurrentAnimatorStateInfo(0).IsName("Move")  || Health.Instance.isDie)
            {
                return false;
            }

            if (ControllerUseSkill.Instance.IsUsingOneSkill())
            {
                return false;
            }
            // Unlike Skill1 and Skill2, no Fire call or facing change happens here, so the
            // button's countdown is only frozen until FinishSkillAttack2Side restarts it.
            ButtonSkill2Side.Instance.SetCooldownAcive(false);
            ControllerUseSkill.Instance.SetUsingOneSkill();
            AttackScript.Instance.CancelAutoReturn();
            AttackScript.Instance.canAttack = false;
            ThrowScript.Instance.canThrow = false;
            ChangeToAction();

            return true;
        }
        
        public void MakeHandSealSound()
        {
            SoundManager.Instance.MakeMissSound();
        }

        public virtual void FinishSkillAttack2Side()
        {
            AttackScript.Instance.canAttack = true;
            ThrowScript.Instance.canThrow = true;
            AttackScript.Instance.AutoReturn(delayToReturnIdle);
            ButtonSkill2Side.Instance.SetCooldownAcive(true);
            GetComponent<Health>().isDie = false;
        }

        public virtual void FinishSkillAttack2SideWhenMissBoss()
        {
        }
    }
}

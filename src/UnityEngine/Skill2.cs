/*
 * Same flow as Skill1 for skill 2 and its two buttons: a side is accepted only when the player is
 * not moving, not dead and no skill is in use, and FinishSkillAttack2 unlocks attacks, throws and
 * the buttons.
 */
namespace UnityEngine
{
    public class Skill2 : AbstractAction
    {
        /// <summary>
        /// Assigned in Awake by the last instance to wake.
        /// </summary>
        public static Skill2 Instance;
        public float delayToReturnIdle;
        private void Awake()
        {
            Instance = this;
        }

        public new void Start()
        {
            base.Start();
        }

        public virtual bool UseSkillLeft()
        {
            if (animator.GetCurrentAnimatorStateInfo(0).IsName("Move") || Health.Instance.isDie)
            {
                return false;
            }

            if (ControllerUseSkill.Instance.IsUsingOneSkill())
            {
                return false;
            }
            // Both buttons stop counting down and show a full overlay until ActiveSkillButton2
            // runs; firing the other button resets its cooldown.
            ButtonSkill2Left.Instance.SetCooldownAcive(false);
            ButtonSkill2Right.Instance.SetCooldownAcive(false);
            ButtonSkill2Right.Instance.Fire();
            AttackScript.Instance.directionControl.changeDirection("left");
            ControllerUseSkill.Instance.SetUsingOneSkill();
            AttackScript.Instance.canAttack = false;
            AttackScript.Instance.CancelAutoReturn();
            ThrowScript.Instance.canThrow = false;
            ChangeToAction();
            return true;
        }

        public virtual  bool UseSkillRight()
        {
            // Unlike UseSkillLeft, this side also refuses while the animator is in the Die state.
            if (animator.GetCurrentAnimatorStateInfo(0).IsName("Move") || Health.Instance.isDie || animator.GetCurrentAnimatorStateInfo(0).IsName("Die") )
            {
                return false;
            }

            if (ControllerUseSkill.Instance.IsUsingOneSkill())
            {
                return false;
            }
            ButtonSkill2Right.Instance.SetCooldownAcive(false);
            ButtonSkill2Left.Instance.SetCooldownAcive(false);
            ButtonSkill2Left.Instance.Fire();
            AttackScript.Instance.directionControl.changeDirection("right");
            ControllerUseSkill.Instance.SetUsingOneSkill();
            AttackScript.Instance.canAttack = false;
            AttackScript.Instance.CancelAutoReturn();
            ThrowScript.Instance.canThrow = false;
            ChangeToAction();
            return true;
        }

        public void FinishSkillAttack2()
        {
            // Undoes the canAttack and canThrow locks set by the Use methods; until it runs,
            // attacks and throws stay blocked.
            AttackScript.Instance.canAttack = true;
            ThrowScript.Instance.canThrow = true;
            AttackScript.Instance.AutoReturn(delayToReturnIdle);
            // Clears the death flag on this object's Health.
            GetComponent<Health>().isDie = false;
            ActiveSkillButton2();
        }
        
        public void MakeHandSealSound()
        {
            SoundManager.Instance.MakeMissSound();
        }

        public void ActiveSkillButton2()
        {
            // ShadowKunai.Hide makes the same two calls.
            ButtonSkill2Left.Instance.SetCooldownAcive(true);
            ButtonSkill2Right.Instance.SetCooldownAcive(true);
        }


        public virtual void FinishSkillAttackWhenMissBoss()
        {
        }
    }
}

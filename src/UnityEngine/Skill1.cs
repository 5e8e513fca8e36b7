/*
 * Starts skill 1 toward the left or right only when the player is not moving, not dead and not
 * already using a skill. It locks both skill-1 buttons, turns the player, marks a skill as in use
 * and blocks attacks and throws before switching to the action. FinishSkillAttack1 reverses those
 * locks and restarts both buttons' cooldowns.
 */
namespace UnityEngine
{
    public class Skill1 : AbstractAction
    {
        /// <summary>
        /// Set in Awake by the last instance to wake; LongShadow calls the finish method through
        /// it.
        /// </summary>
        public static Skill1 Instance;
        public float delayToReturnIdle;
        protected MoveScript moveScript;

        private void Awake()
        {
            Instance = this;
        }

        public new void Start()
        {
            base.Start();
            moveScript = GetComponent<MoveScript>();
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
            // Both buttons are paused with a full overlay; the opposite button is then fired,
            // which resets its cooldown to the maximum.
            ButtonSkill1Left.Instance.SetCooldownAcive(false);
            ButtonSkill1Right.Instance.SetCooldownAcive(false);
            ButtonSkill1Right.Instance.Fire();
            AttackScript.Instance.directionControl.changeDirection("left");
            ControllerUseSkill.Instance.SetUsingOneSkill();
            AttackScript.Instance.canAttack = false;
            AttackScript.Instance.CancelAutoReturn();
            ThrowScript.Instance.canThrow = false;
            ChangeToAction();
            return true;
        }

        public virtual void UseSkillWhenMeetBoss()
        {
            // Skips the movement, death and in-use checks and leaves the buttons and facing
            // untouched.
            ControllerUseSkill.Instance.SetUsingOneSkill();
            AttackScript.Instance.canAttack = false;
            AttackScript.Instance.CancelAutoReturn();
            ThrowScript.Instance.canThrow = false;
            ChangeToAction();
        }

        public virtual bool UseSkillRight()
        {
            if (animator.GetCurrentAnimatorStateInfo(0).IsName("Move") || Health.Instance.isDie)
            {
                return false;
            }

            if (ControllerUseSkill.Instance.IsUsingOneSkill())
            {
                return false;
            }
            ButtonSkill1Right.Instance.SetCooldownAcive(false);
            ButtonSkill1Left.Instance.SetCooldownAcive(false);
            ButtonSkill1Left.Instance.Fire();
            AttackScript.Instance.directionControl.changeDirection("right");
            ControllerUseSkill.Instance.SetUsingOneSkill();
            AttackScript.Instance.canAttack = false;
            AttackScript.Instance.CancelAutoReturn();
            ThrowScript.Instance.canThrow = false;
            ChangeToAction();
            return true;
        }

        public virtual void FinishSkillAttack1()
        {
            AttackScript.Instance.canAttack = true;
            ThrowScript.Instance.canThrow = true;
            AttackScript.Instance.AutoReturn(delayToReturnIdle);
            // Clears the death flag on this object's own Health component, not through
            // Health.Instance.
            GetComponent<Health>().isDie = false;
            // Reactivating restarts both cooldowns from coolTimeMax, so the cooldown counts from
            // the end of the skill, not its start.
            ActiveSkillButton1();
        }

        public void MakeHandSealSound()
        {
            SoundManager.Instance.MakeMissSound();
        }

        public void ActiveSkillButton1()
        {
            ButtonSkill1Left.Instance.SetCooldownAcive(true);
            ButtonSkill1Right.Instance.SetCooldownAcive(true);
        }

        public virtual void FinishSkillAttackWhenMissBoss1()
        {
        }
    }
}

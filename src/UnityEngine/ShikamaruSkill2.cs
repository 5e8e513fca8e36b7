namespace UnityEngine
{
    /// <summary>
    /// Adds a jump, hover and fall sequence to Skill2; the player cannot be hit from Jump until
    /// FallDown, so FallDown must follow Jump. FinishFlySkill restores attacking and throwing but
    /// leaves the skill-2 buttons as they are.
    /// </summary>
    public class ShikamaruSkill2 : Skill2
    {
        public float xForce;
        public float yForce;
        
        public void Jump()
        {
            rig2D.AddForce(new Vector2(xForce, yForce));
            Health.Instance.canGetHit = false;
        }

        public void StandInAir()
        {
            rig2D.isKinematic = true;
        }

        public void FallDown()
        {
            rig2D.isKinematic = false;
            Health.Instance.canGetHit = true;
        }

        public void FinishFlySkill()
        {
            AttackScript.Instance.canAttack = true;
            ThrowScript.Instance.canThrow = true;
            AttackScript.Instance.AutoReturn(delayToReturnIdle);
            GetComponent<Health>().isDie = false;
        }
    }
}

/*
 * Exposes parameterless methods that each play one SoundManager clip; every clip still obeys
 * SoundManager's sound setting.
 */
namespace UnityEngine
{
    public class SkillSoundEffectHelper : MonoBehaviour
    {
        public void MakeSusanooAttackSound()
        {
            // Plays the generic skill clip at full volume from the SoundManager's position.
            SoundManager.Instance.MakeSkillSound();
        }

        public void MakeRockleeSkillSound()
        {
            SoundManager.Instance.MakeRockleeSkillSound();
        }

        public void  MakeTayuyaSound()
        {
            SoundManager.Instance.MakeTayuyaSound();
        }

        public void  MakeTayuyaSound2()
        {
            SoundManager.Instance.MakeTayuyaSound2();
        }

        public void MakeShisuiSound()
        {
            SoundManager.Instance.MakeShisuiSharinganEffect();
        }

        public void MakeFireSound()
        {
            SoundManager.Instance.MakeFireSound();
        }

        public void MakeWaterSound()
        {
            SoundManager.Instance.MakeWaterSound();
        }

        /// <summary>
        /// Plays only the first hit clip, not a random one.
        /// </summary>
        public void MakeHitSound()
        {
            SoundManager.Instance.MakeHit1Sound();
        }

        public void MakeShadowCloneSound()
        {
            // Plays the shadow clone clip.
            SoundManager.Instance.MakeCloneSound();
        }

        /// <summary>
        /// Plays the miss clip, not a dedicated wind clip.
        /// </summary>
        public void MakeWindSound()
        {
            SoundManager.Instance.MakeMissSound();
        }
        public void MakeExplosionSound()
        {
            // Plays the bomb clip.
            SoundManager.Instance.MakeBombSound();
        }
        public void MakeKakashiSharinganSound()
        {
            // Plays the amaterasu clip.
            SoundManager.Instance.MakeAmaterasuSound();
        }

        public void MakeStartJustuSound()
        {
            // Plays the seal clip, which is distinct from the hand-seal clip.
            SoundManager.Instance.MakeSealSound();
        }

        public void MakeKunaiSound()
        {
            SoundManager.Instance.MakeKunaiSound();
        }
        
    }
}

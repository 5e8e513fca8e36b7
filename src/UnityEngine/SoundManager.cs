/*
 * Keeps one persistent sound manager: the first instance survives scene loads and later ones
 * destroy themselves. Music is the attached AudioSource, switched by enabling or disabling it,
 * while each effect plays on a temporary object that removes itself after the clip ends. Both
 * switches start from DataScript when it exists, and every change, and quitting, saves them back
 * through DataScript.
 */
namespace UnityEngine
{
    public class SoundManager : MonoBehaviour
    {
        /// <summary>
        /// Set only by the first instance to wake.
        /// </summary>
        public static SoundManager Instance;
        public AudioClip hit1;
        public AudioClip hit2;
        public AudioClip hit3;
        public AudioClip skill;
        public AudioClip miss;
        public AudioClip fire;
        public AudioClip teleport;
        public AudioClip click;
        public AudioClip kunai;
        public AudioClip nejiSkill;
        public AudioClip coinSound;
        public AudioClip chidori;
        public AudioClip health;
        public AudioClip reward;
        public AudioClip kunaiDrop;
        public AudioClip rockleeSkill;
        public AudioClip katumSound;
        public AudioClip sharinganSound;
        public AudioClip leeSkill2;
        public AudioClip sealSound;
        public AudioClip waterSound;
        public AudioClip bombSound;
        public AudioClip waterExplosion;
        public AudioClip handSealSound;
        public AudioClip amaterasu;
        public AudioClip narutoShadowClone;
        public AudioClip deidaraSkillSound;
        public AudioClip tayuyaSound;
        public AudioClip tayuyaSound2;
        public AudioClip shisuiSharinganEffect;
        public bool isSoundEnable;
        public bool isMusicEnable;

        void Awake()
        {
            if (Instance == null)
            {
                Instance = this;
                DontDestroyOnLoad(gameObject);
            }
            else if (this != Instance)
                Destroy(gameObject);

            // A duplicate also runs the rest of Awake, because Destroy takes effect only at the
            // end of the frame.
            if (DataScript.Instance != null)
            {
                isSoundEnable = DataScript.Instance.IsSoundEnable();
                isMusicEnable = DataScript.Instance.IsMusicEnable();
            }
            else
            {
                // Without DataScript the switches keep the values set on the component.
                Debug.Log("chua tao ");
            }

            if (!isMusicEnable)
            {
                StopMusic();
            }
        }

        

        public void StopMusic()
        {
            // Disabling the AudioSource stops the music; isMusicEnable is left unchanged, so
            // callers set it themselves.
            GetComponent<AudioSource>().enabled = false;
        }

        public void PlayMusic()
        {
            if (isMusicEnable)
            {
                GetComponent<AudioSource>().enabled = true;
            }
        }

        public void MakeHit1Sound()
        {
            // The outer checks repeat the one in MakeSound; effect methods without them are still
            // silenced there.
            if (isSoundEnable)
                MakeSound(hit1, 1);
        }

        public void MakeHit2Sound()
        {
            if (isSoundEnable)
                MakeSound(hit2, 0.6f);
        }

        public void MakeHit3Sound()
        {
            if (isSoundEnable)
                MakeSound(hit3, 1);
        }

        public void MakeSkillSound()
        {
            if (isSoundEnable)
                MakeSound(skill, 1f);
        }

        public void MakeMissSound()
        {
            if (isSoundEnable)
                MakeNormalSound(miss);
        }

        public void MakeClickSound()
        {
            MakeNormalSound(click);
        }

        public void MakeShisuiSharinganEffect()
        {
            MakeNormalSound(shisuiSharinganEffect);
        }

        public void MakeTeleportSound()
        {
            MakeNormalSound(teleport);
        }

        public void MakeFireSound()
        {
            MakeSound(fire, 0.5f);
        }

        public void MakeKunaiSound()
        {
            MakeNormalSound(kunai);
        }

        public void MakeNejiSkillSound()
        {
            MakeNormalSound(nejiSkill);
        }

        public void MakeCoinSound()
        {
            MakeNormalSound(coinSound);
        }

        public void MakeChidoriSound()
        {
            MakeNormalSound(chidori);
        }

        public void MakeHealthSound()
        {
            MakeNormalSound(health);
        }

        public void MakeCongratuationSound()
        {
            MakeNormalSound(reward);
        }

        public void MakeKunaiDropSound()
        {
            MakeNormalSound(kunaiDrop);
        }

        public void MakeTayuyaSound()
        {
            MakeNormalSound(tayuyaSound);
        }
        
        public void MakeTayuyaSound2()
        {
            MakeNormalSound(tayuyaSound2);
        }

        public void MakeRockleeSkillSound()
        {
            MakeNormalSound(rockleeSkill);
        }

        public void MakeKatunSound()
        {
            MakeNormalSound(katumSound);
        }

        public void MakeSharinganSound()
        {
            MakeNormalSound(sharinganSound);
        }

        public void MakeLeeSkill2()
        {
            MakeNormalSound(leeSkill2);
        }

        public void MakeSealSound()
        {
            MakeNormalSound(sealSound);
        }

        public void MakeWaterExplosionSound()
        {
            MakeNormalSound(waterExplosion);
        }

        public void MakeWaterSound()
        {
            MakeNormalSound(waterSound);
        }

        public void MakeBombSound()
        {
            MakeNormalSound(bombSound);
        }

        public void MakeHandSealSound()
        {
            MakeNormalSound(handSealSound);
        }

        public void MakeAmaterasuSound()
        {
            MakeNormalSound(amaterasu);
        }

        public void MakeCloneSound()
        {
            MakeNormalSound(narutoShadowClone);
        }

        public void MakeDeidaraSound()
        {
            MakeNormalSound(deidaraSkillSound);
        }

        public void MakeRandomHitSound()
        {
            // The integer Random.Range excludes its upper bound, so t is 1, 2 or 3, each equally
            // likely, and one hit clip always plays when sound is on.
            int t = Random.Range(1, 4);
            switch (t)
            {
                case 1:
                    MakeHit1Sound();
                    break;
                case 2:
                    MakeHit2Sound();
                    break;
                case 3:
                    MakeHit3Sound();
                    break;
            }
        }

        void MakeSound(AudioClip originalClip, float volume)
        {
            if (isSoundEnable)
            {
                // Plays at the manager's position with the given volume; for example hit2 uses 0.6
                // and fire 0.5.
                PlayAudioClip(originalClip, transform.position, volume);
            }
        }

        void MakeNormalSound(AudioClip originalClip)
        {
            if (isSoundEnable)
            {
                // Plays at the world origin at full volume.
                PlayAudioClip(originalClip, Vector3.zero, 1);
            }
        }
        
        //Xử lý bật tắt 
        public void OnOffMusic()
        {
            // The click is gated by the sound setting, which this toggle does not change.
            MakeClickSound();
            isMusicEnable = !isMusicEnable;
            if (isMusicEnable)
            {
                PlayMusic();
            }
            else
            {
                StopMusic();
            }

            SaveSoundInfo();

        }

        public void OnOffSound()
        {
            // The flag flips before the click, so turning sound on plays the click and turning it
            // off is silent.
            isSoundEnable = !isSoundEnable;
            MakeClickSound();
            SaveSoundInfo();
        }

        public void TurnOnMusic()
        {
            isMusicEnable = true;
            PlayMusic();
            SaveSoundInfo();
        }

        public void TurnOffMusic()
        {
            isMusicEnable = false;
            StopMusic();
            SaveSoundInfo();
        }
        
        public void TurnOnSound()
        {
            isSoundEnable = true;
            MakeClickSound();
            SaveSoundInfo();
        }

        public void TurnOffSound()
        {
            // Set before the click, so no click plays when turning sound off.
            isSoundEnable = false;
            MakeClickSound();
            SaveSoundInfo();
        }

        //Hàm play những sound một lần
        AudioSource PlayAudioClip(AudioClip clip, Vector3 position, float volume)
        {
            // Each call creates its own object, so overlapping effects do not cut each other off.
            GameObject newAudio = new GameObject("One shot audio");
            newAudio.transform.position = position;
            AudioSource source = newAudio.AddComponent<AudioSource>();
            source.clip = clip;
            source.volume = volume;

            source.Play();
            // clip must not be null, since its length schedules the destruction; the object is
            // removed once the clip has had time to finish.
            Destroy(newAudio, clip.length);
            // Kept across scene loads so a clip started just before a load is not cut off.
            DontDestroyOnLoad(newAudio);
            return source;
        }


        

        //Xử lý save gamedata
        public void SaveSoundInfo()
        {
            // Requires DataScript.Instance to exist; this runs after every switch change and on
            // quit.
            DataScript.Instance.SaveSoundInfo(isSoundEnable, isMusicEnable);
        }
        
        private void OnApplicationQuit()
        {
            SaveSoundInfo();
        }

    }

}

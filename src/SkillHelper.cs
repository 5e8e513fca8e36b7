/*
 * Index-paired helpers: objects[i] spawns at transforms[i], so both arrays need a valid entry at
 * i, or the call throws. SumonObject reuses the existing object, and SumonDestroyableObject
 * instantiates a copy. SumonShadowKunai launches the kunai when it is inactive, and when it is
 * already active it calls ManualExplosion instead.
 */
using UnityEngine;

public class SkillHelper : MonoBehaviour {
	public GameObject[] objects;
	public Transform[] transforms;
	public void SumonObject(int i){
		objects[i].transform.position = transforms[i].position;
		objects[i].transform.rotation = transforms[i].rotation;
		objects[i].SetActive(true);
	}
	public void SumonDestroyableObject(int i){
		Instantiate(objects[i], transforms[i].position, transforms[i].rotation);
	}
	public void SumonShadowKunai(int i){
		if (!objects[i].activeSelf){
			objects[i].transform.position = transforms[i].position;
			objects[i].transform.rotation = transforms[i].rotation;
			SoundManager.Instance.MakeMissSound();
			objects[i].SetActive(true);
		}
		else{
			//break bomb
			objects[i].GetComponent<ShadowKunai>().ManualExplosion();
		}
	}
	public void SetBatTu(){
		Health.Instance.canGetHit = false;
	}
	public void SetBinhThuong(){
		Health.Instance.canGetHit = true;
	}
	
	public void SlowTimeScale(){
		// NormalTimeScale sets 1 outright, overriding whichever script last changed the scale.
		Time.timeScale = 0.2f;
	}
	public void NormalTimeScale(){
		Time.timeScale = 1;
	}
	
}

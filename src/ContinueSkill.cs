/*
 * A SkillScript subclass whose Start and Update have empty bodies.
 */
using UnityEngine;

public class ContinueSkill : SkillScript {
	
	
	
	void Start () {
		
	}
	
	void Update () {
		
	}
}

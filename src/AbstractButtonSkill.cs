/*
 * Base for skill buttons: shared cooldown fields and an empty, overridable Refresh.
 */
using UnityEngine;

public class AbstractButtonSkill : MonoBehaviour {

	public float coolTime;
	public float coolTimeMax = 2;

	public virtual void Refresh(){
		
	}

}

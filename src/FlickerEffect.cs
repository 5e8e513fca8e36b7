using UnityEngine;
using System.Collections;

public class FlickerEffect : MonoBehaviour {

	// Note that we access the Renderer in the script at Start
    public Renderer renderer;
 
public float duration = 1.2f;
	public float blinkTime = 0.1f;
	 
	// Use this for initialization
	void Start () {
		renderer = gameObject.GetComponentInChildren<Renderer>();
    }
 
    // Update is called once per frame
    void Update () {
		// Only take a test input to begin flicker, if you do not need it remove this if
if(Input.GetKeyDown(KeyCode.S))
 {
                StartCoroutine("BlinkOut");
            }
    }

	public void StartEffect() {
		StartCoroutine ("BlinkOut");
	}
         
	public IEnumerator BlinkOut()
 	{
         for(double i = 0.0; i < 1; i += blinkTime* (1f/duration)) {
             renderer.enabled = !renderer.enabled;
             yield return new WaitForSeconds(blinkTime);
         }
         renderer.enabled = true;
     }
}

/*
 * Swaps a button sprite between off (states[0]) and on (states[1]). Start reads the saved sound
 * setting, and Switch flips a local flag, updates the sprite and plays a click.
 */
using UnityEngine.UI;
using UnityEngine;

public class SoundButton : MonoBehaviour

{
    public Sprite[] states;
    bool isOn;
    void Start()
    {
        this.isOn = DataScript.Instance.IsSoundEnable();
        if (this.isOn)

        {
            GetComponent<Image>().sprite = states[1];
        }
        else
        {
            GetComponent<Image>().sprite = states[0];
        }
    }

    public void Switch()
    {
        SoundManager.Instance.MakeClickSound();
        // Only the local flag and sprite change here; the sound setting itself is not written.
        this.isOn = !this.isOn;
        if (this.isOn)

        {
            GetComponent<Image>().sprite = states[1];
        }
        else
        {
            GetComponent<Image>().sprite = states[0];
        }
    }
}

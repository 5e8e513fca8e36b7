/*
 * Holds the text field for a daily reward value; enabling the panel does nothing else.
 */
using UnityEngine;
using UnityEngine.UI;

public class DailyRewardPanel : MonoBehaviour
{

    public Text rewardValue;
    private void OnEnable()
    {
    }
}

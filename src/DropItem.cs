/*
 * Rolls a random drop when an enemy dies: one life, a stack of kunai, coins or a mana item. Each
 * drop is shown as an effect and credited at once. Start reads the double-coin purchase, so a coin
 * drop credits twice coinValue.
 */
using UnityEngine;

public class DropItem : MonoBehaviour {

    public float percentMana;
    public float percentCoin;
    public float percentKunai;
    public float percentLife;
    public int coinValue;
    private bool isDoubleCoin;
    private int multipleCoin;
    public int kunaiValue = 2;
    public int lifeValue = 1;

    void Start()
    {
        isDoubleCoin = DataScript.Instance.IsBuyDoubleCoin();
        if (isDoubleCoin) {
            multipleCoin = 2;
        } else {
            multipleCoin = 1;
        }
    }

    public void GenItem() {
        // The percent fields are cumulative upper bounds checked in the order life, kunai, coin,
        // mana, so they must rise in that order. With 0.05, 0.15, 0.5 and 0.6, a roll of 0.3 drops
        // coins and a roll above 0.6 drops nothing.
        float percent = Random.value;
        if (percent <= percentLife ) {
            SpecialEffectsHelper.Instance.GenLife(transform.position, 1);
            Health.Instance.CollectHealthItem();
            SoundManager.Instance.MakeHealthSound();
        } else
            if (percentLife < percent && percent <= percentKunai) {
                SpecialEffectsHelper.Instance.GenKunai(transform.position, kunaiValue);
                GameManagerTest.instance.IncreaseKunai(kunaiValue);
            SoundManager.Instance.MakeKunaiDropSound();
            } else
                if (percentKunai < percent && percent <= percentCoin ) {
                    SpecialEffectsHelper.Instance.GenCoin(transform.position, coinValue);
                    GameManagerTest.instance.IncreaseCoin(coinValue * multipleCoin);
                    SoundManager.Instance.MakeCoinSound();
                } else
                    if (percentCoin < percent && percent <= percentMana) {
                        SpecialEffectsHelper.Instance.GenMana(transform.position);
                        SoundManager.Instance.MakeHealthSound();
                        ManaItem.Instance.AddItem();
                    }
        // The layer changes whether or not anything dropped.
        this.gameObject.layer = LayerMask.NameToLayer("Dissapear");
    }
}

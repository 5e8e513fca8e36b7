/*
 * Health bar that scales its bar object horizontally to current over maximum health and is redrawn
 * every frame. The maximum comes from DataScript at Start. DecreaseHealth shows the bar and
 * subtracts, while IncreaseHealth caps at the maximum.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HealthBarScript : MonoBehaviour {

    public const float delay = 2;

    public float max_Health;

    public float current_Health;

    public GameObject healthBar;

    public float healthBarDelay;

    private bool isActive;

    public bool isPlayer;

    /// <summary>
    /// Points at whichever bar ran Awake last.
    /// </summary>
    public static HealthBarScript instance;

    void Awake() {
        instance = this;

    }

    void Start() {
        max_Health = DataScript.Instance.GetHealth();
        current_Health = max_Health;

    }

    void Update() {
        UpdateHealthBar();

    }

    public void DecreaseHealth(float damage) {
        gameObject.SetActive(true);
        isActive = true;

        healthBarDelay = delay;

        current_Health -= damage;
        UpdateHealthBar();
    }

    public void IncreaseHealth(float addHealth) {
        current_Health += addHealth;
        if (current_Health >= max_Health) {
            current_Health = max_Health;
        }
    }

    public void UpdateHealthBar() {


        // E.g. 3 of 4 health gives an x scale of 0.75; health below zero still draws as 0.
        float ratio = Mathf.Clamp(current_Health / max_Health, 0, 1);

        healthBar.transform.localScale = new Vector3(ratio, 1, 1);
    }


    /// <summary>
    /// Must be started with StartCoroutine; it hides the object after the given seconds.
    /// </summary>
    public IEnumerator DeActiveAfterSeconds(float seconds) {

        yield return new WaitForSeconds(seconds);
        gameObject.SetActive(false);


    }

}

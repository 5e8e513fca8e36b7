/*
 * Freezes an enemy once the game reaches GameOver or Continue. Each frame in those states it
 * disables the object's enemy behaviour and animator, and turns off the shared spawner if it is
 * still running.
 */
using UnityEngine;

public class GameOverScript : MonoBehaviour {

    private Animator animator;

    void Start() {
        animator = GetComponent<Animator>();
    }

    void Update() {
        if (GameManager.Instance().gameState == GameState.GameOver || GameManager.Instance().gameState == GameState.Continue) {

            gameObject.GetComponent<AbstractEnemy>().enabled = false;
            animator.enabled = false;
            if (Spawner.instance.enabled) {
                Spawner.instance.enabled = false;
            }
        }
    }
}

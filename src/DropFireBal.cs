/*
 * Falling projectile that kills enemies it touches and turns itself off once no camera renders it.
 */
using UnityEngine;

public class DropFireBal : MonoBehaviour {

    public float Vy;
    void Update()
    {
        // Moves down Vy units per second; e.g. Vy 6 at 60 fps drops 0.1 per frame. Writing a
        // Vector2 sets z to 0.
        transform.position = new Vector2(transform.position.x, transform.position.y - Vy * Time.deltaTime);
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Enemy")
        {
            other.gameObject.GetComponent<AbstractEnemy>().DyingBySkill();
            SoundManager.Instance.MakeHit1Sound();
        }
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    public void MakeSnakeSound() {

        SoundManager.Instance.MakeMissSound();

    }

    void OnBecameInvisible()
    {
        Hide();
    }
}

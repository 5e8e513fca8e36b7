/*
 * Remembers the sprite present at Awake and puts it back on Hide before deactivating, so the
 * object shows that sprite when reactivated.
 */
using UnityEngine;

public class HidebleObject : MonoBehaviour
{
    private Sprite startSprite;
    void Awake()
    {
        startSprite = GetComponent<SpriteRenderer>().sprite;
    }

    public void Hide()
    {
        GetComponent<SpriteRenderer>().sprite = startSprite;
        gameObject.SetActive(false);
    }

}

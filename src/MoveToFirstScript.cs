/*
 * Moves this UI element to the end of its parent's child list whenever it is enabled, so it draws
 * above its siblings.
 */
using UnityEngine;

public class MoveToFirstScript : MonoBehaviour
{

    private void OnEnable()
    {
        this.gameObject.GetComponent<RectTransform>().SetAsLastSibling();
    }
}

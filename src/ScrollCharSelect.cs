using UnityEngine;
using UnityEngine.UI;
public class ScrollCharSelect : MonoBehaviour
{
    public GameObject[] characters;
    public Sprite[] availableSprites;
    public Sprite[] disableSprites;
    public int currentId;

    public ScrollRect scrollSelectChar;
    // Use this for initialization
    void Start()
    {
        currentId = 0;
    }

    // Update is called once per frame
    void Update()
    {
#if UNITY_EDITOR
        if (Input.GetKeyDown(KeyCode.A))
        {
            PlayerPrefs.DeleteAll();
        }
#endif
    }

    public void SelectCharacter(int id)
    {
       

        characters[currentId].GetComponent<Image>().overrideSprite = disableSprites[currentId];

        characters[id].GetComponent<Image>().overrideSprite = availableSprites[id];

        currentId = id;


    }

    public void Change()
    {
       
    }
}

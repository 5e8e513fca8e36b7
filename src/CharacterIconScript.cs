/*
 * Shows one slot of a character carousel together with its unlock button. The sprite array holds
 * two entries per character: an odd currentId indexes the unlocked image and currentId + 1 the
 * locked one, while (currentId + 1) / 2 is the character number passed to DataScript.
 * NextCharacter and PreviousCharacter step by 2 and wrap around. SetCharacterIcon refreshes the
 * sprite and the button after every move or unlock attempt.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterIconScript : MonoBehaviour
{

    public Sprite[] character;
    Image currentCharacter;
    public int currentId;
    public int maxId;
    public Text unlockButtonText;

    public Button unlockButton;

    public static CharacterIconScript instance;
    private void Awake()
    {
        instance = this;
    }

    // Use this for initialization
    void Start()

    {
        currentId = DataScript.Instance.GetCurrentId();
        currentCharacter = GetComponent<Image>();
        currentCharacter.sprite = character[currentId - 1];
        SetCharacterIcon();
    }

    public void NextCharacter()

    {
        SoundManager.Instance.MakeClickSound();
        // Steps of 2 keep currentId odd. For example, with maxId 9, moving from 7 gives 9, which
        // wraps to 1.
        currentId += 2;
        if (currentId >= maxId)

        {
            currentId = 1;
        }
        SetCharacterIcon();
    }

    public void PreviousCharacter()
    {
        SoundManager.Instance.MakeClickSound();
        currentId -= 2;
        if (currentId < 1)
        {
            // Wraps to the last odd slot below maxId, for example 7 when maxId is 9.
            currentId = maxId - 2;
        }
        SetCharacterIcon();
    }

    public void SetCharacterIcon()
    {
        // Turns the slot into a character number, for example currentId 5 gives (5 + 1) / 2 = 3.
        bool isUnlocked = DataScript.Instance.IsUnlocked((currentId + 1) / 2);
        if (isUnlocked)
        {
            currentCharacter.sprite = character[currentId];
            // An unlocked character disables the button and shows its name instead of a price.
            SetInteractButton(false);
            unlockButtonText.text = DataScript.Instance.getCharacterName((currentId+1)/2);
        }
        else
        {

            currentCharacter.sprite = character[currentId + 1];
            SetInteractButton(true);
            int price = DataScript.Instance.GetCoinToUnlock((currentId + 1) / 2);
            unlockButtonText.text = price + "";
        }
    }
    public void SetInteractButton(bool canInteract)
    {
        unlockButton.interactable = canInteract;
    }
    public void Unlock()
    {
        // Plays the congratulation sound only when DataScript reports that the unlock succeeded;
        // the icon is refreshed either way.
        if (DataScript.Instance.Unlock((currentId + 1) / 2))

        {
            SoundManager.Instance.MakeCongratuationSound();
        }

        else
        {
            SoundManager.Instance.MakeClickSound();
        }
        SetCharacterIcon();
    }

    public void UnlockAll()
    {
        DataScript.Instance.UnlockAllCharacters();
    }
}

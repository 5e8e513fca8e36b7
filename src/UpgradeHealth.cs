/*
 * Keeps the shop's life upgrade display current every frame. It reads the health level and life
 * price from DataScript and shows a sprite and the level out of six. It then shows the price, or
 * clears it and disables the button when the price is zero or less.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgradeHealth : MonoBehaviour {

	public Sprite[] sprites;
	public Image image;

	public Text priceText;
	public Text healthText;

	public static UpgradeHealth Instance;

	public Button upgradeButton;

	// Use this for initialization
	void Awake()
	{
		Instance = this;
	}

	void Start () {
		SetSprite();
		SetPrice();
	}
	
	// Update is called once per frame
	void Update () {
		SetSprite();
		SetPrice();
	}

	public void SetSprite(){
		int currentHealth= DataScript.Instance.GetHealth();
		if(currentHealth >= 2){
			// Level 2 maps to sprites[0] and level 6 to sprites[4]; below 2 the sprite is left as
			// it was.
			image.sprite = sprites[currentHealth - 2];
		}
		healthText.text = currentHealth +"/6";
	}

	public void SetPrice(){
		if(DataScript.Instance.GetLifePrice() > 0){
			priceText.text = DataScript.Instance.GetLifePrice()+ string.Empty;
		}
		else{
			upgradeButton.interactable = false;
			priceText.text = string.Empty;
		}
	}
}

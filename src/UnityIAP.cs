using System;
using UnityEngine;
using UnityEngine.Purchasing;


//	class dùng để thiết lập các sự kiện cho button In-app purchases, class này kế thừa từ IStoreListener nên nó là một class hỗ trợ tầng xử lý chung, nếu
//	bạn đang buôn dịch vụ thì sẽ thấy UnityIAP được thả đủ các thuộc tính của sự kiện (kể cả thuộc tính của sự kiện mua thất bại). Tạo vậy để lý
//	do gì? thì thường thì nên apply cho Unity vì nếu dùng riêng của Google hay iOS thì có thể không hoạt động được, các method được cung cấp ở đây
//	của UnityIAP đã triển khai hỗ trợ cho IOS và Google
//
public class UnityIAP : MonoBehaviour, IStoreListener {
	public string[] idItem;

	//	tham chiếu đến game object visible
	public GameObject removeAdsButton;

	//	để quản lý store
	private static IStoreController m_StoreController;          // The Unity Purchasing system.
	
	//	cái lồng cung cấp tính năng giúp cho Unity đa nền tảng IOS và Android
	private static IExtensionProvider m_StoreExtensionProvider; 

	void Start () {
		if (DataScript.Instance.IsBuyRemoveAds ()) {
			removeAdsButton.SetActive(false);		
		}
		if (m_StoreController == null)
		{
			// Begin to configure our connection to Purchasing
			InitializePurchasing(); 
		}
	}

	//	Hàm thiết lập kích hoạt phương thức ProcessPurchase hoặc OnPurchaseFailed
	public void InitializePurchasing() {
		
		// If we have already connected to Purchasing ...
		if (IsInitialized ())
		{
			// ... we are done here.
			return;
		}

		var builder = ConfigurationBuilder.Instance(
						StandardPurchasingModule.Instance());

		for (int i=0; i<idItem.Length; i++) {
						builder.AddProduct (idItem [i], ProductType.Consumable);
				}

		UnityPurchasing.Initialize(this, builder);
	}

	//	check xem có được khởi tạo chưa
	private bool IsInitialized()
	{
		// Only say we are initialized if both the Purchasing references are set.
		return m_StoreController != null && m_StoreExtensionProvider != null;
	}

	// Hàm để nhận đầu vào là ID của các sản phẩm nếu có thể mua
	public void BuyItem(int index){
		SoundManager.Instance.MakeClickSound ();
		BuyProductID (idItem[index]);
	}

	//	mua hàng
	private void BuyProductID(string productId)
	{
		// If Purchasing has been initialized ...
		if (IsInitialized())
		{
			// ... look up the Product reference with the general product identifier and the Purchasing 
			// system's products collection.
			Product product = m_StoreController.products.WithID(productId);
			
			// If the look up found a product for this device's store and that product is ready to be sold ... 
			if (product != null && product.availableToPurchase)
			{
				Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
				// ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed 
				// asynchronously.
				m_StoreController.InitiatePurchase(product);
			}
			// Otherwise ...
			else
			{
				Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
			}
		}
		// Otherwise ...
		else
		{
			Debug.Log("BuyProductID FAIL. Not initialized.");
		}
	}
	#region Interface Thuong mai
	// Hàm bắt sự kiện initlialize đã được kích hoạt thành công
	public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
	{

		Debug.Log("OnInitialized: PASS");
		// Overall Purchasing system, configured with products for this application.
		m_StoreController = controller;
		// Store specific subsystem, for accessing device-specific store features.
		m_StoreExtensionProvider = extensions;
	}
	
	//	Hàm bắt sự kiện initlialize đã thất bại và trả về error
	public void OnInitializeFailed(InitializationFailureReason error)
	{

		Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
	}

	//	Xử lý mua hàng
	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
	{
		if (String.Equals(args.purchasedProduct.definition.id, idItem[0], StringComparison.Ordinal))
		{
			DataScript.Instance.RemoveAds();
			AdmobManager.Instance.isRemoveAds = true;
			AdmobManager.Instance.HideBanner();
		}
		// Double coin
		else if (String.Equals(args.purchasedProduct.definition.id, idItem[1], StringComparison.Ordinal))
		{
			DataScript.Instance.BuyDoubleCoin ();
		}
		// Unlock all
		else if (String.Equals(args.purchasedProduct.definition.id, idItem[2], StringComparison.Ordinal))
		{
			DataScript.Instance.UnlockAll ();
		}
		else if (String.Equals(args.purchasedProduct.definition.id, idItem[3], StringComparison.Ordinal))
		{
			DataScript.Instance.AddCoin(2000);
		}
		else if (String.Equals(args.purchasedProduct.definition.id, idItem[4], StringComparison.Ordinal))
		{
			DataScript.Instance.AddCoin(5000);
		}
		else if (String.Equals(args.purchasedProduct.definition.id, idItem[5], StringComparison.Ordinal))
		{
			DataScript.Instance.AddCoin(15000);
		}
		else if (String.Equals(args.purchasedProduct.definition.id, idItem[6], StringComparison.Ordinal))
		{
			DataScript.Instance.AddCoin(40000);
		}
		else if (String.Equals(args.purchasedProduct.definition.id, idItem[7], StringComparison.Ordinal))
		{
			Debug.Log("50000");
			DataScript.Instance.AddCoin(100000);
		}
		else 
		{
			Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
		}

		return PurchaseProcessingResult.Complete;
	}
	
	//	bắt sự kiện khi mua hàng thất bại
	//	hàm OnPurchaseFailed nắm sự kiện thất bại
	public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
	{
		Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
	}

	#endregion
}

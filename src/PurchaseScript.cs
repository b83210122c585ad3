using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

/// <summary>
/// Unity IAP listener for the single non-consumable product that removes ads.
/// </summary>
public class PurchaseScript : MonoBehaviour, IStoreListener
{
	/// <summary>
	/// Must equal the store's product id. ProcessPurchase matches it with an ordinal,
	/// case-sensitive comparison.
	/// </summary>
	public static string removeAds = "com.bradatra.utilities.speedometer.removeads";
	private CentralController centralController;
	
	//IAP
	private static IStoreController m_StoreController;         // The Unity Purchasing system.
	private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.
     
	// Use this for initialization
	void Start () {
		centralController = GameObject.Find("ControllerObject").GetComponent<CentralController>();
		Debug.Log("****** centralControllerFound");
		// The controller is static, so it survives the scene reloads made on theme or orientation
		// switches, and initialization runs once per process.
		if (m_StoreController == null) {
			Debug.Log("****** m_StoreController is null, initializing");
			InitializePurchasing();
		} else {
			Debug.Log("****** m_StoreController is not null");
		}
	}

	public void InitializePurchasing() 
	{
		if (IsInitialized())
		{
			return;
		}
		
		var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
		builder.AddProduct(removeAds, ProductType.NonConsumable);
		// Initialization is asynchronous. Until OnInitialized stores both references, BuyProductID
		// and RestorePurchases only log and return.
		UnityPurchasing.Initialize(this, builder);
	}
	
	
	private bool IsInitialized()
	{
		return m_StoreController != null && m_StoreExtensionProvider != null;
	}
	
		
	/// <summary>
	/// The user sees an error only when the store is ready but the product is missing or not for
	/// sale. Before initialization, nothing is shown.
	/// </summary>
	public void BuyProductID(string productId)
	{
		if (IsInitialized())
		{
			Product product = m_StoreController.products.WithID(productId);
			
			if (product != null && product.availableToPurchase)
			{
				Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
		
				m_StoreController.InitiatePurchase(product);
			}
			else
			{
				Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
				centralController.showMessageBox(TranslationScript.getWord("Error", TranslationScript.currentLanguage),
					TranslationScript.getWord("Purchase Failed", TranslationScript.currentLanguage) + " - " + TranslationScript.getWord("Ads Not Removed", TranslationScript.currentLanguage));
				centralController.LogEvent ("Ads", "Remove", "Failure", 0L);
			}
		}
		else
		{
			Debug.Log("BuyProductID FAIL. Not initialized.");
		}
	}
	

	public void RestorePurchases()
	{
		// If Purchasing has not yet been set up ...
		if (!IsInitialized())
		{
			// ... report the situation and stop restoring. Consider either waiting for initialization or retrying initialization.
			Debug.Log("RestorePurchases FAIL. Not initialized.");
			return;
		}
		
		// If we are running on an Apple device ... 
		if (Application.platform == RuntimePlatform.IPhonePlayer || 
		    Application.platform == RuntimePlatform.OSXPlayer)
		{
			// ... begin restoring purchases
			Debug.Log("RestorePurchases started ...");
			
			// Fetch the Apple store-specific subsystem.
			var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
			// Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
			// the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
			apple.RestoreTransactions((result) => {
				// The first phase of restoration. If no more responses are received on ProcessPurchase then 
				// no purchases are available to be restored.
				Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
			});
		}
		// Otherwise ...
		else
		{
			// We are not running on an Apple device. No work is necessary to restore purchases.
			Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
		}
	}

 
	// --- IStoreListener
	
	public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
	{
		// Purchasing has succeeded initializing. Collect our Purchasing references.
		Debug.Log("OnInitialized: PASS");
		
		// Overall Purchasing system, configured with products for this application.
		m_StoreController = controller;
		// Store specific subsystem, for accessing device-specific store features.
		m_StoreExtensionProvider = extensions;
	}

	
	public void OnInitializeFailed(InitializationFailureReason error)
	{
		// Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
		Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
	}

	
	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args) {
		if (String.Equals (args.purchasedProduct.definition.id, removeAds, StringComparison.Ordinal)) {
			Debug.Log (string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			// The flag is saved before Complete is returned, because Complete tells the store the
			// purchase is delivered and it will not be sent again.
			SpeedometerDaemonScript.adsremoved = true;
			SpeedometerDaemonScript.saveData ();
			// Ads are also destroyed now, so the current session stops showing them right away.
			AdScript.destroyBanner ();
            AdScript.destroyInterstitial();
            centralController.showMessageBox(TranslationScript.getWord("Success", TranslationScript.currentLanguage),
                TranslationScript.getWord("Purchase Successful", TranslationScript.currentLanguage) + " - " + TranslationScript.getWord("Ads Removed", TranslationScript.currentLanguage));
            centralController.LogEvent ("Ads", "Remove", "Success", 0L);
		} else {
            centralController.showMessageBox(TranslationScript.getWord("Error", TranslationScript.currentLanguage),
                TranslationScript.getWord("Purchase Failed", TranslationScript.currentLanguage) + " - " + TranslationScript.getWord("Ads Not Removed", TranslationScript.currentLanguage));
            centralController.LogEvent("Ads", "Remove", "Failure", 0L);
            Debug.Log (string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
		}

		// Return a flag indicating whether this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
        // saving purchased products to the cloud, and when that save is delayed. 
        return PurchaseProcessingResult.Complete;
	}
	 
	public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason) {
		// This logs the store-specific id, which may differ from the definition.id used in the
		// other messages.
		Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
        centralController.showMessageBox(TranslationScript.getWord("Error", TranslationScript.currentLanguage),
            TranslationScript.getWord("Purchase Failed", TranslationScript.currentLanguage) + " - " + TranslationScript.getWord("Ads Not Removed", TranslationScript.currentLanguage));
        centralController.LogEvent("Ads", "Remove", "Failure", 0L);
	}
}

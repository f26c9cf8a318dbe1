/*
 * Wraps Unity IAP. Start registers the instance in InAppSystemClass and builds a catalogue of four
 * non-consumable and six consumable products, each under the same id for the Apple and Google
 * stores. OnInitialized fills the static storeController and extensionProvider; until then
 * IsInitialized is false and every purchase or restore request only logs and returns. InAppSetting
 * maps a slot from 1 to 10 onto a product. ProcessPurchase hands each bought product to the live
 * NoAdsSetting or ShopPage, or writes the rewards into PlayerPrefs itself for the no-ads product
 * and the packages when that object is absent.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using System;

public class InAppSystem : MonoBehaviour , IStoreListener
{
    public static InAppSystem InAppSystemClass;
	/// <summary>
	/// Static, so every instance shares one store connection; it is set only in OnInitialized and
	/// cleared in OnPurchaseFailed.
	/// </summary>
	private static IStoreController storeController; 
    private static IExtensionProvider extensionProvider;
    public int BuyType;
    public const string ProductId_1 = "garbageday_inapp_noads";
    public const string ProductId_2 = "garbageday_inapp_package_0"; 
    public const string ProductId_3 = "garbageday_inapp_package_1";
    public const string ProductId_4 = "garbageday_inapp_package_2";
 
    public const string ProductId_5 = "garbageday_inapp_coin_099";
    public const string ProductId_6 = "garbageday_inapp_coin_299";
    public const string ProductId_7 = "garbageday_inapp_coin_499";
    public const string ProductId_8 = "garbageday_inapp_coin_999";
    public const string ProductId_9 = "garbageday_inapp_coin_2099";
    public const string ProductId_10 = "garbageday_inapp_coin_5099";
    
    void Start()
    {
        InAppSystemClass = this;
        InitializePurchasing();
    }
    private bool IsInitialized()
    {
        return storeController != null && extensionProvider != null;
    }
    public void InitializePurchasing()
	{
		// Once OnInitialized has run, repeat calls return here; before that, each call starts
		// another UnityPurchasing.Initialize.
		if (IsInitialized()) {
			return;
		}
		// The IDs table maps each product to the same store-specific id on the App Store and
		// Google Play.
		var builder = ConfigurationBuilder.Instance (StandardPurchasingModule.Instance ());
       
        
        builder.AddProduct(ProductId_1, ProductType.NonConsumable, new IDs() {{ ProductId_1, AppleAppStore.Name }, { ProductId_1, GooglePlay.Name }});
        builder.AddProduct(ProductId_2, ProductType.NonConsumable, new IDs() {{ ProductId_2, AppleAppStore.Name }, { ProductId_2, GooglePlay.Name }});
        builder.AddProduct(ProductId_3, ProductType.NonConsumable, new IDs() {{ ProductId_3, AppleAppStore.Name }, { ProductId_3, GooglePlay.Name }});
        builder.AddProduct(ProductId_4, ProductType.NonConsumable, new IDs() {{ ProductId_4, AppleAppStore.Name }, { ProductId_4, GooglePlay.Name }});
        // Consumables are finalized by the store once ProcessPurchase returns Complete, so they
        // can be bought again.
        builder.AddProduct(ProductId_5, ProductType.Consumable, new IDs() {{ ProductId_5, AppleAppStore.Name }, { ProductId_5, GooglePlay.Name }});
        builder.AddProduct(ProductId_6, ProductType.Consumable, new IDs() {{ ProductId_6, AppleAppStore.Name }, { ProductId_6, GooglePlay.Name }});
        builder.AddProduct(ProductId_7, ProductType.Consumable, new IDs() {{ ProductId_7, AppleAppStore.Name }, { ProductId_7, GooglePlay.Name }});
        builder.AddProduct(ProductId_8, ProductType.Consumable, new IDs() {{ ProductId_8, AppleAppStore.Name }, { ProductId_8, GooglePlay.Name }});
        builder.AddProduct(ProductId_9, ProductType.Consumable, new IDs() {{ ProductId_9, AppleAppStore.Name }, { ProductId_9, GooglePlay.Name }});
        builder.AddProduct(ProductId_10, ProductType.Consumable, new IDs() {{ ProductId_10, AppleAppStore.Name }, { ProductId_10, GooglePlay.Name }});
        
        
		// Initialization is asynchronous: the result arrives through OnInitialized or
		// OnInitializeFailed.
		UnityPurchasing.Initialize (this, builder);
    }
    public void BuyProductID(string productId)
	{
		// Any exception from the store call is caught and logged, so it never reaches the caller.
		try {
			if (IsInitialized()) {
				
				Product product = storeController.products.WithID(productId);
				// WithID returns null for an id missing from the catalogue; availableToPurchase is
				// false when the store did not supply the product.
				if (product != null && product.availableToPurchase) {
						Debug.Log (string.Format ("Purchasing product asychronously: '{0}'", product.definition.id));
					// This only starts the purchase; the outcome comes back later through
					// ProcessPurchase or OnPurchaseFailed.
					storeController.InitiatePurchase (product);
				} else {
						Debug.Log ("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
				}
			} else {
					Debug.Log ("BuyProductID FAIL. Not initialized.");
			}
		} catch (Exception e) {
				Debug.Log ("BuyProductID: FAIL. Exception during purchase. " + e);
		}
    }

    public void InAppSetting(int Set)
    {
        // The purchase below goes through only if OnInitialized has already run; a Set value
        // outside 1 to 10 matches no case and buys nothing.
        InitializePurchasing();
        switch (Set)
        {
            case 1:
                BuyProductID(ProductId_1);
                break;
            case 2:
                BuyProductID(ProductId_2);
                break;
            case 3:
                BuyProductID(ProductId_3);
                break;
            case 4:
                BuyProductID(ProductId_4);
                break;
            case 5:
                BuyProductID(ProductId_5);
                break;
            case 6:
                BuyProductID(ProductId_6);
                break;
            case 7:
                BuyProductID(ProductId_7);
                break;
            case 8:
                BuyProductID(ProductId_8);
                break;
            case 9:
                BuyProductID(ProductId_9);
                break;
            case 10:
                BuyProductID(ProductId_10);
                break;
        }
    }

    /// <summary>
    /// Restoring is attempted only on iPhone and macOS players; restored purchases arrive through
    /// ProcessPurchase, and the callback only reports whether the request finished.
    /// </summary>
    public void RestorePurchase()
	{
		if (!IsInitialized()) {
				Debug.Log ("RestorePurchases FAIL. Not initialized.");
			return;
		}
		if (Application.platform == RuntimePlatform.IPhonePlayer ||
		    Application.platform == RuntimePlatform.OSXPlayer) {
				Debug.Log ("RestorePurchases started ...");
			var apple = extensionProvider.GetExtension<IAppleExtensions>();
			apple.RestoreTransactions((bool result) =>
				{
						Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
				});
		} else {
				Debug.Log ("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
		}
    }
    /// <summary>
    /// Called by Unity IAP once the catalogue is fetched; storing both references is what makes
    /// IsInitialized true.
    /// </summary>
    public void OnInitialized (IStoreController sc, IExtensionProvider ep)
	{
			Debug.Log ("OnInitialized : PASS");
		storeController = sc;
		extensionProvider = ep;
	}
	/// <summary>
	/// Both references stay null, so purchases keep failing with "Not initialized" until a later
	/// InitializePurchasing call succeeds.
	/// </summary>
	public void OnInitializeFailed (InitializationFailureReason reason)
	{
			Debug.Log ("OnInitializeFailed InitializationFailureReason:" + reason);
	}
    /// <summary>
    /// Called for each completed or restored purchase; the switch keys on the product id, and ids
    /// not listed here are still reported Complete.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase (PurchaseEventArgs args)
	{
			Debug.Log (string.Format ("ProcessPurchase: PASS. Product: '{0}'", 
				args.purchasedProduct.definition.id));
		switch (args.purchasedProduct.definition.id) {

	      
            case ProductId_1:
                // The static reference tests false when no NoAdsSetting has started or its object
                // was destroyed; NoAdsEvent stores ShowAd 1 and NoAdsGetEvent shows the effect.
                if (NoAdsSetting.NoAdsSettingClass)
                {
                    NoAdsSetting.NoAdsSettingClass.NoAdsEvent();
                    NoAdsSetting.NoAdsSettingClass.NoAdsGetEvent();
                }
                else
                {
                    // With no live NoAdsSetting, the flag is written directly, and
                    // NoAdsSetting.Start reads it later to disable the button.
                    PlayerPrefs.SetInt("ShowAd", 1);
                    if (NoAdsSetting.NoAdsSettingClass)
                    {
                        NoAdsSetting.NoAdsSettingClass.NoAdsEvent();
                        NoAdsSetting.NoAdsSettingClass.NoAdsGetEvent();
                    }
                }
                break;
            case ProductId_2:
                // When the shop page is live, the grant is left to its InAppEvent; otherwise this
                // branch writes the rewards to PlayerPrefs itself.
                if (ShopPage.ShopPageClass)
                {
                    ShopPage.ShopPageClass.InAppEvent();
                }
                else
                {
                    PlayerPrefs.SetInt("ShowAd", 1);
                    // Items and coins are added to the stored totals, so a missing key starts from
                    // 0; ItemJump is kept as a float while the others are ints.
                    PlayerPrefs.SetFloat("ItemJump", PlayerPrefs.GetFloat("ItemJump") + 50);
                    PlayerPrefs.SetInt("ItemBoom", PlayerPrefs.GetInt("ItemBoom") + 15);
                    PlayerPrefs.SetInt("ItemFly", PlayerPrefs.GetInt("ItemFly") + 10);
                    PlayerPrefs.SetInt("CoinSetting", PlayerPrefs.GetInt("CoinSetting") + 399);
                    PlayerPrefs.SetInt("WayGet2", 1);
                    // A grant marks its slot owned (1), so the way in use is marked equipped again.
                    PlayerPrefs.SetInt("WayGet" + PlayerPrefs.GetInt("WayId"), 2);
                    PlayerPrefs.SetInt("Package_1", 1);
                    PlayerPrefs.SetInt("PackageGet0", 1);
                }
                break;
            case ProductId_3:
                if (ShopPage.ShopPageClass)
                {
                    ShopPage.ShopPageClass.InAppEvent();
                }
                else
                {
                    PlayerPrefs.SetInt("ShowAd", 1);
                    PlayerPrefs.SetFloat("ItemJump", PlayerPrefs.GetFloat("ItemJump") + 100);
                    PlayerPrefs.SetInt("ItemBoom", PlayerPrefs.GetInt("ItemBoom") + 30);
                    PlayerPrefs.SetInt("ItemFly", PlayerPrefs.GetInt("ItemFly") + 20);
                    PlayerPrefs.SetInt("CoinSetting", PlayerPrefs.GetInt("CoinSetting") + 599);
                    PlayerPrefs.SetInt("WayGet6", 1);
                    PlayerPrefs.SetInt("WayGet9", 1);
                    PlayerPrefs.SetInt("CostumeGet4", 1);
                    PlayerPrefs.SetInt("CostumeGet8", 1);
                    PlayerPrefs.SetInt("WayGet" + PlayerPrefs.GetInt("WayId"), 2);
                    // Written after the costume grants so that, if CostumeId is 4 or 8, its value
                    // ends as 2 rather than 1.
                    PlayerPrefs.SetInt("CostumeGet" + PlayerPrefs.GetInt("CostumeId"), 2);
                    PlayerPrefs.SetInt("Package_2", 1);
                    PlayerPrefs.SetInt("PackageGet1", 1);
                }
                break;
            case ProductId_4:
                if (ShopPage.ShopPageClass)
                {
                    ShopPage.ShopPageClass.InAppEvent();
                }
                else
                {
                    PlayerPrefs.SetInt("ShowAd", 1);
                    PlayerPrefs.SetFloat("ItemJump", PlayerPrefs.GetFloat("ItemJump") + 300);
                    PlayerPrefs.SetInt("ItemBoom", PlayerPrefs.GetInt("ItemBoom") + 90);
                    PlayerPrefs.SetInt("ItemFly", PlayerPrefs.GetInt("ItemFly") + 60);
                    PlayerPrefs.SetInt("CoinSetting", PlayerPrefs.GetInt("CoinSetting") + 1599);
                    PlayerPrefs.SetInt("WayGet3", 1);
                    PlayerPrefs.SetInt("WayGet7", 1);
                    PlayerPrefs.SetInt("WayGet10", 1);
                    PlayerPrefs.SetInt("CostumeGet2", 1);
                    PlayerPrefs.SetInt("CostumeGet7", 1);
                    PlayerPrefs.SetInt("CostumeGet9", 1);
                    // Order matters here too: with WayId 7, the WayGet7 grant writes 1 and this
                    // line rewrites it to 2.
                    PlayerPrefs.SetInt("WayGet" + PlayerPrefs.GetInt("WayId"), 2);
                    PlayerPrefs.SetInt("CostumeGet" + PlayerPrefs.GetInt("CostumeId"), 2);
                    PlayerPrefs.SetInt("Package_3", 1);
                    PlayerPrefs.SetInt("PackageGet2", 1);
                }
                break;

            // Coin products are passed only to ShopPage.InAppEvent; this method stores nothing for
            // them itself.
            case ProductId_5:
                if (ShopPage.ShopPageClass)
                {
                    ShopPage.ShopPageClass.InAppEvent();
                }
                break;
            case ProductId_6:
                if (ShopPage.ShopPageClass)
                {
                    ShopPage.ShopPageClass.InAppEvent();
                }
                break;
            case ProductId_7:
                if (ShopPage.ShopPageClass)
                {
                    ShopPage.ShopPageClass.InAppEvent();
                }
                break;
            case ProductId_8:
                if (ShopPage.ShopPageClass)
                {
                    ShopPage.ShopPageClass.InAppEvent();
                }
                break;
            case ProductId_9:
                if (ShopPage.ShopPageClass)
                {
                    ShopPage.ShopPageClass.InAppEvent();
                }
                break;
            case ProductId_10:
                if (ShopPage.ShopPageClass)
                {
                    ShopPage.ShopPageClass.InAppEvent();
                }
                break;

        }

        // Complete tells Unity IAP the purchase is handled, so it is not delivered again.
        return PurchaseProcessingResult.Complete;
    }
    public void OnPurchaseFailed (Product product, PurchaseFailureReason failureReason)
	{
		// Clearing both references makes IsInitialized false, so the next InAppSetting call runs
		// InitializePurchasing again before buying.
		storeController = null;
		extensionProvider = null;
			Debug.Log (string.Format ("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", 
				product.definition.storeSpecificId, failureReason));
	}
}

using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

// Deriving the Purchaser class from IStoreListener enables it to receive messages from Unity Purchasing.
public class Purchaser : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// Static, so the references are shared across instances and kept across scene loads.
    /// IsInitialized needs both to be set.
    /// </summary>
    private static IStoreController m_StoreController;
    private static IExtensionProvider m_StoreExtensionProvider;

	/// <summary>
	/// These IDs must match the products configured in the store. ProcessPurchase compares them
	/// ordinally, so case matters.
	/// </summary>
	public static string HANGISSI_500 = "hangissi_500g";
    public static string HANGISSI_2000 = "hangissi_2000g";
	public static string HANGISSI_4100 = "hangissi_4100g";
    public static string HANGISSI_8400 = "hangissi_8400g";
    public static string HANGISSI_17000 = "hangissi_17000g";
	public static string HANGISSI_35000 = "hangissi_35000g";

    public string isoCurrencyCode;
    public string localizedPriceString;

    public Text priceText500g;
    public Text priceText2000g;
    public Text priceText4100g;
    public Text priceText8400g;
    public Text priceText17000g;
    public Text priceText35000g;

    public GameObject NotEnoughGoldForBonus;
    public GameObject PurchaseSuccess;
	
    void Start()
    {
        // Clearing the controller makes IsInitialized false, so every Start calls
        // UnityPurchasing.Initialize again. OnInitialized then refills this instance's price
        // labels.
        m_StoreController = null;

        // If we haven't set up the Unity Purchasing reference
        if (m_StoreController == null)
        {
            // Begin to configure our connection to Purchasing
            InitializePurchasing();
        }
    }

    public void InitializePurchasing()
    {
        // If we have already connected to Purchasing ...
        if (IsInitialized())
        {
            // ... we are done here.
            return;
        }

        // Create a builder, first passing in a suite of Unity provided stores.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        // Add a product to sell / restore by way of its identifier.
        builder.AddProduct(HANGISSI_500, ProductType.Consumable);
        // All six are consumables, so each purchase is granted again in ProcessPurchase rather
        // than owned once.
        builder.AddProduct(HANGISSI_2000, ProductType.Consumable);
		builder.AddProduct(HANGISSI_4100, ProductType.Consumable);
        builder.AddProduct(HANGISSI_8400, ProductType.Consumable);
        builder.AddProduct(HANGISSI_17000, ProductType.Consumable);
		builder.AddProduct(HANGISSI_35000, ProductType.Consumable);

		// Kick off the remainder of the set-up with an asynchrounous call, passing the configuration 
		// and this class' instance. Expect a response either in OnInitialized or OnInitializeFailed.
		UnityPurchasing.Initialize(this, builder);
    }

    /// <summary>
    /// Both references are set only in OnInitialized. Until then Buy and Restore only log.
    /// </summary>
    private bool IsInitialized()
    {
        // Only say we are initialized if both the Purchasing references are set.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    public void Buy500Gold()
    {
        BuyProductID(HANGISSI_500);
    }

    public void Buy2000Gold()
    {
        BuyProductID(HANGISSI_2000);

    }

	public void Buy4100Gold()
    {
        BuyProductID(HANGISSI_4100);
    }

    public void Buy8400Gold()
    {
        BuyProductID(HANGISSI_8400);

    }

	public void Buy17000Gold()
    {
        BuyProductID(HANGISSI_17000);
    }

    public void Buy35000Gold()
    {
        BuyProductID(HANGISSI_35000);

    }
	
    /***************** BONUSES ÖZELLIKLERI ******************/

    public void BuyBonus01()
    {
        // Bonuses are paid with in-game gold, not through the store. The check uses >=, so an
        // exact balance is enough: 450 gold buys five slow-timer uses and leaves 0.
        if (GoldController.TotalGold >= 450)
        {
            GoldController.TotalGold -= 450;
            BonusController.SlowTimerAmount += 5;
			PurchaseSuccess.SetActive(true);
			// Saved after both the gold deduction and the bonus grant, so the file never holds one
			// without the other.
			SaveLoadController.Save();
        } else
        {
            NotEnoughGoldForBonus.SetActive(true);
        }
    }

    public void BuyBonus02()
    {
        if (GoldController.TotalGold >= 450)
        {
            GoldController.TotalGold -= 450;
            BonusController.EliminateAnswerAmount += 5;
			PurchaseSuccess.SetActive(true);
			SaveLoadController.Save();
        }
        else
        {
            NotEnoughGoldForBonus.SetActive(true);
        }
    }

    public void BuyBonus03()
    {
        // This bonus costs 800 gold for five question skips.
        if (GoldController.TotalGold >= 800)
        {
            GoldController.TotalGold -= 800;
            BonusController.SkipQuestionAmount += 5;
			PurchaseSuccess.SetActive(true);
			SaveLoadController.Save();
        }
        else
        {
            NotEnoughGoldForBonus.SetActive(true);
        }
    }


    /// <summary>
    /// Purchases are asynchronous. The result arrives in ProcessPurchase or OnPurchaseFailed, not
    /// here.
    /// </summary>
    void BuyProductID(string productId)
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
            else
            {
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }
        // Otherwise ...
        else
        {
            // ... report the fact Purchasing has not succeeded initializing yet. Consider waiting longer or 
            // retrying initialization.
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }
	
	/// <summary>
	/// Only Apple platforms start a restore. Everywhere else this only logs.
	/// </summary>
	public void RestorePurchases()
    {
        // If Purchasing has not yet been set up ...
        if (!IsInitialized())
        {
            // ... report the situation and stop restoring. Consider either waiting longer, or retrying initialization.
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


	//  
	// --- IStoreListener
	//

	public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        // Purchasing has succeeded initializing. Collect our Purchasing references.

        Debug.Log("OnInitialized: PASS");

        // Overall Purchasing system, configured with products for this application.
        m_StoreController = controller;

        // The controller is assigned before the price lookups, but the extension provider is
        // assigned after them. If a lookup throws, IsInitialized stays false.
        priceText500g.text = m_StoreController.products.WithID(HANGISSI_500).metadata.localizedPriceString;
        priceText2000g.text = m_StoreController.products.WithID(HANGISSI_2000).metadata.localizedPriceString;
		priceText4100g.text = m_StoreController.products.WithID(HANGISSI_4100).metadata.localizedPriceString;
        priceText8400g.text = m_StoreController.products.WithID(HANGISSI_8400).metadata.localizedPriceString;
        priceText17000g.text = m_StoreController.products.WithID(HANGISSI_17000).metadata.localizedPriceString;
		priceText35000g.text = m_StoreController.products.WithID(HANGISSI_35000).metadata.localizedPriceString;

        // Store specific subsystem, for accessing device-specific store features.
        m_StoreExtensionProvider = extensions;
    }


    /// <summary>
    /// On failure both references stay null, so every later buy or restore only logs.
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }


    /// <summary>
    /// Credits gold by product ID and saves before returning. Returning Complete tells the store
    /// the purchase is finished and will not be delivered again.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // A consumable product has been purchased by this user.
        if (String.Equals(args.purchasedProduct.definition.id, HANGISSI_500, StringComparison.Ordinal))
        {
            // The credited amount matches the number in the product ID.
            GoldController.TotalGold += 500;
			SaveLoadController.Save();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, HANGISSI_2000, StringComparison.Ordinal))
        {
            GoldController.TotalGold += 2000;
			SaveLoadController.Save();
        }
		
		else if (String.Equals(args.purchasedProduct.definition.id, HANGISSI_4100, StringComparison.Ordinal))
        {
            GoldController.TotalGold += 4100;
			// The 4100 pack and every larger one also turn off ads. The 500 and 2000 packs do not.
			AdManager.RemoveAds = true;
			SaveLoadController.Save();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, HANGISSI_8400, StringComparison.Ordinal))
        {
            GoldController.TotalGold += 8400;
			AdManager.RemoveAds = true;
			SaveLoadController.Save();
        }
		
		else if (String.Equals(args.purchasedProduct.definition.id, HANGISSI_17000, StringComparison.Ordinal))
        {
            GoldController.TotalGold += 17000;
			AdManager.RemoveAds = true;
			SaveLoadController.Save();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, HANGISSI_35000, StringComparison.Ordinal))
        {
            GoldController.TotalGold += 35000;
			AdManager.RemoveAds = true;
			SaveLoadController.Save();
        }
        // Or ... an unknown product has been purchased by this user.
        else
        {
            // An unrecognised ID grants nothing yet still falls through to Complete below.
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }
		
        // Return a flag indicating whether this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
        // saving purchased products to the cloud, and when that save is delayed. 
        return PurchaseProcessingResult.Complete;
    }


    /// <summary>
    /// Logs the store-specific ID, which can differ from the IDs defined above.
    /// </summary>
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
        // this reason with the user to guide their troubleshooting actions.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }
}

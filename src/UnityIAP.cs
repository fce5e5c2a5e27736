using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;

public class UnityIAP : MonoBehaviour, IStoreListener
{
    private static IStoreController m_StoreController;          // The Unity Purchasing system.
    private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

    public string RemoveAdsID;

    public string[] kProductIDs;

    private static UnityIAP _instance;

    private float TimeToInitilize = 3;
    private bool isInitFalse = true;

    UnityIAP()
    {
    }

    public static UnityIAP Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = (UnityIAP)FindObjectOfType(typeof(UnityIAP));
                if (_instance && _instance.gameObject)
                    DontDestroyOnLoad(_instance.gameObject);
            }

            return _instance;
        }
    }

    void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
            DontDestroyOnLoad(this.gameObject);
        }
        else
        {
            if (this != _instance)
                Destroy(this.gameObject);
        }
    }

    // Use this for initialization
    void Start()
    {
        if (m_StoreController == null)
        {
            InitializePurchasing();
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (isInitFalse)
        {
            TimeToInitilize -= Time.deltaTime;
            if (TimeToInitilize < 0)
            {
                if (!IsInitialized())
                {
                    InitializePurchasing();
                }

                TimeToInitilize = 3;
                if (IsInitialized())
                {
                    isInitFalse = false;
                }
            }
        }
    }

    public void InitializePurchasing()
    {
        if (IsInitialized())
        {
            return;
        }

        Debug.Log("Initializing Purchase...");
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        builder.AddProduct(RemoveAdsID, ProductType.NonConsumable);

        for (int i = 0; i < kProductIDs.Length; i++)
        {
            builder.AddProduct(kProductIDs[i], ProductType.Consumable);
        }

        UnityPurchasing.Initialize(this, builder);
    }


    private bool IsInitialized()
    {
        // Only say we are initialized if both the Purchasing references are set.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    public void Coin5000()
    {
        BuyProductID(kProductIDs[0], "1.99$");
    }

    public void Coin10000()
    {
        BuyProductID(kProductIDs[1],"3.99$");
    }

    public void Coin15000()
    {
        BuyProductID(kProductIDs[2],"5.99$");
    }

    public void Coin20000()
    {
        BuyProductID(kProductIDs[3],"6.99$");
    }

    public void Coin25000()
    {
        BuyProductID(kProductIDs[4],"7.99$");
    }

    public void Coin30000()
    {
        BuyProductID(kProductIDs[5],"8.99$");
    }

    public void Coin40000()
    {
        BuyProductID(kProductIDs[6],"9.99$");
    }

    public void Coin50000()
    {
        BuyProductID(kProductIDs[7], "10.99$");
    }

    public void RemoveAds()
    {
        BuyProductID(RemoveAdsID, "2.99$");
    }

    void BuyProductID(string productId,string priceValue)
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
                // ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed 
                // asynchronously.
                m_StoreController.InitiatePurchase(product, priceValue);
            }
            // Otherwise ...
            else
            {
                // ... report the product look-up failure situation  
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }
        // Otherwise ...
        else
        {
            // ... report the fact Purchasing has not succeeded initializing yet. Consider waiting longer or 
            // retrying initiailization.
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }


    // Restore purchases previously made by this customer. Some platforms automatically restore purchases, like Google. 
    // Apple currently requires explicit purchase restoration for IAP.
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
        // Store specific subsystem, for accessing device-specific store features.
        m_StoreExtensionProvider = extensions;
    }


    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }


    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // A non-consumable product has been purchased by this user.
        if (string.Equals(args.purchasedProduct.definition.id, RemoveAdsID, StringComparison.Ordinal))
        {
            AdManager.Instance.HideBanner();
            PlayerPrefs.SetInt("NOADS", 1);
        }

        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDs[0], StringComparison.Ordinal))
        {


        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDs[1], StringComparison.Ordinal))
        {

        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDs[2], StringComparison.Ordinal))
        {
        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDs[3], StringComparison.Ordinal))
        {
        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDs[4], StringComparison.Ordinal))
        {
        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDs[5], StringComparison.Ordinal))
        {
        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDs[6], StringComparison.Ordinal))
        {
        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDs[7], StringComparison.Ordinal))
        {
        }


        // Return a flag indicating whether this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
        // saving purchased products to the cloud, and when that save is delayed. 
        return PurchaseProcessingResult.Complete;
    }


    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
        // this reason with the user to guide their troubleshooting actions.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId , failureReason));
    }
}

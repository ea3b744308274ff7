using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
namespace CompleteProject
{
    /// <summary>
    /// Unity IAP reports back to this component through the IStoreListener callbacks. The store
    /// references are static, so every IAPManager instance shares one connection. Start on a later
    /// instance skips initialization once the references are set.
    /// </summary>
    public class IAPManager : MonoBehaviour, IStoreListener
    {

        /// <summary>
        /// Set only in OnInitialized, together with m_StoreExtensionProvider. IsInitialized checks
        /// both.
        /// </summary>
        private static IStoreController m_StoreController; // Reference to the Purchasing system.
        private static IExtensionProvider m_StoreExtensionProvider; // Reference to store-specific Purchasing subsystems.

        // Product identifiers for all products capable of being purchased:
        public static string PRODUCT_Bitcoin_x2 = "buybitcoins2";

        /// <summary>
        /// Each id string is used twice: it is registered with the builder and it is matched
        /// ordinally in ProcessPurchase. These are mutable statics, so reassigning one after
        /// InitializePurchasing leaves the store registration on the old value.
        /// </summary>
        public static string PRODUCT_Bitcoin_x5 = "buybitcoins5";

        public static string PRODUCT_Bitcoin_x10 = "buybitcoins10";

        public static string PRODUCT_Bitcoin_x50 = "buybitcoins50";
        public static string PRODUCT_Bitcoin_x100 = "buybitcoins100";
        public static string PRODUCT_Skin_1 = "buy_skin_1";
        public static string PRODUCT_Skin_3 = "buy_skin_3";
        public static string PRODUCT_Skin_5 = "buy_skin_5";

        /// <summary>
        /// Awake overwrites this, so the most recently awakened instance wins.
        /// </summary>
        public static IAPManager Instance { get; set; }

        /// <summary>
        /// Optional. RefreshBitcoinText does nothing while this is unassigned.
        /// </summary>
        public Text BitcoinText;
        /// <summary>
        /// Needs at least five entries, because OnInitialized writes indices 3 and 4.
        /// </summary>
        public Text[] SkinPrice;
        /// <summary>
        /// Must be assigned before any skin purchase arrives, because ProcessPurchase calls it for
        /// every skin id.
        /// </summary>
        public DarkWebManager DarkWebScript;
        public void RefreshBitcoinText()
        {
            if (BitcoinText != null)
            {
                BitcoinText.text = AllItems.instance.Bitcoins.ToString();
            }
        }
        private UnityChannelPurchaseReceipt Recipt;

        void Awake()
        {
            Instance = this;
        }

        void Start()
        {
            // If we haven't set up the Unity Purchasing reference
            if (m_StoreController == null)
            {
                // Begin to configure our connection to Purchasing
                InitializePurchasing();
            }
            // OnInitialized arrives asynchronously, so this usually finds the controller set only
            // when an earlier instance already completed initialization.
            if (m_StoreController != null)
            {
                Debug.Log("initialize");
            }
        }
        /// <summary>
        /// Returns early once initialized. A second call made while the first initialization is
        /// still pending is not blocked, because IsInitialized stays false until OnInitialized
        /// runs.
        /// </summary>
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

            builder.AddProduct(PRODUCT_Bitcoin_x2, ProductType.Consumable);
            // Consumables can be bought repeatedly. Each purchase arrives separately in
            // ProcessPurchase.
            builder.AddProduct(PRODUCT_Bitcoin_x5, ProductType.Consumable);
            builder.AddProduct(PRODUCT_Bitcoin_x10, ProductType.Consumable);
            builder.AddProduct(PRODUCT_Bitcoin_x50, ProductType.Consumable);
            builder.AddProduct(PRODUCT_Bitcoin_x100, ProductType.Consumable);
            // Non-consumables are owned once. On Apple platforms RestorePurchases can deliver them
            // to ProcessPurchase again.
            builder.AddProduct(PRODUCT_Skin_1, ProductType.NonConsumable);
            builder.AddProduct(PRODUCT_Skin_3, ProductType.NonConsumable);
            builder.AddProduct(PRODUCT_Skin_5, ProductType.NonConsumable);
            // Kick off the remainder of the set-up with an asynchrounous call, passing the configuration 
            // and this class' instance. Expect a response either in OnInitialized or OnInitializeFailed.
            UnityPurchasing.Initialize(this, builder);
        }
        /// <summary>
        /// Both references are assigned in the same callback, so checking both is equivalent to
        /// checking either.
        /// </summary>
        private bool IsInitialized()
        {
            // Only say we are initialized if both the Purchasing references are set.
            return m_StoreController != null && m_StoreExtensionProvider != null;
        }
        /// <summary>
        /// These Buy methods are parameterless public wrappers, usable as UI button callbacks. Each
        /// forwards one fixed id and returns before the purchase resolves.
        /// </summary>
        public void BuyBitcoins2()
        {
            // Buy the consumable product using its general identifier. Expect a response either 
            // through ProcessPurchase or OnPurchaseFailed asynchronously.
            BuyProductID(PRODUCT_Bitcoin_x2);
        }
        public void BuyBitcoins5()
        {
            // Buy the consumable product using its general identifier. Expect a response either 
            // through ProcessPurchase or OnPurchaseFailed asynchronously.
            BuyProductID(PRODUCT_Bitcoin_x5);
        }
        public void BuyBitcoins10()
        {
            // Buy the consumable product using its general identifier. Expect a response either 
            // through ProcessPurchase or OnPurchaseFailed asynchronously.
            BuyProductID(PRODUCT_Bitcoin_x10);
        }
        public void BuyBitcoins50()
        {
            // Buy the consumable product using its general identifier. Expect a response either 
            // through ProcessPurchase or OnPurchaseFailed asynchronously.
            BuyProductID(PRODUCT_Bitcoin_x50);
        }
        public void BuyBitcoins100()
        {
            // Buy the consumable product using its general identifier. Expect a response either 
            // through ProcessPurchase or OnPurchaseFailed asynchronously.
            BuyProductID(PRODUCT_Bitcoin_x100);
        }
        public void BuySkin1()
        {
            // Buy the non-consumable product using its general identifier. Expect a response either 
            // through ProcessPurchase or OnPurchaseFailed asynchronously.
            BuyProductID(PRODUCT_Skin_1);
        }
        public void BuySkin3()
        {
            // Buy the non-consumable product using its general identifier. Expect a response either 
            // through ProcessPurchase or OnPurchaseFailed asynchronously.
            BuyProductID(PRODUCT_Skin_3);
        }
        public void BuySkin5()
        {
            // Buy the non-consumable product using its general identifier. Expect a response either 
            // through ProcessPurchase or OnPurchaseFailed asynchronously.
            BuyProductID(PRODUCT_Skin_5);
        }
        /// <summary>
        /// Failures here are only logged. No UI callback follows, and neither ProcessPurchase nor
        /// OnPurchaseFailed is raised.
        /// </summary>
        void BuyProductID(string productId)
        {
            // If Purchasing has been initialized ...
            if (IsInitialized())
            {
                // ... look up the Product reference with the general product identifier and the Purchasing 
                // system's products collection.
                Product product = m_StoreController.products.WithID(productId);

                // If the looked up product exists and is available to purchase ...
                if (product != null && product.availableToPurchase)
                {
                    Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                    // The outcome arrives later in ProcessPurchase or OnPurchaseFailed, not from
                    // this call.
                    m_StoreController.InitiatePurchase(product);
                }
                else
                {
                    Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
                }
            }
            else
            {
                Debug.Log("BuyProductID FAIL. Not initialized.");
            }
        }
        /// <summary>
        /// Only OSX and iPhone players restore. Every other platform just logs.
        /// </summary>
        public void RestorePurchases()
        {
            // If Purchasing has not yet been set up ...
            if (!IsInitialized())
            {
                Debug.Log("RestorePurchases FAIL. Not initialized.");
                return;
            }

            // If we are running on an Apple device ...
            if (Application.platform == RuntimePlatform.OSXPlayer ||
                Application.platform == RuntimePlatform.IPhonePlayer)
            {
                Debug.Log("RestorePurchases started ...");
                var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
                // The callback flag only reports whether the restore ran. Each restored product
                // arrives separately through ProcessPurchase.
                apple.RestoreTransactions((result) => {
                    Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
                });
            }
            else
            {
                Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
            }
        }
        /// <summary>
        /// unity event:
        /// Called when Unity IAP is ready to make purchases.
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="extensions"></param>
        public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
        {
            Debug.Log("OnInitialized: PASS");

            // Overall Purchasing system, configured with products for this application.
            m_StoreController = controller;
            // Store specific subsystem, for accessing device-specific store features.
            m_StoreExtensionProvider = extensions;
            // Only skins 3 and 5 get store prices, written to SkinPrice[3] and SkinPrice[4]. These
            // literal ids duplicate PRODUCT_Skin_3 and PRODUCT_Skin_5, so renaming a constant
            // leaves these lookups on the old string. "?" is shown when the catalog lacks the id.
            if (m_StoreController.products.WithID("buy_skin_3") != null)
            {
                // The price string is formatted by the store in the user's currency.
                SkinPrice[3].text = m_StoreController.products.WithID("buy_skin_3").metadata.localizedPriceString;
            }
            else
            {
                SkinPrice[3].text = "?";
            }
            if (m_StoreController.products.WithID("buy_skin_5") != null)
            {
                SkinPrice[4].text = m_StoreController.products.WithID("buy_skin_5").metadata.localizedPriceString;
            }
            else
            {
                SkinPrice[4].text = "?";
            }
        }

        /// <summary>
        /// unity event:
        /// Called when Unity IAP encounters an unrecoverable initialization error.
        ///
        /// Note that this will not be called if Internet is unavailable; Unity IAP
        /// will attempt initialization until it becomes available.
        /// </summary>
        /// <param name="error"></param>
        public void OnInitializeFailed(InitializationFailureReason error)
        {
            // After this the references stay null, so every later Buy and Restore call logs "Not
            // initialized".
            Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
        }

        /// <summary>
        /// unity event:
        /// Called when a purchase completes.
        ///
        /// May be called at any time after OnInitialized().
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
        {
            // The Bitcoin grant is hard-coded per branch. For example, buybitcoins10 adds 10 to
            // the balance. Each branch saves before returning Complete.
            if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_Bitcoin_x2, StringComparison.Ordinal))
            {
                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
                AllItems.instance.Bitcoins += 2;
                AllItems.instance.SaveBitcoins();
            }
            else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_Bitcoin_x5, StringComparison.Ordinal))
            {
                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
                AllItems.instance.Bitcoins += 5;
                AllItems.instance.SaveBitcoins();
            }
            else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_Bitcoin_x10, StringComparison.Ordinal))
            {
                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
                AllItems.instance.Bitcoins += 10;
                AllItems.instance.SaveBitcoins();
            }
            else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_Bitcoin_x50, StringComparison.Ordinal))
            {
                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
                AllItems.instance.Bitcoins += 50;
                AllItems.instance.SaveBitcoins();
            }
            else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_Bitcoin_x100, StringComparison.Ordinal))
            {
                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
                AllItems.instance.Bitcoins += 100;
                AllItems.instance.SaveBitcoins();
            }
            else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_Skin_1, StringComparison.Ordinal))
            {
                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
                // Skin 1 is added directly, without touching the Bitcoin balance.
                DarkWebScript.AddSkin(1);
            }
            else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_Skin_3, StringComparison.Ordinal))
            {
                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
                // BuySkin has no cost case for 3 or 5, so it deducts 0. It adds the skin whenever
                // the balance is not negative.
                DarkWebScript.BuySkin(3);
            }
            else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_Skin_5, StringComparison.Ordinal))
            {
                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
                DarkWebScript.BuySkin(5);
            }
            else
            {
                // Unrecognized ids still fall through to return Complete, so the store treats them
                // as delivered.
                Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
            }
            // Runs for every product, including skins and unrecognized ids.
            RefreshBitcoinText();
            // Return a flag indicating wither this product has completely been received, or if the application needs 
            // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
            // saving purchased products to the cloud, and when that save is delayed. 
            return PurchaseProcessingResult.Complete;
        }

        /// <summary>
        /// unity event:
        /// Called when a purchase fails.
        /// </summary>
        /// <param name="product"></param>
        /// <param name="failureReason"></param>
        public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
        {
            // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
            // this reason with the user to guide their troubleshooting actions.
            Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
        }

        private int[] XIndexReturn(int[] Index, int count)
        {
            int[] tmpArray = Index;
            Index = new int[count];
            for (int i = 0; i < Index.Length - 1; i++)
            {
                Index[i] = tmpArray[i];
            }
            return Index;
        }
        private bool[] XIndexReturn(bool[] Index, int count)
        {
            bool[] tmpArray = Index;
            Index = new bool[count];
            for (int i = 0; i < Index.Length - 1; i++)
            {
                if (tmpArray.Length > i)
                {
                    Index[i] = tmpArray[i];
                }
            }
            return Index;
        }
    }
}

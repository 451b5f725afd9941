/*
 * Connects the game to Unity IAP and reports purchase outcomes through static events. Awake
 * records the first instance and, while no store controller is stored, runs InitializePurchasing.
 * That method registers the eight product IDs in _products as consumables and starts asynchronous
 * initialization. OnInitialized then fills the static controller and extension fields that
 * IsInitialized checks. Purchases are addressed by index into _products. Results reach subscribers
 * through successCall from ProcessPurchase or failCall from OnPurchaseFailed, so any reward
 * granting lives in those handlers.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;

namespace ZenmeNo
{
    public class ZenmeNoManager : MonoBehaviour, IStoreListener
    {
        public delegate void ZenmeNoEvent(Product product);

        /// <summary>
        /// Raised from ProcessPurchase before it returns Complete, so a handler has to grant the
        /// reward during the call. It is static, so subscribers do not depend on which instance
        /// received the callback.
        /// </summary>
        public static event ZenmeNoEvent successCall;
        public static event ZenmeNoEvent failCall;

        // Unity IAP objects 
        public static UnityEngine.Purchasing.IStoreController m_StoreController;          // The Unity Purchasing system.
        private static UnityEngine.Purchasing.IExtensionProvider m_StoreExtensionProvider;    // The store-specific Purchasing subsystems.

        /// <summary>
        /// Only the first Awake assigns this; later instances leave it pointing at the original.
        /// </summary>
        public static ZenmeNoManager instance;
        private static string _publicKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";

        public const string PRODUCTS_PREFIX = "com.rensavia.chichens.";
        public const string PRODUCT_GEMPACK_1 = "gempack1";
        public const string PRODUCT_GEMPACK_2 = "gempack2";
        public const string PRODUCT_GEMPACK_3 = "gempack3";
        public const string PRODUCT_GEMPACK_4 = "gempack4";
        public const string PRODUCT_SPECIALDEAL_1 = "specialdeal1";
        public const string PRODUCT_SPECIALDEAL_2 = "specialdeal2";
        public const string PRODUCT_SPECIALDEAL_3 = "specialdeal3";
        public const string PRODUCT_SPECIALDEAL_4 = "specialdeal4";

        /// <summary>
        /// Array order defines the index used by BuyProductID, GetProductNameByIndex and
        /// GetIndexWithID: index 0 is the prefix plus gempack1, and index 4 is the prefix plus
        /// specialdeal1.
        /// </summary>
        public static string[] _products = {
                            PRODUCTS_PREFIX+PRODUCT_GEMPACK_1,
                            PRODUCTS_PREFIX+PRODUCT_GEMPACK_2,
                            PRODUCTS_PREFIX+PRODUCT_GEMPACK_3,
                            PRODUCTS_PREFIX+PRODUCT_GEMPACK_4,
                            PRODUCTS_PREFIX+PRODUCT_SPECIALDEAL_1,
                            PRODUCTS_PREFIX+PRODUCT_SPECIALDEAL_2,
                            PRODUCTS_PREFIX+PRODUCT_SPECIALDEAL_3,
                            PRODUCTS_PREFIX+PRODUCT_SPECIALDEAL_4
                        };
        private void Awake()
        {
            if (instance == null)
            {
                instance = this;
            }

            if (m_StoreController == null)
            {
                InitializePurchasing();
            }
        }


        public void InitializePurchasing()
        {
            if (IsInitialized())
            {
                Debug.Log("ZenmeNo Aleady Initialized");
                return;
            }

            // Create a builder, first passing in a suite of Unity provided stores.
            var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

            // Add products.
            for (int i = 0; i < _products.Length; i++)
            {
                // The consumable type lets each pack be bought again after the previous purchase
                // is completed.
                builder.AddProduct(_products[i], ProductType.Consumable);
            }

            builder.Configure<IGooglePlayConfiguration>().SetPublicKey(_publicKey);

            // Kick off the remainder of the set-up with an asynchrounous call, passing the configuration 
            // and this class' instance. Expect a response either in OnInitialized or OnInitializeFailed.
            UnityPurchasing.Initialize(this, builder);
        }

        public bool IsInitialized()
        {
            // Only say we are initialized if both the Purchasing references are set.
            return m_StoreController != null && m_StoreExtensionProvider != null;
        }

        /// <summary>
        /// productIndex must lie in 0 to 7. The array is read before the initialization check, so
        /// an out-of-range value throws even when the store is not ready.
        /// </summary>
        public void BuyProductID(int productIndex)
        {
            string productId = _products[productIndex];
            if (IsInitialized())
            {
                Product product = m_StoreController.products.WithID(productId);
                // An unknown or unavailable product returns silently, raising neither event.
                if (product != null && product.availableToPurchase)
                {
                    m_StoreController.InitiatePurchase(product);
                }
            }
            else
            {
                Debug.Log("ZenmeNo BuyProductID FAIL. Not initialized.");
            }
        }

        /// <summary>
        /// Restores only on iPhone and macOS players after initialization; on other platforms it
        /// just logs.
        /// </summary>
        public void RestorePurchases()
        {
            if (!IsInitialized())
            {
                Debug.Log("ZenmeNo RestorePurchases FAIL. Not initialized.");

                return;
            }

            // If we are running on an Apple device ... 
            if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXPlayer)
            {
                Debug.Log("RestorePurchases started ...");

                // Fetch the Apple store-specific subsystem.
                var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();

                // Begin the asynchronous process of restoring purchases.
                apple.RestoreTransactions((result) =>
                {
                    Debug.Log("ZenmeNo RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
                });
            }
            else
            {
                Debug.Log("ZenmeNo RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
            }
        }

        //  
        // --- IStoreListener
        //

        public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
        {
            Debug.Log("OnInitialized: PASS");

            // Both fields are static, so once set they satisfy IsInitialized for every instance
            // and stop later Awake calls from reinitializing.
            m_StoreController = controller;
            m_StoreExtensionProvider = extensions;
        }


        public void OnInitializeFailed(InitializationFailureReason error)
        {
            Debug.Log("ZenmeNo OnInitializeFailed InitializationFailureReason:" + error);
        }

        /// <summary>
        /// Maps a product back to its position in _products, giving -1 when the ID is not listed.
        /// </summary>
        public static int GetIndexWithID(Product product)
        {
            return Array.IndexOf(_products, product.definition.id);
        }

        /// <summary>
        /// Returning Complete tells Unity IAP the transaction is finished, so it is not delivered
        /// again on the next launch.
        /// </summary>
        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
        {
            Debug.Log(string.Format("ZenmeNo ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

            if (successCall != null)
                successCall(args.purchasedProduct);

            // This only deals with consumable products, therefore we return Complete to let
            // them be consumed next time you purchase them.
            return PurchaseProcessingResult.Complete;
        }

        /// <summary>
        /// Returns an empty string until OnInitialized has stored the controller, and otherwise the
        /// store's localized title.
        /// </summary>
        public string GetProductNameById(string id)
        {
            if(m_StoreController == null)
            {
                return string.Empty;
            }
            Product product = m_StoreController.products.WithID(id);
            return product.metadata.localizedTitle;
        }

        public string GetProductNameByIndex(int index)
        {
          return GetProductNameById(_products[index]);
        }

        public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
        {
            if (failCall != null)
                failCall(product);

            // Logs the store-specific ID rather than the product ID used in _products.
            Debug.Log(string.Format("ZenmeNo OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
        }
    }
}

// Stand-in for the Unity IAP package (namespace UnityEngine.Purchasing): the builder, the store controller
// and the listener callbacks. No store is reached. UnityPurchasing.Initialize hands the builder's products to
// IStoreListener.OnInitialized at once, with titles and price strings from the small table below.
// A purchase is answered unpaid (OnPurchaseFailed, PaymentDeclined) unless the host approved it first:
// StandardPurchasingModule.ApproveNextPurchase() is for tests (and nothing else) to call; it lets exactly
// the next InitiatePurchase go to ProcessPurchase. No setting or environment variable approves a purchase.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        Consumable,
        NonConsumable,
        Subscription
    }

    public enum PurchaseProcessingResult
    {
        Complete,
        Pending
    }

    public enum PurchaseFailureReason
    {
        PurchasingUnavailable,
        ExistingPurchasePending,
        ProductUnavailable,
        SignatureInvalid,
        UserCancelled,
        PaymentDeclined,
        DuplicateTransaction,
        Unknown
    }

    public enum InitializationFailureReason
    {
        PurchasingUnavailable,
        NoProductsAvailable,
        AppNotKnown
    }

    public interface IPurchasingModule { }
    public interface IStoreConfiguration { }
    public interface IStoreExtension { }

    public interface IGooglePlayConfiguration : IStoreConfiguration
    {
        void SetPublicKey(string key);
    }

    public interface IAppleExtensions : IStoreExtension
    {
        void RestoreTransactions(Action<bool> callback);
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : IStoreExtension;
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
    }

    public class ProductDefinition
    {
        public string id { get; private set; }
        public string storeSpecificId { get; private set; }
        public ProductType type { get; private set; }

        public ProductDefinition(string id, string storeSpecificId, ProductType type)
        {
            this.id = id;
            this.storeSpecificId = storeSpecificId;
            this.type = type;
        }
    }

    public class ProductMetadata
    {
        public string localizedTitle { get; private set; }
        public string localizedPriceString { get; private set; }

        public ProductMetadata(string title, string priceString)
        {
            localizedTitle = title;
            localizedPriceString = priceString;
        }
    }

    public class Product
    {
        public ProductDefinition definition { get; private set; }
        public ProductMetadata metadata { get; private set; }
        public bool availableToPurchase { get; private set; }

        internal Product(ProductDefinition definition, ProductMetadata metadata)
        {
            this.definition = definition;
            this.metadata = metadata;
            // Every product is marked purchasable in this stub; in Unity IAP this value comes from
            // the store's answer and can be false.
            availableToPurchase = true;
        }
    }

    public class ProductCollection
    {
        readonly List<Product> list;

        internal ProductCollection(List<Product> products)
        {
            list = products;
        }

        public Product[] all { get { return list.ToArray(); } }

        /// <summary>The product with this id (or store-specific id), or null.</summary>
        public Product WithID(string id)
        {
            foreach (Product p in list)
            {
                if (p.definition.id == id || p.definition.storeSpecificId == id) return p;
            }
            return null;
        }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; private set; }

        internal PurchaseEventArgs(Product product)
        {
            purchasedProduct = product;
        }
    }

    public class StandardPurchasingModule : IPurchasingModule
    {
        static StandardPurchasingModule instance;
        static bool approveNext;

        public static StandardPurchasingModule Instance()
        {
            if (instance == null) instance = new StandardPurchasingModule();
            return instance;
        }

        /// <summary>
        /// Host side, for tests only: the store approves (pays) the next purchase, and only that one.
        /// </summary>
        public static void ApproveNextPurchase()
        {
            approveNext = true;
        }

        internal static bool TakeApproval()
        {
            bool approved = approveNext;
            approveNext = false;
            return approved;
        }

        internal static void HostReset()
        {
            approveNext = false;
        }

        // Titles and price strings the stand-in store reports, by product id (the game's product list).
        static readonly Dictionary<string, string[]> table = new Dictionary<string, string[]>
        {
            { "com.rensavia.chichens.gempack1", new[] { "25 Gems", "$0.99" } },
            { "com.rensavia.chichens.gempack2", new[] { "60 Gems", "$1.99" } },
            { "com.rensavia.chichens.gempack3", new[] { "100 Gems", "$2.99" } },
            { "com.rensavia.chichens.gempack4", new[] { "300 Gems", "$7.99" } },
            { "com.rensavia.chichens.specialdeal1", new[] { "Starter Pack", "$1.99" } },
            { "com.rensavia.chichens.specialdeal2", new[] { "35 Gems + 500 Coins", "$2.99" } },
            { "com.rensavia.chichens.specialdeal3", new[] { "75 Gems + 500 Coins", "$4.99" } },
            { "com.rensavia.chichens.specialdeal4", new[] { "150 Gems + 500 Coins", "$8.99" } },
        };

        internal static ProductMetadata MetadataFor(string id)
        {
            string[] row;
            if (table.TryGetValue(id, out row)) return new ProductMetadata(row[0], row[1]);
            // An id missing from the table still becomes a purchasable product here, titled with
            // its own id and given this fixed price string, whereas a real store supplies its own
            // metadata and reports a product it does not know as unavailable.
            return new ProductMetadata(id, "$0.99");
        }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> definitions = new List<ProductDefinition>();
        readonly GooglePlayConfiguration googlePlay = new GooglePlayConfiguration();

        ConfigurationBuilder() { }

        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
        {
            // The purchasing modules passed in are ignored in this stub; Unity IAP uses them to
            // choose the store it talks to.
            return new ConfigurationBuilder();
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            definitions.RemoveAll(d => d.id == id);
            definitions.Add(new ProductDefinition(id, id, type));
            return this;
        }

        public T Configure<T>() where T : IStoreConfiguration
        {
            if (googlePlay is T) return (T)(object)googlePlay;
            throw new ArgumentException("No store configuration of type " + typeof(T).Name);
        }

        class GooglePlayConfiguration : IGooglePlayConfiguration
        {
            internal string publicKey;

            public void SetPublicKey(string key)
            {
                publicKey = key;
            }
        }
    }

    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            if (builder.definitions.Count == 0)
            {
                listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
                return;
            }
            var products = new List<Product>();
            foreach (ProductDefinition d in builder.definitions)
            {
                products.Add(new Product(d, StandardPurchasingModule.MetadataFor(d.id)));
            }
            var store = new StandInStore(listener, new ProductCollection(products));
            // OnInitialized runs before Initialize returns, with no store round trip; in Unity IAP
            // the callback arrives later, once the store has answered.
            listener.OnInitialized(store, store);
        }

        // The store controller and the extension provider the listener receives.
        class StandInStore : IStoreController, IExtensionProvider, IAppleExtensions
        {
            readonly IStoreListener listener;

            public StandInStore(IStoreListener listener, ProductCollection products)
            {
                this.listener = listener;
                this.products = products;
            }

            public ProductCollection products { get; private set; }

            public void InitiatePurchase(Product product)
            {
                if (product == null || products.WithID(product.definition.id) != product || !product.availableToPurchase)
                {
                    listener.OnPurchaseFailed(product, PurchaseFailureReason.ProductUnavailable);
                    return;
                }
                if (StandardPurchasingModule.TakeApproval())
                {
                    // The Complete or Pending result is dropped here, so a Pending purchase is
                    // never held open awaiting confirmation as Unity IAP would hold it.
                    listener.ProcessPurchase(new PurchaseEventArgs(product));
                }
                else
                {
                    // Without an approval, every valid purchase is declined at once; a real store
                    // would show its own payment flow instead.
                    listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                }
            }

            public T GetExtension<T>() where T : IStoreExtension
            {
                if (this is T) return (T)(object)this;
                throw new ArgumentException("No store extension of type " + typeof(T).Name);
            }

            // Nothing was ever bought from this store, so there is nothing to restore: success at once.
            public void RestoreTransactions(Action<bool> callback)
            {
                if (callback != null) callback(true);
            }
        }
    }
}

// Stand-in for the Unity IAP (In-App Purchasing) service, written from the game's calls (CompleteProject/IAPManager); no store, nothing is ever paid.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        Consumable,
        NonConsumable,
        Subscription,
    }

    /// <summary>What ProcessPurchase tells the store about a delivered purchase.</summary>
    public enum PurchaseProcessingResult
    {
        Complete,
        Pending,
    }

    /// <summary>Why initialisation failed: the stand-in fails only when no product was added.</summary>
    public enum InitializationFailureReason
    {
        NoProductsAvailable,
    }

    /// <summary>Why a purchase failed: the stand-in store declines every payment.</summary>
    public enum PurchaseFailureReason
    {
        PaymentDeclined,
    }

    public class ProductDefinition
    {
        internal ProductDefinition(string id)
        {
            this.id = id;
        }

        public string id { get; }

        /// <summary>No store maps ids here, so it is the same as <see cref="id"/>.</summary>
        public string storeSpecificId => id;
    }

    public class ProductMetadata
    {
        /// <summary>
        /// A price string is the store's answer and no store answers here, so it is empty.
        /// </summary>
        public string localizedPriceString { get; } = "";
    }

    public class Product
    {
        /// <summary>A product with this id; a test makes one to build a <see cref="PurchaseEventArgs"/>.</summary>
        public Product(string id)
        {
            if (id == null) throw new ArgumentNullException(nameof(id));
            definition = new ProductDefinition(id);
        }

        public ProductDefinition definition { get; }
        public ProductMetadata metadata { get; } = new ProductMetadata();

        /// <summary>Every product is offered; the purchase itself is what fails.</summary>
        public bool availableToPurchase => true;
    }

    /// <summary>The products the controller was built with.</summary>
    public class ProductCollection
    {
        private readonly List<Product> products = new List<Product>();

        internal ProductCollection(IEnumerable<Product> products)
        {
            this.products.AddRange(products);
        }

        /// <summary>The product with this id, or null if none was added.</summary>
        public Product WithID(string id)
        {
            return products.Find(p => string.Equals(p.definition.id, id, StringComparison.Ordinal));
        }
    }

    /// <summary>A delivered purchase, handed to <see cref="IStoreListener.ProcessPurchase"/>.</summary>
    public class PurchaseEventArgs
    {
        /// <summary>
        /// The stand-in store never makes one: a test that wants a purchase delivered makes it and
        /// calls the listener's ProcessPurchase itself.
        /// </summary>
        public PurchaseEventArgs(Product purchasedProduct)
        {
            this.purchasedProduct = purchasedProduct ?? throw new ArgumentNullException(nameof(purchasedProduct));
        }

        public Product purchasedProduct { get; }
    }

    /// <summary>Declared by IAPManager as a field and never read; nothing to hold.</summary>
    public class UnityChannelPurchaseReceipt
    {
    }

    /// <summary>The game's side of the store: told of initialisation and of purchase outcomes.</summary>
    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args);
        void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IExtensionProvider
    {
        /// <summary>The store-specific extension of type T, or null if there is none.</summary>
        T GetExtension<T>();
    }

    public interface IAppleExtensions
    {
        void RestoreTransactions(Action<bool> callback);
    }

    /// <summary>The module passed to <see cref="ConfigurationBuilder.Instance"/>; carries nothing.</summary>
    public class StandardPurchasingModule
    {
        private StandardPurchasingModule()
        {
        }

        public static StandardPurchasingModule Instance()
        {
            return new StandardPurchasingModule();
        }
    }

    /// <summary>Collects the products to sell, for <see cref="UnityPurchasing.Initialize"/>.</summary>
    public class ConfigurationBuilder
    {
        internal readonly List<Product> Products = new List<Product>();

        private ConfigurationBuilder()
        {
        }

        public static ConfigurationBuilder Instance(StandardPurchasingModule module)
        {
            return new ConfigurationBuilder();
        }

        /// <summary>
        /// Adds a product with this id (a second add of the same id is ignored). The type is accepted
        /// and not kept: the stand-in store treats every kind alike, since every purchase fails.
        /// </summary>
        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            if (id == null) throw new ArgumentNullException(nameof(id));
            if (!Products.Exists(p => p.definition.id == id))
                Products.Add(new Product(id));
            return this;
        }
    }

    public static class UnityPurchasing
    {
        /// <summary>
        /// Builds a controller holding the builder's products and answers at once through
        /// listener.OnInitialized; with no products it answers OnInitializeFailed(NoProductsAvailable).
        /// </summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            if (listener == null) throw new ArgumentNullException(nameof(listener));
            if (builder == null) throw new ArgumentNullException(nameof(builder));
            if (builder.Products.Count == 0)
            {
                listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
                return;
            }
            var controller = new StandInStoreController(listener, builder.Products);
            listener.OnInitialized(controller, new StandInExtensionProvider());
        }
    }

    /// <summary>
    /// The stand-in store: every purchase is declined through OnPurchaseFailed. There is no setting
    /// that makes it pay; a test delivers a purchase by calling ProcessPurchase itself.
    /// </summary>
    internal sealed class StandInStoreController : IStoreController
    {
        private readonly IStoreListener listener;

        internal StandInStoreController(IStoreListener listener, IEnumerable<Product> products)
        {
            this.listener = listener;
            this.products = new ProductCollection(products);
        }

        public ProductCollection products { get; }

        public void InitiatePurchase(Product product)
        {
            if (product == null) throw new ArgumentNullException(nameof(product));
            listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
        }
    }

    internal sealed class StandInExtensionProvider : IExtensionProvider
    {
        private readonly IAppleExtensions apple = new StandInAppleExtensions();

        public T GetExtension<T>()
        {
            return apple is T extension ? extension : default;
        }
    }

    internal sealed class StandInAppleExtensions : IAppleExtensions
    {
        /// <summary>No store is reached and nothing is restored: answers false at once.</summary>
        public void RestoreTransactions(Action<bool> callback)
        {
            callback?.Invoke(false);
        }
    }
}

namespace UnityEngine.Purchasing.Extension
{
    // Placeholder: the game only names this namespace in a `using` line (spawnParts.Cores6To12.cs); a
    // namespace exists only if it holds a type, so this one holds this unused internal type.
    internal static class NamespacePlaceholder
    {
    }
}

namespace UnityEngine.SocialPlatforms.Impl
{
    // Placeholder: the game only names this namespace in a `using` line (spawnParts.Cores6To12.cs); a
    // namespace exists only if it holds a type, so this one holds this unused internal type.
    internal static class NamespacePlaceholder
    {
    }
}

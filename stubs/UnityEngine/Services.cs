// Stand-ins for the services that can't run here: ads (UnityEngine.Advertisements), billing (UnityEngine.Purchasing)
// and the PreciseLocale plugin. No ad is ever ready. The billing service declines every purchase and gives no prices;
// only a test's own call may approve one. Nothing is invented: no prices, no receipts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        public static void Initialize(string gameId, bool testMode = false) { }
        public static bool IsReady() => false;
        /// <summary>
        /// The callback runs at once, inside Show, with Failed, whereas Unity shows the ad and
        /// reports the result when it closes.
        /// </summary>
        public static void Show(string placementId, ShowOptions options) => options?.resultCallback?.Invoke(ShowResult.Failed);
    }
}

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable }
    public enum PurchaseProcessingResult { Complete }
    public enum PurchaseFailureReason { ProductUnavailable, PaymentDeclined }
    /// <summary>
    /// Unlike Unity's, this enum has no members.
    /// </summary>
    public enum InitializationFailureReason { }

    public class ProductDefinition
    {
        public string id { get; }
        public ProductDefinition(string id) { this.id = id; }
    }

    public class ProductMetadata
    {
        // The store gives no prices here.
        public string localizedPriceString => string.Empty;
    }

    public class Product
    {
        internal Product(ProductDefinition definition) { this.definition = definition; }
        public ProductDefinition definition { get; }
        public ProductMetadata metadata { get; } = new ProductMetadata();
    }

    public class ProductCollection
    {
        internal readonly List<Product> list = new List<Product>();
        public Product WithID(string id) => list.FirstOrDefault(p => p.definition.id == id);
    }

    public class PurchaseEventArgs
    {
        internal PurchaseEventArgs(Product product) { purchasedProduct = product; }
        public Product purchasedProduct { get; }
    }

    public interface IExtensionProvider { }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(string productId);
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
    }

    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> products = new List<ProductDefinition>();
        public static ConfigurationBuilder Instance(StandardPurchasingModule module) => new ConfigurationBuilder();
        /// <summary>
        /// The product type is dropped, so consumable and non-consumable products behave alike
        /// here, unlike Unity, which keeps the type in the product definition.
        /// </summary>
        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.Add(new ProductDefinition(id));
            return this;
        }
    }

    public static class UnityPurchasing
    {
        private static readonly Queue<string> approved = new Queue<string>();

        /// <summary>For a test only: the next purchase of this product is approved by the store.</summary>
        public static void ApproveNextPurchaseForTest(string productId) => approved.Enqueue(productId);

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var controller = new StoreController(listener);
            foreach (ProductDefinition d in builder.products) controller.products.list.Add(new Product(d));
            // Initialization here always succeeds a frame later, and nothing in these stubs calls
            // OnInitializeFailed, unlike Unity, which reports failures there.
            EngineLoop.NextFrame(() => listener.OnInitialized(controller, new Extensions()));
        }

        private sealed class Extensions : IExtensionProvider { }

        private sealed class StoreController : IStoreController
        {
            private readonly IStoreListener listener;
            public StoreController(IStoreListener listener) { this.listener = listener; }
            public ProductCollection products { get; } = new ProductCollection();

            // The store answers a frame later: declined, unless a test approved this product.
            public void InitiatePurchase(string productId)
            {
                Product product = products.WithID(productId);
                EngineLoop.NextFrame(() =>
                {
                    if (product == null) { listener.OnPurchaseFailed(null, PurchaseFailureReason.ProductUnavailable); return; }
                    if (approved.Count > 0 && approved.Peek() == productId)
                    {
                        approved.Dequeue();
                        listener.ProcessPurchase(new PurchaseEventArgs(product));
                    }
                    else listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                });
            }
        }
    }
}

/// <summary>Stand-in for the PreciseLocale plugin: the device's language and region, from the current culture.</summary>
public static class PreciseLocale
{
    public static string GetLanguage() => CultureInfo.CurrentUICulture.Name.Split('-')[0];
    public static string GetRegion()
    {
        string[] parts = CultureInfo.CurrentUICulture.Name.Split('-');
        return parts.Length > 1 ? parts[parts.Length - 1] : string.Empty;
    }
}

/*
 * Connects the game to the store's in-app purchasing. InitializePurchasing registers nine product
 * ids and hands this object to UnityPurchasing, which answers later through OnInitialized or
 * OnInitializeFailed. OnInitialized keeps the store controller, whose presence is what
 * IsInitialized reports, and fills the public price strings with the store's localized prices.
 * TryPurchase passes an id to that controller. The store replies through ProcessPurchase, which
 * writes what the product gives to the database, or through OnPurchaseFailed; both then notify any
 * open ShopManager.
 */
using UnityEngine;
using UnityEngine.Purchasing;

namespace Brirovex
{
    /// <summary>
    /// In-app purchases through the store: initializes the products, keeps their store prices and buys them.
    /// </summary>
    public class Purchaser : IStoreListener
    {
        /// <summary>
        /// This stays null until the store calls OnInitialized.
        /// </summary>
        private IStoreController storeController;

        /// <summary>
        /// These are the localized prices shown by the shop. Each stays empty until OnInitialized,
        /// or for a product the store doesn't return.
        /// </summary>
        public string Prc_5Pointers = string.Empty;
        public string Prc_10Pointers = string.Empty;
        public string Prc_15Pointers = string.Empty;
        public string Prc_5Warps = string.Empty;
        public string Prc_10Warps = string.Empty;
        public string Prc_15Warps = string.Empty;
        public string Prc_UnlockSpeed = string.Empty;
        public string Prc_UnlockAllLevels = string.Empty;
        public string Prc_Package1 = string.Empty;

        public void InitializePurchasing()
        {
            if (IsInitialized())
            {
                return;
            }
            // Consumables can be bought again and again; the three non-consumables are owned once.
            // These ids must match the cases in ProcessPurchase, or a purchase completes without
            // granting anything.
            var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
            builder.AddProduct("5_pointers", ProductType.Consumable);
            builder.AddProduct("10_pointers", ProductType.Consumable);
            builder.AddProduct("15_pointers", ProductType.Consumable);
            builder.AddProduct("5_warps", ProductType.Consumable);
            builder.AddProduct("10_warps", ProductType.Consumable);
            builder.AddProduct("15_warps", ProductType.Consumable);
            builder.AddProduct("unlock_speed", ProductType.NonConsumable);
            builder.AddProduct("unlock_all_levels", ProductType.NonConsumable);
            builder.AddProduct("package_1", ProductType.NonConsumable);
            // Initialization is asynchronous, so prices and purchases aren't available right after
            // this call.
            UnityPurchasing.Initialize(this, builder);
        }

        public bool IsInitialized()
        {
            return storeController != null;
        }

        public void TryPurchase(string productId)
        {
            // This needs OnInitialized to have run first. The outcome comes back through
            // ProcessPurchase or OnPurchaseFailed, not as a return value.
            storeController.InitiatePurchase(productId);
        }

        public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
        {
            // The controller is stored first because GetPrice reads it.
            storeController = controller;
            Prc_5Pointers = GetPrice("5_pointers");
            Prc_10Pointers = GetPrice("10_pointers");
            Prc_15Pointers = GetPrice("15_pointers");
            Prc_5Warps = GetPrice("5_warps");
            Prc_10Warps = GetPrice("10_warps");
            Prc_15Warps = GetPrice("15_warps");
            Prc_UnlockSpeed = GetPrice("unlock_speed");
            Prc_UnlockAllLevels = GetPrice("unlock_all_levels");
            Prc_Package1 = GetPrice("package_1");
        }

        private string GetPrice(string productId)
        {
            Product product = storeController.products.WithID(productId);
            // A product the store didn't return yields an empty price instead of a null reference.
            return product == null ? string.Empty : product.metadata.localizedPriceString;
        }

        public void OnInitializeFailed(InitializationFailureReason error)
        {
            // The failure is only logged: the controller and prices stay unset, and a later
            // InitializePurchasing call tries again.
            Debug.Log("Purchasing failed to initialize: " + error);
        }

        // the store approved a purchase: save what the product gives, then let the open shop show it
        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
        {
            string productId = args.purchasedProduct.definition.id;
            Debug.Log("Purchased: " + productId);
            switch (productId)
            {
                case "5_pointers":
                    SqliteMethods.AddPointerCount(5);
                    break;
                case "10_pointers":
                    SqliteMethods.AddPointerCount(10);
                    break;
                case "15_pointers":
                    SqliteMethods.AddPointerCount(15);
                    break;
                case "5_warps":
                    SqliteMethods.AddWarpCount(5);
                    break;
                case "10_warps":
                    SqliteMethods.AddWarpCount(10);
                    break;
                case "15_warps":
                    SqliteMethods.AddWarpCount(15);
                    break;
                case "unlock_speed":
                    SqliteMethods.SetInfiniteSpeed();
                    break;
                case "unlock_all_levels":
                    SqliteMethods.SetUnlockAllLevels();
                    break;
                case "package_1":
                    // fast speed and all levels, with 15 pointer sets and 15 warps
                    SqliteMethods.SetInfiniteSpeed();
                    SqliteMethods.SetUnlockAllLevels();
                    SqliteMethods.AddPointerCount(15);
                    SqliteMethods.AddWarpCount(15);
                    break;
            }
            // Every approved product reaches this point, including an id with no case, which
            // grants nothing. Returning Complete tells the store the transaction is finished, so
            // it is not delivered again.
            BuyCompleted(productId);
            return PurchaseProcessingResult.Complete;
        }

        public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
        {
            Debug.Log("Purchase failed: " + (product == null ? "?" : product.definition.id) + ", " + failureReason);
            // A failure reaches the shop as the result ERROR instead of a product id.
            BuyCompleted("ERROR");
        }

        // the open shop shows what was bought, or its error panel
        private static void BuyCompleted(string result)
        {
            // This searches the loaded scene for a ShopManager. When no shop is open the result is
            // dropped, but whatever ProcessPurchase saved stays in the database.
            ShopManager shop = Object.FindObjectOfType<ShopManager>();
            if (shop != null)
            {
                shop.BuyCompletedCallback(result);
            }
        }
    }
}

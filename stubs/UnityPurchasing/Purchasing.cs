// Stand-in for the in-app purchase service: a store that answers unpaid, on the engine's next
// frame, to the listener given to Initialize. Only a test's own call to StandInStore.SetPaid makes
// it answer paid.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        Consumable,
        NonConsumable
    }

    public enum PurchaseProcessingResult
    {
        /// <summary>
        /// Unity IAP also has Pending, which this stub lacks.
        /// </summary>
        Complete
    }

    public enum PurchaseFailureReason
    {
        /// <summary>
        /// Unity IAP defines several more reasons, and this stub has only the one it sends.
        /// </summary>
        PaymentDeclined
    }

    // The stand-in store always initializes.
    public enum InitializationFailureReason
    {
    }

    public class ProductDefinition
    {
        public string id;
        public string storeSpecificId;
        public ProductType type;
    }

    public class Product
    {
        public ProductDefinition definition;
        public bool availableToPurchase;
    }

    public class ProductCollection
    {
        internal readonly List<Product> all = new List<Product>();

        public Product WithID(string id)
        {
            return all.Find(p => p.definition.id == id);
        }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct;
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IStoreExtension
    {
    }

    public interface IAppleExtensions : IStoreExtension
    {
        void RestoreTransactions(Action<bool> callback);
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : IStoreExtension;
    }

    public interface IPurchasingModule
    {
    }

    public class StandardPurchasingModule : IPurchasingModule
    {
        public static StandardPurchasingModule Instance()
        {
            return new StandardPurchasingModule();
        }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> products = new List<ProductDefinition>();

        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
        {
            return new ConfigurationBuilder();
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.Add(new ProductDefinition { id = id, storeSpecificId = id, type = type });
            return this;
        }
    }

    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            StandInStore store = new StandInStore(listener);
            foreach (ProductDefinition definition in builder.products)
                store.products.all.Add(new Product { definition = definition, availableToPurchase = true });
            store.Answer("initialized with " + store.products.all.Count + " product(s)", () => listener.OnInitialized(store, store));
        }
    }

    /// <summary>
    /// The store's side: the controller, the extensions and the Apple extension in one.
    /// </summary>
    public class StandInStore : IStoreController, IExtensionProvider, IAppleExtensions
    {
        static bool paid;
        readonly IStoreListener listener;

        internal StandInStore(IStoreListener listener)
        {
            this.listener = listener;
        }

        /// <summary>
        /// For a test's own call only: whether the user pays for what is bought.
        /// </summary>
        public static void SetPaid(bool value)
        {
            paid = value;
        }

        public ProductCollection products { get; } = new ProductCollection();

        public T GetExtension<T>() where T : IStoreExtension
        {
            return (T)(object)this;
        }

        public void InitiatePurchase(Product product)
        {
            if (paid)
                Answer("paid for " + product.definition.id, () => listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product }));
            else
                Answer("payment declined for " + product.definition.id, () => listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined));
        }

        public void RestoreTransactions(Action<bool> callback)
        {
            // Unlike a real store, which restores what the user owns, this stub restores every
            // non-consumable product once SetPaid(true) has been called, whether it was bought or
            // not.
            List<Product> owned = paid ? products.all.FindAll(p => p.definition.type != ProductType.Consumable) : new List<Product>();
            Answer("restored " + owned.Count + " purchase(s)", () =>
            {
                callback(true);
                foreach (Product product in owned)
                    listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
            });
        }

        internal void Answer(string what, Action answer)
        {
            Host.Later(() =>
            {
                Debug.Log("[store] " + what);
                answer();
            });
        }
    }
}

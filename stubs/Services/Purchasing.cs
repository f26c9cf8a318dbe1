// Stand-in for the in-app purchase service (UnityEngine.Purchasing). No store is reached:
// Initialize hands the listener a controller with the products the builder holds, and every
// purchase is answered unpaid (OnPurchaseFailed) on the next frame. Only a test's own call to
// StandInStore.PayNextPurchase makes the next answer paid (ProcessPurchase with that product).
// Apple restore answers that there is nothing to restore.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
	public enum ProductType { Consumable, NonConsumable }
	public enum PurchaseProcessingResult { Complete }
	public enum PurchaseFailureReason { PaymentDeclined }
	public enum InitializationFailureReason { }

	public static class AppleAppStore { public const string Name = "AppleAppStore"; }
	public static class GooglePlay { public const string Name = "GooglePlay"; }

	public class IDs : IEnumerable<KeyValuePair<string, string>>
	{
		readonly List<KeyValuePair<string, string>> ids = new List<KeyValuePair<string, string>> ();
		public void Add (string id, string store) { ids.Add (new KeyValuePair<string, string> (store, id)); }
		public IEnumerator<KeyValuePair<string, string>> GetEnumerator () { return ids.GetEnumerator (); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () { return ids.GetEnumerator (); }
	}

	public class StandardPurchasingModule
	{
		public static StandardPurchasingModule Instance () { return new StandardPurchasingModule (); }
	}

	public class ConfigurationBuilder
	{
		internal readonly List<Product> products = new List<Product> ();

		public static ConfigurationBuilder Instance (StandardPurchasingModule module) { return new ConfigurationBuilder (); }

		/// <summary>
		/// The store IDs argument is ignored, so storeSpecificId always equals the product id;
		/// Unity IAP takes the store-specific id from the IDs given for the current store.
		/// </summary>
		public ConfigurationBuilder AddProduct (string id, ProductType type, IDs storeIds)
		{
			products.Add (new Product { definition = new ProductDefinition { id = id, storeSpecificId = id, type = type } });
			return this;
		}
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
		public bool availableToPurchase = true;
	}

	public class ProductCollection
	{
		internal readonly List<Product> all;
		internal ProductCollection (List<Product> all) { this.all = all; }
		public Product WithID (string id) { return all.FirstOrDefault (p => p.definition.id == id); }
	}

	public class PurchaseEventArgs
	{
		public Product purchasedProduct;
	}

	public interface IStoreListener
	{
		void OnInitialized (IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed (InitializationFailureReason reason);
		PurchaseProcessingResult ProcessPurchase (PurchaseEventArgs e);
		void OnPurchaseFailed (Product product, PurchaseFailureReason reason);
	}

	public interface IStoreController
	{
		ProductCollection products { get; }
		void InitiatePurchase (Product product);
	}

	public interface IStoreExtension
	{
	}

	public interface IAppleExtensions : IStoreExtension
	{
		void RestoreTransactions (Action<bool> callback);
	}

	public interface IExtensionProvider
	{
		T GetExtension<T> () where T : IStoreExtension;
	}

	/// <summary>The store's side: what was asked of it, and the one switch a test may throw.</summary>
	public static class StandInStore
	{
		static bool payNext;
		public static readonly List<string> Requested = new List<string> ();

		/// <summary>For a test's own call only: the next purchase is answered paid.</summary>
		public static void PayNextPurchase () { payNext = true; }

		internal static bool TakePaid ()
		{
			bool paid = payNext;
			payNext = false;
			return paid;
		}
	}

	class StandInController : IStoreController, IExtensionProvider, IAppleExtensions
	{
		readonly IStoreListener listener;
		public ProductCollection products { get; private set; }

		public StandInController (IStoreListener listener, List<Product> all)
		{
			this.listener = listener;
			products = new ProductCollection (all);
		}

		public void InitiatePurchase (Product product)
		{
			StandInStore.Requested.Add (product.definition.id);
			Debug.Log ("Store purchase requested: " + product.definition.id);
			bool paid = StandInStore.TakePaid ();
			Engine.Later (() => {
				if (paid) {
					listener.ProcessPurchase (new PurchaseEventArgs { purchasedProduct = product });
				} else {
					listener.OnPurchaseFailed (product, PurchaseFailureReason.PaymentDeclined);
				}
			});
		}

		public T GetExtension<T> () where T : IStoreExtension { return (T)(object)this; }

		public void RestoreTransactions (Action<bool> callback) { callback (true); }
	}

	public static class UnityPurchasing
	{
		/// <summary>
		/// Unlike Unity IAP, which answers asynchronously and can report OnInitializeFailed, this
		/// stub calls OnInitialized before Initialize returns and never calls OnInitializeFailed.
		/// </summary>
		public static void Initialize (IStoreListener listener, ConfigurationBuilder builder)
		{
			StandInController controller = new StandInController (listener, builder.products);
			listener.OnInitialized (controller, controller);
		}
	}
}

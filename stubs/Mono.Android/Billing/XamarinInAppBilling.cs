// Stand-in for the Xamarin.InAppBilling component (not the real library). It talks to the in-memory
// store of StandIn.BillingStandIn: product queries answer with the asked SKUs, nothing is owned unless a
// test marked it, and a purchase ends as cancelled by the user. No signature is checked: the stand-in's
// purchases carry none.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Host;
using StandIn;

namespace Xamarin.InAppBilling
{
	public static class BillingResult
	{
		public const int OK = 0;
		public const int UserCancelled = 1;
		/// <summary>The other spelling the app uses; the same code.</summary>
		public const int UserCanceled = UserCancelled;
		public const int ServiceUnavailable = 2;
		public const int BillingUnavailable = 3;
		public const int ItemUnavailable = 4;
		public const int DeveloperError = 5;
		public const int Error = 6;
		public const int ItemAlreadyOwned = 7;
		public const int ItemNotOwned = 8;
	}

	public enum InAppBillingErrorType
	{
		General,
		BadResponse,
		Canceled
	}

	public class Product
	{
		public string ProductId { get; set; }
		public string Type { get; set; }
		public string Title { get; set; }
		public string Description { get; set; }
		public string Price { get; set; }
	}

	public class Purchase
	{
		public string ProductId { get; set; }
		public string OrderId { get; set; }
		public string PurchaseToken { get; set; }
		/// <summary>0 = purchased.</summary>
		public int PurchaseState { get; set; }
	}

	public delegate void OnConnectedDelegate ();
	public delegate void InAppBillingErrorDelegate (InAppBillingErrorType error, string message);
	public delegate void InAppBillingProcessingErrorDelegate (string message);
	public delegate void OnGetProductsErrorDelegate (int responseCode, Bundle ownedItems);
	public delegate void OnInvalidOwnedItemsBundleReturnedDelegate (Bundle ownedItems);
	public delegate void OnPurchaseFailedValidationDelegate (Purchase purchase, string purchaseData, string purchaseSignature);
	public delegate void OnProductPurchasedDelegate (int response, Purchase purchase, string purchaseData, string purchaseSignature);
	public delegate void OnProductPurchaseErrorDelegate (int responseCode, string sku);

	public class InAppBillingServiceConnection : IDisposable
	{
		object connecting;

		/// <summary>The public key is not used: the stand-in's purchases carry no signature to check.</summary>
		public InAppBillingServiceConnection (Activity activity, string publicKey) { }

		public bool Connected { get; private set; }

		public InAppBillingHandler BillingHandler { get; private set; }

		public event OnConnectedDelegate OnConnected;
		public event InAppBillingErrorDelegate OnInAppBillingError;

		/// <summary>Binds to the store on the virtual clock, then raises OnConnected.</summary>
		public void Connect ()
		{
			if (Connected || connecting != null)
				return;
			connecting = VirtualClock.Schedule (0, () => {
				connecting = null;
				BillingHandler = new InAppBillingHandler ();
				Connected = true;
				OnConnected?.Invoke ();
			});
		}

		public void Disconnect ()
		{
			if (connecting != null)
				VirtualClock.Cancel (connecting);
			connecting = null;
			Connected = false;
		}

		public void Dispose () => Disconnect ();
	}

	public class InAppBillingHandler
	{
		internal InAppBillingHandler () { }

		public event InAppBillingProcessingErrorDelegate InAppBillingProcesingError;
		public event OnGetProductsErrorDelegate OnGetProductsError;
		public event OnInvalidOwnedItemsBundleReturnedDelegate OnInvalidOwnedItemsBundleReturned;
		public event OnPurchaseFailedValidationDelegate OnPurchaseFailedValidation;
		public event OnProductPurchasedDelegate OnProductPurchased;
		public event OnProductPurchaseErrorDelegate OnProductPurchasedError;

		/// <summary>Answers with the asked SKUs; the stand-in store has no catalogue, so title and description are the SKU and the price is empty.</summary>
		public Task<IList<Product>> QueryInventoryAsync (IList<string> skuList, string itemType)
		{
			IList<Product> products = skuList.Select (sku => new Product { ProductId = sku, Type = itemType, Title = sku, Description = sku, Price = "" }).ToList ();
			return Task.FromResult (products);
		}

		/// <summary>The owned products (none, unless a test marked one owned).</summary>
		public IList<Purchase> GetPurchases (string itemType)
		{
			return BillingStandIn.Owned ().Select (sku => new Purchase { ProductId = sku, OrderId = "standin." + sku, PurchaseToken = "standin." + sku, PurchaseState = 0 }).ToList ();
		}

		public bool ConsumePurchase (Purchase purchase)
		{
			bool owned = BillingStandIn.IsOwned (purchase.ProductId);
			BillingStandIn.Consume (purchase.ProductId);
			return owned;
		}

		/// <summary>Opens the store's purchase flow, which the stand-in user cancels (or which finds the product owned).</summary>
		public void BuyProduct (Product product)
		{
			int order = BillingStandIn.NextOrder ();
			bool owned = BillingStandIn.IsOwned (product.ProductId);
			AppHost.Record ("billing", "purchase flow #" + order + " for " + product.ProductId + (owned ? ": already owned" : ": cancelled by the user"));
			VirtualClock.Schedule (0, () => OnProductPurchasedError?.Invoke (owned ? BillingResult.ItemAlreadyOwned : BillingResult.UserCancelled, product.ProductId));
		}

		/// <summary>The stand-in's purchase flow does not go through an activity result.</summary>
		public void HandleActivityResult (int requestCode, Result resultCode, Intent data) { }
	}
}

namespace Xamarin.InAppBilling.Utilities
{
	public static class Security
	{
		/// <summary>
		/// The library's helper that puts a hidden key together from its pieces. The stand-in puts nothing
		/// together (it decodes no hidden string): its connection checks no signature, so it needs no key.
		/// </summary>
		public static string Unify (string[] element, int[] segment, string[] substitutions) => string.Empty;
	}
}

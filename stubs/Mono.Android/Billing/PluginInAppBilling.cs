// Stand-in for Plugin.InAppBilling (not the real library). It talks to the in-memory store of
// StandIn.BillingStandIn: product queries answer with the asked SKUs, nothing is owned unless a test
// marked it, and a purchase ends with the library's user-cancelled exception.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Host;
using Plugin.InAppBilling.Abstractions;
using StandIn;

namespace Plugin.InAppBilling.Abstractions
{
	public enum ItemType
	{
		InAppPurchase,
		Subscription
	}

	public enum PurchaseState
	{
		Purchased,
		Restored,
		FreeTrial
	}

	public enum PurchaseError
	{
		BillingUnavailable,
		DeveloperError,
		ItemUnavailable,
		GeneralError,
		UserCancelled,
		AppStoreUnavailable,
		PaymentNotAllowed,
		PaymentInvalid,
		InvalidProduct,
		ProductRequestFailed,
		RestoreFailed,
		ServiceUnavailable,
		AlreadyOwned,
		NotOwned
	}

	public class InAppBillingPurchaseException : Exception
	{
		public InAppBillingPurchaseException (PurchaseError error) : base (error.ToString ()) { PurchaseError = error; }

		public PurchaseError PurchaseError { get; }
	}

	public class InAppBillingProduct
	{
		public string ProductId { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public string LocalizedPrice { get; set; }
	}

	public class InAppBillingPurchase
	{
		public string Id { get; set; }
		public string ProductId { get; set; }
		public string PurchaseToken { get; set; }
		public PurchaseState State { get; set; }
	}

	public interface IInAppBilling
	{
		Task<bool> ConnectAsync ();
		Task DisconnectAsync ();
		Task<IEnumerable<InAppBillingProduct>> GetProductInfoAsync (ItemType itemType, params string[] productIds);
		Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync (ItemType itemType);
		Task<InAppBillingPurchase> PurchaseAsync (string productId, ItemType itemType, string payload);
		Task<InAppBillingPurchase> ConsumePurchaseAsync (string productId, string purchaseToken);
	}
}

namespace Plugin.InAppBilling
{
	public static class CrossInAppBilling
	{
		public static IInAppBilling Current { get; } = new InAppBillingImplementation ();
	}

	class InAppBillingImplementation : IInAppBilling
	{
		bool connected;

		/// <summary>
		/// Always reports success in this stub; the library returns false when the store connection
		/// fails.
		/// </summary>
		public Task<bool> ConnectAsync ()
		{
			connected = true;
			return Task.FromResult (true);
		}

		public Task DisconnectAsync ()
		{
			connected = false;
			return Task.CompletedTask;
		}

		void RequireConnected ()
		{
			if (!connected)
				throw new InAppBillingPurchaseException (PurchaseError.ServiceUnavailable);
		}

		/// <summary>Answers with the asked SKUs; the stand-in store has no catalogue, so the name and description are the SKU and the price is empty.</summary>
		public Task<IEnumerable<InAppBillingProduct>> GetProductInfoAsync (ItemType itemType, params string[] productIds)
		{
			RequireConnected ();
			IEnumerable<InAppBillingProduct> products = productIds.Select (sku => new InAppBillingProduct { ProductId = sku, Name = sku, Description = sku, LocalizedPrice = "" }).ToList ();
			return Task.FromResult (products);
		}

		/// <summary>
		/// itemType is ignored here, so every owned SKU is returned, while the library asks the
		/// store only for purchases of the given type.
		/// </summary>
		public Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync (ItemType itemType)
		{
			RequireConnected ();
			IEnumerable<InAppBillingPurchase> purchases = BillingStandIn.Owned ().Select (Owned).ToList ();
			return Task.FromResult (purchases);
		}

		/// <summary>The purchase flow: the stand-in user cancels it (or the store finds the product owned).</summary>
		public Task<InAppBillingPurchase> PurchaseAsync (string productId, ItemType itemType, string payload)
		{
			RequireConnected ();
			int order = BillingStandIn.NextOrder ();
			bool owned = BillingStandIn.IsOwned (productId);
			AppHost.Record ("billing", "purchase flow #" + order + " for " + productId + (owned ? ": already owned" : ": cancelled by the user"));
			return Task.FromException<InAppBillingPurchase> (new InAppBillingPurchaseException (owned ? PurchaseError.AlreadyOwned : PurchaseError.UserCancelled));
		}

		public Task<InAppBillingPurchase> ConsumePurchaseAsync (string productId, string purchaseToken)
		{
			RequireConnected ();
			if (!BillingStandIn.IsOwned (productId))
				throw new InAppBillingPurchaseException (PurchaseError.NotOwned);
			BillingStandIn.Consume (productId);
			return Task.FromResult (Owned (productId));
		}

		static InAppBillingPurchase Owned (string sku)
		{
			return new InAppBillingPurchase { Id = "standin." + sku, ProductId = sku, PurchaseToken = "standin." + sku, State = PurchaseState.Purchased };
		}
	}
}

/*
 * Wraps the Xamarin in-app billing connection for an Android activity and mirrors purchase state
 * into three preference flags that the static checks read. Connect opens the store connection.
 * When it is up, OnInAppBillingConnected attaches the billing handlers, loads the stored purchases
 * and optionally queries the inventory. Inventory and purchase results reach callers through the
 * productsReceived and purchaseEvent events as a map from product to owned flag. Ownership is
 * tiered: freeplay also covers numerical systems and ads, and numerical systems also covers ads.
 * The activity must forward OnActivityResult and call dispose when done.
 */
using System;
using System.Threading.Tasks;
using Xamarin.InAppBilling;
using Android.OS;
using Android.Util;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using Android.Content;
using Android.App;
using System.Linq;
using GuessBinaryPCL.Model;

namespace GuessBinaryAndroidApp.Helper
{
	public class InAppBillingHelper
	{
		//variables
		public delegate void ProductsReceived(Dictionary<Product, bool> productMap);

		/// <summary>
		/// Raised after an inventory query with every fetched product, ordered by price, mapped to
		/// whether it counts as owned.
		/// </summary>
		public event ProductsReceived productsReceived;

		public delegate void PurchaseEvent(Product product, int response, Dictionary<Product, bool> productMap);

		/// <summary>
		/// Raised after every purchase callback, success or error, with the matching product, the
		/// store response code and a fresh ownership map.
		/// </summary>
		public event PurchaseEvent purchaseEvent;

		public delegate void BillingError(string message);

		/// <summary>
		/// Receives localized error text built from activity resources, sometimes followed by a
		/// response code or product id.
		/// </summary>
		public event BillingError billingErrorEvent;

		//skus; used to identify requested products
		public const string skuAds = "remove_ads";
		public const string skuNumericalSystems = "numsystems";
		public const string skuFreeplay = "freeplay";

		/// <summary>
		/// Discounted variants unlock the same preference flag as their full-price sku in
		/// HandleCompletedPurchase and IsProductOwned.
		/// </summary>
		public const string skuAdsDiscounted = "remove_ads_discounted";
		public const string skuNumericalSystemsDiscounted = "numsystems_discounted";
		public const string skuFreeplayDiscount = "freeplay_discounted";

		private const string TAG = "InAppBilling";

		/// <summary>
		/// The list queried when no discount is active; RequestItems replaces it with any
		/// caller-supplied list.
		/// </summary>
		private List<string> purchaseSkus;
		private List<string> discountSkus;
		private List<string> allSkus;
		private List<string> testSkus;

		//contains all purchased/consumed/cancelled etc. items
		private IList<Purchase> completedPurchases;

		//contains all available products
		private IList<Product> availableProducts;

		//object which represents a connection to the play store
		private InAppBillingServiceConnection inAppBillingConnection;

		//if this is checked inventory will be fetched after connecting
		private bool getInventoryAfterConnection = false;

		//check if we should display discounted items
		private bool discountActive;

		//check if all (test) purchases should be consumed when connecting
		private bool consumePurchases = false;

		//in the app's context
		private Activity activity;

		//methods
		public static bool IsNumericalSystemsUnlocked()
		{
			return PreferenceHelper.Prefs.GetBool("unlockedNumericalSystems", false);
		}

		public static bool IsFreeplayUnlocked()
		{
			return PreferenceHelper.Prefs.GetBool("unlockedFreeplay", false);
		}

		public static bool AreAdsRemoved()
		{
			// Uses the non-short-circuit OR over all three flags, so buying numerical systems or
			// freeplay also counts as removing ads.
			return PreferenceHelper.Prefs.GetBool("removeAds", false) | PreferenceHelper.Prefs.GetBool("unlockedNumericalSystems", false) | PreferenceHelper.Prefs.GetBool("unlockedFreeplay", false);
		}

		public static void ClearPurchasesData()
		{
			// Only resets the local flags; the next HandleStoredPurchases after a connection
			// rewrites them from the store's purchase list.
			PreferenceHelper.Prefs.SetBool("removeAds", false);
			PreferenceHelper.Prefs.SetBool("unlockedNumericalSystems", false);
			PreferenceHelper.Prefs.SetBool("unlockedFreeplay", false);
		}

		public InAppBillingHelper(Activity activity)
		{
			purchaseSkus = new List<string>{ skuAds, skuNumericalSystems, skuFreeplay };
			discountSkus = new List<string>{ skuNumericalSystemsDiscounted, skuFreeplayDiscount };
			allSkus = new List<string>{ skuAds, skuNumericalSystems, skuFreeplay, skuNumericalSystemsDiscounted, skuFreeplayDiscount };
			testSkus = new List<string>{ "android.test.purchased", "android.test.canceled", "android.test.refunded", "android.test.item_unavailable" };

			this.activity = activity;

			//app's public license key; used for security
			string[] base64EncodedPublicKeyChunks =
			{
				"PUBLIC_KEY_CHUNK_0",
				"PUBLIC_KEY_CHUNK_1",
				"PUBLIC_KEY_CHUNK_2",
				"PUBLIC_KEY_CHUNK_3",
				"PUBLIC_KEY_CHUNK_4"
			};

			// Assembles the public key that the connection is created with, by passing the chunk
			// order array and filler strings to the library's Unify helper.
			string base64EncodedPublicKey = Xamarin.InAppBilling.Utilities.Security.Unify(base64EncodedPublicKeyChunks,
														new int[] {2, 4, 1, 3, 0}, new string [] { "KEY_FILLER_0", "KEY_FILLER_1", "KEY_FILLER_2", "KEY_FILLER_3", "KEY_FILLER_4", "KEY_FILLER_5", "KEY_FILLER_6", "KEY_FILLER_7", "KEY_FILLER_8", "KEY_FILLER_9"});

			//create a new connection; https://github.com/xamarin/InAppBillingSample 
			inAppBillingConnection = new InAppBillingServiceConnection (activity, base64EncodedPublicKey);
			// Both handlers are attached before Connect can be called, so the connected callback
			// and early errors are never missed.
			inAppBillingConnection.OnConnected             += OnInAppBillingConnected;
			inAppBillingConnection.OnInAppBillingError     += OnInAppBillingError;
		}

		private void OnInAppBillingError (InAppBillingErrorType error, string message)
		{
			// With no subscriber, billing errors are dropped; error types other than the three
			// listed are ignored as well.
			if (billingErrorEvent == null)
			{
				return;
			}

			switch (error)
			{
				case InAppBillingErrorType.BadResponse:
					billingErrorEvent.Invoke(activity.Resources.GetString(Resource.String.errorInappBillingErrorType0));
					break;
				case InAppBillingErrorType.Canceled:
					billingErrorEvent.Invoke(activity.Resources.GetString(Resource.String.errorInappBillingErrorType1));
					break;
				case InAppBillingErrorType.General:
					billingErrorEvent.Invoke(activity.Resources.GetString(Resource.String.errorInappBillingErrorType2));
					break;
				default:
					break;
			}
		}

		public void Connect(bool getInventoryAfterConnectionCompletes = true, bool discountActive = false)
		{
			// Both flags are stored before connecting because OnInAppBillingConnected and
			// GetInventoryAsync read them once the connection comes up.
			getInventoryAfterConnection = getInventoryAfterConnectionCompletes;

			this.discountActive = discountActive;

			inAppBillingConnection.Connect ();
		}

		/// <summary>
		/// Runs on every successful connection and attaches the handlers to the connection's
		/// BillingHandler, which exists only once connected.
		/// </summary>
		private void OnInAppBillingConnected()
		{
			//handle all the billing events
			inAppBillingConnection.BillingHandler.InAppBillingProcesingError += delegate(string message) {
				billingErrorEvent?.Invoke(activity.Resources.GetString(Resource.String.errorInappBillingProcessingError) + " " + message);
			};

			inAppBillingConnection.BillingHandler.OnGetProductsError += delegate(int responseCode, Bundle ownedItems) {
				billingErrorEvent?.Invoke(activity.Resources.GetString(Resource.String.errorInappOnGetProductsError) + " " + responseCode.ToString());
			};

			inAppBillingConnection.BillingHandler.OnInvalidOwnedItemsBundleReturned += delegate(Bundle ownedItems) {
				billingErrorEvent?.Invoke(activity.Resources.GetString(Resource.String.errorInappOnInValidOwnedItemsBundleReturned));
			};

			inAppBillingConnection.BillingHandler.OnPurchaseFailedValidation += delegate(Purchase purchase, string purchaseData, string purchaseSignature) {
				billingErrorEvent?.Invoke(activity.Resources.GetString(Resource.String.errorInappPurchaseFailedvalidation) + " " + purchase.ProductId.ToString());
			};

			inAppBillingConnection.BillingHandler.OnProductPurchased += OnProductPurchaseComplete;
			inAppBillingConnection.BillingHandler.OnProductPurchasedError += OnProductPurchaseError;

			//get any purchased items that require consuming or completing
			HandleStoredPurchases ();

			//get a list of all products
			if (getInventoryAfterConnection)
			{
				// Called without awaiting, so the connected callback returns first and
				// productsReceived fires later when the query finishes. Stored purchases are
				// loaded before this point, so the ownership map reflects them.
				GetInventoryAsync ();
			}
		}

		/// <summary>
		/// Queries either the discounted list or purchaseSkus as "inapp" products. It then sorts
		/// the results by Price, trims their titles and publishes them.
		/// </summary>
		private async Task GetInventoryAsync()
		{
			//get a list of all products for the skus
			availableProducts = await inAppBillingConnection.BillingHandler.QueryInventoryAsync (discountActive ? discountSkus : purchaseSkus, "inapp");

			//sort the products
			availableProducts = availableProducts.OrderBy(x => x.Price).ToList();

			//Remove "(App Name)" from product titles in the shop since this is unnecessary padding
			RemoveAppNameFromProductTitles ();

			// The sorted list stays in availableProducts even without a subscriber; GetProduct and
			// later ownership maps depend on it.
			if (productsReceived != null)
			{
				//send back products and accessabilit
				productsReceived.Invoke (GetProductAccessability());
			}
		}

		private void RemoveAppNameFromProductTitles()
		{
			foreach (var product in availableProducts)
			{
				//remove "(App Name)" from the title. Should work for different language titles as well.
				string pattern = string.Format(@"\{0}.*?\{1}", "(", ")");
				Regex regEx = new Regex(pattern);
				product.Title = regEx.Replace (product.Title, string.Empty);
			}
		}

		/// <summary>
		/// A product that appears twice in availableProducts would make Add throw, since keys must
		/// be unique.
		/// </summary>
		private Dictionary<Product, bool> GetProductAccessability()
		{
			Dictionary<Product, bool> productMap = new Dictionary<Product, bool>();
			foreach (var product in availableProducts)
			{
				productMap.Add (product, IsProductOwned (product));
			}
			return productMap;
		}

		private bool IsProductOwned( Product product)
		{
			// Checks the tiers from the top down. For example, with only freeplay bought, a
			// numerical systems or ads product is reported as owned, matching AreAdsRemoved.
			switch (product.ProductId)
			{
				case skuFreeplay:
				case skuFreeplayDiscount:
					return IsProductPurchased (skuFreeplay) || IsProductPurchased (skuFreeplayDiscount);
				case skuNumericalSystems:
				case skuNumericalSystemsDiscounted:
					return IsProductPurchased (skuFreeplay) || IsProductPurchased (skuFreeplayDiscount) || IsProductPurchased (skuNumericalSystems) || IsProductPurchased (skuNumericalSystemsDiscounted);
				case skuAds:
				case skuAdsDiscounted:
					return IsProductPurchased (skuFreeplay) || IsProductPurchased (skuFreeplayDiscount) || IsProductPurchased (skuNumericalSystems) || IsProductPurchased (skuNumericalSystemsDiscounted) || IsProductPurchased (skuAds) || IsProductPurchased (skuAdsDiscounted);
			}
			// A licence package (asked for through RequestItems) is owned only when it was bought;
			// any other product id not listed above is reported as owned.
			var licencePackages = GooglePlayServices.InAppBillingHelper.LicencePackagesRemoveAds.Concat (GooglePlayServices.InAppBillingHelper.LicencePackagesNumSystems).Concat (GooglePlayServices.InAppBillingHelper.LicencePackagesFreeplay);
			return !licencePackages.Contains (product.ProductId) || IsProductPurchased (product.ProductId);
		}

		private bool IsProductPurchased (string sku)
		{
			// A purchase matches only when its id equals the sku exactly and its state is
			// complete. Refunded or cancelled entries with the same id are skipped.
			foreach (var purchase in completedPurchases)
			{
				if (purchase.ProductId.Equals (sku) && isPurchaseStateComplete(purchase))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Replaces completedPurchases with the store's current list and syncs the preference flags
		/// from each entry.
		/// </summary>
		private void HandleStoredPurchases()
		{
			//handles items the app has purchased (consumed for consumables, acknowledged for non-consumable)

			//get all ad, numsystems and freeplay purchases
			completedPurchases = inAppBillingConnection.BillingHandler.GetPurchases ("inapp");

			foreach (var purchase in completedPurchases)
			{
				// When consuming is on, each purchase is consumed first but still passed on with
				// the state it had in the list just fetched.
				if (consumePurchases)
				{
					inAppBillingConnection.BillingHandler.ConsumePurchase (purchase);
				}

				// HandleCompletedPurchase reassigns completedPurchases, but foreach keeps
				// iterating the list it started with.
				HandleCompletedPurchase (purchase);
			}
		}

		private void HandleCompletedPurchase(Purchase purchase)
		{
			HandleCompletedPurchase(purchase.ProductId, isPurchaseStateComplete (purchase));
		}

		/// <summary>
		/// The list is re-read before the flags are written, so a following GetProductAccessability
		/// call already sees a new purchase. A false value clears the flag, and skus outside the
		/// three groups change nothing.
		/// </summary>
		private void HandleCompletedPurchase(string sku, bool purchased)
		{
			//get all ad, numsystems and freeplay purchases
			completedPurchases = inAppBillingConnection.BillingHandler.GetPurchases ("inapp");

			//check which sku it is and save it to prefs
			switch (sku) {
				case skuAds:
				case skuAdsDiscounted:
					PreferenceHelper.Prefs.SetBool ("removeAds", purchased);
					break;
				case skuNumericalSystems:
				case skuNumericalSystemsDiscounted:
					PreferenceHelper.Prefs.SetBool ("unlockedNumericalSystems", purchased);
					break;
				case skuFreeplay:
				case skuFreeplayDiscount:
					PreferenceHelper.Prefs.SetBool ("unlockedFreeplay", purchased);
					break;
			}
		}

		public void purchaseItem(Product product)
		{
			// Purchases are silently ignored until Connect has completed.
			if (inAppBillingConnection == null)
			{
				return;
			}

			if (!inAppBillingConnection.Connected)
			{
				return;
			}

			// Analytics records the selection before the store flow starts, whether or not the
			// purchase later succeeds.
			AnalyticsHelper.GetInstance(activity.ApplicationContext).TrackPurchaseItemSelected(product.ProductId, discountActive);

			//buy the item
			inAppBillingConnection.BillingHandler.BuyProduct (product);
		}

		private void OnProductPurchaseComplete(int response, Purchase purchase, string purchaseData, string purchaseSignature)
		{
			Log.Debug (TAG, "OnProductPurchaseCompleted: " + response.ToString ());

			// The result is tracked for every response, while a transaction with an order id is
			// tracked only when the response is OK.
			AnalyticsHelper.GetInstance (activity.ApplicationContext).TrackPurchaseResult (purchase.ProductId, GetResultString (response), discountActive);
			if (response.Equals (BillingResult.OK))
			{
				AnalyticsHelper.GetInstance (activity.ApplicationContext).TrackPurchaseTransaction (purchase.ProductId, purchase.OrderId, discountActive);
			}

			//upon successful purchase or already owning an item update prefs to unlock the stuff
			if (response.Equals (BillingResult.OK) || response.Equals (BillingResult.ItemAlreadyOwned))
			{
				HandleCompletedPurchase (purchase);
			}

			if (purchaseEvent != null)
			{
				// GetProduct returns null when the sku is not among the queried products, for
				// example when inventory was never fetched.
				purchaseEvent.Invoke (GetProduct (purchase.ProductId), response, GetProductAccessability ());
			}
		}

		private void OnProductPurchaseError(int responseCode, string sku)
		{
			Log.Debug (TAG, "OnProductPurchasedError: " + responseCode.ToString ());
			AnalyticsHelper.GetInstance (activity.ApplicationContext).TrackPurchaseResult (sku, GetResultString (responseCode), discountActive);
			// Without a Purchase object the sku is treated as bought, because the store reports it
			// as already owned.
			if (responseCode.Equals (BillingResult.ItemAlreadyOwned))
			{
				HandleCompletedPurchase (sku, true);
			}

			if (purchaseEvent != null)
			{
				purchaseEvent.Invoke (GetProduct (sku), responseCode, GetProductAccessability ());
			}
		}

		/// <summary>
		/// The hosting activity must forward its results here, since the purchase flow reports back
		/// through the activity.
		/// </summary>
		public void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
			//send result to the InAppBillingHandler at the end of OnActivityResult() of our sub-class of Activity
			if (inAppBillingConnection != null)
			{
				inAppBillingConnection.BillingHandler.HandleActivityResult (requestCode, resultCode, data);
			}
		}

		public void dispose()
		{
			if (inAppBillingConnection != null)
			{
				// Disconnects only a live connection, then disposes the connection object in
				// either case.
				if (inAppBillingConnection.Connected)
				{
					inAppBillingConnection.Disconnect ();
				}
				inAppBillingConnection.Dispose ();
			}
		}

		private Product GetProduct (string sku)
		{
			// Linear search by exact product id; returns null when nothing matches.
			foreach (var product in availableProducts)
			{
				if (product.ProductId.Equals (sku))
				{
					return product;
				}
			}
			return null;
		}

		private bool isPurchaseStateComplete(Purchase purchase)
		{
			//a purchase state of 0 means purchased
			return purchase.PurchaseState.Equals(0);
		}

		/// <summary>
		/// Known codes map to their own numeric value as text, and any other code becomes
		/// "UnknownError". This keeps analytics labels limited to a fixed set.
		/// </summary>
		private string GetResultString(int response)
		{
			switch (response)
			{
				case BillingResult.DeveloperError:
					return BillingResult.DeveloperError.ToString();
				case BillingResult.Error:
					return BillingResult.Error.ToString();
				case BillingResult.ItemAlreadyOwned:
					return BillingResult.ItemAlreadyOwned.ToString();
				case BillingResult.ItemNotOwned:
					return BillingResult.ItemNotOwned.ToString();
				case BillingResult.ItemUnavailable:
					return BillingResult.ItemUnavailable.ToString();
				case BillingResult.OK:
					return BillingResult.OK.ToString();
				case BillingResult.UserCanceled:
					return BillingResult.UserCanceled.ToString();
				case BillingResult.ServiceUnavailable:
					return BillingResult.ServiceUnavailable.ToString();
				case BillingResult.BillingUnavailable:
					return BillingResult.BillingUnavailable.ToString();
				default:
					return "UnknownError";
			} 
		}

		/// <summary>
		/// Queries the given products instead of the shop's usual ones, e.g. the education packages.
		/// </summary>
		public void RequestItems(List<string> skus)
		{
			// Turning off the discount makes the query use the given list, and it stays the active
			// list for later queries.
			purchaseSkus = skus;
			discountActive = false;
			GetInventoryAsync ();
		}

		public void ConsumePurchasesOnConnect()
		{
			// Takes effect only if set before the connection's callback runs
			// HandleStoredPurchases. After that, every connection consumes all stored purchases.
			consumePurchases = true;
		}
	}
}

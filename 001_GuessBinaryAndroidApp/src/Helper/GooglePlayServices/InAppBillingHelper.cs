/*
 * Wraps the in-app billing plugin to read owned purchases, fetch products, run purchases and
 * unlock features. Every store call goes through DoWithinConnection, which serializes access with
 * a static one-slot semaphore, connects, runs the action, disconnects, and turns plugin errors
 * into BillingErrorEvent messages. Init first loads stored purchases, optionally consuming them,
 * and unlocks their features. It then fetches product info, sorts it, splits it into normal and
 * discount lists, and raises ProductsReceived with an ownership map for the list chosen by
 * SetPurchaseType. PurchaseItemAsync buys one product and raises PurchaseEvent with the result and
 * a rebuilt map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Plugin.InAppBilling;
using Plugin.InAppBilling.Abstractions;
using Android.App;
using Android.Util;
using GuessBinaryPCL;
using GuessBinaryPCL.Helper;
using GuessBinaryPCL.Model;
using Java.Lang;

namespace GuessBinaryAndroidApp.Helper.GooglePlayServices
{
  public class InAppBillingHelper
  {
    /// <summary>
    /// Work to run while connected; DoWithinConnection awaits it between connecting and
    /// disconnecting.
    /// </summary>
    protected delegate Task ActionWithinConnection();

    public delegate void BillingError(string message);

    public delegate void ProductsReceivedHandler(Dictionary<InAppBillingProduct, bool> productMap);

    public delegate void PurchaseEventHandler(InAppBillingProduct product, bool success, Dictionary<InAppBillingProduct, bool> productMap);

    private const string Tag = "InAppBilling";

    public const string SkuAds = "remove_ads";
    public const string SkuNumericalSystems = "numsystems";
    public const string SkuFreeplay = "freeplay";

    public const string SkuAdsDiscounted = "remove_ads_discounted";
    public const string SkuNumericalSystemsDiscounted = "numsystems_discounted";
    public const string SkuFreeplayDiscount = "freeplay_discounted";

    public static List<string> LicencePackagesRemoveAds = new List<string>
    {
      "remove_ads.education.small", "remove_ads.education.medium", "remove_ads.education.big"
    };

    public static List<string> LicencePackagesNumSystems = new List<string>
    {
      "numsystems.education.small", "numsystems.education.medium", "numsystems.education.big"
    };

    /// <summary>
    /// SKUs for the normal list. remove_ads_discounted is in none of these three lists, so it is
    /// never fetched and never lands in either product list.
    /// </summary>
    private readonly List<string> _purchaseSkus = new List<string> {SkuAds, SkuNumericalSystems, SkuFreeplay};
    private readonly List<string> _discountSkus = new List<string> {SkuNumericalSystemsDiscounted, SkuFreeplayDiscount};
    private readonly List<string> _allNormalSkus = new List<string> {SkuAds, SkuNumericalSystems, SkuFreeplay, SkuNumericalSystemsDiscounted, SkuFreeplayDiscount};
    public static List<string> LicencePackagesFreeplay = new List<string>
    {
      "freeplay.education.small", "freeplay.education.medium", "freeplay.education.big"
    };

    /// <summary>
    /// When true, HandleStoredPurchases consumes every purchase it read before unlocking their
    /// features.
    /// </summary>
    public bool ConsumePurchases;


    /// <summary>
    /// Replaced with a new list by each GetCompletedPurchases call and read by IsProductPurchased.
    /// It stays empty when the connection fails, so nothing then counts as owned.
    /// </summary>
    private IList<InAppBillingPurchase> _completedPurchases;
    private IList<InAppBillingProduct> _availableProducts;
    private readonly List<InAppBillingProduct> _normalProducts = new List<InAppBillingProduct>();
    private readonly List<InAppBillingProduct> _discountProducts = new List<InAppBillingProduct>();
    /// <summary>
    /// Holds the same list instances as the two fields, so filling _normalProducts or
    /// _discountProducts also fills what GetProductAccessability reads.
    /// </summary>
    private readonly Dictionary<PurchaseType, List<InAppBillingProduct>> _productTypeMap = new Dictionary<PurchaseType, List<InAppBillingProduct>>();
    private readonly Activity _activity;

    /// <summary>
    /// Defaults to Normal. It must be set before products are reported for the discount list to be
    /// used.
    /// </summary>
    private PurchaseType _purchaseType;

    /// <summary>
    /// Static, so billing calls from every helper instance run one at a time.
    /// </summary>
    private static readonly SemaphoreSlim Semaphore = new SemaphoreSlim(1);

    public enum PurchaseType
    {
      Normal,
      Discount
    }

    public static void ClearPurchasesData()
    {
      PreferenceHelper.Prefs.SetBool("removeAds", false);
      PreferenceHelper.Prefs.SetBool("unlockedNumericalSystems", false);
      PreferenceHelper.Prefs.SetBool("unlockedFreeplay", false);
    }

    public event ProductsReceivedHandler ProductsReceived;
    public event PurchaseEventHandler PurchaseEvent;
    public event BillingError BillingErrorEvent;

    public InAppBillingHelper(Activity activity)
    {
      _activity = activity;

      _productTypeMap.Add(PurchaseType.Normal, _normalProducts);
      _productTypeMap.Add(PurchaseType.Discount, _discountProducts);
    }

    public async Task Init(bool getInventory = true)
    {
      await HandleStoredPurchases();


      if (getInventory)
      {
        await GetInventoryAsync();
      }
    }

    public void SetPurchaseType(PurchaseType purchaseType)
    {
      _purchaseType = purchaseType;
    }

    /// <summary>
    /// Does nothing when the plugin has no current instance. The action must not call
    /// DoWithinConnection itself: the semaphore has one slot and the inner wait would never end.
    /// Exceptions are not rethrown, so callers learn of failure only through BillingErrorEvent or
    /// through state left unchanged.
    /// </summary>
    protected async Task DoWithinConnection(ActionWithinConnection action)
    {
      if (InAppBillingConnection == null)
      {
        return;
      }

      await Semaphore.WaitAsync();
      try
      {
        bool connected = await InAppBillingConnection.ConnectAsync();
        if (!connected)
        {
          BillingErrorEvent?.Invoke(_activity.Resources.GetString(Resource.String.error_purchase_billing_available));
        }
        else
        {
          await action();
        }
      }
      catch (InAppBillingPurchaseException purchaseEx)
      {
        // Each plugin error maps to a resource message. The grouped general errors append the
        // error name to the generic text, e.g. the generic message followed by " InvalidProduct".
        switch (purchaseEx.PurchaseError)
        {
          case PurchaseError.BillingUnavailable:
            BillingErrorEvent?.Invoke(_activity.Resources.GetString(Resource.String.error_purchase_cancelled));
            break;
          case PurchaseError.ServiceUnavailable:
            BillingErrorEvent?.Invoke(_activity.Resources.GetString(Resource.String.error_purchase_billing_available));
            break;
          case PurchaseError.UserCancelled:
            BillingErrorEvent?.Invoke(_activity.Resources.GetString(Resource.String.error_purchase_already_available));
            break;
          case PurchaseError.AlreadyOwned:
            BillingErrorEvent?.Invoke(_activity.Resources.GetString(Resource.String.error_purchase_not_available));
            break;
          case PurchaseError.DeveloperError:
          case PurchaseError.ItemUnavailable:
          case PurchaseError.GeneralError:
          case PurchaseError.AppStoreUnavailable:
          case PurchaseError.PaymentNotAllowed:
          case PurchaseError.PaymentInvalid:
          case PurchaseError.InvalidProduct:
          case PurchaseError.ProductRequestFailed:
          case PurchaseError.RestoreFailed:
          case PurchaseError.NotOwned:
            BillingErrorEvent?.Invoke(_activity.Resources.GetString(Resource.String.error_purchase) + " " + purchaseEx.PurchaseError.ToString());
            break;
          default:
            BillingErrorEvent?.Invoke(_activity.Resources.GetString(Resource.String.error_purchase));
            break;
        }
      }
      catch (System.Exception ex)
      {
        // Something else has gone wrong, log it
        Log.Debug(Tag, "Issue connecting: " + ex);
      }
      finally
      {
        // Disconnecting runs on every path. The inner finally releases the semaphore even if
        // disconnecting throws, so later calls are not blocked.
        try
        {
          await InAppBillingConnection.DisconnectAsync();
        }
        finally
        {
          Semaphore.Release();
        }
      }
    }

    public async Task PurchaseItemAsync(InAppBillingProduct product)
    {
      GuessBinaryPCL.Helper.AnalyticsHelper.Instance.TrackPurchaseItemSelected(product.ProductId, false);

      // Stays null if no connection was made or the purchase threw. That sends control to the
      // error path below, which reports success false.
      InAppBillingPurchase purchase = null;
      await DoWithinConnection(async delegate
      {
        purchase = await InAppBillingConnection.PurchaseAsync(product.ProductId, ItemType.InAppPurchase, "payload");
      });


      if (purchase == null)
      {
        await OnProductPurchaseError(null, product.ProductId);
      }
      else
      {
        await OnProductPurchaseComplete(purchase);
      }
    }

    private IInAppBilling InAppBillingConnection => CrossInAppBilling.Current;

    private async Task GetInventoryAsync()
    {
      var allSkus = new List<string>();
      allSkus.AddRange(_allNormalSkus);

      var products = new List<InAppBillingProduct>();
      await DoWithinConnection(async () =>
      {
        products.AddRange(await InAppBillingConnection.GetProductInfoAsync(ItemType.InAppPurchase, allSkus.ToArray()));
      });
      _availableProducts = products;

      // Sorted by the LocalizedPrice string; both lists filled below keep this order.
      _availableProducts = _availableProducts.OrderBy(x => x.LocalizedPrice).ToList();

      _normalProducts.AddRange(_availableProducts.Where(product => _purchaseSkus.Contains(product.ProductId)));
      _discountProducts.AddRange(_availableProducts.Where(product => _discountSkus.Contains(product.ProductId)));

      RemoveAppNameFromProductTitles();

      ProductsReceived?.Invoke(GetProductAccessability());
    }

    private void RemoveAppNameFromProductTitles()
    {
      foreach (InAppBillingProduct product in _availableProducts)
      {
        // Removes every parenthesized run that starts with "(B", matched lazily up to the next
        // ")". E.g. "Freeplay (Bx)" becomes "Freeplay " with its trailing space kept.
        var regex = new Regex(@"\(B.*?\)");
        product.Name = regex.Replace(product.Name, string.Empty);
      }
    }

    private Dictionary<InAppBillingProduct, bool> GetProductAccessability()
    {
      Dictionary<InAppBillingProduct, bool> productMap = new Dictionary<InAppBillingProduct, bool>();

      // Only the list for the current _purchaseType is reported, with each product mapped to
      // whether it counts as owned.
      var productList = _productTypeMap[_purchaseType];
      foreach (InAppBillingProduct product in productList)
      {
        productMap.Add(product, IsProductOwned(product));
      }

      return productMap;
    }


    private static readonly List<string> RemoveAdsOnlySkus = new List<string> {SkuAds, SkuAdsDiscounted};

    public bool IsRemoveAdsOnlyPurchase(InAppBillingProduct product)
    {
      bool isRemoveAdsPurchase = RemoveAdsOnlySkus.Contains(product.ProductId);
      return isRemoveAdsPurchase;
    }


    /// <summary>
    /// Ownership is tiered: freeplay covers all three features, numerical systems also covers ad
    /// removal, and ad removal covers only itself. E.g. an owned numsystems purchase makes
    /// numsystems and remove_ads report true but freeplay false. Any other SKU is false.
    /// </summary>
    private bool IsProductOwned(InAppBillingProduct product)
    {
      string productId = product.ProductId;
      switch (productId)
      {
        case SkuFreeplay:
        case SkuFreeplayDiscount:
          return IsProductPurchased(SkuFreeplay) || IsProductPurchased(SkuFreeplayDiscount);
        case SkuNumericalSystems:
        case SkuNumericalSystemsDiscounted:
          return IsProductPurchased(SkuFreeplay) || IsProductPurchased(SkuFreeplayDiscount) ||
                 IsProductPurchased(SkuNumericalSystems) || IsProductPurchased(SkuNumericalSystemsDiscounted);
        case SkuAds:
        case SkuAdsDiscounted:
          return IsProductPurchased(SkuFreeplay) || IsProductPurchased(SkuFreeplayDiscount) ||
                 IsProductPurchased(SkuNumericalSystems) || IsProductPurchased(SkuNumericalSystemsDiscounted) ||
                 IsProductPurchased(SkuAds) || IsProductPurchased(SkuAdsDiscounted);
      }

      return false;
    }

    private bool IsProductPurchased(string sku)
    {
      // Matches by exact ProductId, and only purchases in the Purchased, Restored or FreeTrial
      // state count.
      return _completedPurchases.Any(purchase => purchase.ProductId.Equals(sku) && IsPurchaseStateOk(purchase.State));
    }

    private async Task HandleStoredPurchases()
    {
      await GetCompletedPurchases();

      if (ConsumePurchases)
      {
        await DoWithinConnection(async delegate
        {
          foreach (InAppBillingPurchase purchase in _completedPurchases)
          {
            await InAppBillingConnection.ConsumePurchaseAsync(purchase.ProductId, purchase.PurchaseToken);
          }
        });
      }

      // The loop keeps going over the list read above, even though each HandleCompletedPurchase
      // assigns a fresh list to _completedPurchases.
      foreach (InAppBillingPurchase purchase in _completedPurchases)
      {
        await HandleCompletedPurchase(purchase);
      }
    }

    private async Task GetCompletedPurchases()
    {
      _completedPurchases = new List<InAppBillingPurchase>();
      await DoWithinConnection(async delegate
      {
        foreach (InAppBillingPurchase purchase in await InAppBillingConnection.GetPurchasesAsync(ItemType.InAppPurchase))
        {
          _completedPurchases.Add(purchase);
        }
      });
    }

    private static bool IsPurchaseStateOk(PurchaseState state)
    {
      if (state == PurchaseState.Purchased || state == PurchaseState.Restored || state == PurchaseState.FreeTrial)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Purchases are fetched again before unlocking so a following GetProductAccessability sees the
    /// new purchase. The SKU then picks the feature, and normal and discounted SKUs unlock the same
    /// one. Unknown SKUs unlock nothing.
    /// </summary>
    private async Task HandleCompletedPurchase(InAppBillingPurchase purchase)
    {
      if (!IsPurchaseStateOk(purchase.State))
      {
        return;
      }

      string sku = purchase.ProductId;

      await GetCompletedPurchases();

      switch (sku)
      {
        case SkuAds:
        case SkuAdsDiscounted:
          UnlockHelper.UnlockFeature(EducationLicence.FeatureType.REMOVE_ADS);
          break;
        case SkuNumericalSystems:
        case SkuNumericalSystemsDiscounted:
          UnlockHelper.UnlockFeature(EducationLicence.FeatureType.QAT_HEX);
          break;
        case SkuFreeplay:
        case SkuFreeplayDiscount:
          UnlockHelper.UnlockFeature(EducationLicence.FeatureType.FREEPLAY);
          break;
      }
    }

    private async Task OnProductPurchaseComplete(InAppBillingPurchase purchase)
    {
      Log.Debug(Tag, "OnProductPurchaseCompleted: " + purchase.State);
      GuessBinaryPCL.Helper.AnalyticsHelper.Instance.TrackPurchaseResult(GetProduct(purchase.ProductId).ProductId, GetResultString(purchase.State), false);

      // Only the Purchased state is tracked as a transaction; Restored and FreeTrial still unlock
      // below.
      if (purchase.State == PurchaseState.Purchased)
      {
        GuessBinaryPCL.Helper.AnalyticsHelper.Instance.TrackPurchaseTransaction(GetProduct(purchase.ProductId).ProductId, purchase.Id, false);
      }

      if (IsPurchaseStateOk(purchase.State))
      {
        await HandleCompletedPurchase(purchase);
      }

      // Reports success true for any purchase object returned, with an ownership map built after
      // any unlock above.
      PurchaseEvent?.Invoke(GetProduct(purchase.ProductId), true, GetProductAccessability());
    }

    private async Task OnProductPurchaseError(InAppBillingPurchase purchase, string sku)
    {
      // PurchaseItemAsync passes null, so in that case only the PurchaseEvent with success false
      // is raised.
      if (purchase != null)
      {
        Log.Debug(Tag, "OnProductPurchasedError: " + purchase.State);

        GuessBinaryPCL.Helper.AnalyticsHelper.Instance.TrackPurchaseResult(GetProduct(sku).ProductId, GetResultString(purchase.State), false);

        // A Restored state still unlocks its feature, even on this error path.
        if (purchase.State == PurchaseState.Restored)
        {
          await HandleCompletedPurchase(purchase);
        }
      }
      PurchaseEvent?.Invoke(GetProduct(sku), false, GetProductAccessability());
    }

    private InAppBillingProduct GetProduct(string sku)
    {
      // Returns the first fetched product with exactly this SKU, or null when none matches.
      return _availableProducts.FirstOrDefault(product => product.ProductId.Equals(sku));
    }

    private static string GetResultString(PurchaseState state)
    {
      return state.ToString();
    }
  }
}

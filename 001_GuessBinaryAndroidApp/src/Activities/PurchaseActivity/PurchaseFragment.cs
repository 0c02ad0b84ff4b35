/*
 * Lists in-app products supplied by an InAppBillingHelper and lets the user buy them. OnCreateView
 * inflates the layout, shows a loading text and spinner, then creates and connects the helper. The
 * helper reports back through productsReceived, purchaseEvent and billingErrorEvent, and each
 * handler marshals its work with RunOnUiThread before touching views. Each product gets an
 * inflated row recorded in two dictionaries: view to product for clicks, and product to view for
 * greying out. A row is disabled when the product is reported owned or its unlock flag is set in
 * preferences. The hosting activity calls OnPackageSizeClicked and PurchaseActivityResult.
 */
using GuessBinaryAndroidApp.Helper;
using GuessBinaryPCL.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using GuessBinaryPCL.Helper;
using GuessBinaryAndroidApp.Activities.Helper;
using AnalyticsHelper = GuessBinaryPCL.Helper.AnalyticsHelper;

namespace GuessBinaryAndroidApp.Activities.PurchaseActivity
{
	public class PurchaseFragment : Fragment
	{
		/// <summary>
		/// Null until InitiateDisplayAvailablePurchases runs from OnCreateView, which is why
		/// PurchaseActivityResult and OnDestroy check it first.
		/// </summary>
		public InAppBillingHelper InAppBillingHelper { get; private set;}
		public const string Discounted = "discounted";
		public const string PurchaseType = "purchaseType";
		public const string PurchaseFragmentName = "purchaseFragmentName";

		private View _fragmentView;
		/// <summary>
		/// These two maps are kept in step. Both are filled together in BuildAndApplyProductView
		/// and cleared together before a new product list is built.
		/// </summary>
		private Dictionary<View, Xamarin.InAppBilling.Product> _viewProductDictonary = new Dictionary<View, Xamarin.InAppBilling.Product>();
		private Dictionary<Xamarin.InAppBilling.Product, View> _productViewDictonary = new Dictionary<Xamarin.InAppBilling.Product, View>();

		//change this method when updating userIsEligable level
		public static bool ShouldShowDiscount()
		{
			// The result depends on the current local time, so it can change between calls.
			return GuessBinaryPCL.Model.TimingsHelper.QualifiesForDiscount(DateTime.Now);
		}

		#region lifecycle methods

		public static PurchaseFragment NewInstance(GuessBinaryAndroidApp.Helper.GooglePlayServices.InAppBillingHelper.PurchaseType purchaseType)
		{
			var fragment = new PurchaseFragment();
			var args = new Bundle();
			// The enum is stored as an int in the arguments Bundle so that it survives fragment
			// recreation. InitiateDisplayAvailablePurchases reads it back, with 0 as the default.
			args.PutInt(PurchaseType, (int)purchaseType);
			fragment.Arguments = args;
			return fragment;
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			_fragmentView = inflater.Inflate(Resource.Layout.PurchaseFragment, container, false);
			InitGui();
			InitiateDisplayAvailablePurchases();

			return _fragmentView;
		}

		public override void OnResume()
		{
			base.OnResume();

			//ensure no wrong grey out, may occur if that product is bought from an other activity/fragment.
			foreach(Xamarin.InAppBilling.Product product in _productViewDictonary.Keys)
			{
				ApplyDisables(product, _productViewDictonary[product]);
			}
		}

		private void InitGui()
		{
			TextSwitchHelper.getInstance().initTextSwitcher(Activity, 
															_fragmentView.FindViewById<TextSwitcher>(Resource.Id.purchase_fragment_floatingtext), 
															Resources.GetDimension(Resource.Dimension.fontsize_normal), 
															GravityFlags.Center,
															Resource.Animation.fadein, 
															Resource.Animation.fadeout,
															true);
			
			TextSwitchHelper.getInstance().applyBlueFontColor(_fragmentView.FindViewById<TextSwitcher>(Resource.Id.purchase_fragment_floatingtext));
			((TextView)_fragmentView.FindViewById<TextSwitcher>(Resource.Id.purchase_fragment_floatingtext).CurrentView).Text = this.Activity.Resources.GetString(Resource.String.purchaseFragmentLoadingText);
			_fragmentView.FindViewById<ProgressBar>(Resource.Id.purchase_fragment_progressbar).IndeterminateDrawable.SetColorFilter(CompatHelper.GetColor(Activity,Resource.Color.green_guess), Android.Graphics.PorterDuff.Mode.Multiply);
		}

		private void InitiateDisplayAvailablePurchases()
		{
			// A new helper is created on each OnCreateView, and the three event handlers are
			// subscribed before Connect so that early results are not missed.
			InAppBillingHelper = new InAppBillingHelper(Activity);
			InAppBillingHelper.productsReceived += OnProductsReceived;
			InAppBillingHelper.purchaseEvent += OnPurchaseEvent;
			InAppBillingHelper.billingErrorEvent += OnBillingError;

			//HINT: restorePurchases is always set true since changing device without restoring would be a bad user experiance.
			InAppBillingHelper.Connect(true, Arguments.GetInt(PurchaseType, 0) == (int)GuessBinaryAndroidApp.Helper.GooglePlayServices.InAppBillingHelper.PurchaseType.Discount);
		}


		private void OnBillingError(string message)
		{
			// Events may arrive after the fragment has lost its activity, so no UI work is queued
			// then. Inside, the view and its children are looked up with null checks before use.
			if (this != null && Activity != null)
			{
				Activity.RunOnUiThread(() => 
				{
					if (_fragmentView != null)
					{
						ProgressBar progressBar = _fragmentView.FindViewById<ProgressBar>(Resource.Id.purchase_fragment_progressbar);
						TextSwitcher textSwitcher = _fragmentView.FindViewById<TextSwitcher>(Resource.Id.purchase_fragment_floatingtext);
			
						if (progressBar != null)
						{
							progressBar.Visibility = ViewStates.Gone;
						}
											
						if (textSwitcher != null)
						{
							textSwitcher.SetText(message);
						}
					}
				});
			}
		}

		private void OnPurchaseEvent(Xamarin.InAppBilling.Product product, int response, Dictionary<Xamarin.InAppBilling.Product, bool> productOwnage)
		{
			if (Activity != null)
			{
				Activity.RunOnUiThread(() =>
				{
					HandlePurchaseEvent(product, response, productOwnage);
				});
			}
		}

		private void HandlePurchaseEvent(Xamarin.InAppBilling.Product product, int response, Dictionary<Xamarin.InAppBilling.Product, bool> productOwnage)
		{
			DisplayPurchaseEventMessage(response);

			// 0 is the Google Play billing success code. Only then are the owned products greyed
			// out, while the message is shown for every code.
			if (response.Equals(0))
			{
				HandleSuccessfulPurchase(product, productOwnage);
			}
		}

		/// <summary>
		/// Maps Google Play response codes to texts: 0 success, 7 already owned, 1 cancelled by the
		/// user. Any other code, such as 6, shows the generic error text.
		/// </summary>
		private void DisplayPurchaseEventMessage(int response)
		{
			string message = "";

			if (response.Equals(0))//Successful
			{
				message = this.Activity.Resources.GetString(Resource.String.itemPurchaseSuccessText);
			}
			else if (response.Equals(7))//Already Owned
			{
				message = this.Activity.Resources.GetString(Resource.String.itemPurchaseAlreadyOwnedText);
			}
			else if (response.Equals(1))//Abort Manually
			{
				message = this.Activity.Resources.GetString(Resource.String.itemPurchaseCanceledText);
			}
			else//Error or Abort
			{
				message = this.Activity.Resources.GetString(Resource.String.itemPurchaseErrorText);
			}

			_fragmentView.FindViewById<TextSwitcher>(Resource.Id.purchase_fragment_floatingtext).SetText(message);
		}

		private void HandleSuccessfulPurchase(Xamarin.InAppBilling.Product purchasedProduct, Dictionary<Xamarin.InAppBilling.Product, bool> productOwnage)
		{
			if (purchasedProduct == null)
			{
				return;
			}

			// All products reported as owned are greyed, not only the one just bought. Each owned
			// key must have a row in _productViewDictonary, because the indexer throws for a
			// missing key.
			foreach (Xamarin.InAppBilling.Product product in productOwnage.Keys)
			{
				if (productOwnage[product])
				{
					DisableProductView(_productViewDictonary[product]);
				}
			}
		}

		/// <summary>
		/// Returns without queueing UI work when the fragment has no activity.
		/// </summary>
		private void OnProductsReceived(Dictionary<Xamarin.InAppBilling.Product, bool> productOwnage)
		{
			if (Activity == null)
			{
				return;
			}

			Activity.RunOnUiThread(() =>
			{
				HandleReceivedProducts(productOwnage);
			});
		}

		private void HandleReceivedProducts(Dictionary<Xamarin.InAppBilling.Product, bool> productOwnage)
		{
			if (_fragmentView.FindViewById<ProgressBar>(Resource.Id.purchase_fragment_progressbar) != null)
			{
				_fragmentView.FindViewById<ProgressBar>(Resource.Id.purchase_fragment_progressbar).Visibility = ViewStates.Gone;
			}

			// Rebuilds from scratch. Old rows are removed and both maps are cleared, so repeated
			// productsReceived callbacks neither duplicate rows nor hit duplicate keys in Add.
			_fragmentView.FindViewById<LinearLayout>(Resource.Id.product_container).RemoveAllViews();
			_viewProductDictonary.Clear();
			_productViewDictonary.Clear();

			foreach (Xamarin.InAppBilling.Product product in productOwnage.Keys)
			{
				//if properties of empty product are not filled
				if (product.Title != null && product.Title.Length > 0 && product.ProductId != null && product.ProductId.Length > 0)
				{
					BuildAndApplyProductView(product, productOwnage[product]);
				}
			}
		}

		private void BuildAndApplyProductView(Xamarin.InAppBilling.Product product, bool alreadyOwned)
		{
			FrameLayout productFrameLayout = new FrameLayout(Activity); //have to be inflated in a different way due to xamarin bug.
			// Inflating with the frame as root attaches the item layout inside it, so the
			// productView LinearLayout is found within the frame.
			Activity.LayoutInflater.Inflate(Resource.Layout.PurchaseItemView, productFrameLayout);

			// The inner LinearLayout is the map key, not the frame. It is the same object that
			// becomes the sender in OnPurchaseItemClicked.
			_viewProductDictonary.Add(productFrameLayout.FindViewById<LinearLayout>(Resource.Id.productView), product);
			_productViewDictonary.Add(product, productFrameLayout.FindViewById<LinearLayout>(Resource.Id.productView));
			InitPurchaseItemView(productFrameLayout);
			ApplyDataToPurchaseView(product, productFrameLayout);

			//keep this in the end to overwrite anything
			if (alreadyOwned)
			{
				DisableProductView(productFrameLayout);
			}
				
			_fragmentView.FindViewById<LinearLayout>(Resource.Id.product_container).AddView(productFrameLayout);
			// Records an impression for each product shown, on every rebuild of the list.
			AnalyticsHelper.Instance.TrackPurchaseImpression(product.ProductId, false);
		}

		private void InitPurchaseItemView(ViewGroup productView)
		{
			FontManager.applyFont(productView.FindViewById<TextView>(Resource.Id.productView_productTitle));
			FontManager.applyFontBlue(productView.FindViewById<TextView>(Resource.Id.productView_productDescription));
			FontManager.applyFont(productView.FindViewById<TextView>(Resource.Id.productView_productPrice));
			productView.FindViewById<LinearLayout>(Resource.Id.productView).Click += OnPurchaseItemClicked;
		}

		private void ApplyDataToPurchaseView(Xamarin.InAppBilling.Product product, ViewGroup productView)
		{
			productView.FindViewById<TextView>(Resource.Id.productView_productTitle).Text = WebUtility.HtmlDecode(product.Title);
			productView.FindViewById<TextView>(Resource.Id.productView_productDescription).Text = WebUtility.HtmlDecode(product.Description);
			productView.FindViewById<TextView>(Resource.Id.productView_productPrice).Text = WebUtility.HtmlDecode(product.Price);
			ApplyImage(product, productView);
			ApplyDisables(product, productView);
		}

		private void ApplyImage(Xamarin.InAppBilling.Product product, ViewGroup productView)
		{
			// Base, discounted and licence-package ids share one image per feature. An id that
			// matches none of them keeps the image from the layout.
			if (product.ProductId.Equals("remove_ads")
				|| product.ProductId.Equals("remove_ads_discounted")
				|| GuessBinaryAndroidApp.Helper.GooglePlayServices.InAppBillingHelper.LicencePackagesRemoveAds.Contains(product.ProductId))
			{
				productView.FindViewById<ImageView>(Resource.Id.productView_imageView).SetImageDrawable(CompatHelper.GetDrawable(Activity, Resource.Drawable.guessit));
			}
			else if (product.ProductId.Equals("numsystems")
					 || product.ProductId.Equals("numsystems_discounted")
					 || GuessBinaryAndroidApp.Helper.GooglePlayServices.InAppBillingHelper.LicencePackagesNumSystems.Contains(product.ProductId))
			{
				productView.FindViewById<ImageView>(Resource.Id.productView_imageView).SetImageDrawable(CompatHelper.GetDrawable(Activity, Resource.Drawable.number_systems));
			}
			else if (product.ProductId.Equals("freeplay")
					 || product.ProductId.Equals("freeplay_discounted")
					 || GuessBinaryAndroidApp.Helper.GooglePlayServices.InAppBillingHelper.LicencePackagesFreeplay.Contains(product.ProductId))
			{
				productView.FindViewById<ImageView>(Resource.Id.productView_imageView).SetImageDrawable(CompatHelper.GetDrawable(Activity, Resource.Drawable.infinity_cards));
			}
		}

		/// <summary>
		/// Only the base and discounted ids are checked against the stored unlock flags.
		/// Licence-package ids never match here and are greyed only through ownership.
		/// </summary>
		private void ApplyDisables(Xamarin.InAppBilling.Product product, View productView)
		{
			//HINT: If persistency is deleted while restoring purchases, only consumes will be restored, nonconsumes will be re-bought by the user.
			if (product.ProductId.Equals("remove_ads") || product.ProductId.Equals("remove_ads_discounted"))
			{
				if(PreferenceHelper.Prefs.GetBool("removeAds", false))
				{
					DisableProductView(productView);
				}	
			}
			else if (product.ProductId.Equals("numsystems") || product.ProductId.Equals("numsystems_discounted"))
			{
				if(PreferenceHelper.Prefs.GetBool("unlockedNumericalSystems", false))
				{
					DisableProductView(productView);
				}		
			}
			else if (product.ProductId.Equals("freeplay") || product.ProductId.Equals("freeplay_discounted"))
			{
				if(PreferenceHelper.Prefs.GetBool("unlockedFreeplay", false))
				{
					DisableProductView(productView);
				}
			}
		}

		/// <summary>
		/// Disabling the container stops its Click handler from firing, and the grey text shows the
		/// state to the user.
		/// </summary>
		private void DisableProductView(View productView)
		{
			LinearLayout purchaseItemView = productView.FindViewById<LinearLayout>(Resource.Id.productView);
			purchaseItemView.Enabled = false;
			purchaseItemView.FindViewById<ImageView>(Resource.Id.productView_imageView).Enabled = false;
			purchaseItemView.FindViewById<TextView>(Resource.Id.productView_productPrice).SetTextColor(CompatHelper.GetColor(Activity, Resource.Color.grey));
			purchaseItemView.FindViewById<TextView>(Resource.Id.productView_productTitle).SetTextColor(CompatHelper.GetColor(Activity, Resource.Color.grey));
			purchaseItemView.FindViewById<TextView>(Resource.Id.productView_productDescription).SetTextColor(CompatHelper.GetColor(Activity, Resource.Color.grey));
		}

		private void OnPurchaseItemClicked(object sender, EventArgs args)
		{
			SoundManager.GetInstance().PlaySecondClick ();
			LinearLayout clickedView = (LinearLayout)sender;
			// Looks up the product with the clicked LinearLayout, which is the key added in
			// BuildAndApplyProductView.
			InAppBillingHelper.purchaseItem(_viewProductDictonary[clickedView]);
		}

		#endregion

		#region other callbacks

		public void OnPackageSizeClicked(EducationLicence.PackageSize packageSize)
		{
			//dont map 1:1 so that one of the licencePackages could be deleted without changing the others be miscalled
			int package = 0;

			switch(packageSize)
			{
				case EducationLicence.PackageSize.SMALL:
					package = 0;
					break;
				case EducationLicence.PackageSize.MEDIUM:
					package = 1;
					break;
				case EducationLicence.PackageSize.BIG:
					package = 2;
					break;
			}

			// The same index selects one entry from each of the three package arrays. MEDIUM
			// requests entry 1 of the remove-ads, number-systems and freeplay arrays.
			InAppBillingHelper.RequestItems(new List<string> { GuessBinaryAndroidApp.Helper.GooglePlayServices.InAppBillingHelper.LicencePackagesRemoveAds[package], GuessBinaryAndroidApp.Helper.GooglePlayServices.InAppBillingHelper.LicencePackagesNumSystems[package], GuessBinaryAndroidApp.Helper.GooglePlayServices.InAppBillingHelper.LicencePackagesFreeplay[package] });
		}

		public void PurchaseActivityResult(int requestCode, Result resultCode, Intent data, Action<string, bool> onResponseReceived)
		{
			// Before the helper exists, the result is ignored.
			if (InAppBillingHelper != null)
			{
				InAppBillingHelper.OnActivityResult(requestCode, resultCode, data);
			}
		}

		public override void OnDestroy()
		{
			base.OnDestroy();

			if (InAppBillingHelper != null)
			{
				// Detaches the product callback and then disposes the helper, so a late product
				// list does not rebuild rows for a destroyed fragment.
				InAppBillingHelper.productsReceived -= OnProductsReceived;
				InAppBillingHelper.dispose();
			}
		}

		#endregion
	}
}

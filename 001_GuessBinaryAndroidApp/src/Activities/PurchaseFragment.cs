/*
 * Shows the in-app purchase offer as a borderless dialog. It connects an InAppBillingHelper, waits
 * for its product list, then adds one clickable row per product and greys out rows already owned.
 * Billing callbacks are moved onto the UI thread before any view is touched. Two dictionaries link
 * each row's clickable layout and its Product in both directions: clicks use them to start a
 * purchase, and purchase results use them to find the rows to disable. The discount flag goes from
 * newInstance through Arguments into Connect, and a SetupActivity host is told when the overlay
 * opens, when a purchase succeeds and when it closes.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.Net;
using Android.OS;
using Android.Widget;
using GuessBinaryAndroidApp.Activities.Helper;
using GuessBinaryAndroidApp.Helper;
using GuessBinaryPCL.Model;
using Xamarin.InAppBilling;
using System;
using System.Collections.Generic;
using Activity = Android.App.Activity;
using DialogFragment = Android.App.DialogFragment;
using Result = Android.App.Result;

namespace GuessBinaryAndroidApp.Activities
{
    public class PurchaseFragment : DialogFragment
    {
        /// <summary>
        /// Bundle key under which newInstance stores the discount flag and
        /// InitiateDisplayAvailablePurchases reads it back.
        /// </summary>
        public const string DISCOUNTED = "discounted";

        /// <summary>
        /// Maps each row's purchaseItemLayout, the view that receives clicks, to its product;
        /// OnPurchaseItemClicked looks up the clicked sender here. Dictionary.Add throws on a
        /// repeated key, so each product and row can be registered only once per fragment instance.
        /// </summary>
        private Dictionary<Android.Views.View, Product> viewProductDictonary = new Dictionary<Android.Views.View, Xamarin.InAppBilling.Product>();
        /// <summary>
        /// Reverse of viewProductDictonary, used by HandleSuccessfulPurchase to find the row of
        /// each owned product; its indexer throws KeyNotFoundException for a product that never got
        /// a row.
        /// </summary>
        private Dictionary<Product, Android.Views.View> productViewDictonary = new Dictionary<Xamarin.InAppBilling.Product, Android.Views.View>();

        private Android.Views.View fragmentView;

        public static bool ShouldShowDiscount()
        {
            // The decision rests entirely on TimingsHelper, given the device's current local time.
            return GuessBinaryPCL.Model.TimingsHelper.QualifiesForDiscount(System.DateTime.Now);
        }

        /// <summary>
        /// Use this factory method to create a new instance of
        /// this fragment using the provided parameters.
        /// </summary>
        /// <param name="discounted">if discounted products to be shown</param>
        /// <returns>A new instance of fragment PurchaseFragment.</returns>
        public static PurchaseFragment newInstance(Boolean discounted = false)
        {
            // The flag is kept in Arguments rather than in a field, so Android can restore it when
            // it recreates the fragment.
            PurchaseFragment fragment = new PurchaseFragment();
            Bundle args = new Bundle();
            args.PutBoolean(DISCOUNTED, discounted);
            fragment.Arguments = args;
            return fragment;
        }

        /// <summary>
        /// Assigned in InitiateDisplayAvailablePurchases during OnCreateView and null before that,
        /// which is why PurchaseActivityResult and OnDismiss check it.
        /// </summary>
        public InAppBillingHelper inAppBillingHelper
        {
            get; private set;
        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
        {
            //Remove title
            Dialog.Window.RequestFeature(Android.Views.WindowFeatures.NoTitle);

            //Make background transparent
            Dialog.Window.SetBackgroundDrawable(new Android.Graphics.Drawables.ColorDrawable(Android.Graphics.Color.Transparent));

            ImmersiveManager.removeNavigationBar(Dialog, Activity);
            ImmersiveManager.applyImmersiveMode(Activity);

            fragmentView = inflater.Inflate(Resource.Layout.purchase, container, false);
            
            // This is an exact type match, so a subclass of SetupActivity is not notified; the
            // same check guards OnPurchaseSucceeded and OnOverlayDialogDismissed.
            if (Activity.GetType().Equals(typeof(SetupActivity.SetupActivity)))
            {
                ((SetupActivity.SetupActivity)Activity).OnOverlayDialogActivated();
            }

            // InitGui runs first so its connecting text is already in place before Connect can
            // report anything; in the reverse order an early error message could be overwritten.
            InitGui();
            InitiateDisplayAvailablePurchases();

            // The screen view is reported on every OnCreateView, so a recreated dialog is counted
            // again.
            AnalyticsHelper.GetInstance(Activity.ApplicationContext).SendScreenView(Activity.GetString(Resource.String.analytics_screen_nameinapppurchase));
            return fragmentView;
        }

        private void InitGui()
        {
            FontManager.applyFontWhite(fragmentView.FindViewById<TextView>(Resource.Id.purchaseHeadline));
            FontManager.applyFontBlue(fragmentView.FindViewById<TextView>(Resource.Id.purchaseSubHeadline));

            FontManager.applyFontBold(fragmentView.FindViewById<Button>(Resource.Id.purchaseCancelButton));
            ((Button)fragmentView.FindViewById<Button>(Resource.Id.purchaseCancelButton)).Click += delegate
            {
                // Cancel only plays the sound and dismisses; releasing the billing helper is left
                // to OnDismiss.
                SoundManager.GetInstance().PlayMainClick();
                Dismiss();
            };

            // The switcher's current child is a TextView, so the initial connecting text is set on
            // it directly; later messages go through SetText and use the in and out animations
            // given here.
            TextSwitchHelper.getInstance().initTextSwitcher(Activity, fragmentView.FindViewById<TextSwitcher>(Resource.Id.purchaseBillingMessage), Resources.GetDimension(Resource.Dimension.text_size_small), Android.Views.GravityFlags.Center, Resource.Animation.textchange_in, Resource.Animation.textchange_out, true);
            TextSwitchHelper.getInstance().applyBlueFontColor(fragmentView.FindViewById<TextSwitcher>(Resource.Id.purchaseBillingMessage));
            ((TextView)(((TextSwitcher)fragmentView.FindViewById<TextSwitcher>(Resource.Id.purchaseBillingMessage)).CurrentView)).Text = Activity.Resources.GetString(Resource.String.purchase_connecting);
        }

        private void InitiateDisplayAvailablePurchases()
        {
            // A fresh helper is created on each view creation. Handlers are attached before
            // Connect so no event raised after connecting is missed, and the second Connect
            // argument is the discount flag saved by newInstance.
            inAppBillingHelper = new InAppBillingHelper(Activity);
            inAppBillingHelper.productsReceived += OnProductsReceived;
            inAppBillingHelper.purchaseEvent += OnPurchaseEvent;
            inAppBillingHelper.billingErrorEvent += OnBillingError;
            inAppBillingHelper.Connect(true, Arguments.GetBoolean(DISCOUNTED));
        }

        /// <summary>
        /// A billing error hides the connecting spinner and shows the helper's message text as
        /// given; no product rows are added or changed.
        /// </summary>
        private void OnBillingError(string message)
        {
            // Android views may only be changed on the UI thread, so each billing callback goes
            // through RunOnUiThread before it updates the dialog.
            Activity.RunOnUiThread(() =>
            {
                fragmentView.FindViewById<ProgressBar>(Resource.Id.purchaseConnectingProgress).Visibility = Android.Views.ViewStates.Gone;
                fragmentView.FindViewById<TextSwitcher>(Resource.Id.purchaseBillingMessage).SetText(message);
            }
            );
        }

        private void OnPurchaseEvent(Product product, int response, Dictionary<Product, bool> productOwnage)
        {
            // Activity is used here without a null check, so this handler needs the fragment to
            // still be attached when a purchase result arrives.
            Activity.RunOnUiThread(() => { HandlePurchaseEvent(product, response, productOwnage); });
        }

        private void HandlePurchaseEvent(Product product, int response, Dictionary<Product, bool> productOwnage)
        {
            // A message is shown for every response code, failures included; only BillingResult.OK
            // goes on to update the rows.
            DisplayPurchaseEventMessage(response);

            if (response.Equals((int)BillingResult.OK))
            {
                HandleSuccessfulPurchase(product, productOwnage);
            }
        }

        private void DisplayPurchaseEventMessage(int response)
        {
            // OK, ItemAlreadyOwned and UserCancelled each get their own localized text; every
            // other code falls back to purchase_failed_unknown.
            string message = "";
            if (response.Equals((int)BillingResult.OK))
            {
                message = Activity.Resources.GetString(Resource.String.purchase_successful);
            }
            else if (response.Equals((int)BillingResult.ItemAlreadyOwned))
            {
                message = Activity.Resources.GetString(Resource.String.purchase_failed_alreadyowned);
            }
            else if (response.Equals((int)BillingResult.UserCancelled))
            {
                message = Activity.Resources.GetString(Resource.String.purchase_failed_cancelled);
            }
            else
            {
                message = Activity.Resources.GetString(Resource.String.purchase_failed_unknown);
            }

            fragmentView.FindViewById<TextSwitcher>(Resource.Id.purchaseBillingMessage).SetText(message);
        }

        private void HandleSuccessfulPurchase(Product purchasedProduct, Dictionary<Product, bool> productOwnage)
        {
            // With no product there is nothing to mark, so neither the host nor the rows are
            // updated.
            if (purchasedProduct == null)
            {
                return;
            }

            if (Activity.GetType().Equals(typeof(SetupActivity.SetupActivity)))
            {
                ((SetupActivity.SetupActivity)Activity).OnPurchaseSucceeded();
            }
            // The product of purchasedProduct is now owned, so update all products that does now disappear...
            foreach (Product product in productOwnage.Keys)
            {
                // Every product flagged as owned in the map is disabled, not only the one just
                // bought; rows that were already disabled are simply disabled again.
                if (productOwnage[product])
                {
                    // The stored view is purchaseItemLayout itself. DisableProductView still finds
                    // it, because Android's findViewById also matches the view it is called on.
                    Android.Views.View productViewToDisable = productViewDictonary[product];
                    DisableProductView(productViewToDisable);
                }
            }
        }

        private void OnProductsReceived(Dictionary<Product, bool> productOwnage)
        {
            // If the fragment has detached, Activity is null and the list is dropped, since there
            // is no UI left to fill.
            if (Activity == null)
            {
                return;
            }
            Activity.RunOnUiThread(() => { HandleReceivedProducts(productOwnage); });
        }

        private void HandleReceivedProducts(Dictionary<Product, bool> productOwnage)
        {
            // Hides the progress area and appends one row per product in the dictionary's key
            // order; rows from an earlier call are not removed.
            fragmentView.FindViewById<LinearLayout>(Resource.Id.purchaseProgress).Visibility = Android.Views.ViewStates.Gone;
            foreach (var product in productOwnage.Keys)
            {
                BuildAndApplyProductView(product, productOwnage[product]);
            }
        }

        /// <summary>
        /// Builds the layout of a product item. Disables it, if already owned
        /// </summary>
        /// <param name="product">Product.</param>
        /// <param name="alreadyOwned">If set to <c>true</c> already owned.</param>
        private void BuildAndApplyProductView(Product product, bool alreadyOwned)
        {
            // Each row is inflated into its own FrameLayout wrapper; the inner purchaseItemLayout,
            // not the wrapper, is the clickable view and the dictionary key.
            Android.Widget.FrameLayout newProductView = new FrameLayout(Activity);
            Activity.LayoutInflater.Inflate(Resource.Layout.purchase_item, newProductView);

            viewProductDictonary.Add(newProductView.FindViewById<LinearLayout>(Resource.Id.purchaseItemLayout), product);
            productViewDictonary.Add(product, newProductView.FindViewById<LinearLayout>(Resource.Id.purchaseItemLayout));
            // Wiring the click before an owned row is disabled does no harm, because a disabled
            // layout does not deliver clicks.
            InitPurchaseItemView(newProductView);

            applyDataToPurchaseView(product, newProductView);

            if (alreadyOwned)
            {
                DisableProductView(newProductView);
            }

            fragmentView.FindViewById<LinearLayout>(Resource.Id.purchaseItemContainer).AddView(newProductView);

            // An impression is tracked for each row added, owned ones included.
            AnalyticsHelper.GetInstance(Activity).TrackPurchaseImpression(product.ProductId, false);
        }

        /// <summary>
        /// Sets the font of a purchase item view
        /// </summary>
        /// <param name="productView">Product view.</param>
        private void InitPurchaseItemView(Android.Widget.FrameLayout productView)
        {
            FontManager.applyFont(productView.FindViewById<TextView>(Resource.Id.purchaseItemTitle));
            FontManager.applyFontBlue(productView.FindViewById<TextView>(Resource.Id.purchaseItemDescription));
            FontManager.applyFont(productView.FindViewById<TextView>(Resource.Id.purchaseItemPrice));

            // The handler is attached to the inner layout, so sender in OnPurchaseItemClicked is
            // the same object that was used as the key in viewProductDictonary.
            productView.FindViewById<LinearLayout>(Resource.Id.purchaseItemLayout).Click += OnPurchaseItemClicked;
        }

        private void applyDataToPurchaseView(Product product, Android.Widget.FrameLayout productView)
        {
            productView.FindViewById<TextView>(Resource.Id.purchaseItemTitle).Text = product.Title;
            productView.FindViewById<TextView>(Resource.Id.purchaseItemDescription).Text = product.Description;
            productView.FindViewById<TextView>(Resource.Id.purchaseItemPrice).Text = product.Price;

            // Regular and discounted ids share an icon; any other id falls through to the cloud
            // drawable, so an unexpected product still gets an image.
            switch (product.ProductId)
            {
                case "remove_ads":
                case "remove_ads_discounted":
                    productView.FindViewById<ImageView>(Resource.Id.purchaseItemImage).SetImageDrawable(Activity.Resources.GetDrawable(Resource.Drawable.purchase_ads));
                    break;
                case "numsystems":
                case "numsystems_discounted":
                    productView.FindViewById<ImageView>(Resource.Id.purchaseItemImage).SetImageDrawable(Activity.Resources.GetDrawable(Resource.Drawable.purchase_base));
                    break;
                case "freeplay":
                case "freeplay_discounted":
                    productView.FindViewById<ImageView>(Resource.Id.purchaseItemImage).SetImageDrawable(Activity.Resources.GetDrawable(Resource.Drawable.purchase_freeplay));
                    break;
                default:
                    productView.FindViewById<ImageView>(Resource.Id.purchaseItemImage).SetImageDrawable(Activity.Resources.GetDrawable(Resource.Drawable.cloud));
                    break;
            }
        }

        /// <summary>
        /// Accepts either the row wrapper or the inner layout, since FindViewById finds
        /// purchaseItemLayout in both cases. Disabling the layout stops its clicks, and the dark
        /// text colour shows the row as inactive.
        /// </summary>
        private void DisableProductView(Android.Views.View productView)
        {
            Android.Views.View itemView = productView.FindViewById<LinearLayout>(Resource.Id.purchaseItemLayout);
            itemView.Enabled = false;
            itemView.FindViewById<ImageView>(Resource.Id.purchaseItemImage).Enabled = false;

            itemView.FindViewById<TextView>(Resource.Id.purchaseItemPrice).SetTextColor(Activity.Resources.GetColor(Resource.Color.guess_dark));
            itemView.FindViewById<TextView>(Resource.Id.purchaseItemTitle).SetTextColor(Activity.Resources.GetColor(Resource.Color.guess_dark));
            itemView.FindViewById<TextView>(Resource.Id.purchaseItemDescription).SetTextColor(Activity.Resources.GetColor(Resource.Color.guess_dark));
        }

        private void OnPurchaseItemClicked(object sender, EventArgs args)
        {
            // The cast holds because only purchaseItemLayout views are given this handler.
            Android.Widget.LinearLayout view = (Android.Widget.LinearLayout)sender;
            inAppBillingHelper.purchaseItem(viewProductDictonary[view]);
        }

        /// <summary>
        /// Informs the inAppBillingHelper of the onActivityResult
        /// </summary>
        /// <param name="requestCode">Request code.</param>
        /// <param name="resultCode">Result code.</param>
        /// <param name="data">Data.</param>
        public void PurchaseActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // Before OnCreateView has run the helper is null, and the result is not forwarded.
            if (inAppBillingHelper != null)
            {
                inAppBillingHelper.OnActivityResult(requestCode, resultCode, data);
            }
            
            // Immersive mode is applied again once the activity result arrives; this step is
            // skipped when the fragment has no dialog or no host.
            if (Dialog != null && Activity != null)
            {
                ImmersiveManager.applyImmersiveMode(Activity);
                ImmersiveManager.removeNavigationBar(Dialog, Activity);
            }
        }

        public override void OnDismiss(Android.Content.IDialogInterface dialog)
        {
            if (inAppBillingHelper != null)
            {
                inAppBillingHelper.productsReceived -= OnProductsReceived;
                // The helper is released when the dialog closes; a later OnCreateView always
                // creates a new one.
                inAppBillingHelper.dispose();
            }

            if (Activity != null && Activity.GetType().Equals(typeof(SetupActivity.SetupActivity)))
            {
                ((SetupActivity.SetupActivity)Activity).OnOverlayDialogDismissed();
            }

            // base.OnDismiss runs last, after the host has been told that the overlay is gone.
            base.OnDismiss(dialog);
        }
    }
}

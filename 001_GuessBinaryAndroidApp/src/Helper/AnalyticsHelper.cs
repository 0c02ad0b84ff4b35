/*
 * Wraps one Google Analytics tracker for the app and sends screen views, game events and enhanced
 * ecommerce hits through it. The single instance is built on the first GetInstance call from an
 * application context. Building it configures the analytics client and creates the tracker from
 * the global_tracker XML resource. Activity start and stop calls forward to the client, and each
 * tracking method builds one hit and sends it only when the tracker exists. The purchase methods
 * add a product by SKU, an optional product action and, on request, a fixed promotion to a screen
 * view hit.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Gms.Analytics;
using GuessBinarySharedLib.Model;
using Android.Gms.Analytics.HitBuilders;
using Android.Gms.Analytics.Ecommerce;

namespace GuessBinaryAndroidApp.Helper
{
    public class AnalyticsHelper
    {
        /// <summary>
        /// Lazily created shared instance; later GetInstance calls return it and ignore their
        /// context argument.
        /// </summary>
        private static AnalyticsHelper Instance;

        GoogleAnalytics googleAnalytics;
        Tracker tracker;

        public static AnalyticsHelper GetInstance(Context applicationContext)
        {
            if (Instance == null)
            {
                Instance = new AnalyticsHelper(applicationContext);
            }
            return Instance;
        }

        private AnalyticsHelper(Context applicationContext)
        {
            googleAnalytics = GoogleAnalytics.GetInstance(applicationContext);

            // Verbose logging, and dry run turned off so hits are actually sent rather than
            // dropped.
            googleAnalytics.Logger.LogLevel = LogLevel.Verbose;
            googleAnalytics.SetLocalDispatchPeriod(600);   // Call dispatch every 600 seconds
            googleAnalytics.SetDryRun(false);

            // Tracker settings come from the global_tracker XML resource.
            tracker = googleAnalytics.NewTracker(Resource.Xml.global_tracker);

            // Collects the advertising ID and reports activity screens automatically.
            tracker.EnableAdvertisingIdCollection(true);
            tracker.EnableAutoActivityTracking(true);
        }

        public void OnActivityStart(Activity activity)
        {
            if (googleAnalytics != null)
            {
                googleAnalytics.ReportActivityStart(activity);
            }
        }

        public void OnActivityStop(Activity activity)
        {
            if (googleAnalytics != null)
            {
                googleAnalytics.ReportActivityStop(activity);
            }
        }

        public void SendScreenView(string name)
        {
            if (tracker != null)
            {
                // The screen name is stored on the tracker, so later hits from the same tracker
                // carry this name too.
                tracker.SetScreenName(name);
                tracker.Send(new ScreenViewBuilder().Build());
            }
        }

        /// <summary>
        /// The action string combines base, digit count and input method, for example "Base:16
        /// Bits:8 Mode:Pure", so each game setup shows as a separate action.
        /// </summary>
        public void TrackStartingGuessEvent(GuessValueSetup setup)
        {
            if (tracker != null)
            {
                tracker.Send(new EventBuilder()
                    .SetCategory("Guess started")
                    .SetAction("Base:" + setup.ValueBase + " Bits:" + setup.NumberOfDigits + " Mode:" + setup.SelectedInputMethod)
                    .Build());
            }
        }

        /// <summary>
        /// Generic event with a caller-chosen category, action and label.
        /// </summary>
        public void ReportEvent(string category, string action, string label)
        {
            if (tracker != null)
            {
                tracker.Send(new EventBuilder()
                    .SetCategory(category)
                    .SetAction(action)
                    .SetLabel(label)
                    .Build());
            }
        }

        public void TrackShareEvent()
        {
            if (tracker != null)
            {
                tracker.Send(new EventBuilder()
                    .SetCategory("Share")
                    .SetAction("Share Clicked")
                    .Build());
            }
        }

        public void TrackRateUsEvent(string buttonName)
        {
            if (tracker != null)
            {
                // The button name becomes the action under the fixed "RateUs clicks" category.
                tracker.Send(new EventBuilder()
                    .SetCategory("RateUs clicks")
                    .SetAction(buttonName)
                    .Build());
            }
        }

        public void TrackCategoryEvent(string categoryName)
        {
            if (tracker != null)
            {
                tracker.Send(new EventBuilder()
                    .SetCategory("Category clicks")
                    .SetAction(categoryName)
                    .Build());
            }
        }

        public void TrackAchievementUnlockedEvent(GuessValueSetup setup)
        {
            if (tracker != null)
            {
                // Uses the same base, bits and mode action text as TrackStartingGuessEvent, so
                // both events group by the same setup keys.
                tracker.Send(new EventBuilder()
                    .SetCategory("Achievement unlocked")
                    .SetAction("Base:" + setup.ValueBase + " Bits:" + setup.NumberOfDigits + " Mode:" + setup.SelectedInputMethod)
                    .Build());
            }
        }

        public void TrackPurchaseImpression(string sku, bool promotion)
        {
            if (tracker != null)
            {
                // Records an impression of the product in the "Dialog" list; no product action is
                // attached.
                var purchase = new Product()
                    .SetId(sku);

                var screenViewBuilder = new ScreenViewBuilder();

                screenViewBuilder.AddImpression(purchase, "Dialog");

                if (promotion)
                {
                    AddPromotion(screenViewBuilder);
                }

                tracker.Send(screenViewBuilder.Build());
            }
        }

        public void TrackPurchaseTransaction(string sku, string orderId, bool promotion)
        {
            if (tracker != null)
            {
                var purchase = new Product()
                        .SetId(sku);

                // Purchase action carrying the store order id as its transaction id.
                var purchaseAction = new ProductAction(ProductAction.ActionPurchase);
                purchaseAction.SetTransactionId(orderId);
                var screenViewBuilder = new ScreenViewBuilder();
                screenViewBuilder.AddProduct(purchase);
                screenViewBuilder.SetProductAction(purchaseAction);

                if (promotion)
                {
                    AddPromotion(screenViewBuilder);
                }

                tracker.Send(screenViewBuilder.Build());
            }
        }

        public void TrackPurchaseItemSelected(string sku, bool promotion)
        {
            if (tracker != null)
            {
                var selectedProduct = new Product()
                        .SetId(sku);

                // A click action marks the product as selected.
                var selectedAction = new ProductAction(ProductAction.ActionClick);

                var screenViewBuilder = new ScreenViewBuilder();
                screenViewBuilder.AddProduct(selectedProduct);
                screenViewBuilder.SetProductAction(selectedAction);

                if (promotion)
                {
                    AddPromotion(screenViewBuilder);
                }

                tracker.Send(screenViewBuilder.Build());
            }
        }

        public void TrackPurchaseResult(string sku, string result, bool promotion)
        {
            if (tracker != null)
            {
                // A product detail view action
                var detail = new Product()
                        .SetId(sku);

                var productAction = new ProductAction(ProductAction.ActionDetail);
                // The purchase outcome text is stored as the product action list of a detail
                // action.
                productAction.SetProductActionList(result);

                var screenViewBuilder = new ScreenViewBuilder();
                screenViewBuilder.AddProduct(detail);
                screenViewBuilder.SetProductAction(productAction);

                if (promotion)
                {
                    AddPromotion(screenViewBuilder);
                }

                tracker.Send(screenViewBuilder.Build());
            }
        }

        private void AddPromotion(ScreenViewBuilder builder)
        {
            // A promotion impression is added
            var promotion = new Promotion();
            // Fixed promotion id and name, the same on every promoted hit.
            promotion.SetId("PROMO");
            promotion.SetName("Discount Promo");
            builder.AddPromotion(promotion);
        }
    }
}

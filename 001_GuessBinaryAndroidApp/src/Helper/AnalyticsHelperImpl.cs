/*
 * Adapts the shared library's analytics base class to the app's Android analytics helper. Init
 * wraps the helper for the application context and stores the wrapper in Instance. Each override
 * then passes its arguments unchanged to that helper. Calling Init again replaces Instance with a
 * new wrapper.
 */
using Android.Content;

namespace GuessBinaryAndroidApp.Helper
{
    /// <summary>
    /// The library's analytics, reported through the app's Google Analytics helper.
    /// </summary>
    public class AnalyticsHelperImpl : GuessBinaryPCL.Helper.AnalyticsHelper
    {
        private readonly AnalyticsHelper analyticsHelper;

        /// <summary>
        /// Private, so Init is the only way to build one.
        /// </summary>
        private AnalyticsHelperImpl(Context applicationContext)
        {
            analyticsHelper = AnalyticsHelper.GetInstance(applicationContext);
        }

        public static void Init(Context context)
        {
            // The application context is passed on, so the stored helper does not keep an activity
            // alive after that activity is destroyed.
            Instance = new AnalyticsHelperImpl(context.ApplicationContext);
        }

        public override void SendScreenView(string name)
        {
            analyticsHelper.SendScreenView(name);
        }

        public override void ReportEvent(string category, string action, string label = "")
        {
            analyticsHelper.ReportEvent(category, action, label);
        }

        public override void TrackPurchaseResult(string productId, string result, bool promotion)
        {
            analyticsHelper.TrackPurchaseResult(productId, result, promotion);
        }

        public override void TrackPurchaseItemSelected(string productId, bool promotion)
        {
            analyticsHelper.TrackPurchaseItemSelected(productId, promotion);
        }

        public override void TrackPurchaseTransaction(string productId, string orderId, bool promotion)
        {
            analyticsHelper.TrackPurchaseTransaction(productId, orderId, promotion);
        }

        public override void TrackPurchaseImpression(string sku, bool promotion)
        {
            analyticsHelper.TrackPurchaseImpression(sku, promotion);
        }
    }
}

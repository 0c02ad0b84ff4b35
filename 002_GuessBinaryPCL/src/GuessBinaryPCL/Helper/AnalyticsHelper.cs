/*
 * Defines the analytics surface shared by all platforms. A platform subclass implements
 * ReportEvent, screen views and the purchase-tracking methods. The concrete Track methods here
 * only build a category and an action string and forward them to ReportEvent with an empty label.
 * Callers reach it through the static Instance, which a platform must assign first.
 */
using GuessBinarySharedLib.Model;


namespace GuessBinaryPCL.Helper
{
    /// <summary>
    /// Abstract class to allow multi-platform analytics, implementations report the events to the platform's analytics service.
    /// </summary>
    public abstract class AnalyticsHelper
    {

        public abstract void SendScreenView(string name);

        // --- [Available Events] --- //
        // Guess started | Base4:4(OrderedMultipleTap)
        public void TrackStartingGuessEvent(GuessValueSetup setup)
        {
            // The action text joins the base, the digit count and the input method's enum name.
            // For example, base 2 with 4 digits and Assisted gives "Base:2 Bits:4 Mode:Assisted".
            ReportEvent(
                "Guess started",
                "Base:" + setup.ValueBase + " Bits:" + setup.NumberOfDigits + " Mode:" + setup.SelectedInputMethod, ""
                );
        }

        // Share | Share Clicked  
        public void TrackShareEvent()
        {
            ReportEvent("Share", "Share Clicked", "");
        }

        // RateUs clicks | Main_Rate Us | Clicked
        // RateUs clicks | This_Time_Later_No Problems at all | Clicked
        // RateUs clicks | Already Done | Clicked 
        public void TrackRateUsEvent(string buttonName)
        {
            ReportEvent("RateUs clicks", buttonName, "");
        }

        //RemoveAds event | Request | Clicked
        //RemoveAds event | Displayed | Clicked
        public void TrackRemoveAdsEvent(string eventName)
        {
            ReportEvent("RemoveAds event", eventName, "");
        }

        // Discount Dialog clicks | AlreadyPurchased | Clicked
        public void TrackDiscountEvent(string buttonName)
        {
            ReportEvent(
                "Discount Dialog clicks",
                buttonName, ""
                );
        }

        public void TrackCategoryEvent(string categoryName)
        {
            ReportEvent(
                   "Category clicks",
                   categoryName, ""
                   );
        }

        public void TrackNotificationEvent(string buttonName)
        {

            ReportEvent(
               "Notification Dialog clicks",
               buttonName, ""
               );
        }

        public void TrackAchievementUnlockedEvent(GuessValueSetup setup)
        {
            // Uses the same action format as TrackStartingGuessEvent, so both event kinds carry
            // identical action text for one setup.
            ReportEvent(
                    "Achievement unlocked",
                    "Base:" + setup.ValueBase + " Bits:" + setup.NumberOfDigits + " Mode:" + setup.SelectedInputMethod, ""
                    ); 
        }

        // General Report Event
        public abstract void ReportEvent(string category, string action, string label = "");

        // Receipt values must be passed via separate android files, PCL cannot provide enough
        public abstract void TrackPurchaseResult(string productId, string result, bool promotion);

        /// <summary>
        /// The purchase steps are abstract like the result tracker, and each takes a promotion flag
        /// so promoted and regular purchases are reported apart.
        /// </summary>
        public abstract void TrackPurchaseItemSelected(string productId, bool promotion);
        public abstract void TrackPurchaseTransaction(string productId, string orderId, bool promotion);
        public abstract void TrackPurchaseImpression(string sku, bool promotion);

        /// <summary>
        /// Null until platform code assigns a subclass, since nothing here creates one. Calls
        /// through it before then throw NullReferenceException.
        /// </summary>
        public static AnalyticsHelper Instance { get; set; }
    }
}

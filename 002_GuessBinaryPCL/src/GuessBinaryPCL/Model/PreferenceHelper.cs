/*
 * Maps named preference keys to a shared IPreferences store, and wraps the date-valued keys so
 * callers read and write DateTime instead of raw numbers. Dates are kept as tick counts through
 * GetLong/SetLong. An unset date comes back as DateTime.MinValue, which the timing and survey code
 * treat as "never happened". Prefs must be assigned before any date property or helper here is
 * used, because each one goes straight to it.
 */
using System;
using GuessBinaryPCL.Helper;
using GuessBinaryPCL.ViewController;

namespace GuessBinaryPCL.Model
{
    public static class PreferenceHelper
    {
        /// <summary>
        /// Each constant is the literal key text in the store. Renaming a constant is harmless, but
        /// changing its string leaves values saved under the old text unread.
        /// </summary>
        public const string ShowPrivacyPolicy = "showPrivacyPolicy";
        public const string ShowCategorySelection = "showCategorySelection";
        public const string AudioState = "audioState";
        public const string LastBase = "lastBase";
        public const string LastDigits = "lastDigitsBinary";
        public const string LastInput = "lastInputBinary";
        /// <summary>
        /// TimingsHelper.ShouldPurchaseIconBeBlinking declares its own local constant with this
        /// same text, so both refer to one stored counter.
        /// </summary>
        public const string PurchaseIconBlinkNumberString = "purchaseBlinkNumber";
        public const string NotificationIntervalString = "notificationInterval";
        public const string NotificationDate = "NotificationDate";
        public const string RemovedAds = "removeAds";
        public const string UnlockedNumericalSystems = "unlockedNumericalSystems";
        public const string UnlockedFreeplay = "unlockedFreeplay";
        public const string GpsUnavailableReported = "gpsUnavailableReported";
        public const string UserInitiatedSignout = "userInitiatedSignOut";
        public const string AdCounter = "adCounter";
        public const string Music = "music";
        public const string Sound = "sound";
        public const string TestFreeplay = "test_freeplay";
        public const string TestEasyAchievement = "test_easyAchievement";
        public const string TestForcevalue = "test_forceValue";
        public const string TestAlwaysSucceed = "test_alwaysSucced";
        public const string FirstSplashStart = "firstStart";
        public const string CategoryDialogDisabled = "categoryDialogDisabled";
        public const string RateUsDate = "rateUsDate";
        public const string RateUsInterval = "rateUsInterval";
        /// <summary>
        /// Backs FirstAppStartDate. TimingsHelper's first-day checks and SurveyController's
        /// per-question deadlines are both measured from the date stored here.
        /// </summary>
        public const string FirstAppStartDatePref = "initialDiscountDate";
        public const string DiscountDate = "discountDate";
        public const string DiscountDialogShown = "discountDialogShown";
        /// <summary>
        /// Private key, read and written only through DiscountDlgShownLastDate below; the survey
        /// date key is handled the same way.
        /// </summary>
        const string DiscountDlgShownLastDatePref = "discountDlgShownLastDate";
        const string SurveyDlgShownLastDatePref = "surveyDlgShownLastDatePref";

        /// <summary>
        /// A prefix, not a full key: a question name is appended to it, so each survey question
        /// gets its own date key; for example "Action" gives survQstLastDtPrfAction.
        /// </summary>
        const string SurvQstLastDatePref = "survQstLastDtPrf";

        public const string FirstStartForcedValuePlayed = "firstStartForcedValuePlayed";
        public const string AdRemovalDialogShown = "adRemovalDialogShown";
        public const string LicenceCodePurchased = "licenceCodePurchased";
        public const string LicenceCodeUsed = "licenceCodeUsed";
        public const string LicenceUserId = "LicenceUserId";
        public const string NotificationAsked = "notificationAsked";
        public const string NotificationActive = "notificationActive";
        
        /// <summary>
        /// Static and settable, so one store serves the whole app. It is null until assigned, and
        /// every accessor in this class and in TimingsHelper dereferences it.
        /// </summary>
        public static IPreferences Prefs { get; set; }

        public static DateTime FirstAppStartDate
        {
            get { return GetDateTime(FirstAppStartDatePref); }
            set { SetDateTime(FirstAppStartDatePref, value); }
        }

        public static DateTime DiscountDlgShownLastDate
        {
            get { return GetDateTime(DiscountDlgShownLastDatePref); }
            set { SetDateTime(DiscountDlgShownLastDatePref, value); }
        }
        public static DateTime SurveyDlgShownLastDate
        {
            get { return GetDateTime(SurveyDlgShownLastDatePref); }
            set { SetDateTime(SurveyDlgShownLastDatePref, value); }
        }
        public static DateTime GetSurvQstLastDatePref(string questionName)
        {
            return GetDateTime(SurvQstLastDatePref + questionName);
        }
        public static void SetSurvQstLastDatePref(string questionName, DateTime value)
        {
            SetDateTime(SurvQstLastDatePref + questionName, value);
        }

        /// <summary>
        /// An absent key yields DateTime.MinValue.Ticks, which is 0, so callers detect an unset
        /// date by comparing against DateTime.MinValue.
        /// </summary>
        static DateTime GetDateTime(string prefName)
        {
            return new DateTime(Prefs.GetLong(prefName, DateTime.MinValue.Ticks));
        }

        /// <summary>
        /// Only the tick count is saved, so a value read back through GetDateTime has Kind
        /// Unspecified whatever Kind was passed in.
        /// </summary>
        public static void SetDateTime(string prefName, DateTime value)
        {
            Prefs.SetLong(prefName, value.Ticks);
        }
    }
}

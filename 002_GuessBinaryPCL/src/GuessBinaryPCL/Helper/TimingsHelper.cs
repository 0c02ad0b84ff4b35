/*
 * Decides, from stored preferences and a given clock time, when to show the discount dialog, an
 * ad, a blinking purchase icon and the rate-us prompt. Each check reads and writes keys in
 * PreferenceHelper.Prefs, so calling one advances a counter or stamps a date. Day checks compare
 * calendar year and day of year, not elapsed hours. The first day check records the first start
 * date, and that first day never gets a discount or a dialog.
 */
using System;
using GuessBinaryPCL.Model;
using GuessBinaryPCL.ViewController;

namespace GuessBinaryPCL.Helper
{
    public static class TimingsHelper
    {
        public enum DiscountDialogType { None, NormalNoDiscount, Discount }

        /// <summary>
        /// Ticks stored under discountDate, marking the one calendar day on which the discount is
        /// offered; it is only read after checking that the key exists.
        /// </summary>
        private static DateTime DiscountDateTime => new DateTime(PreferenceHelper.Prefs.GetLong("discountDate", 0));

        /// <summary>
        /// Returned on a non-discount day when a dialog is due; while unset it is None, so no
        /// dialog appears.
        /// </summary>
        public static DiscountDialogType NoDiscountDialogType { get; set; }

        /// <summary>
        /// The ad counter climbs to this value before it fires, so an ad appears on every sixth
        /// eligible call.
        /// </summary>
        private const int ShowAdAllNthTime = 5;

        private static bool IsStillOnFirstDay(DateTime dateTimeNow)
        {
            // A start date at or below MinValue means none has been stored yet, so the current
            // time becomes the first start and counts as day one.
            if (PreferenceHelper.FirstAppStartDate <= DateTime.MinValue)
            {
                PreferenceHelper.FirstAppStartDate = dateTimeNow;
                return true;
            }

            var now = new DateTime(dateTimeNow.Ticks);
            // A later year or a later day of the year means the first day has passed.
            if (now.Year > PreferenceHelper.FirstAppStartDate.Year ||
                now.DayOfYear > PreferenceHelper.FirstAppStartDate.DayOfYear)
            {
                return false;
            }

            return true;
        }

        public static bool QualifiesForDiscount(DateTime dateTimeNow)
        {
            if (IsStillOnFirstDay(dateTimeNow))
            {
                return false;
            }
            var now = new DateTime(dateTimeNow.Ticks);
            // The first call after day one stamps today as the discount day; later calls qualify
            // only on that same calendar day, so the discount lasts one day.
            if (PreferenceHelper.Prefs.Contains("discountDate"))
            {
                if (DiscountDateTime.Year != now.Year || DiscountDateTime.DayOfYear != now.DayOfYear)
                {
                    return false;
                }
            }
            else
            {
                PreferenceHelper.Prefs.SetLong("discountDate", dateTimeNow.Ticks);
            }
            return true;
        }

        public static DiscountDialogType ShouldShowDiscountDialog()
        {
            return ShouldShowDiscountDialog(DateTime.Now);
        }

        public static DiscountDialogType ShouldShowDiscountDialog(DateTime dateTimeNow)
        {
            if (PreferenceHelper.Prefs.GetBool("unlockedFreeplay", false))
            {
                return DiscountDialogType.None;
            }

            if (IsStillOnFirstDay(dateTimeNow))
            {
                return DiscountDialogType.None;
            }

            if (WasShownToday(dateTimeNow))
            {
                return DiscountDialogType.None;
            }

            // The shown date is stamped before the discount check, so a second call on the same
            // day returns None whichever type this call returns.
            PreferenceHelper.DiscountDlgShownLastDate = dateTimeNow;
            if (QualifiesForDiscount(dateTimeNow))
            {
                return DiscountDialogType.Discount;
            }

            return NoDiscountDialogType;
        }

        private static bool WasShownToday(DateTime dateTimeNow)
        {
            var shownLastTime = PreferenceHelper.DiscountDlgShownLastDate;
            // An earlier year or an earlier day of the year counts as not shown today.
            if (shownLastTime.Year < dateTimeNow.Year || shownLastTime.DayOfYear < dateTimeNow.DayOfYear)
            {
                return false;
            }

            return true;
        }

        public static bool ShouldShowAd()
        {
            bool removeAds = PreferenceHelper.Prefs.GetBool("removeAds", false);
            bool unlockedNumericalSystems = PreferenceHelper.Prefs.GetBool("unlockedNumericalSystems", false);
            bool unlockedFreeplay = PreferenceHelper.Prefs.GetBool("unlockedFreeplay", false);
            bool roundHardEnough = ProfileManagerBase.Instance.IsAnAchievementUnlocked(ProfileManagerBase.GameType.Binary4);
            // Any purchase turns ads off, and no ads appear until the Binary4 achievement is
            // unlocked.
            if (removeAds || unlockedNumericalSystems || unlockedFreeplay || !roundHardEnough)
            {
                return false;
            }

            // Trace: counters 0 to 4 step up to 1 to 5 and return false; the sixth call sees 5,
            // resets it to 0 and returns true.
            var currentCounter = PreferenceHelper.Prefs.GetInt("adCounter", 0);
            if (currentCounter >= ShowAdAllNthTime)
            {
                PreferenceHelper.Prefs.SetInt("adCounter", 0);
                return true;
            }

            PreferenceHelper.Prefs.SetInt("adCounter", currentCounter + 1);
            return false;
        }

        public static bool ShouldPurchaseIconBeBlinking()
        {
            // Same pattern with a threshold of 2: values 0 and 1 step up and return false, and the
            // third call resets the value and returns true.
            if (PreferenceHelper.Prefs.GetInt("purchaseBlinkNumber", 0) >= 2)
            {
                PreferenceHelper.Prefs.SetInt("purchaseBlinkNumber", 0);
                return true;
            }
            PreferenceHelper.Prefs.SetInt("purchaseBlinkNumber", PreferenceHelper.Prefs.GetInt("purchaseBlinkNumber", 0) + 1);
            return false;
        }

        public static bool ShouldShowRateUsDialog(DateTime dateTimeNow)
        {
            // With no stored date, the clock starts now with a two-day interval and the prompt is
            // skipped this time.
            if (PreferenceHelper.Prefs.GetLong("rateUsDate", DateTime.MinValue.Ticks) <=
                DateTime.MinValue.Ticks)
            {
                PreferenceHelper.Prefs.SetLong("rateUsDate", dateTimeNow.Ticks);
                PreferenceHelper.Prefs.SetLong("rateUsInterval", 2);
                return false;
            }

            long ticksSpan = dateTimeNow.Ticks - PreferenceHelper.Prefs.GetLong("rateUsDate", 0);
            // The interval is in days; the prompt is due once that many days of ticks have passed
            // since the last stamp.
            long targetTicksSpan = TimeSpan.TicksPerDay*PreferenceHelper.Prefs.GetLong("rateUsInterval", 2);
            if (ticksSpan < targetTicksSpan)
            {
                return false;
            }

            // After the prompt is shown, timing restarts from now and the interval grows by one
            // day up to seven: 2, 3, 4 and on to 7, where it stays.
            PreferenceHelper.Prefs.SetLong("rateUsDate", dateTimeNow.Ticks);
            PreferenceHelper.Prefs.SetLong("rateUsInterval",
                Math.Min(PreferenceHelper.Prefs.GetLong("rateUsInterval", 2) + 1, 7));
            return true;
        }

        public static void DelayNextRateUsDialogForever(DateTime dateTimeNow)
        {
            PreferenceHelper.Prefs.SetLong("rateUsDate", dateTimeNow.Ticks);
            // A 5000-day interval keeps ShouldShowRateUsDialog returning false for about 13 years.
            PreferenceHelper.Prefs.SetLong("rateUsInterval", 5000);
        }
    }
}

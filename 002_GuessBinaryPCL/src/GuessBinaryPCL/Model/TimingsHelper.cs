/*
 * Decides when the app may show its discount dialog, an ad, a blinking purchase icon and the
 * rate-us dialog. Every counter and last-shown date is kept in PreferenceHelper.Prefs, so the
 * pacing survives restarts. Several checks change state as they answer: IsStillOnFirstDay records
 * the first start, ShouldShowDiscountDialog stamps the shown date, and the ad, icon and rate-us
 * checks advance their counters. Each call should therefore match one real chance to show
 * something. The discount and ad checks read the purchase flags first and stop early for buyers;
 * ShouldShowAd also needs ProfileManagerBase.Instance to be set.
 */
using System;
using GuessBinaryPCL.ViewController;

namespace GuessBinaryPCL.Model
{
    public static class TimingsHelper
    {
        /// <summary>
        /// Result of ShouldShowDiscountDialog: None means show nothing and Discount means show the
        /// discounted offer; NormalNoDiscount is only returned if NoDiscountDialogType is set to
        /// it.
        /// </summary>
        public enum DiscountDialogType
        {
            None,
            NormalNoDiscount,
            Discount
        }

        private const int ShowAdAllNthTime = 7;

        /// <summary>
        /// Returned when a dialog is due but the day doesn't qualify for a discount. Left at None,
        /// a dialog only appears on the discount day.
        /// </summary>
        private static DiscountDialogType noDiscountDialogType = DiscountDialogType.None;

        public static DiscountDialogType NoDiscountDialogType
        {
            get { return noDiscountDialogType; }
            set { noDiscountDialogType = value; }
        }

        /// <summary>
        /// The default of 0 ticks equals DateTime.MinValue; QualifiesForDiscount reads this only
        /// after Contains has confirmed the key exists.
        /// </summary>
        private static DateTime DiscountDateTime => new DateTime(PreferenceHelper.Prefs.GetLong(PreferenceHelper.DiscountDate, 0));

        /// <summary>
        /// Side effect: if no first-start date is stored, it saves dateTimeNow as that date and
        /// reports the first day. Later calls compare the calendar year and day-of-year of now
        /// against the stored date.
        /// </summary>
        static bool IsStillOnFirstDay(DateTime dateTimeNow)
        {
            // first app start - store time at least for first day

            if (PreferenceHelper.FirstAppStartDate <= DateTime.MinValue)
            {
                PreferenceHelper.FirstAppStartDate = dateTimeNow;
                return true; // first start - no no ..!
            }

            DateTime nowDateTime = new DateTime(dateTimeNow.Ticks);
            if (nowDateTime.Year > PreferenceHelper.FirstAppStartDate.Year
                || nowDateTime.DayOfYear > PreferenceHelper.FirstAppStartDate.DayOfYear)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The discount day is fixed by the first call made after the first day: that call stores
        /// its own date, and afterwards only calls on that same calendar day qualify. Example:
        /// first start on day 10 and first call on day 12 store day 12; a later call on day 13
        /// returns false, while another call on day 12 returns true.
        /// </summary>
        public static bool QualifiesForDiscount(DateTime dateTimeNow)
        {
            if (IsStillOnFirstDay(dateTimeNow))
            {
                return false;
            }

            DateTime nowDateTime = new DateTime(dateTimeNow.Ticks);
            if (PreferenceHelper.Prefs.Contains(PreferenceHelper.DiscountDate))
            {
                if (DiscountDateTime.Year != nowDateTime.Year || DiscountDateTime.DayOfYear != nowDateTime.DayOfYear)
                {
                    return false;
                }
            }
            else
            {
                PreferenceHelper.Prefs.SetLong(PreferenceHelper.DiscountDate, dateTimeNow.Ticks);
            }

            return true;
        }

        public static DiscountDialogType ShouldShowDiscountDialog()
        {
            return ShouldShowDiscountDialog(DateTime.Now);
        }
        
        /// <summary>
        /// The order matters: the freeplay purchase, the first day and an earlier showing today
        /// each return None. Only then is the shown date stored, and that happens before
        /// QualifiesForDiscount runs, so even a None or NormalNoDiscount result counts as today's
        /// single showing.
        /// </summary>
        public static DiscountDialogType ShouldShowDiscountDialog(DateTime dateTimeNow)
        {
            if (PreferenceHelper.Prefs.GetBool(PreferenceHelper.UnlockedFreeplay, false))
            {
                return DiscountDialogType.None; // User already fully unlocked...
            }

            if (IsStillOnFirstDay(dateTimeNow))
            {
                return DiscountDialogType.None; // first start - no no ..!
            }

            if (EverShownTodayAlready(dateTimeNow))
            {
                return DiscountDialogType.None;
            }

            PreferenceHelper.DiscountDlgShownLastDate = dateTimeNow;
            return QualifiesForDiscount(dateTimeNow) ? DiscountDialogType.Discount : NoDiscountDialogType;
        }

        static bool EverShownTodayAlready(DateTime dateTimeNow)
        {
            // An unset date reads as year 1, so the very first check returns false and the dialog
            // may show.
            DateTime nextStart = PreferenceHelper.DiscountDlgShownLastDate;
            if (nextStart.Year < dateTimeNow.Year || nextStart.DayOfYear < dateTimeNow.DayOfYear)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Players who bought ads removal or an unlock, or who haven't completed any Binary4
        /// achievement, never get ads, and for them the counter isn't touched.
        /// </summary>
        public static bool ShouldShowAd()
        {
            if (PreferenceHelper.Prefs.GetBool(PreferenceHelper.RemovedAds, false)
                || PreferenceHelper.Prefs.GetBool(PreferenceHelper.UnlockedNumericalSystems, false)
                || PreferenceHelper.Prefs.GetBool(PreferenceHelper.UnlockedFreeplay, false)
                || !ProfileManagerBase.Instance.IsAnAchievementUnlocked(ProfileManagerBase.GameType.Binary4))
            {
                return false;
            }

            int adCounter = PreferenceHelper.Prefs.GetInt(PreferenceHelper.AdCounter, 0);

            // Counter trace: calls that see 0 through 6 store 1 through 7 and return false, and
            // the eighth call sees 7, resets to 0 and returns true. So one qualifying call in
            // eight shows an ad.
            if (adCounter >= ShowAdAllNthTime)
            {
                PreferenceHelper.Prefs.SetInt(PreferenceHelper.AdCounter, 0);
                return true;
            }

            PreferenceHelper.Prefs.SetInt(PreferenceHelper.AdCounter, adCounter + 1);
            return false;
        }
        public static bool ShouldPurchaseIconBeBlinking()
        {
            const string purchaseIconBlinkNumberString = "purchaseBlinkNumber";
            const int purchaseIconBlinkNumberNormal = 2;
            // Same counting scheme with a threshold of 2: calls that see 0 and 1 increment and
            // return false, and the third call resets and returns true, so the icon blinks on
            // every third call.
            if (PreferenceHelper.Prefs.GetInt(purchaseIconBlinkNumberString, 0) >= purchaseIconBlinkNumberNormal)
            {
                PreferenceHelper.Prefs.SetInt(purchaseIconBlinkNumberString, 0);
                return true;
            }

            PreferenceHelper.Prefs.SetInt(purchaseIconBlinkNumberString,
                                              PreferenceHelper.Prefs.GetInt(purchaseIconBlinkNumberString, 0) + 1);
            return false;
        }

        /// <summary>
        /// The interval is in days; it starts at 2 and grows by one each
        /// time the dialog is shown, up to 7.
        /// </summary>
        public static bool ShouldShowRateUsDialog(DateTime dateTimeNow)
        {
            if (PreferenceHelper.Prefs.GetLong(PreferenceHelper.RateUsDate, DateTime.MinValue.Ticks) <= DateTime.MinValue.Ticks)
            {
                // first start, dont do this today
                PreferenceHelper.Prefs.SetLong(PreferenceHelper.RateUsDate, dateTimeNow.Ticks);
                PreferenceHelper.Prefs.SetLong(PreferenceHelper.RateUsInterval, 2);
                return false;
            }
            // Elapsed ticks since the last stamp are compared against the interval in days. With
            // an interval of 3, a call 2.5 days after the stamp is still too soon.
            if (dateTimeNow.Ticks - PreferenceHelper.Prefs.GetLong(PreferenceHelper.RateUsDate, 0)
                < PreferenceHelper.Prefs.GetLong(PreferenceHelper.RateUsInterval, 2) * TimeSpan.TicksPerDay)
            {
                // too soon!
                return false;
            }
            // Stamping now restarts the wait, and the grown interval applies from this moment:
            // after a 2-day wait the next dialog needs 3 days.
            PreferenceHelper.Prefs.SetLong(PreferenceHelper.RateUsDate, dateTimeNow.Ticks);
            PreferenceHelper.Prefs.SetLong(PreferenceHelper.RateUsInterval,
                Math.Min( PreferenceHelper.Prefs.GetLong(PreferenceHelper.RateUsInterval, 2)+1,7));
            return true;
        }

        /// <summary>
        /// A 5000-day interval keeps ShouldShowRateUsDialog returning false. If that span ever
        /// passes, its Math.Min brings the following interval back to 7.
        /// </summary>
        public static void DelayNextRateUsDialogForever(DateTime dateTimeNow)
        {
            PreferenceHelper.Prefs.SetLong(PreferenceHelper.RateUsDate, dateTimeNow.Ticks);
            PreferenceHelper.Prefs.SetLong(PreferenceHelper.RateUsInterval, 5000);
        }
    }
}

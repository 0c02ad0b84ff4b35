/*
 * Checks TimingsHelper's decisions on when to show the discount dialog, the rate-us dialog, ads
 * and a blinking purchase icon. The dialog checks take the current time and answer differently
 * once they have returned a dialog, so each assertion depends on the calls before it in the same
 * test. The ad and icon checks depend on how many times they have been called.
 */
using System;
using System.Linq;
using GuessBinaryPCL.Helper;
using GuessBinaryPCL.Model;
using GuessBinaryPCL.ViewController;
using Xunit;
using TimingsHelper = GuessBinaryPCL.Model.TimingsHelper;
using DialogType = GuessBinaryPCL.Model.TimingsHelper.DiscountDialogType;

namespace GuessBinary.Tests
{
    public class LibraryTimingsTests : LibraryTestBase
    {
        /// <summary>
        /// The start is set late in a day near the end of a year, so a few added days cross into
        /// the next year.
        /// </summary>
        static readonly DateTime Day1 = new DateTime(2026, 12, 30, 9, 0, 0);

        [Fact]
        public void DiscountDialog_NotOnTheFirstDay_DiscountOnTheFirstLaterDay_OncePerDay()
        {
            // This sets the type returned when no discount applies, which the test expects once
            // the discount is gone.
            TimingsHelper.NoDiscountDialogType = DialogType.NormalNoDiscount;

            Assert.Equal(DialogType.None, TimingsHelper.ShouldShowDiscountDialog(Day1));
            // 9:00 plus 14 hours is 23:00 on the same calendar day, so qualifying goes by calendar
            // day rather than by 24 hours.
            Assert.False(TimingsHelper.QualifiesForDiscount(Day1.AddHours(14))); // 23:00, still the first day
            Assert.Equal(DialogType.Discount, TimingsHelper.ShouldShowDiscountDialog(Day1.AddDays(1)));
            // A second check on the same day returns None, even though that day still qualifies
            // for the discount.
            Assert.Equal(DialogType.None, TimingsHelper.ShouldShowDiscountDialog(Day1.AddDays(1).AddHours(5)));
            Assert.True(TimingsHelper.QualifiesForDiscount(Day1.AddDays(1).AddHours(6)));
            // the next year: no discount any more, the plain dialog once a day
            Assert.Equal(DialogType.NormalNoDiscount, TimingsHelper.ShouldShowDiscountDialog(Day1.AddDays(2)));
            Assert.Equal(DialogType.None, TimingsHelper.ShouldShowDiscountDialog(Day1.AddDays(2).AddHours(1)));
            Assert.False(TimingsHelper.QualifiesForDiscount(Day1.AddDays(3)));

            UnlockHelper.UnlockFeature(EducationLicence.FeatureType.FREEPLAY);
            // Once FREEPLAY is unlocked, no dialog type is returned at all.
            Assert.Equal(DialogType.None, TimingsHelper.ShouldShowDiscountDialog(Day1.AddDays(4)));
        }

        [Fact]
        public void RateUsDialog_FirstAfterTwoDays_ThenGapsGrowToAWeek_OrNeverAgain()
        {
            // The first dialog comes exactly two days after the first call, and one minute earlier
            // still gives false.
            Assert.False(TimingsHelper.ShouldShowRateUsDialog(Day1));
            Assert.False(TimingsHelper.ShouldShowRateUsDialog(Day1.AddDays(2).AddMinutes(-1)));
            Assert.True(TimingsHelper.ShouldShowRateUsDialog(Day1.AddDays(2)));
            var shown = Day1.AddDays(2);
            // Each gap is one day longer than the last, from 3 up to 7, and then stays at 7.
            // Checking one minute before each gap ends shows the gaps are exact.
            foreach (var gap in new[] { 3, 4, 5, 6, 7, 7 })
            {
                Assert.False(TimingsHelper.ShouldShowRateUsDialog(shown.AddDays(gap).AddMinutes(-1)));
                shown = shown.AddDays(gap);
                Assert.True(TimingsHelper.ShouldShowRateUsDialog(shown));
            }

            // After this call, the dialog is not shown even 4000 days later.
            TimingsHelper.DelayNextRateUsDialogForever(shown);
            Assert.False(TimingsHelper.ShouldShowRateUsDialog(shown.AddDays(4000)));
        }

        [Fact]
        public void Ads_OnlyAfterTheFirstAchievementWithoutPurchase_EveryEighthCall()
        {
            Assert.All(Enumerable.Range(0, 10), _ => Assert.False(TimingsHelper.ShouldShowAd()));

            ProfileManagerBase.Instance.SubmitFakeFullAchievementScore(Setup(2, 4));
            var calls = Enumerable.Range(0, 16).Select(_ => TimingsHelper.ShouldShowAd()).ToArray();
            // Indexes 7 and 15 are the 8th and 16th calls after the first achievement.
            Assert.Equal(new[] { 7, 15 }, Enumerable.Range(0, 16).Where(i => calls[i]));

            foreach (var feature in new[] { EducationLicence.FeatureType.REMOVE_ADS, EducationLicence.FeatureType.QAT_HEX, EducationLicence.FeatureType.FREEPLAY })
            {
                // Each feature gets a fresh TestPreferences, so each purchase alone must turn the
                // ads off.
                PreferenceHelper.Prefs = new TestPreferences();
                UnlockHelper.UnlockFeature(feature);
                Assert.All(Enumerable.Range(0, 10), _ => Assert.False(TimingsHelper.ShouldShowAd()));
            }
        }

        [Fact]
        public void PurchaseIcon_BlinksEveryThirdCall()
        {
            var calls = Enumerable.Range(0, 9).Select(_ => TimingsHelper.ShouldPurchaseIconBeBlinking()).ToArray();
            // Only the third, sixth and ninth calls return true.
            Assert.Equal(new[] { false, false, true, false, false, true, false, false, true }, calls);
        }
    }
}

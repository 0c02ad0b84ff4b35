using System;
using System.Linq;
using System.Reflection;
using Xunit;

namespace GuessBinary.Tests
{
    /// <summary>Shop dialog, discount offer into the shop, interstitial ads (issue 8; the rate-us dialog is in AppShellTests).</summary>
    public class AppShopTests : AppTestBase
    {
        /// <summary>
        /// Call resolves this type in the current Process, so after each StartApp the reads and
        /// writes go to the freshly loaded library.
        /// </summary>
        const string Prefs = "GuessBinaryPCL.Model.PreferenceHelper";

        /// <summary>The third product's line of that view (the shop lists ads, numsystems, freeplay).</summary>
        static string Third(string screen, string id) => screen.Split('\n').Where(l => l.StartsWith("  " + id + "  ")).ElementAt(2);

        /// <summary>Second start: splash, then the setup screen.</summary>
        string StartOnSetup()
        {
            // The first run only gets past the first-start screens; what it stores in DataDir is
            // what lets the second StartApp reach setup.
            StartApp();
            Run("tap forwardButton", "tap SecondCategoryLayout");
            StartApp();
            return Run("tap forwardButton", "wait 500", "show");
        }

        bool Pref(string name)
        {
            // get_Prefs is the static property getter called as a method. GetBool has to be found
            // by reflection because the object's type lives in the app's load context, and the
            // default of false makes an unset preference read as false.
            var prefs = Call("GuessBinaryPCL", Prefs, "get_Prefs");
            return (bool)prefs.GetType().GetMethod("GetBool").Invoke(prefs, new object[] { name, false });
        }

        void MarkOwned(string sku) => Call("Mono.Android", "StandIn.BillingStandIn", "MarkOwned", sku);

        void SetDate(string pref, DateTime value) => Call("GuessBinaryPCL", Prefs, "SetDateTime", pref, value);

        [Fact]
        public void Shop_ListsProducts_PurchaseEndsCancelled_NothingUnlocks()
        {
            StartOnSetup();
            var screen = Run("tap purchaseButton", "wait 500", "show");
            Assert.Contains("-- dialog PurchaseFragment --", screen);
            Assert.Contains("\"freeplay\"", Third(screen, "purchaseItemTitle"));
            screen = Run("tap purchaseItemLayout:3", "wait 300", "show");
            Assert.Contains("billing: purchase flow #1 for freeplay: cancelled by the user", screen);
            Assert.Contains("cancelled", Line(screen, "purchaseBillingMessage"));
            Assert.False(Pref("unlockedFreeplay"));
            screen = Run("tap purchaseCancelButton", "show");
            Assert.DoesNotContain("PurchaseFragment", screen);
            // A still-disabled hexButton shows that the cancelled purchase opened no mode.
            Assert.Contains("disabled", Line(screen, "hexButton"));
        }

        /// <summary>Only the test's own call makes a product owned; the shop restores it: stored, greyed, modes open, no discount offer.</summary>
        [Fact]
        public void Shop_OwnedFreeplay_IsStoredAndGreyed_UnlocksModes_EndsTheDiscountOffer()
        {
            StartOnSetup();
            MarkOwned("freeplay");
            var screen = Run("tap purchaseButton", "wait 500", "show");
            // Third(...) is the freeplay item, and the first item line being disabled too shows
            // that the lesser tiers are greyed.
            Assert.Contains("disabled", Third(screen, "purchaseItemLayout"));
            Assert.Contains("disabled", Line(screen, "purchaseItemLayout"));
            Assert.True(Pref("unlockedFreeplay"));
            // Backdating by three days would make the discount dialog appear on this restart, as
            // Discount_NotOnTheFirstDay shows; here the ownership must suppress it.
            SetDate("initialDiscountDate", DateTime.Now.AddDays(-3));
            StartApp();
            screen = Run("tap forwardButton", "wait 500", "show");
            Assert.DoesNotContain("DiscountFragment", screen);
            Assert.DoesNotContain("disabled", Line(screen, "hexButton"));
            // Line returns "" when no line starts with purchaseButton, so this asserts the shop
            // button is no longer shown.
            Assert.Equal("", Line(screen, "purchaseButton"));
        }

        /// <summary>Ownership is tiered (freeplay covers numsystems covers ads): the lesser products grey too, the greater stay on sale.</summary>
        [Theory]
        [InlineData("remove_ads", "removeAds", 1)]
        [InlineData("numsystems", "unlockedNumericalSystems", 2)]
        public void Shop_OwnedProduct_GreysItAndTheLesserOnes_StoresItsPreference(string sku, string pref, int greyed)
        {
            StartOnSetup();
            MarkOwned(sku);
            var screen = Run("tap purchaseButton", "wait 500", "show");
            // Counts the disabled item lines: remove_ads greys 1 (itself), while numsystems greys
            // 2 (ads and itself).
            Assert.Equal(greyed, screen.Split('\n').Count(l => l.StartsWith("  purchaseItemLayout  ") && l.EndsWith("disabled")));
            Assert.True(Pref(pref));
            Assert.False(Pref("unlockedFreeplay"));
        }

        /// <summary>The newer shop (nothing in the app opens it: added to the setup screen as a host would): a package size lists its licence packages, on sale until bought.</summary>
        [Fact]
        public void NewerShop_PackageSizeListsItsLicencePackages_OnlyABoughtOneIsOwned()
        {
            StartOnSetup();
            MarkOwned("freeplay.education.small");
            var create = Process.LoadFromAssemblyName(new AssemblyName("GuessBinaryAndroidApp")).GetType("GuessBinaryAndroidApp.Activities.PurchaseActivity.PurchaseFragment").GetMethod("NewInstance");
            // Enum.ToObject turns 0 into a value of whatever enum type NewInstance's first
            // parameter has, so the test needs no compile-time reference to that type.
            dynamic fragment = create.Invoke(null, new[] { Enum.ToObject(create.GetParameters()[0].ParameterType, 0) });
            AddFragment(fragment, "mainLayout");
            Run("wait 500");
            var packageSize = Process.LoadFromAssemblyName(new AssemblyName("GuessBinaryPCL")).GetType("GuessBinaryPCL.Model.EducationLicence+PackageSize");
            // Dynamic dispatch lets the enum value from the app's load context be passed straight
            // to the fragment's method.
            fragment.OnPackageSizeClicked((dynamic)Enum.Parse(packageSize, "SMALL"));
            var screen = Run("wait 500", "show");
            Assert.Contains("\"freeplay.education.small\"", Third(screen, "productView_productTitle"));
            Assert.Contains("disabled", Third(screen, "productView"));
            // The first and second productView lines must not be disabled; only the third, the
            // bought package, is.
            Assert.DoesNotContain("disabled", Line(screen, "productView") + Line(screen, "productView", 2));
        }

        /// <summary>Bought elsewhere after the shop listed it: the store answers "already owned", which the app stores too.</summary>
        [Fact]
        public void Shop_PurchaseOfAnAlreadyOwnedProduct_SaysSo_AndStoresIt()
        {
            StartOnSetup();
            Run("tap purchaseButton", "wait 500");
            // Ownership is marked after the shop has listed the products, so the listing still
            // offers numsystems for sale.
            MarkOwned("numsystems");
            var screen = Run("tap purchaseItemLayout:2", "wait 300", "show");
            Assert.Contains("numsystems: already owned", screen);
            Assert.Contains("already own", Line(screen, "purchaseBillingMessage"));
            Assert.True(Pref("unlockedNumericalSystems"));
        }

        [Fact]
        public void Discount_NotOnTheFirstDay_LaterNoDismisses_IconThenOpensTheDiscountedShop()
        {
            var screen = StartOnSetup();
            Assert.DoesNotContain("DiscountFragment", screen);
            Assert.Contains("\"freeplay\"", Run("tap purchaseButton", "wait 500", "show"));
            // Moving the discount start three days back, then restarting, makes the offer due.
            SetDate("initialDiscountDate", DateTime.Now.AddDays(-3));
            StartApp();
            Assert.Contains("-- dialog DiscountFragment --", Run("tap forwardButton", "wait 500", "show"));
            Assert.DoesNotContain("DiscountFragment", Run("tap discountNo", "wait 300", "show"));
            Assert.Contains("\"freeplay_discounted\"", Run("tap purchaseButton", "wait 500", "show"));
        }

        /// <summary>Every sixth round loads an interstitial; it shows on Play again, for non-buyers only.</summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Ads_OnTheSixthRound_ForNonBuyersOnly(bool buyer)
        {
            StartOnSetup();
            if (buyer) {
                MarkOwned("remove_ads");
                Run("tap purchaseButton", "wait 500", "tap purchaseCancelButton");
                Assert.True(Pref("removeAds"));
            }
            // Five rounds are started and cancelled; the loop runs for rounds 1 to 5.
            for (int round = 1; round < 6; round++)
                Run("tap ActivitySetup_CommandStart", "wait 300", "tap cancel", "wait 300");
            // The sixth round is played to its end so that btn_restart, the Play again button, is
            // tapped.
            var screen = Run("tap ActivitySetup_CommandStart", "wait 500", "tap ts0", "tap buttonCheck", "wait 1500", "tap btn_restart", "show");
            Assert.Equal(!buyer, screen.Contains("ad: interstitial"));
        }
    }
}

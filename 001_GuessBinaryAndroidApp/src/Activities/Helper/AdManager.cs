using Android.Content;
using Android.Gms.Ads;
using Android.Gms.Ads.Identifier;
using GuessBinaryAndroidApp.Activities;
using GuessBinaryAndroidApp.Helper;
using GuessBinaryPCL.Model;

namespace GuessBinaryAndroidApp.Activities.Helper
{
    /// <summary>
    /// Shows a full-screen interstitial every few calls to loadAd, unless ads have been removed by
    /// purchase.
    /// </summary>
    public class AdManager
	{
		private InterstitialAd interstitial;
        private bool showAd;

		public AdManager(Context context)
		{
			interstitial = new InterstitialAd(context);
		}
        
        /// <summary>
        /// Determines whether this instance should show an ad.
        /// </summary>
        /// <returns><c>true</c> if this instance should show ad; otherwise, <c>false</c>.</returns>
        private bool shouldShowAd()
        {
            if(InAppBillingHelper.AreAdsRemoved())
            {
                return false;
            }

            // The counter goes 0 to 5, rising by one per call, so an ad is loaded on every sixth
            // call; it resets to 0 when one is due.
            int counter = PreferenceHelper.Prefs.GetInt("adCounter",0);
            if(counter >= 5)
            {
                PreferenceHelper.Prefs.SetInt("adCounter", 0);

                return true;
            }else
            {
                PreferenceHelper.Prefs.SetInt("adCounter", counter + 1);
                return false;
            }
        }

		/// <summary>
		/// Loads the add but does not show it.
		/// </summary>
		public void loadAd()
		{
            // Counting happens here, so each loadAd call moves the ad counter along.
            if (!shouldShowAd())
            {
                return;
            }

            interstitial.AdUnitId = "ca-app-pub-0000000000000000/0000000000";
            AdRequest adRequest = new AdRequest.Builder().AddTestDevice(AdRequest.DeviceIdEmulator)
                                                         .AddTestDevice("TEST_DEVICE_ID_1")
                                                         .AddTestDevice("TEST_DEVICE_ID_2")
                                                         .Build();
            interstitial.LoadAd(adRequest);
            // Once set, showAd stays true, so later displayAd calls show any ad that has loaded.
            showAd = true;
		}

		/// <summary>
		/// Displays the ad if loaded.
		/// </summary>
		/// <returns><c>true</c>, if the ad is displayed, <c>false</c> otherwise.</returns>
		public bool displayAd()
		{
            // Shows nothing if the ad is still loading, so the caller should go on normally when
            // this returns false.
            if (interstitial.IsLoaded && showAd)
            {
                interstitial.Show();
                return true;
            }
            else
            {
                return false;
            }
		}
	}
}

// Stand-in for Google Mobile Ads (not the real binding): Android.Gms.Ads, Android.Gms.Ads.Identifier.
// An interstitial loads on request (on the virtual clock) and "shows" by being recorded via
// Host.AppHost.Record("ad", ...).
using System;
using System.Collections.Generic;
using Android.Content;
using Host;

namespace Android.Gms.Ads
{
	public class AdRequest : Java.Lang.Object
	{
		/// <summary>The id the real library gives the emulator as a test device.</summary>
		public const string DeviceIdEmulator = "B3EEABB8EE11C2BE770B684D95219ECB";

		public class Builder : Java.Lang.Object
		{
			/// <summary>Accepted; every stand-in ad is a test ad.</summary>
			public Builder AddTestDevice (string deviceId) => this;

			public AdRequest Build () => new AdRequest ();
		}
	}

	public class InterstitialAd : Java.Lang.Object
	{
		object loading;

		public InterstitialAd (Context context) { }

		public string AdUnitId { get; set; }

		public bool IsLoaded { get; private set; }

		public void LoadAd (AdRequest request)
		{
			if (string.IsNullOrEmpty (AdUnitId))
				throw new InvalidOperationException ("The ad unit ID must be set on InterstitialAd before loadAd is called.");
			if (loading != null)
				return;
			loading = VirtualClock.Schedule (0, () => {
				loading = null;
				IsLoaded = true;
			});
		}

		/// <summary>Shows a loaded ad once: recorded as what the device shows.</summary>
		public void Show ()
		{
			if (!IsLoaded)
				return;
			IsLoaded = false;
			AppHost.Record ("ad", "interstitial " + AdUnitId);
		}
	}
}

namespace Android.Gms.Ads.Identifier
{
	/// <summary>Only named by a using in the app; the stand-in gives no advertising id.</summary>
	public static class AdvertisingIdClient
	{
	}
}

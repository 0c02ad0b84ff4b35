// Stand-in for Mono.Android (not the real binding): Android.Provider.Settings.Secure. The stand-in device
// has its own fixed id (no developer's device).
using Android.Content;

namespace Android.Provider
{
	public static class Settings
	{
		public static class Secure
		{
			public const string AndroidId = "android_id";

			/// <summary>The id of the stand-in device.</summary>
			public const string DeviceId = "5d3f0c7e91a24b68";

			public static string GetString (ContentResolver resolver, string name)
			{
				return name == AndroidId ? DeviceId : null;
			}
		}
	}
}

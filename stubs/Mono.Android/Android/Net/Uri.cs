// Stand-in for Mono.Android (not the real binding): Android.Net.Uri, kept as its text.
namespace Android.Net
{
	public class Uri : Java.Lang.Object
	{
		readonly string text;

		Uri (string text)
		{
			this.text = text;
		}

		public static Uri Parse (string uriString) => new Uri (uriString);

		/// <summary>scheme:ssp#fragment, the scheme-specific part as given.</summary>
		public static Uri FromParts (string scheme, string ssp, string fragment)
			=> new Uri (scheme + ":" + ssp + (fragment != null ? "#" + fragment : ""));

		public override string ToString () => text;

		public override bool Equals (object obj) => obj is Uri u && u.text == text;

		public override int GetHashCode () => text.GetHashCode ();
	}
}

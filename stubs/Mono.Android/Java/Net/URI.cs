// Stand-in for Mono.Android (not the real binding): Java.Net.URI, kept as its text.
namespace Java.Net
{
	public sealed class URI : Java.Lang.Object
	{
		readonly string text;

		URI (string text)
		{
			this.text = text;
		}

		public static URI Create (string str)
		{
			new System.Uri (str, System.UriKind.RelativeOrAbsolute);
			return new URI (str);
		}

		public override string ToString () => text;
	}
}

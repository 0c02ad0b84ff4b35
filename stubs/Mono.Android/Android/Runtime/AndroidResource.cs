// Stand-in for Mono.Android (not the real binding): the platform's own resource ids (Android.Resource).
namespace Android
{
	public static class Resource
	{
		public static class Color
		{
			public const int Transparent = 17170445;
		}

		public static class Id
		{
			public const int Message = 16908299;
		}
	}
}

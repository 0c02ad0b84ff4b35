// Stand-in for Mono.Android (not the real binding): Android.Content.PM.ScreenOrientation.
namespace Android.Content.PM
{
	public enum ScreenOrientation
	{
		Landscape = 0,
		Portrait = 1,
	}
}

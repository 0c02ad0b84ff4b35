// Stand-in for Mono.Android (not the real binding): the app imports Android.Preferences but uses nothing from it.
namespace Android.Preferences
{
	public static class PreferenceManager
	{
	}
}

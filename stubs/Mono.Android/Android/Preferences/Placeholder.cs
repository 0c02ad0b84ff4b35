// Stand-in for Mono.Android (not the real binding): the app imports Android.Preferences but uses nothing from it.
namespace Android.Preferences
{
	public static class PreferenceManager
	{
		public static Android.Content.ISharedPreferences GetDefaultSharedPreferences (Android.Content.Context context)
			=> context.GetSharedPreferences (context.PackageName + "_preferences", Android.Content.FileCreationMode.Private);
	}
}

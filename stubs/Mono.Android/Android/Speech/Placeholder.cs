// Stand-in for Mono.Android (not the real binding): the app imports Android.Speech but uses nothing from it.
namespace Android.Speech
{
	public static class RecognizerIntent
	{
	}
}

// Stand-in for Mono.Android (not the real binding): the app imports Java.Interop but uses nothing from it.
namespace Java.Interop
{
	public static class JniEnvironment
	{
	}
}

// Stand-in for Mono.Android (not the real binding): Android.Text.Method (links are not followed here).
namespace Android.Text.Method
{
	public interface IMovementMethod : Android.Runtime.IJavaObject
	{
	}

	public class LinkMovementMethod : Java.Lang.Object, IMovementMethod
	{
		LinkMovementMethod () { }

		public static IMovementMethod Instance { get; } = new LinkMovementMethod ();
	}
}

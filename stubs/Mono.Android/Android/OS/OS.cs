// Stand-in for Mono.Android (not the real binding): Android.OS Handler (on the host's virtual clock), Build, IBinder.
using System;

namespace Android.OS
{
	/// <summary>Posts run on the virtual clock: Post at its next advance, PostDelayed after the delay.</summary>
	public class Handler : Java.Lang.Object
	{
		public Handler () { }

		public Handler (Looper looper) { }

		public bool Post (Action action)
		{
			Host.VirtualClock.Schedule (0, action, this);
			return true;
		}

		public bool PostDelayed (Action action, long delayMillis)
		{
			Host.VirtualClock.Schedule (delayMillis, action, this);
			return true;
		}

		/// <summary>With null (the only form the app uses) removes all this handler's pending posts.</summary>
		public void RemoveCallbacksAndMessages (Java.Lang.Object token)
		{
			Host.VirtualClock.Cancel (this);
		}
	}

	public class Looper : Java.Lang.Object
	{
		public static Looper MainLooper { get; } = new Looper ();
	}

	public static class Build
	{
		public static class VERSION
		{
			/// <summary>The stand-in device reports Android 5.0 (API 21).</summary>
			public static BuildVersionCodes SdkInt => BuildVersionCodes.Lollipop;
		}
	}

	public enum BuildVersionCodes
	{
		Lollipop = 21,
	}

	public interface IBinder : Android.Runtime.IJavaObject
	{
	}

	/// <summary>The token of a view's window (one per activity or dialog).</summary>
	public class Binder : Java.Lang.Object, IBinder
	{
	}
}

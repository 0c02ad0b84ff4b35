// Stand-in host (not an Android API): starts, stacks and ends the app's activities and services like the
// Android activity manager, in the order a device runs their lifecycle callbacks.
using System;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Views;

namespace Host
{
	public static class ActivityHost
	{
		/// <summary>An intent naming an app activity starts it (after the current callback); any other goes outside the app and is recorded.</summary>
		public static void Start (Intent intent, Activity caller, int requestCode)
		{
			var type = intent.ComponentType;
			if (type != null && typeof (Activity).IsAssignableFrom (type)) {
				VirtualClock.Schedule (0, () => Launch (intent, caller, requestCode));
				return;
			}
			if (type != null && typeof (IntentService).IsAssignableFrom (type)) {
				VirtualClock.Schedule (0, () => RunService (intent));
				return;
			}
			AppHost.Record ("intent", intent.ToString ());
			if (caller != null && requestCode >= 0)
				// The outside screen comes and goes at once: the caller gets Canceled back.
				VirtualClock.Schedule (0, () => ReturnFromOutside (caller, requestCode));
		}

		static void ReturnFromOutside (Activity caller, int requestCode)
		{
			if (caller.IsDestroyed)
				return;
			caller.PendingResults.Add (() => caller.DeliverResult (requestCode, Result.Canceled, null));
			if (caller != AppHost.CurrentActivity || caller.LifeState != Activity.State.Resumed)
				return;
			caller.PerformPause ();
			caller.PerformStop ();
			caller.PerformStart ();
			caller.PerformResume ();
		}

		/// <summary>The activity the app marks [Activity(MainLauncher = true)].</summary>
		public static Type LauncherActivity (Assembly app)
		{
			return app.GetTypes ().FirstOrDefault (t => typeof (Activity).IsAssignableFrom (t) && !t.IsAbstract
				&& t.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true);
		}

		static void Launch (Intent intent, Activity caller, int requestCode)
		{
			var prev = AppHost.CurrentActivity;
			if (prev != null && prev.LifeState == Activity.State.Resumed)
				prev.PerformPause ();
			var a = (Activity)Activator.CreateInstance (intent.ComponentType, true);
			a.Intent = intent;
			a.Caller = caller;
			a.RequestCode = requestCode;
			AppHost.Activities.Add (a);
			a.PerformCreate (null);
			if (!a.IsFinishing) {
				a.PerformStart ();
				a.PerformResume ();
			}
			if (prev != null && !a.IsFinishing && IsVisible (prev)) {
				prev.PerformStop ();
				if (prev.GetType ().GetCustomAttribute<ActivityAttribute> ()?.NoHistory == true)
					prev.Finish ();
			}
		}

		static bool IsVisible (Activity a) => a.LifeState == Activity.State.Started || a.LifeState == Activity.State.Resumed
			|| a.LifeState == Activity.State.Paused;

		/// <summary>Ends a finishing activity; the one below comes back (with the result if it asked for one).</summary>
		internal static void Remove (Activity a)
		{
			int index = AppHost.Activities.IndexOf (a);
			if (index < 0)
				return;
			bool top = index == AppHost.Activities.Count - 1;
			if (top && a.LifeState == Activity.State.Resumed)
				a.PerformPause ();
			AppHost.Activities.RemoveAt (index);
			var caller = a.Caller;
			if (caller != null && a.RequestCode >= 0 && !caller.IsDestroyed) {
				int code = a.RequestCode;
				var result = a.ResultCode;
				var data = a.ResultData;
				caller.PendingResults.Add (() => caller.DeliverResult (code, result, data));
			}
			var next = AppHost.CurrentActivity;
			if (top && next != null) {
				if (next.LifeState == Activity.State.Stopped || next.LifeState == Activity.State.Created)
					next.PerformStart ();
				if (next.LifeState != Activity.State.Resumed)
					next.PerformResume ();
			}
			if (IsVisible (a))
				a.PerformStop ();
			a.PerformDestroy ();
			if (AppHost.Activities.Count == 0)
				VirtualClock.Schedule (0, () => {
					if (AppHost.Activities.Count == 0)
						AppHost.Record ("device", "the app has no screen left (home screen)");
				});
		}

		/// <summary>The back button: closes the top dialog if it may be cancelled, else the activity's OnBackPressed.</summary>
		public static void Back ()
		{
			var a = AppHost.CurrentActivity;
			if (a == null)
				return;
			var dialog = a.ShownDialogs.LastOrDefault ();
			if (dialog != null) {
				dialog.Cancel ();
				return;
			}
			a.OnBackPressed ();
		}

		public static void RunService (Intent intent)
		{
			var service = (IntentService)Activator.CreateInstance (intent.ComponentType, true);
			service.Handle (intent);
		}

		/// <summary>Taps the last notification: its content intent starts; auto-cancel takes it away.</summary>
		public static bool TapNotification ()
		{
			var n = AppHost.LastNotification;
			if (n == null)
				return false;
			if (n.AutoCancel)
				AppHost.LastNotification = null;
			n.ContentIntent?.Send ();
			return true;
		}

		internal static Window NewWindow (object owner)
		{
			return (Window)Activator.CreateInstance (typeof (Window), true);
		}

		static IWindowManager windowManager;

		/// <summary>The one window manager of the screen (the stand-in's IWindowManager class, found by reflection).</summary>
		internal static IWindowManager NewWindowManager (Activity activity)
		{
			if (windowManager == null) {
				var type = typeof (IWindowManager).Assembly.GetTypes ().FirstOrDefault (t => typeof (IWindowManager).IsAssignableFrom (t)
					&& !t.IsAbstract && !t.IsInterface && t.GetConstructor (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null) != null);
				if (type != null)
					windowManager = (IWindowManager)Activator.CreateInstance (type, true);
			}
			return windowManager;
		}
	}
}

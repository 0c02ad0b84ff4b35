// Stand-in for Mono.Android (not the real binding): Android.App.Activity. The lifecycle is driven by
// Host.ActivityHost (start, finish, back, results), the content view comes from the layout inflater.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	public enum Result
	{
		Canceled = 0,
		Ok = -1,
	}

	public class Activity : Context
	{
		internal enum State { Initial, Creating, Created, Started, Resumed, Paused, Stopped, Destroyed }

		internal State LifeState = State.Initial;
		internal Activity Caller;
		internal int RequestCode = -1;
		internal Result ResultCode = Result.Canceled;
		internal Intent ResultData;
		internal readonly List<Action> PendingResults = new List<Action> ();
		/// <summary>The dialogs shown over this activity, oldest first.</summary>
		internal readonly List<Dialog> ShownDialogs = new List<Dialog> ();

		FragmentManager fragmentManager;
		Window window;

		public Intent Intent { get; set; }

		public virtual FragmentManager FragmentManager => fragmentManager ?? (fragmentManager = new FragmentManager (this));

		public LayoutInflater LayoutInflater => LayoutInflater.From (this);

		public Window Window => window ?? (window = Host.ActivityHost.NewWindow (this));

		public IWindowManager WindowManager => Host.ActivityHost.NewWindowManager (this);

		public Application Application => Host.AppHost.Application;

		/// <summary>The root of the content view (null until SetContentView).</summary>
		public View ContentView { get; private set; }

		public bool IsFinishing { get; private set; }

		public bool IsDestroyed => LifeState == State.Destroyed;

		protected virtual void OnCreate (Bundle savedInstanceState) { }
		protected virtual void OnStart () { }
		protected virtual void OnResume () { }
		protected virtual void OnPause () { }
		protected virtual void OnStop () { }
		protected virtual void OnDestroy () { }
		protected virtual void OnSaveInstanceState (Bundle outState) { }
		protected virtual void OnActivityResult (int requestCode, [GeneratedEnum] Result resultCode, Intent data) { }

		/// <summary>Default back: finish (the host then resumes the activity below).</summary>
		public virtual void OnBackPressed ()
		{
			Finish ();
		}

		public virtual void SetContentView (int layoutResID)
		{
			SetContentView (LayoutInflater.From (this).Inflate (layoutResID, null));
		}

		public virtual void SetContentView (View view)
		{
			ContentView = view;
		}

		public virtual View FindViewById (int id)
		{
			if (ContentView == null)
				return null;
			return ContentView.Id == id ? ContentView : ContentView.FindViewById (id);
		}

		public T FindViewById<T> (int id) where T : View
		{
			return (T)FindViewById (id);
		}

		public override void StartActivity (Intent intent)
		{
			Host.ActivityHost.Start (intent, this, -1);
		}

		public virtual void StartActivityForResult (Intent intent, int requestCode)
		{
			Host.ActivityHost.Start (intent, this, requestCode);
		}

		/// <summary>
		/// Does nothing in this stub; on Android the given enter and exit animations play for the
		/// pending transition.
		/// </summary>
		public virtual void OverridePendingTransition (int enterAnim, int exitAnim) { }

		public void SetResult (Result resultCode)
		{
			SetResult (resultCode, null);
		}

		public void SetResult (Result resultCode, Intent data)
		{
			ResultCode = resultCode;
			ResultData = data;
		}

		/// <summary>Ends the activity once the current callback returns.</summary>
		public virtual void Finish ()
		{
			if (IsFinishing)
				return;
			IsFinishing = true;
			Host.VirtualClock.Schedule (0, () => Host.ActivityHost.Remove (this));
		}

		/// <summary>On the device's thread the action runs now; from another thread it waits for the device's next clock step.</summary>
		public void RunOnUiThread (Action action)
		{
			var ui = Host.AppHost.UiThread;
			if (ui == null || ui == System.Threading.Thread.CurrentThread)
				action ();
			else
				Host.VirtualClock.Schedule (0, action);
		}

		// Lifecycle steps, run by Host.ActivityHost.
		internal void PerformCreate (Bundle state)
		{
			LifeState = State.Creating;
			OnCreate (state);
			LifeState = State.Created;
			FragmentManager.MoveTo (FragmentManager.ActivityCreated);
		}

		internal void PerformStart ()
		{
			OnStart ();
			LifeState = State.Started;
			FragmentManager.MoveTo (FragmentManager.StartedLevel);
		}

		internal void PerformResume ()
		{
			var results = new List<Action> (PendingResults);
			PendingResults.Clear ();
			foreach (var deliver in results)
				deliver ();
			OnResume ();
			LifeState = State.Resumed;
			FragmentManager.MoveTo (FragmentManager.ResumedLevel);
		}

		internal void PerformPause ()
		{
			FragmentManager.MoveTo (FragmentManager.StartedLevel);
			OnPause ();
			LifeState = State.Paused;
		}

		internal void PerformStop ()
		{
			if (!IsFinishing)
				OnSaveInstanceState (new Bundle ());
			FragmentManager.MoveTo (FragmentManager.ActivityCreated);
			OnStop ();
			LifeState = State.Stopped;
		}

		internal void PerformDestroy ()
		{
			FragmentManager.MoveTo (0);
			foreach (var dialog in ShownDialogs.ToArray ())
				dialog.Hide ();
			OnDestroy ();
			LifeState = State.Destroyed;
		}

		internal void DeliverResult (int requestCode, Result resultCode, Intent data)
		{
			OnActivityResult (requestCode, resultCode, data);
		}

		public override string ToString () => GetType ().Name;
	}

	/// <summary>The application context.</summary>
	public class Application : Context
	{
		/// <summary>The application context of the run.</summary>
		public static Context Context => Host.AppHost.Application;
	}

	[AttributeUsage (AttributeTargets.Class, Inherited = false)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public string Theme { get; set; }
		public bool MainLauncher { get; set; }
		public bool NoHistory { get; set; }
		public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
		public SoftInput WindowSoftInputMode { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class, Inherited = false)]
	public sealed class ServiceAttribute : Attribute
	{
	}
}

// Stand-in for Mono.Android (not the real binding): Android.App.Dialog, a window over its activity
// holding a content view; the device lists showing dialogs and their views.
using Android.Content;
using Android.Views;

namespace Android.App
{
	public class Dialog : Java.Lang.Object, IDialogInterface
	{
		Window window;
		Activity shownOn;

		public Dialog (Context context)
		{
			Context = context;
		}

		public Context Context { get; }

		internal DialogFragment OwnerFragment;

		/// <summary>The activity the dialog shows over.</summary>
		internal Activity OwnerActivity => Context as Activity ?? OwnerFragment?.Activity ?? Host.AppHost.CurrentActivity;

		public Window Window => window ?? (window = Host.ActivityHost.NewWindow (this));

		public View ContentView { get; private set; }

		public bool IsShowing { get; private set; }

		public void SetContentView (View view) { ContentView = view; }

		public void SetContentView (int layoutResID)
		{
			ContentView = LayoutInflater.From (Context).Inflate (layoutResID, null);
		}

		public View FindViewById (int id)
		{
			if (ContentView == null)
				return null;
			return ContentView.Id == id ? ContentView : ContentView.FindViewById (id);
		}

		public T FindViewById<T> (int id) where T : View => (T)FindViewById (id);

		public virtual void Show ()
		{
			if (IsShowing)
				return;
			IsShowing = true;
			shownOn = OwnerActivity;
			if (shownOn != null && !shownOn.ShownDialogs.Contains (this))
				shownOn.ShownDialogs.Add (this);
		}

		/// <summary>Takes the dialog off the screen without telling anyone.</summary>
		public virtual void Hide ()
		{
			IsShowing = false;
			shownOn?.ShownDialogs.Remove (this);
			shownOn = null;
		}

		public virtual void Dismiss ()
		{
			bool wasShowing = IsShowing;
			Hide ();
			if (wasShowing && OwnerFragment != null)
				((IDialogInterfaceOnDismissListener)OwnerFragment).OnDismiss (this);
		}

		/// <summary>Back on a dialog: dismissed.</summary>
		public virtual void Cancel ()
		{
			Dismiss ();
		}
	}

	public class AlertDialog : Dialog
	{
		public AlertDialog (Context context) : base (context) { }
	}
}

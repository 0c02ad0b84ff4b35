// Stand-in for Mono.Android (not the real binding): Android.App.Fragment and DialogFragment. Their
// lifecycle follows the activity through the FragmentManager.
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	public class Fragment : Java.Lang.Object
	{
		/// <summary>0 none, 1 created, 2 view created, 3 started, 4 resumed.</summary>
		internal int Level;
		internal int ContainerId;
		internal ViewGroup Container;
		internal bool FromLayout;

		public Fragment () { }

		public Activity Activity { get; internal set; }

		public Bundle Arguments { get; set; }

		public FragmentManager FragmentManager { get; internal set; }

		public string Tag { get; internal set; }

		public int Id { get; internal set; }

		public View View { get; internal set; }

		public Resources Resources {
			get {
				if (Activity == null)
					throw new System.InvalidOperationException ("Fragment " + this + " not attached to Activity");
				return Activity.Resources;
			}
		}

		public string GetString (int resId) => Resources.GetString (resId);

		public void StartActivity (Intent intent)
		{
			Activity.StartActivity (intent);
		}

		public void StartActivityForResult (Intent intent, int requestCode)
		{
			// In this stub the result reaches only the activity's OnActivityResult; Android
			// delivers it to this fragment's OnActivityResult.
			Activity.StartActivityForResult (intent, requestCode);
		}

		public virtual void OnAttach (Activity activity) { }
		public virtual void OnCreate (Bundle savedInstanceState) { }
		public virtual View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
		public virtual void OnStart () { }
		public virtual void OnResume () { }
		public virtual void OnPause () { }
		public virtual void OnStop () { }
		public virtual void OnDestroy () { }
		public virtual void OnSaveInstanceState (Bundle outState) { }
		public virtual void OnActivityResult (int requestCode, [GeneratedEnum] Result resultCode, Intent data) { }

		public override string ToString () => GetType ().Name + (Tag != null ? "{" + Tag + "}" : "");
	}

	/// <summary>A fragment shown in its own dialog (Show); Dismiss removes it.</summary>
	public class DialogFragment : Fragment, IDialogInterfaceOnDismissListener
	{
		bool dismissed;

		public DialogFragment () { }

		public Dialog Dialog { get; private set; }

		public virtual void Show (FragmentManager manager, string tag)
		{
			dismissed = false;
			manager.BeginTransaction ().Add (this, tag).Commit ();
		}

		public virtual void Dismiss ()
		{
			if (dismissed)
				return;
			dismissed = true;
			if (Dialog != null && Dialog.IsShowing)
				Dialog.Dismiss ();
			if (FragmentManager != null)
				FragmentManager.BeginTransaction ().Remove (this).Commit ();
		}

		public virtual void OnDismiss (IDialogInterface dialog)
		{
			if (!dismissed)
				Dismiss ();
		}

		// Hooks used by the FragmentManager.
		internal void CreateDialog ()
		{
			// This stub always makes a plain Dialog; Android's DialogFragment gets its dialog from
			// OnCreateDialog, which this stub does not have.
			Dialog = new Dialog (Activity);
			Dialog.OwnerFragment = this;
		}

		internal void AttachViewToDialog ()
		{
			if (Dialog != null && View != null)
				Dialog.SetContentView (View);
		}

		internal void ShowDialog ()
		{
			if (Dialog != null && !dismissed)
				Dialog.Show ();
		}

		internal void HideDialog ()
		{
			if (Dialog != null)
				Dialog.Hide ();
		}

		internal void DestroyDialog ()
		{
			if (Dialog != null) {
				Dialog.OwnerFragment = null;
				Dialog.Hide ();
			}
			Dialog = null;
		}

		void IDialogInterfaceOnDismissListener.OnDismiss (IDialogInterface dialog) => OnDismiss (dialog);
	}

	internal interface IDialogInterfaceOnDismissListener
	{
		void OnDismiss (IDialogInterface dialog);
	}
}

// Stand-in for Mono.Android (not the real binding): Android.App.FragmentManager and FragmentTransaction.
// A commit runs when the activity has finished OnCreate (or on the next clock step), as on a device.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views;

namespace Android.App
{
	public class FragmentManager : Java.Lang.Object
	{
		internal const int CreatedLevel = 1, ActivityCreated = 2, StartedLevel = 3, ResumedLevel = 4;

		readonly Activity activity;
		readonly List<FragmentTransaction> pending = new List<FragmentTransaction> ();
		internal readonly List<Fragment> Added = new List<Fragment> ();
		int level = CreatedLevel;
		bool executing;

		internal FragmentManager (Activity activity)
		{
			this.activity = activity;
		}

		public FragmentTransaction BeginTransaction () => new FragmentTransaction (this);

		public Fragment FindFragmentByTag (string tag)
		{
			for (int i = Added.Count - 1; i >= 0; i--)
				if (tag != null && Added [i].Tag == tag)
					return Added [i];
			return null;
		}

		public T FindFragmentByTag<T> (string tag) where T : Fragment => (T)FindFragmentByTag (tag);

		internal bool ExecutePendingTransactions ()
		{
			if (executing || level < ActivityCreated)
				return false;
			bool any = false;
			executing = true;
			try {
				while (pending.Count > 0) {
					var t = pending [0];
					pending.RemoveAt (0);
					t.Run ();
					any = true;
				}
			} finally {
				executing = false;
			}
			return any;
		}

		internal void Enqueue (FragmentTransaction t)
		{
			pending.Add (t);
			Host.VirtualClock.Schedule (0, () => ExecutePendingTransactions (), this);
		}

		/// <summary>The activity moved: bring every fragment to that level.</summary>
		internal void MoveTo (int newLevel)
		{
			bool up = newLevel >= level;
			level = newLevel;
			ExecutePendingTransactions ();
			var list = up ? Added.ToList () : Added.AsEnumerable ().Reverse ().ToList ();
			foreach (var f in list)
				Move (f, newLevel);
			if (newLevel == 0)
				Added.Clear ();
		}

		ViewGroup FindContainer (int id)
		{
			var view = activity.FindViewById (id);
			if (view == null)
				foreach (var f in Added)
					if (f.View != null && (view = f.View.Id == id ? f.View : f.View.FindViewById (id)) != null)
						break;
			return view as ViewGroup;
		}

		internal void Add (Fragment f, int containerId, string tag)
		{
			if (Added.Contains (f))
				throw new InvalidOperationException ("Fragment already added: " + f);
			f.ContainerId = containerId;
			if (containerId != 0)
				f.Id = containerId;
			if (tag != null)
				f.Tag = tag;
			Added.Add (f);
			Move (f, level);
		}

		internal void Remove (Fragment f)
		{
			if (!Added.Remove (f))
				return;
			Move (f, 0);
		}

		internal void Replace (Fragment f, int containerId, string tag)
		{
			foreach (var old in Added.Where (o => o.ContainerId == containerId && o != f && !o.FromLayout).ToList ())
				Remove (old);
			if (!Added.Contains (f))
				Add (f, containerId, tag);
		}

		/// <summary>A &lt;fragment&gt; element of a layout: the fragment is created now and gives its view.</summary>
		internal View InflateFragment (string className, string tag, int id, ViewGroup parent)
		{
			var type = Host.AppHost.FindType (className);
			if (type == null)
				throw new InvalidOperationException ("Unable to instantiate fragment " + className + ": no such class");
			var f = (Fragment)Activator.CreateInstance (type, true);
			f.FromLayout = true;
			f.Id = id;
			f.Tag = tag;
			f.Container = parent;
			f.ContainerId = parent?.Id ?? 0;
			Added.Add (f);
			Move (f, CreatedLevel);
			f.View = f.OnCreateView (LayoutInflater.From (activity), parent, null);
			if (f.View == null)
				throw new InvalidOperationException ("Fragment " + className + " did not create a view.");
			if (id != 0 && f.View.Id <= 0)
				f.View.Id = id;
			if (level >= ActivityCreated)
				Host.VirtualClock.Schedule (0, () => { if (Added.Contains (f)) Move (f, level); }, this);
			return f.View;
		}

		/// <summary>
		/// Android also calls OnActivityCreated, OnDestroyView and OnDetach during these steps;
		/// this stub neither has nor calls them, and it always passes null saved state to OnCreate.
		/// </summary>
		void Move (Fragment f, int target)
		{
			var df = f as DialogFragment;
			if (f.Level < CreatedLevel && target >= CreatedLevel) {
				f.Activity = activity;
				f.FragmentManager = this;
				f.Level = CreatedLevel;
				f.OnAttach (activity);
				f.OnCreate (null);
			}
			if (f.Level < ActivityCreated && target >= ActivityCreated) {
				if (!f.FromLayout) {
					df?.CreateDialog ();
					ViewGroup container = null;
					if (f.ContainerId != 0) {
						container = FindContainer (f.ContainerId);
						if (container == null)
							throw new InvalidOperationException ("No view found for id 0x" + f.ContainerId.ToString ("x") + " ("
								+ Host.AppHost.NameOf (f.ContainerId) + ") for fragment " + f);
					}
					f.Container = container;
					f.View = f.OnCreateView (LayoutInflater.From (activity), container, null);
					if (f.View != null && container != null)
						container.AddView (f.View);
					df?.AttachViewToDialog ();
				}
				f.Level = ActivityCreated;
			}
			if (f.Level < StartedLevel && target >= StartedLevel) {
				f.Level = StartedLevel;
				f.OnStart ();
				df?.ShowDialog ();
			}
			if (f.Level < ResumedLevel && target >= ResumedLevel) {
				f.Level = ResumedLevel;
				f.OnResume ();
			}
			if (f.Level > StartedLevel && target <= StartedLevel) {
				f.Level = StartedLevel;
				f.OnPause ();
			}
			if (f.Level > ActivityCreated && target <= ActivityCreated) {
				f.Level = ActivityCreated;
				f.OnStop ();
				df?.HideDialog ();
			}
			if (f.Level > CreatedLevel && target <= CreatedLevel) {
				f.Level = CreatedLevel;
				var parent = f.View?.Parent as ViewGroup;
				if (parent != null && !f.FromLayout)
					parent.RemoveView (f.View);
				df?.DestroyDialog ();
				f.View = null;
			}
			if (f.Level > 0 && target <= 0) {
				f.Level = 0;
				f.OnDestroy ();
				f.Activity = null;
			}
		}
	}

	public class FragmentTransaction : Java.Lang.Object
	{
		readonly FragmentManager manager;
		readonly List<Action> ops = new List<Action> ();
		bool committed;

		internal FragmentTransaction (FragmentManager manager)
		{
			this.manager = manager;
		}

		public FragmentTransaction Add (int containerViewId, Fragment fragment, string tag)
		{
			ops.Add (() => manager.Add (fragment, containerViewId, tag));
			return this;
		}

		public FragmentTransaction Add (int containerViewId, Fragment fragment) => Add (containerViewId, fragment, null);

		public FragmentTransaction Add (Fragment fragment, string tag) => Add (0, fragment, tag);

		public FragmentTransaction Replace (int containerViewId, Fragment fragment, string tag)
		{
			ops.Add (() => manager.Replace (fragment, containerViewId, tag));
			return this;
		}

		public FragmentTransaction Replace (int containerViewId, Fragment fragment) => Replace (containerViewId, fragment, null);

		public FragmentTransaction Remove (Fragment fragment)
		{
			ops.Add (() => manager.Remove (fragment));
			return this;
		}

		/// <summary>
		/// The animations are ignored in this stub; Android plays them when the transaction runs.
		/// </summary>
		public FragmentTransaction SetCustomAnimations (int enter, int exit) => this;

		public FragmentTransaction SetCustomAnimations (int enter, int exit, int popEnter, int popExit) => this;

		public int Commit ()
		{
			// This stub accepts a commit made after the activity has saved its state; Android
			// throws IllegalStateException for it.
			if (committed)
				throw new InvalidOperationException ("commit already called");
			committed = true;
			manager.Enqueue (this);
			// This stub always returns 0; Android returns the back-stack entry id, or a negative
			// number when the transaction is not on the back stack.
			return 0;
		}

		internal void Run ()
		{
			foreach (var op in ops)
				op ();
		}
	}
}

// Stand-in host (not an Android API): the device's commands (show, tap, longtap, type, back, wait, quit).
// stubs/Device reads them from standard input; tests drive the same code through Run.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Host
{
	public class Device
	{
		/// <summary>Sets up the host for the app: data folder (./device-data unless GUESSBINARY_DATA names another) and its resources next to the app's dll.</summary>
		public Device (Assembly app, string dataDir = null, string resourceDir = null)
		{
			AppHost.Reset ();
			AppHost.App = app;
			AppHost.UiThread = System.Threading.Thread.CurrentThread;
			AppHost.DataDir = Path.GetFullPath (dataDir ?? Environment.GetEnvironmentVariable ("GUESSBINARY_DATA") ?? "device-data");
			AppHost.ResourceDir = resourceDir ?? Path.Combine (Path.GetDirectoryName (app.Location), "Resources");
			// As on Xamarin, the app's "Personal" folder is in its data folder (the database lives there):
			// .NET on Linux takes HOME/Documents, if that folder exists.
			Environment.SetEnvironmentVariable ("HOME", AppHost.DataDir);
			Directory.CreateDirectory (Path.Combine (AppHost.DataDir, "Documents"));
		}

		public bool Quit { get; private set; }

		/// <summary>Starts the app's launcher activity; returns the first screen.</summary>
		public string Start ()
		{
			var launcher = ActivityHost.LauncherActivity (AppHost.App);
			if (launcher == null)
				return "no activity is marked MainLauncher\n";
			var sb = new StringBuilder ();
			Act (sb, () => ActivityHost.Start (new Intent (AppHost.Application, launcher).SetAction (Intent.ActionMain), null, -1));
			sb.Append (Show ());
			return sb.ToString ();
		}

		/// <summary>Runs one command line; returns what the device prints.</summary>
		public string Run (string line)
		{
			var sb = new StringBuilder ();
			string [] words = (line ?? "").Trim ().Split (new [] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				return "";
			switch (words [0]) {
			case "show":
				Act (sb, null);
				sb.Append (Show ());
				break;
			case "tap":
			case "longtap":
				if (words.Length < 2) {
					sb.AppendLine ("usage: " + words [0] + " ID");
				} else if (words [0] == "tap" && words [1] == "notification") {
					Act (sb, () => { if (!ActivityHost.TapNotification ()) sb.AppendLine ("no notification"); });
				} else {
					var view = Find (words [1], sb);
					if (view != null)
						Act (sb, () => {
							var taker = Interceptor (view);
							if (taker != null)
								sb.AppendLine (words [1] + ": the touch was taken by " + (taker.Id > 0 ? AppHost.NameOf (taker.Id, "id").Split ('/') [1] : taker.GetType ().Name));
							else if (words [0] == "tap")
								view.PerformClick ();
							else
								view.PerformLongClick ();
						});
				}
				break;
			case "type":
				if (words.Length < 2) {
					sb.AppendLine ("usage: type ID TEXT");
				} else {
					var edit = Find (words [1], sb);
					if (edit != null && !(edit is EditText))
						sb.AppendLine (words [1] + " is no text field");
					else if (edit != null)
						Act (sb, () => ((EditText)edit).Text = words.Length > 2 ? words [2] : "");
				}
				break;
			case "back":
				Act (sb, ActivityHost.Back);
				break;
			case "wait":
				long ms;
				if (words.Length < 2 || !long.TryParse (words [1], NumberStyles.Integer, CultureInfo.InvariantCulture, out ms) || ms < 0)
					sb.AppendLine ("usage: wait MS");
				else
					Act (sb, () => Wait (ms));
				break;
			case "quit":
				Quit = true;
				break;
			default:
				sb.AppendLine ("unknown command: " + words [0] + " (show | tap ID | longtap ID | type ID TEXT | back | wait MS | quit)");
				break;
			}
			return sb.ToString ();
		}

		/// <summary>Longest `wait` that also passes in real time (the game's own timers run on the wall clock).</summary>
		public const long RealTimeLimitMs = 60000;

		/// <summary>Advances the virtual clock by ms; a wait up to RealTimeLimitMs also passes in real time, in 50 ms steps
		/// (a longer one, such as days for a reminder, only moves the virtual clock).</summary>
		public static void Wait (long ms)
		{
			long real = ms <= RealTimeLimitMs ? ms : 0;
			var watch = System.Diagnostics.Stopwatch.StartNew ();
			long done = 0;
			while (done < real) {
				long step = Math.Min (50, real - done);
				long due = done + step;
				long sleep = due - watch.ElapsedMilliseconds;
				if (sleep > 0)
					System.Threading.Thread.Sleep ((int)sleep);
				VirtualClock.Advance (step);
				done = due;
			}
			VirtualClock.Advance (ms - done);
		}

		/// <summary>Runs the action, lets what it posted run, and prints any exception the app threw.</summary>
		static void Act (StringBuilder sb, Action action)
		{
			// While the app runs, an await on the device thread comes back to it (on the clock), as on the UI thread of a device.
			var outer = System.Threading.SynchronizationContext.Current;
			System.Threading.SynchronizationContext.SetSynchronizationContext (UiContext.Instance);
			try {
				try {
					action?.Invoke ();
				} catch (Exception ex) {
					AppHost.ReportError (ex);
				}
				VirtualClock.Advance (0);
			} finally {
				System.Threading.SynchronizationContext.SetSynchronizationContext (outer);
			}
			foreach (var ex in AppHost.TakeErrors ())
				sb.Append (Describe (ex));
		}

		/// <summary>The device thread's synchronization context: posts run on the virtual clock's next step.</summary>
		sealed class UiContext : System.Threading.SynchronizationContext
		{
			public static readonly UiContext Instance = new UiContext ();

			public override void Post (System.Threading.SendOrPostCallback d, object state)
			{
				VirtualClock.Schedule (0, () => d (state));
			}

			public override System.Threading.SynchronizationContext CreateCopy () => this;
		}

		/// <summary>Type, message and the top stack frames (also of inner exceptions).</summary>
		public static string Describe (Exception ex)
		{
			var sb = new StringBuilder ();
			string prefix = "EXCEPTION ";
			for (var e = ex; e != null; e = e.InnerException) {
				if (e is TargetInvocationException && e.InnerException != null)
					continue;
				sb.AppendLine (prefix + e.GetType ().FullName + ": " + e.Message);
				foreach (var frame in (e.StackTrace ?? "").Split ('\n').Select (f => f.Trim ()).Where (f => f.Length > 0).Take (8))
					sb.AppendLine ("    " + frame);
				prefix = "  caused by ";
			}
			return sb.ToString ();
		}

		/// <summary>The roots the user can touch now: the top dialog if one shows, else the activity's content.</summary>
		static List<View> TouchableRoots ()
		{
			var a = AppHost.CurrentActivity;
			var roots = new List<View> ();
			if (a == null)
				return roots;
			var dialog = a.ShownDialogs.LastOrDefault (d => d.ContentView != null);
			if (dialog != null)
				roots.Add (dialog.ContentView);
			else if (a.ContentView != null)
				roots.Add (a.ContentView);
			return roots;
		}

		/// <summary>The shown view with that id name ("name" or "name:N" for the N-th of several).</summary>
		View Find (string idName, StringBuilder sb)
		{
			int nth = 1;
			int colon = idName.LastIndexOf (':');
			if (colon > 0 && int.TryParse (idName.Substring (colon + 1), out nth))
				idName = idName.Substring (0, colon);
			else
				nth = 1;
			int id = AppHost.IdOf ("id", idName);
			var found = new List<View> ();
			foreach (var root in TouchableRoots ())
				Collect (root, id, found);
			if (id == 0 || found.Count == 0) {
				sb.AppendLine ("no view " + idName + " on the screen");
				return null;
			}
			if (nth > found.Count) {
				sb.AppendLine ("only " + found.Count + " views " + idName + " on the screen");
				return null;
			}
			var view = found [nth - 1];
			if (!view.Enabled) {
				sb.AppendLine (idName + " is disabled");
				return null;
			}
			return view;
		}

		/// <summary>The first parent, from the root down, whose OnInterceptTouchEvent takes a touch meant for the view; else null.</summary>
		static ViewGroup Interceptor (View view)
		{
			var parents = new List<ViewGroup> ();
			for (var parent = view.Parent; parent != null; parent = parent.Parent)
				parents.Insert (0, parent);
			var down = new MotionEvent (MotionEventActions.Down, 0, 0, VirtualClock.NowMillis);
			return parents.FirstOrDefault (parent => parent.OnInterceptTouchEvent (down));
		}

		static void Collect (View view, int id, List<View> found)
		{
			if (view == null || view.Visibility != ViewStates.Visible)
				return;
			if (view.Id == id)
				found.Add (view);
			foreach (var child in Children (view))
				Collect (child, id, found);
		}

		/// <summary>The children a user sees: of a ViewAnimator only its current view.</summary>
		static IEnumerable<View> Children (View view)
		{
			var animator = view as ViewAnimator;
			if (animator != null) {
				if (animator.CurrentView != null)
					yield return animator.CurrentView;
				yield break;
			}
			var group = view as ViewGroup;
			if (group == null)
				yield break;
			for (int i = 0; i < group.ChildCount; i++)
				yield return group.GetChildAt (i);
		}

		/// <summary>The current activity, its dialogs and their shown views; then what was recorded since the last show.</summary>
		public string Show ()
		{
			var sb = new StringBuilder ();
			var a = AppHost.CurrentActivity;
			if (a == null) {
				sb.AppendLine ("(no activity: home screen)");
			} else {
				sb.AppendLine ("== " + a.GetType ().Name + " ==");
				if (a.ContentView != null)
					Print (sb, a.ContentView, false);
				foreach (var dialog in a.ShownDialogs) {
					sb.AppendLine ("-- dialog " + (dialog.OwnerFragment?.GetType ().Name ?? dialog.GetType ().Name) + " --");
					if (dialog.ContentView != null)
						Print (sb, dialog.ContentView, false);
				}
			}
			var records = AppHost.TakeRecords ();
			if (records.Count > 0) {
				sb.AppendLine ("-- recorded --");
				foreach (var r in records)
					sb.AppendLine ("  " + r);
			}
			return sb.ToString ();
		}

		static void Print (StringBuilder sb, View view, bool invisible)
		{
			if (view == null || view.Visibility == ViewStates.Gone)
				return;
			invisible |= view.Visibility == ViewStates.Invisible;
			string name = view.Id > 0 ? AppHost.NameOf (view.Id, "id") : null;
			string text = TextOf (view);
			if (name != null || text != null) {
				var line = new StringBuilder ("  ");
				line.Append (name != null ? name.Substring (name.IndexOf ('/') + 1) : "-");
				line.Append ("  ").Append (view.GetType ().Name);
				if (text != null)
					line.Append ("  \"").Append (text.Replace ("\n", "\\n")).Append ('"');
				if (!view.Enabled)
					line.Append ("  disabled");
				var compound = view as CompoundButton;
				if (compound != null && compound.Checked)
					line.Append ("  checked");
				if (invisible)
					line.Append ("  invisible");
				sb.AppendLine (line.ToString ());
			}
			foreach (var child in Children (view))
				if (!(view is ViewAnimator && FoldedText (child) != null))
					Print (sb, child, invisible);
		}

		/// <summary>The text of a switcher's shown child that has no id of its own (printed on the switcher's line).</summary>
		static string FoldedText (View child)
		{
			return child is TextView && child.Id <= 0 ? TextOf (child) ?? "" : null;
		}

		static string TextOf (View view)
		{
			var animator = view as ViewAnimator;
			if (animator != null && animator.CurrentView != null)
				return FoldedText (animator.CurrentView);
			var tv = view as TextView;
			if (tv != null) {
				string text = tv.Text;
				var edit = view as EditText;
				return string.IsNullOrEmpty (text) && edit == null ? null : text ?? "";
			}
			var image = view as ImageView;
			var drawable = image?.Drawable;
			if (drawable != null && drawable.ResourceName != null)
				return "[" + drawable.ResourceName + "]";
			return null;
		}
	}
}

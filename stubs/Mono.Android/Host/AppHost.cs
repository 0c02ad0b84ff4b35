// Stand-in host (not an Android API): the harness around the app. The device and the tests set it up;
// the Android stand-in reads resources, the data folder and the activity stack from here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Views;

namespace Host
{
	public static class AppHost
	{
		static Assembly app;
		static Dictionary<int, string> names;
		static Dictionary<string, string> kindNames;
		static Dictionary<string, int> ids;
		static readonly List<string> records = new List<string> ();
		static readonly List<Exception> errors = new List<Exception> ();
		static string dataDir;

		/// <summary>The app assembly (its Resource class gives the id-to-name map).</summary>
		public static Assembly App {
			get { return app; }
			set { app = value; names = null; ids = null; }
		}

		/// <summary>The app's Resources folder (layout/, values/ ...).</summary>
		public static string ResourceDir { get; set; }

		/// <summary>The device data folder: preferences file, database.</summary>
		public static string DataDir {
			get {
				if (dataDir == null)
					dataDir = Path.GetFullPath ("device-data");
				Directory.CreateDirectory (dataDir);
				return dataDir;
			}
			set { dataDir = value; }
		}

		/// <summary>The device's (UI) thread; RunOnUiThread from any other thread queues on the clock.</summary>
		public static System.Threading.Thread UiThread { get; set; }

		/// <summary>The application context (one for the run).</summary>
		public static Application Application { get; set; } = new Application ();

		/// <summary>The started activities, bottom first; the last one is on top.</summary>
		public static List<Activity> Activities { get; } = new List<Activity> ();

		public static Activity CurrentActivity => Activities.Count == 0 ? null : Activities [Activities.Count - 1];

		/// <summary>The last notification posted (for the device's `tap notification`).</summary>
		public static Notification LastNotification { get; set; }

		static readonly string[][] kinds = {
			new [] { "Animation", "anim" }, new [] { "Animator", "animator" }, new [] { "Array", "array" },
			new [] { "Attribute", "attr" }, new [] { "Boolean", "bool" }, new [] { "Color", "color" },
			new [] { "Dimension", "dimen" }, new [] { "Drawable", "drawable" }, new [] { "Font", "font" },
			new [] { "Id", "id" }, new [] { "Integer", "integer" }, new [] { "Layout", "layout" },
			new [] { "Menu", "menu" }, new [] { "Mipmap", "mipmap" }, new [] { "Raw", "raw" },
			new [] { "String", "string" }, new [] { "Style", "style" }, new [] { "Styleable", "styleable" },
			new [] { "Xml", "xml" },
		};

		/// <summary>The Android kind ("anim", "dimen", "string" ...) for a kind or Resource class name.</summary>
		public static string KindOf (string kind)
		{
			foreach (var k in kinds)
				if (string.Equals (k [0], kind, StringComparison.OrdinalIgnoreCase) || k [1] == kind)
					return k [1];
			return kind.ToLowerInvariant ();
		}

		static void LoadNames ()
		{
			if (names != null)
				return;
			var n = new Dictionary<int, string> ();
			var k = new Dictionary<string, string> ();
			var i = new Dictionary<string, int> ();
			var resource = App?.GetTypes ().FirstOrDefault (t => t.Name == "Resource" && !t.IsNested && t.Namespace == App.GetName ().Name)
				?? App?.GetTypes ().FirstOrDefault (t => t.Name == "Resource" && !t.IsNested);
			if (resource != null) {
				foreach (var nested in resource.GetNestedTypes ()) {
					string kind = KindOf (nested.Name);
					foreach (var f in nested.GetFields (BindingFlags.Public | BindingFlags.Static)) {
						if (f.FieldType != typeof (int))
							continue;
						int value = (int)f.GetValue (null);
						string full = kind + "/" + f.Name;
						if (!n.ContainsKey (value))
							n [value] = full;
						if (!k.ContainsKey (kind + "/" + value))
							k [kind + "/" + value] = full;
						if (!i.ContainsKey (full))
							i [full] = value;
					}
				}
			}
			n [Android.Resource.Color.Transparent] = k ["color/" + Android.Resource.Color.Transparent] = "android:color/transparent";
			n [Android.Resource.Id.Message] = k ["id/" + Android.Resource.Id.Message] = "android:id/message";
			kindNames = k;
			ids = i;
			names = n;
		}

		/// <summary>"layout/name", "id/name", "string/name" ... for a resource id; null if unknown.</summary>
		public static string NameOf (int id)
		{
			LoadNames ();
			string name;
			return names.TryGetValue (id, out name) ? name : null;
		}

		/// <summary>The name of a resource of that kind ("id", "string", "color" ...) with that id, else of any kind; null if unknown.</summary>
		public static string NameOf (int id, string kind)
		{
			LoadNames ();
			string name;
			return kindNames.TryGetValue (KindOf (kind) + "/" + id, out name) ? name : NameOf (id);
		}

		/// <summary>The id of a resource ("id", "layout", "string" ... and the name), 0 if none.</summary>
		public static int IdOf (string kind, string name)
		{
			LoadNames ();
			if (kind == "android:id" && name == "message")
				return Android.Resource.Id.Message;
			int id;
			return ids.TryGetValue (KindOf (kind) + "/" + name, out id) ? id : 0;
		}

		/// <summary>Records what a device would show or do outside the app (toast, notification, sound, intent ...).</summary>
		public static void Record (string kind, string text)
		{
			lock (records)
				records.Add (kind + ": " + text);
		}

		/// <summary>Everything recorded since the last call.</summary>
		public static List<string> TakeRecords ()
		{
			lock (records) {
				var list = new List<string> (records);
				records.Clear ();
				return list;
			}
		}

		/// <summary>A fresh device: no activities, nothing scheduled or recorded, preferences read again from the data folder.</summary>
		public static void Reset ()
		{
			Activities.Clear ();
			VirtualClock.Reset ();
			TakeRecords ();
			TakeErrors ();
			LastNotification = null;
			SharedPreferences.CloseAll ();
		}

		/// <summary>An exception the app threw inside a callback the host ran (clock, lifecycle).</summary>
		public static void ReportError (Exception ex)
		{
			lock (errors)
				errors.Add (ex);
		}

		public static List<Exception> TakeErrors ()
		{
			lock (errors) {
				var list = new List<Exception> (errors);
				errors.Clear ();
				return list;
			}
		}

		/// <summary>Called by the layout inflater for a &lt;fragment&gt; element: the app's fragment, added through the activity's FragmentManager; returns its view.</summary>
		public static View InflateFragment (Context ctx, string className, string tag, int id, ViewGroup parent)
		{
			var activity = ctx as Activity ?? CurrentActivity;
			return activity.FragmentManager.InflateFragment (className, tag, id, parent);
		}

		/// <summary>Finds a type of the app (or of the stand-in) by its full name.</summary>
		public static Type FindType (string fullName)
		{
			return App?.GetType (fullName) ?? typeof (AppHost).Assembly.GetType (fullName);
		}
	}
}

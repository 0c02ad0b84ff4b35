// Stand-in for Mono.Android (not the real binding): Android.Content.Intent. An intent with a component
// type starts that activity/service of the app; any other intent goes outside the app and is recorded.
using System.Collections.Generic;
using System.Linq;
using Android.OS;

namespace Android.Content
{
	public class Intent : Java.Lang.Object
	{
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionSendto = "android.intent.action.SENDTO";
		public const string ActionChooser = "android.intent.action.CHOOSER";
		public const string ActionMain = "android.intent.action.MAIN";
		public const string ExtraSubject = "android.intent.extra.SUBJECT";
		public const string ExtraText = "android.intent.extra.TEXT";
		public const string ExtraIntent = "android.intent.extra.INTENT";
		public const string ExtraTitle = "android.intent.extra.TITLE";

		Bundle extras;

		public Intent () { }

		public Intent (Context packageContext, System.Type type)
		{
			ComponentType = type;
		}

		public Intent (string action)
		{
			Action = action;
		}

		public Intent (string action, Android.Net.Uri uri)
		{
			Action = action;
			Data = uri;
		}

		public Intent (Intent o)
		{
			ComponentType = o.ComponentType;
			Action = o.Action;
			Data = o.Data;
			Type = o.Type;
			if (o.extras != null)
				extras = new Bundle (o.extras);
		}

		/// <summary>The app's activity or service class this intent names (the component).</summary>
		public System.Type ComponentType { get; set; }

		public string Action { get; set; }

		public Android.Net.Uri Data { get; set; }

		/// <summary>The MIME type.</summary>
		public string Type { get; set; }

		public Bundle Extras => extras == null ? null : new Bundle (extras);

		Bundle Ensure () => extras ?? (extras = new Bundle ());

		public Intent SetAction (string action) { Action = action; return this; }

		/// <summary>
		/// Android's SetType also clears any Data already set; this stub keeps Data.
		/// </summary>
		public Intent SetType (string type) { Type = type; return this; }

		public Intent PutExtra (string name, string value) { Ensure ().PutString (name, value); return this; }
		public Intent PutExtra (string name, int value) { Ensure ().PutInt (name, value); return this; }
		public Intent PutExtra (string name, bool value) { Ensure ().PutBoolean (name, value); return this; }
		public Intent PutExtra (string name, Intent value) { Ensure ().Put (name, value); return this; }

		public int GetIntExtra (string name, int defaultValue) => extras == null ? defaultValue : extras.GetInt (name, defaultValue);
		public bool GetBooleanExtra (string name, bool defaultValue) => extras == null ? defaultValue : extras.GetBoolean (name, defaultValue);

		public static Intent CreateChooser (Intent target, string title)
		{
			var chooser = new Intent (ActionChooser);
			chooser.PutExtra (ExtraIntent, target);
			chooser.PutExtra (ExtraTitle, title);
			return chooser;
		}

		/// <summary>One line: what the intent asks for (for the device's record).</summary>
		public override string ToString ()
		{
			// Android's ToString gives the form Intent { act=… dat=… cmp=… } instead of this
			// space-separated list.
			var parts = new List<string> ();
			if (ComponentType != null)
				parts.Add (ComponentType.Name);
			if (Action != null)
				parts.Add (Action.StartsWith ("android.intent.action.") ? Action.Substring (22) : Action);
			if (Data != null)
				parts.Add (Data.ToString ());
			if (Type != null)
				parts.Add ("type=" + Type);
			if (extras != null)
				foreach (var key in extras.KeySet ().OrderBy (k => k)) {
					string shortKey = key.StartsWith ("android.intent.extra.") ? key.Substring (21).ToLowerInvariant () : key;
					var value = extras.Get (key);
					var array = value as System.Array;
					parts.Add (shortKey + "=" + (array != null ? string.Join (",", array.Cast<object> ()) : value is Intent ? "[" + value + "]" : value));
				}
			return string.Join (" ", parts);
		}
	}
}

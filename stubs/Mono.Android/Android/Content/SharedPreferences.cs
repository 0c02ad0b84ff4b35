// Stand-in for Mono.Android (not the real binding): shared preferences kept in a JSON file
// (shared_prefs/NAME.json) in the device data folder, written on Commit/Apply.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace Android.Content
{
	/// <summary>
	/// Reads come from one in-memory dictionary per file path, loaded once. Editor changes reach
	/// that dictionary and the file only on Commit or Apply. Both write the file before returning.
	/// </summary>
	public interface ISharedPreferences : Android.Runtime.IJavaObject
	{
		bool Contains (string key);
		bool GetBoolean (string key, bool defValue);
		int GetInt (string key, int defValue);
		long GetLong (string key, long defValue);
		float GetFloat (string key, float defValue);
		string GetString (string key, string defValue);
		IDictionary<string, object> All { get; }
		ISharedPreferencesEditor Edit ();
	}

	public interface ISharedPreferencesEditor : Android.Runtime.IJavaObject
	{
		ISharedPreferencesEditor PutBoolean (string key, bool value);
		ISharedPreferencesEditor PutInt (string key, int value);
		ISharedPreferencesEditor PutLong (string key, long value);
		ISharedPreferencesEditor PutFloat (string key, float value);
		ISharedPreferencesEditor PutString (string key, string value);
		ISharedPreferencesEditor Remove (string key);
		ISharedPreferencesEditor Clear ();
		bool Commit ();
		void Apply ();
	}

	/// <summary>One preferences file; values keep their type ("int", "long", "bool", "float", "string").</summary>
	public class SharedPreferences : Java.Lang.Object, ISharedPreferences
	{
		static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences> ();

		readonly string file;
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		/// <summary>The preferences of that name in the current data folder.</summary>
		public static SharedPreferences Get (string name)
		{
			string path = Path.Combine (Host.AppHost.DataDir, "shared_prefs", name + ".json");
			lock (open) {
				SharedPreferences prefs;
				if (!open.TryGetValue (path, out prefs))
					open [path] = prefs = new SharedPreferences (path);
				return prefs;
			}
		}

		/// <summary>Forgets the opened files (a restarted device reads them again).</summary>
		public static void CloseAll ()
		{
			lock (open)
				open.Clear ();
		}

		SharedPreferences (string file)
		{
			this.file = file;
			if (!File.Exists (file))
				return;
			var stored = JsonSerializer.Deserialize<Dictionary<string, string[]>> (File.ReadAllText (file));
			foreach (var pair in stored)
				values [pair.Key] = Parse (pair.Value [0], pair.Value [1]);
		}

		static object Parse (string type, string text)
		{
			switch (type) {
			case "int": return int.Parse (text, CultureInfo.InvariantCulture);
			case "long": return long.Parse (text, CultureInfo.InvariantCulture);
			case "bool": return bool.Parse (text);
			case "float": return float.Parse (text, CultureInfo.InvariantCulture);
			default: return text;
			}
		}

		static string TypeOf (object value)
		{
			return value is int ? "int" : value is long ? "long" : value is bool ? "bool" : value is float ? "float" : "string";
		}

		void Save ()
		{
			var stored = new SortedDictionary<string, string[]> ();
			lock (values)
				foreach (var pair in values)
					stored [pair.Key] = new [] { TypeOf (pair.Value), Convert.ToString (pair.Value, CultureInfo.InvariantCulture) };
			Directory.CreateDirectory (Path.GetDirectoryName (file));
			File.WriteAllText (file, JsonSerializer.Serialize (stored, new JsonSerializerOptions { WriteIndented = true }));
		}

		T Read<T> (string key, T defValue)
		{
			lock (values) {
				object value;
				if (!values.TryGetValue (key, out value) || value == null)
					return defValue;
				if (value is T)
					return (T)value;
				throw new InvalidCastException ("preference " + key + " is a " + TypeOf (value) + ", not " + typeof (T).Name);
			}
		}

		public bool Contains (string key) { lock (values) return values.ContainsKey (key); }
		public bool GetBoolean (string key, bool defValue) => Read (key, defValue);
		public int GetInt (string key, int defValue) => Read (key, defValue);
		public long GetLong (string key, long defValue) => Read (key, defValue);
		public float GetFloat (string key, float defValue) => Read (key, defValue);
		public string GetString (string key, string defValue) => Read (key, defValue);
		public IDictionary<string, object> All { get { lock (values) return new Dictionary<string, object> (values); } }
		public ISharedPreferencesEditor Edit () => new Editor (this);

		class Editor : Java.Lang.Object, ISharedPreferencesEditor
		{
			readonly SharedPreferences prefs;
			readonly List<Action<Dictionary<string, object>>> changes = new List<Action<Dictionary<string, object>>> ();
			bool clear;

			public Editor (SharedPreferences prefs) { this.prefs = prefs; }

			ISharedPreferencesEditor Put (string key, object value)
			{
				changes.Add (v => { if (value == null) v.Remove (key); else v [key] = value; });
				return this;
			}

			public ISharedPreferencesEditor PutBoolean (string key, bool value) => Put (key, value);
			public ISharedPreferencesEditor PutInt (string key, int value) => Put (key, value);
			public ISharedPreferencesEditor PutLong (string key, long value) => Put (key, value);
			public ISharedPreferencesEditor PutFloat (string key, float value) => Put (key, value);
			public ISharedPreferencesEditor PutString (string key, string value) => Put (key, value);
			public ISharedPreferencesEditor Remove (string key) => Put (key, null);
			public ISharedPreferencesEditor Clear () { clear = true; return this; }

			public bool Commit ()
			{
				lock (prefs.values) {
					if (clear)
						prefs.values.Clear ();
					foreach (var change in changes)
						change (prefs.values);
				}
				clear = false;
				changes.Clear ();
				prefs.Save ();
				// Always returns true. A failed write throws out of Save instead of making Commit
				// return false, as Android's commit does.
				return true;
			}

			/// <summary>
			/// Writes the file synchronously, unlike Android, where apply updates memory at once
			/// and writes the file in the background.
			/// </summary>
			public void Apply () => Commit ();
		}
	}
}

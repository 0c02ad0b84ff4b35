// Stand-in for Mono.Android (not the real binding): Android.OS.Bundle, a typed key-value map.
using System;
using System.Collections.Generic;

namespace Android.OS
{
	/// <summary>
	/// Holds values in one in-memory map and never parcels them. ToString lists only the keys,
	/// whereas Android's Bundle prints key=value pairs once unparcelled.
	/// </summary>
	public class Bundle : Java.Lang.Object
	{
		readonly Dictionary<string, object> map = new Dictionary<string, object> ();

		public Bundle () { }

		public Bundle (Bundle b)
		{
			if (b != null)
				PutAll (b);
		}

		public bool ContainsKey (string key) => key != null && map.ContainsKey (key);
		public ICollection<string> KeySet () => new List<string> (map.Keys);
		public void PutAll (Bundle b) { foreach (var pair in b.map) map [pair.Key] = pair.Value; }

		/// <summary>The stored value, whatever its type (null if none).</summary>
		public object Get (string key)
		{
			object value;
			return key != null && map.TryGetValue (key, out value) ? value : null;
		}

		internal void Put (string key, object value) => map [key] = value;

		T Read<T> (string key, T defaultValue)
		{
			object value = Get (key);
			return value is T ? (T)value : defaultValue;
		}

		public void PutInt (string key, int value) => map [key] = value;
		public void PutLong (string key, long value) => map [key] = value;
		public void PutShort (string key, short value) => map [key] = value;
		public void PutBoolean (string key, bool value) => map [key] = value;
		public void PutString (string key, string value) => map [key] = value;
		public void PutIntArray (string key, int[] value) => map [key] = value;
		public void PutLongArray (string key, long[] value) => map [key] = value;

		public int GetInt (string key) => Read (key, 0);
		public int GetInt (string key, int defaultValue) => Read (key, defaultValue);
		public long GetLong (string key) => Read (key, 0L);
		public long GetLong (string key, long defaultValue) => Read (key, defaultValue);
		public short GetShort (string key) => Read (key, (short)0);
		public short GetShort (string key, short defaultValue) => Read (key, defaultValue);
		public bool GetBoolean (string key) => Read (key, false);
		public bool GetBoolean (string key, bool defaultValue) => Read (key, defaultValue);
		public string GetString (string key) => Read<string> (key, null);
		public string GetString (string key, string defaultValue) => Read<string> (key, null) ?? defaultValue;
		public int[] GetIntArray (string key) => Read<int[]> (key, null);
		public long[] GetLongArray (string key) => Read<long[]> (key, null);

		public override string ToString () => "Bundle[" + string.Join (", ", map.Keys) + "]";
	}
}

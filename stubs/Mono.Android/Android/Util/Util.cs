// Stand-in for Mono.Android (not the real binding): Android.Util (attribute sets, Log, units, Patterns).
using System;

namespace Android.Util
{
	/// <summary>The attributes of a layout element (the inflater passes them to view constructors).</summary>
	public interface IAttributeSet : Android.Runtime.IJavaObject
	{
		int AttributeCount { get; }

		string GetAttributeValue (string namespaceUri, string name);
	}

	public static class Log
	{
		/// <summary>Writes to standard error, as logcat would show it.</summary>
		public static int Debug (string tag, string msg)
		{
			Console.Error.WriteLine ("D/" + tag + ": " + msg);
			return 0;
		}
	}

	public enum ComplexUnitType
	{
		Px = 0,
		Dip = 1,
		Sp = 2,
	}

	public static class Patterns
	{
		public static readonly Java.Util.Regex.Pattern EmailAddress = Java.Util.Regex.Pattern.Compile (
			"[a-zA-Z0-9+._%\\-]{1,256}@[a-zA-Z0-9][a-zA-Z0-9\\-]{0,64}(\\.[a-zA-Z0-9][a-zA-Z0-9\\-]{0,25})+");
	}
}

// Stand-in for Mono.Android (not the real binding): Java.Lang.Object, the root of the Java-side types,
// here a plain .NET object that can also box a value (int, string, bool, float, long).
using System;
using System.Globalization;

namespace Java.Lang
{
	public class Object : Android.Runtime.IJavaObject, IDisposable
	{
		readonly object boxed;

		public Object () { }

		protected Object (object value) { boxed = value; }

		/// <summary>The boxed .NET value, or this object itself.</summary>
		public object Value => boxed ?? this;

		/// <summary>
		/// Always zero here, where Mono.Android gives the JNI reference of the Java peer; Dispose
		/// releases nothing either.
		/// </summary>
		public IntPtr Handle => IntPtr.Zero;

		public virtual void Dispose () { }

		/// <summary>
		/// These conversions box into this same class, while Mono.Android wraps values in
		/// Java.Lang.Integer, Java.Lang.String and the like.
		/// </summary>
		public static implicit operator Object (int value) => new Object (value);
		public static implicit operator Object (long value) => new Object (value);
		public static implicit operator Object (float value) => new Object (value);
		public static implicit operator Object (double value) => new Object (value);
		public static implicit operator Object (bool value) => new Object (value);
		public static implicit operator Object (string value) => value == null ? null : new Object (value);

		public static explicit operator int (Object o) => Convert.ToInt32 (o.boxed, CultureInfo.InvariantCulture);
		public static explicit operator long (Object o) => Convert.ToInt64 (o.boxed, CultureInfo.InvariantCulture);
		public static explicit operator float (Object o) => Convert.ToSingle (o.boxed, CultureInfo.InvariantCulture);
		public static explicit operator double (Object o) => Convert.ToDouble (o.boxed, CultureInfo.InvariantCulture);
		public static explicit operator bool (Object o) => Convert.ToBoolean (o.boxed, CultureInfo.InvariantCulture);
		public static explicit operator string (Object o) => o?.ToString ();

		public override bool Equals (object obj)
		{
			if (boxed == null)
				return ReferenceEquals (this, obj);
			var other = obj as Object;
			return other != null && Equals (boxed, other.boxed);
		}

		public override int GetHashCode () => boxed == null ? base.GetHashCode () : boxed.GetHashCode ();

		public override string ToString () => boxed == null ? GetType ().FullName : Convert.ToString (boxed, CultureInfo.InvariantCulture);
	}

	public interface ICharSequence : Android.Runtime.IJavaObject
	{
	}

	public class ClassCastException : System.Exception
	{
		public ClassCastException () { }
		public ClassCastException (string message) : base (message) { }
	}
}

// Stand-in for Mono.Android (not the real binding): Android.Graphics colours, points, typefaces and
// placeholder bitmaps (nothing is drawn; a bitmap remembers which resource it stands for).
using System;
using System.Globalization;

namespace Android.Graphics
{
	/// <summary>An ARGB colour.</summary>
	public struct Color : IEquatable<Color>
	{
		readonly int argb;

		public Color (int argb)
		{
			this.argb = argb;
		}

		public int ToArgb () => argb;

		public static Color Transparent => new Color (0);
		public static Color Black => new Color (unchecked((int)0xFF000000));
		public static Color White => new Color (unchecked((int)0xFFFFFFFF));

		/// <summary>"#RRGGBB", "#AARRGGBB" or a few colour names, as android.graphics.Color.parseColor.</summary>
		public static Color ParseColor (string colorString)
		{
			if (colorString != null && colorString.StartsWith ("#", StringComparison.Ordinal)) {
				string hex = colorString.Substring (1);
				uint value;
				if ((hex.Length == 6 || hex.Length == 8) && uint.TryParse (hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
					return new Color (unchecked((int)(hex.Length == 6 ? value | 0xFF000000 : value)));
			} else {
				// Only three colour names are known here, while Android's parseColor also accepts
				// names such as "red" and "blue"; unknown text throws System.ArgumentException,
				// not the Java.Lang.IllegalArgumentException the binding raises.
				switch (colorString?.ToLowerInvariant ()) {
				case "black": return Black;
				case "white": return White;
				case "transparent": return Transparent;
				}
			}
			throw new ArgumentException ("Unknown color");
		}

		public static implicit operator int (Color c) => c.argb;

		public static explicit operator Color (int argb) => new Color (argb);

		public bool Equals (Color other) => argb == other.argb;

		public override bool Equals (object obj) => obj is Color c && Equals (c);

		public override int GetHashCode () => argb;

		public static bool operator == (Color a, Color b) => a.argb == b.argb;

		public static bool operator != (Color a, Color b) => a.argb != b.argb;

		public override string ToString () => "#" + argb.ToString ("X8", CultureInfo.InvariantCulture);
	}

	public class Point : Java.Lang.Object
	{
		public Point () { }

		public Point (int x, int y)
		{
			X = x;
			Y = y;
		}

		public int X { get; set; }

		public int Y { get; set; }
	}

	public enum TypefaceStyle
	{
		Normal = 0,
		Bold = 1,
		Italic = 2,
		BoldItalic = 3,
	}

	/// <summary>A font: the stand-in loads none and keeps the asset path it was asked for.</summary>
	public class Typeface : Java.Lang.Object
	{
		Typeface (string path)
		{
			Path = path;
		}

		public string Path { get; }

		/// <summary>
		/// No font file is opened, so a missing asset path does not throw here as it does on
		/// Android.
		/// </summary>
		public static Typeface CreateFromAsset (Android.Content.Res.AssetManager mgr, string path) => new Typeface (path);

		public override string ToString () => Path ?? "default";
	}

	/// <summary>A blank placeholder bitmap that remembers the resource it stands for.</summary>
	public class Bitmap : Java.Lang.Object
	{
		internal Bitmap (string resourceName)
		{
			ResourceName = resourceName;
		}

		public string ResourceName { get; }

		public override string ToString () => ResourceName ?? "bitmap";
	}

	public static class BitmapFactory
	{
		public static Bitmap DecodeResource (Android.Content.Res.Resources res, int id)
		{
			string name = Host.AppHost.NameOf (id, "drawable");
			if (name == null)
				throw new Android.Content.Res.Resources.NotFoundException ("resource 0x" + id.ToString ("x8", CultureInfo.InvariantCulture) + " not found");
			return new Bitmap (name);
		}
	}

	public class PorterDuff : Java.Lang.Object
	{
		public enum Mode
		{
			Clear = 0,
			SrcAtop = 9,
			Multiply = 13,
		}
	}
}

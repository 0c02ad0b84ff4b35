// Stand-in for Mono.Android (not the real binding): Android.Content.Res.Resources, read from the app's
// Resources/values/*.xml. Drawables need no files: a blank placeholder that remembers its resource name.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Android.Graphics.Drawables;

namespace Android.Content.Res
{
	public class Resources : Java.Lang.Object
	{
		static Resources forApp;
		static string forAppDir;

		readonly Dictionary<string, string> values = new Dictionary<string, string> ();
		readonly Dictionary<string, string[]> arrays = new Dictionary<string, string[]> ();

		/// <summary>The resources of the app in Host.AppHost.ResourceDir.</summary>
		public static Resources ForApp {
			get {
				string dir = Host.AppHost.ResourceDir;
				if (forApp == null || forAppDir != dir) {
					forApp = new Resources (dir);
					forAppDir = dir;
				}
				return forApp;
			}
		}

		public Resources (string resourceDir)
		{
			string valuesDir = resourceDir == null ? null : Path.Combine (resourceDir, "values");
			if (valuesDir == null || !Directory.Exists (valuesDir))
				return;
			foreach (var file in Directory.GetFiles (valuesDir, "*.xml").OrderBy (f => f, StringComparer.Ordinal))
				Load (XDocument.Load (file).Root);
		}

		void Load (XElement root)
		{
			foreach (var e in root.Elements ()) {
				string name = (string)e.Attribute ("name");
				if (name == null)
					continue;
				string kind = e.Name.LocalName;
				if (kind == "item")
					kind = (string)e.Attribute ("type") ?? "item";
				switch (kind) {
				case "string-array":
				case "integer-array":
				case "array":
					arrays ["array/" + name] = e.Elements ("item").Select (i => Text (i)).ToArray ();
					break;
				case "plurals":
				case "style":
				case "declare-styleable":
					break;
				default:
					values [Host.AppHost.KindOf (kind) + "/" + name] = Text (e);
					break;
				}
			}
		}

		/// <summary>The text of a value as Android reads it: quotes group (and keep their whitespace), backslash escapes, other whitespace collapsed and trimmed.</summary>
		static string Text (XElement e)
		{
			string raw = e.Value;
			var sb = new StringBuilder ();
			bool quoted = false, space = false;
			int keep = 0;
			for (int i = 0; i < raw.Length; i++) {
				char c = raw [i];
				if (c == '\\' && i + 1 < raw.Length) {
					char n = raw [++i];
					sb.Append (n == 'n' ? '\n' : n == 't' ? '\t' : n);
					space = false;
					keep = sb.Length;
				} else if (c == '"') {
					quoted = !quoted;
				} else if (!quoted && char.IsWhiteSpace (c)) {
					if (!space && sb.Length > 0)
						sb.Append (' ');
					space = true;
				} else {
					sb.Append (c);
					space = false;
					keep = sb.Length;
				}
			}
			return sb.ToString (0, keep);
		}

		static string NameOrNumber (int id) => Host.AppHost.NameOf (id) ?? "0x" + id.ToString ("x8");

		string Value (int id, string kind)
		{
			string name = Host.AppHost.NameOf (id, kind);
			string value;
			if (name == null || !values.TryGetValue (name, out value))
				throw new NotFoundException (kind + " resource " + NameOrNumber (id) + " not found");
			return Resolve (value, kind);
		}

		/// <summary>Follows references such as @string/x or @color/y.</summary>
		string Resolve (string value, string kind)
		{
			for (int depth = 0; depth < 10 && value.StartsWith ("@", StringComparison.Ordinal); depth++) {
				if (value == "@android:color/transparent")
					return "#00000000";
				string key = value.Substring (1).Replace ("+", "");
				string next;
				if (!values.TryGetValue (key, out next))
					throw new NotFoundException (kind + " resource " + key + " not found");
				value = next;
			}
			return value;
		}

		public string GetString (int id) => Value (id, "string");

		public string GetText (int id) => Value (id, "string");

		public string[] GetStringArray (int id)
		{
			string name = Host.AppHost.NameOf (id, "array");
			string[] items;
			if (name == null || !arrays.TryGetValue (name, out items))
				throw new NotFoundException ("array resource " + NameOrNumber (id) + " not found");
			return items.Select (i => Resolve (i, "string")).ToArray ();
		}

		public Android.Graphics.Color GetColor (int id)
		{
			if (id == Android.Resource.Color.Transparent)
				return new Android.Graphics.Color (0);
			return new Android.Graphics.Color (ParseColor (Value (id, "color")));
		}

		/// <summary>"#RGB", "#ARGB", "#RRGGBB" or "#AARRGGBB" as an ARGB int.</summary>
		public static int ParseColor (string text)
		{
			string hex = text.Trim ().TrimStart ('#');
			if (hex.Length == 3 || hex.Length == 4)
				hex = string.Concat (hex.Select (c => new string (c, 2)));
			uint argb = uint.Parse (hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
			if (hex.Length == 6)
				argb |= 0xFF000000;
			return unchecked((int)argb);
		}

		/// <summary>A dimension in pixels; the stand-in screen has density 1 (1dp = 1sp = 1px).</summary>
		public float GetDimension (int id)
		{
			string text = Value (id, "dimen").Trim ();
			int unit = text.Length;
			while (unit > 0 && !char.IsDigit (text [unit - 1]) && text [unit - 1] != '.')
				unit--;
			float number = float.Parse (text.Substring (0, unit), CultureInfo.InvariantCulture);
			switch (text.Substring (unit)) {
			case "pt": return number * 160f / 72f;
			case "in": return number * 160f;
			case "mm": return number * 160f / 25.4f;
			default: return number;
			}
		}

		/// <summary>A colour resource as a ColorDrawable, any other a blank placeholder bitmap; both remember the resource name.</summary>
		public Drawable GetDrawable (int id)
		{
			string name = Host.AppHost.NameOf (id, "drawable");
			if (name == null)
				throw new NotFoundException ("drawable resource " + NameOrNumber (id) + " not found");
			Drawable drawable = name.StartsWith ("color/", StringComparison.Ordinal) || name.StartsWith ("android:color/", StringComparison.Ordinal)
				? new ColorDrawable (GetColor (id)) : new BitmapDrawable ();
			drawable.ResourceName = name;
			return drawable;
		}

		/// <summary>The id of a resource by name and kind ("string", "drawable" ...), 0 if none.</summary>
		public int GetIdentifier (string name, string defType, string defPackage) => Host.AppHost.IdOf (defType, name);

		public class NotFoundException : Exception
		{
			public NotFoundException (string message) : base (message) { }
		}
	}

	/// <summary>The app's assets: the stand-in has none (fonts come back as placeholders).</summary>
	public class AssetManager : Java.Lang.Object
	{
		internal static readonly AssetManager Instance = new AssetManager ();
	}
}

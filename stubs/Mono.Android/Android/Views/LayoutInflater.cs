// Stand-in for Mono.Android (not the real binding): Android.Views.LayoutInflater. Builds views from the app's
// Resources/layout/NAME.axml: element name = view type (Android.Widget, Android.Views, Android.Webkit, or the
// app's full type name), <fragment> through Host.AppHost.InflateFragment, <include layout=".."/>, <merge>.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Widget;

namespace Android.Views
{
	/// <summary>
	/// Reads the layout XML file at inflate time, builds each element by reflection, and then sets
	/// only the attributes LayoutAttributes handles. Android inflates from compiled resources and
	/// applies every attribute the view class declares.
	/// </summary>
	public class LayoutInflater : Java.Lang.Object
	{
		internal static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

		LayoutInflater (Context context)
		{
			Context = context;
		}

		public Context Context { get; }

		public static LayoutInflater From (Context context) => new LayoutInflater (context);

		public View Inflate (int resource, ViewGroup root) => Inflate (resource, root, root != null);

		public View Inflate (int resource, ViewGroup root, bool attachToRoot)
		{
			var doc = Load (resource);
			var top = doc.Root;
			if (top.Name.LocalName == "merge") {
				if (root == null || !attachToRoot)
					throw new InflateException ("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
				AddChildren (top, root);
				return root;
			}
			var view = Create (top, root);
			if (root != null && attachToRoot) {
				root.AddView (view);
				return root;
			}
			return view;
		}

		static XDocument Load (int resource)
		{
			string name = Host.AppHost.NameOf (resource, "layout");
			if (name == null || !name.StartsWith ("layout/", StringComparison.Ordinal))
				throw new InflateException ("no layout resource 0x" + resource.ToString ("x8", CultureInfo.InvariantCulture));
			string dir = Path.Combine (Host.AppHost.ResourceDir ?? "Resources", "layout");
			string file = Path.Combine (dir, name.Substring (7) + ".axml");
			if (!File.Exists (file))
				file = Path.ChangeExtension (file, ".xml");
			if (!File.Exists (file))
				throw new InflateException ("layout file " + name + ".axml not found in " + dir);
			return XDocument.Load (file);
		}

		/// <summary>One element and its children; the view's layout params come from the parent it will join.</summary>
		View Create (XElement e, ViewGroup parent)
		{
			var attrs = new LayoutAttributes (Context, e);
			string tag = e.Name.LocalName;
			View view;
			if (tag == "fragment") {
				string className = attrs.Get ("name") ?? (string)e.Attribute ("class");
				view = Host.AppHost.InflateFragment (Context, className, attrs.Get ("tag"), attrs.Id, parent);
				if (view == null)
					return null;
				if (attrs.Id != 0 && view.Id <= 0)
					view.Id = attrs.Id;
			} else if (tag == "include") {
				// Width, height and other layout_* attributes on the include tag are ignored, and
				// the view keeps the params of the included root. Android applies them when both
				// layout_width and layout_height are given.
				string layout = (string)e.Attribute ("layout");
				int id = Host.AppHost.IdOf ("layout", layout.Substring (layout.IndexOf ('/') + 1));
				var doc = Load (id);
				view = Create (doc.Root, parent);
				if (attrs.Id != 0)
					view.Id = attrs.Id;
				if (attrs.Has ("visibility"))
					view.Visibility = attrs.Visibility;
				return view;
			} else {
				view = NewView (tag, attrs);
				attrs.ApplyTo (view);
			}
			view.LayoutParameters = attrs.LayoutParamsFor (parent);
			var group = view as ViewGroup;
			if (group != null && tag != "fragment")
				AddChildren (e, group);
			return view;
		}

		void AddChildren (XElement e, ViewGroup group)
		{
			foreach (var child in e.Elements ()) {
				// The element is skipped, so its parent does not get focus as it would on Android.
				if (child.Name.LocalName == "requestFocus")
					continue;
				var v = Create (child, group);
				if (v != null && v.Parent == null)
					group.AddView (v);
			}
		}

		View NewView (string tag, LayoutAttributes attrs)
		{
			Type type = null;
			if (tag.IndexOf ('.') < 0) {
				foreach (var ns in new [] { "Android.Widget.", "Android.Views.", "Android.Webkit." }) {
					type = typeof (View).Assembly.GetType (ns + tag);
					if (type != null)
						break;
				}
			} else {
				type = Host.AppHost.FindType (tag);
				// This fallback matches the class name ignoring case, whereas Android loads the
				// class by its exact name.
				if (type == null && Host.AppHost.App != null)
					type = Host.AppHost.App.GetTypes ().FirstOrDefault (t => string.Equals (t.FullName, tag, StringComparison.OrdinalIgnoreCase));
			}
			if (type == null || !typeof (View).IsAssignableFrom (type))
				throw new InflateException ("Binary XML file: Error inflating class " + tag);
			var withAttrs = type.GetConstructor (new [] { typeof (Context), typeof (IAttributeSet) });
			if (withAttrs != null)
				return (View)Invoke (() => withAttrs.Invoke (new object [] { Context, attrs }));
			// Android requires the (Context, IAttributeSet) constructor and fails otherwise. This
			// stub falls back to a Context-only one and then sets no attributes on the view.
			var plain = type.GetConstructor (new [] { typeof (Context) });
			if (plain == null)
				throw new InflateException ("Binary XML file: " + tag + " has no constructor (Context[, IAttributeSet])");
			return (View)Invoke (() => plain.Invoke (new object [] { Context }));
		}

		/// <summary>
		/// Rethrows the constructor's own exception with its stack trace. Android instead wraps a
		/// failing constructor in an InflateException.
		/// </summary>
		static object Invoke (Func<object> create)
		{
			try {
				return create ();
			} catch (System.Reflection.TargetInvocationException ex) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (ex.InnerException).Throw ();
				throw;
			}
		}
	}

	public class InflateException : Exception
	{
		public InflateException (string message) : base (message) { }
	}

	/// <summary>The android:* attributes of one layout element, as the stand-in reads them.</summary>
	sealed class LayoutAttributes : Java.Lang.Object, IAttributeSet
	{
		readonly Context context;
		readonly XElement element;
		bool applied;

		public LayoutAttributes (Context context, XElement element)
		{
			this.context = context;
			this.element = element;
			string id = Get ("id");
			if (id != null && id.StartsWith ("@", StringComparison.Ordinal))
				Id = Host.AppHost.IdOf ("id", id.Substring (id.IndexOf ('/') + 1));
		}

		public int Id { get; }

		public int AttributeCount => element.Attributes ().Count ();

		public string GetAttributeValue (string namespaceUri, string name) => (string)element.Attribute (XName.Get (name, namespaceUri ?? ""));

		public string Get (string name) => (string)element.Attribute (LayoutInflater.AndroidNs + name);

		public bool Has (string name) => Get (name) != null;

		public ViewStates Visibility {
			get {
				switch (Get ("visibility")) {
				case "invisible": return ViewStates.Invisible;
				case "gone": return ViewStates.Gone;
				default: return ViewStates.Visible;
				}
			}
		}

		string Text (string name)
		{
			string value = Get (name);
			if (value == null)
				return null;
			if (value.StartsWith ("@string/", StringComparison.Ordinal) || value.StartsWith ("@android:string/", StringComparison.Ordinal))
				return context.Resources.GetString (Host.AppHost.IdOf ("string", value.Substring (value.IndexOf ('/') + 1)));
			if (value.StartsWith ("\\@", StringComparison.Ordinal) || value.StartsWith ("\\?", StringComparison.Ordinal))
				return value.Substring (1);
			return value;
		}

		Drawable LoadDrawable (string name)
		{
			string value = Get (name);
			if (value == null || !value.StartsWith ("@", StringComparison.Ordinal))
				return value != null && value.StartsWith ("#", StringComparison.Ordinal) ? new ColorDrawable (Color.ParseColor (value)) : null;
			if (value == "@android:color/transparent")
				return new ColorDrawable (Color.Transparent);
			string kind = value.Substring (1, value.IndexOf ('/') - 1);
			int id = Host.AppHost.IdOf (kind, value.Substring (value.IndexOf ('/') + 1));
			return id == 0 ? null : Drawable.FromResource (context, id);
		}

		/// <summary>Sets the attributes the stand-in reads on the view (once).</summary>
		public void ApplyTo (View view)
		{
			if (applied)
				return;
			applied = true;
			if (Id != 0)
				view.Id = Id;
			string tag = Get ("tag");
			if (tag != null)
				view.Tag = tag;
			if (Has ("visibility"))
				view.Visibility = Visibility;
			if (Has ("enabled"))
				view.Enabled = Get ("enabled") == "true";
			if (Has ("alpha"))
				view.Alpha = float.Parse (Get ("alpha"), CultureInfo.InvariantCulture);
			if (Has ("contentDescription"))
				view.ContentDescription = Text ("contentDescription");
			var background = LoadDrawable ("background");
			if (background != null)
				view.Background = background;
			var tv = view as TextView;
			if (tv != null) {
				if (Has ("text"))
					tv.Text = Text ("text");
				if (Has ("hint"))
					tv.Hint = Text ("hint");
			}
			var cb = view as CompoundButton;
			if (cb != null && Has ("checked"))
				cb.Checked = Get ("checked") == "true";
			var iv = view as ImageView;
			if (iv != null) {
				var src = LoadDrawable ("src");
				if (src != null)
					iv.SetImageDrawable (src);
			}
		}

		/// <summary>Layout params of the parent's kind, with android:layout_weight for a LinearLayout.</summary>
		public ViewGroup.LayoutParams LayoutParamsFor (ViewGroup parent)
		{
			// Margins, layout_gravity and RelativeLayout rules are not read. Only width, height
			// and a LinearLayout weight reach the params.
			int w = Size ("layout_width"), h = Size ("layout_height");
			if (parent is LinearLayout) {
				var p = new LinearLayout.LayoutParams (w, h);
				if (Has ("layout_weight"))
					p.Weight = float.Parse (Get ("layout_weight"), CultureInfo.InvariantCulture);
				return p;
			}
			if (parent is FrameLayout)
				return new FrameLayout.LayoutParams (w, h);
			if (parent is RelativeLayout)
				return new RelativeLayout.LayoutParams (w, h);
			return new ViewGroup.LayoutParams (w, h);
		}

		int Size (string name)
		{
			string value = Get (name);
			if (value == null || value == "wrap_content")
				return ViewGroup.LayoutParams.WrapContent;
			if (value == "match_parent" || value == "fill_parent")
				return ViewGroup.LayoutParams.MatchParent;
			// Units are dropped with no density scaling. For example, "16dp" or "16sp" gives 16
			// and "1.5dp" gives 1, whereas Android scales dp and sp by the screen density.
			string digits = new string (value.TakeWhile (c => char.IsDigit (c) || c == '.').ToArray ());
			float number;
			return float.TryParse (digits, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? (int)number : ViewGroup.LayoutParams.WrapContent;
		}
	}
}

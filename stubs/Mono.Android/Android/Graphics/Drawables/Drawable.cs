// Stand-in for Mono.Android (not the real binding): Android.Graphics.Drawables. Nothing is drawn: a drawable
// is a blank placeholder that remembers its resource name, its alpha and colour filter; a transition
// drawable tracks which layer shows.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;

namespace Android.Graphics.Drawables
{
	public class Drawable : Java.Lang.Object
	{
		public Drawable () { }

		/// <summary>The resource this placeholder stands for ("drawable/name"), if any.</summary>
		public virtual string ResourceName { get; set; }

		public virtual Drawable Current => this;

		public int Alpha { get; set; } = 255;

		/// <summary>Nothing is drawn, so the filter is not kept.</summary>
		public void SetColorFilter (Color color, PorterDuff.Mode mode) { }

		public override string ToString () => ResourceName ?? GetType ().Name;

		/// <summary>A drawable resource for a layout or the app: a &lt;transition&gt; xml in Resources/drawable
		/// becomes a TransitionDrawable of its items (named by the layer it shows); any other comes from Resources.GetDrawable.</summary>
		public static Drawable FromResource (Context context, int id)
		{
			string name = Host.AppHost.NameOf (id, "drawable");
			if (name != null && name.StartsWith ("drawable/", StringComparison.Ordinal) && Host.AppHost.ResourceDir != null) {
				string file = Path.Combine (Host.AppHost.ResourceDir, "drawable", name.Substring (9) + ".xml");
				if (File.Exists (file)) {
					var root = XDocument.Load (file).Root;
					if (root.Name.LocalName == "transition") {
						XNamespace android = "http://schemas.android.com/apk/res/android";
						var layers = root.Elements ("item").Select (item => {
							string src = (string)item.Attribute (android + "drawable") ?? "";
							int layer = src.Contains ("/") ? Host.AppHost.IdOf (src.Substring (1, src.IndexOf ('/') - 1), src.Substring (src.IndexOf ('/') + 1)) : 0;
							return layer == 0 ? new Drawable { ResourceName = src } : FromResource (context, layer);
						}).ToArray ();
						return new TransitionDrawable (layers);
					}
				}
			}
			var resources = context?.Resources ?? Android.Content.Res.Resources.ForApp;
			return resources.GetDrawable (id);
		}
	}

	public class ColorDrawable : Drawable
	{
		public ColorDrawable () { }

		public ColorDrawable (Color color)
		{
			Color = color;
		}

		public Color Color { get; set; }

		public override string ToString () => ResourceName ?? Color.ToString ();
	}

	public class BitmapDrawable : Drawable
	{
		public BitmapDrawable () { }

		public BitmapDrawable (Bitmap bitmap)
		{
			this.bitmap = bitmap;
		}

		Bitmap bitmap;

		/// <summary>A placeholder bitmap named after the drawable's resource.</summary>
		public Bitmap Bitmap => bitmap ?? (bitmap = new Bitmap (ResourceName));
	}

	/// <summary>Layers 0 and 1: StartTransition shows layer 1, ReverseTransition layer 0 (instantly, no frames are drawn).</summary>
	public class TransitionDrawable : Drawable
	{
		readonly Drawable[] layers;

		public TransitionDrawable (Drawable[] layers)
		{
			this.layers = layers;
		}

		public bool CrossFadeEnabled { get; set; }

		/// <summary>The layer showing now (0 before a transition, 1 after StartTransition).</summary>
		public int ShownLayer { get; private set; }

		public override Drawable Current => this;

		public Drawable GetDrawable (int index) => layers [index];

		string name;

		/// <summary>Its own resource name, else that of the layer showing now.</summary>
		public override string ResourceName {
			get { return name ?? (layers.Length > 0 ? layers [ShownLayer]?.ResourceName : null); }
			set { name = value; }
		}

		public void StartTransition (int durationMillis) { ShownLayer = Math.Min (1, layers.Length - 1); }

		public void ReverseTransition (int duration) { ShownLayer = ShownLayer == 0 ? Math.Min (1, layers.Length - 1) : 0; }

		public override string ToString () => ResourceName ?? "transition";
	}
}

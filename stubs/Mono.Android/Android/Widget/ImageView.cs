// Stand-in for Mono.Android (not the real binding): Android.Widget image views and progress bars. An image
// view keeps the drawable set on it (a placeholder remembering its resource); nothing is drawn.
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public class ImageView : View
	{
		public ImageView (Context context) : base (context) { }

		public ImageView (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public Drawable Drawable { get; private set; }

		public void SetImageDrawable (Drawable drawable) { Drawable = drawable; }

		public void SetImageResource (int resId) { Drawable = Drawable.FromResource (Context, resId); }
	}

	public class ImageButton : ImageView
	{
		public ImageButton (Context context) : base (context) { }

		public ImageButton (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}

	public class ProgressBar : View
	{
		public ProgressBar (Context context) : base (context) { }

		public ProgressBar (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public Drawable IndeterminateDrawable { get; set; } = new Drawable ();
	}
}

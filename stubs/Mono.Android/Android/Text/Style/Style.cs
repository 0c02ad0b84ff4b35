// Stand-in for Mono.Android (not the real binding): Android.Text.Style spans (kept on styled text, not drawn).
using Android.Content;
using Android.Graphics;

namespace Android.Text.Style
{
	public class ForegroundColorSpan : Java.Lang.Object
	{
		public ForegroundColorSpan (Color color)
		{
			ForegroundColor = color.ToArgb ();
		}

		public int ForegroundColor { get; }
	}

	public enum SpanAlign
	{
		Bottom = 0,
		Baseline = 1,
	}

	/// <summary>An image in the text: remembers which drawable it stands for.</summary>
	public class ImageSpan : Java.Lang.Object
	{
		public ImageSpan (Context context, int resourceId, SpanAlign verticalAlignment)
		{
			Source = Host.AppHost.NameOf (resourceId, "drawable");
			VerticalAlignment = verticalAlignment;
		}

		public string Source { get; }

		public SpanAlign VerticalAlignment { get; }
	}
}

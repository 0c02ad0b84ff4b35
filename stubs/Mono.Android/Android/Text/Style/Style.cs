// Stand-in for Mono.Android (not the real binding): Android.Text.Style spans (taken by styled text, not drawn).
using Android.Content;
using Android.Graphics;

namespace Android.Text.Style
{
	public class ForegroundColorSpan : Java.Lang.Object
	{
		public ForegroundColorSpan (Color color) { }
	}

	public enum SpanAlign
	{
		Bottom = 0,
		Baseline = 1,
	}

	public class ImageSpan : Java.Lang.Object
	{
		public ImageSpan (Context context, int resourceId, SpanAlign verticalAlignment) { }
	}
}

// Stand-in for the Android support library (not the real binding): the app imports Android.Support.V4.App
// and Android.Support.V4.Graphics.Drawable but uses nothing from them.
namespace Android.Support.V4.App
{
	public static class ActivityCompat
	{
	}
}

namespace Android.Support.V4.Graphics.Drawable
{
	public static class DrawableCompat
	{
	}
}

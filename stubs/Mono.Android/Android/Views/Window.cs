// Stand-in for Mono.Android (not the real binding): Android.Views.Window, IWindowManager and Display.
// A window keeps its flags, feature, soft input mode and background; its decor view holds the system UI flags.
using System;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace Android.Views
{
	public class Window : Java.Lang.Object
	{
		View decorView;

		protected Window () { }

		public WindowManagerFlags Flags { get; private set; }

		public View DecorView => decorView ?? (decorView = new View (null));

		public void SetFlags (WindowManagerFlags flags, WindowManagerFlags mask)
		{
			Flags = (Flags & ~mask) | (flags & mask);
		}

		public void ClearFlags (WindowManagerFlags flags) { Flags &= ~flags; }

		/// <summary>Accepted; nothing is drawn, so features, background and keyboard mode are not kept.</summary>
		public bool RequestFeature (WindowFeatures feature) => true;

		public void SetBackgroundDrawable (Drawable drawable) { }

		public void SetSoftInputMode (SoftInput mode) { }
	}

	public interface IWindowManager : Android.Runtime.IJavaObject
	{
		Display DefaultDisplay { get; }
	}

	/// <summary>The device's one screen (a portrait phone of 1080 x 1920).</summary>
	class WindowManager : Java.Lang.Object, IWindowManager
	{
		WindowManager () { }

		public Display DefaultDisplay { get; } = new Display (1080, 1920);
	}

	public class Display : Java.Lang.Object
	{
		readonly int width, height;

		internal Display (int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public void GetSize (Point outSize)
		{
			outSize.X = width;
			outSize.Y = height;
		}
	}

	[Flags]
	public enum WindowManagerFlags
	{
		None = 0,
		KeepScreenOn = 128,
		Fullscreen = 1024,
		NotFocusable = 8,
		AltFocusableIm = 131072,
	}

	[Flags]
	public enum WindowFeatures
	{
		None = 0,
		NoTitle = 1,
	}

	[Flags]
	public enum SoftInput
	{
		StateUnspecified = 0,
		StateHidden = 2,
		StateAlwaysHidden = 3,
		StateVisible = 4,
		StateAlwaysVisible = 5,
		AdjustResize = 16,
		AdjustPan = 32,
	}
}

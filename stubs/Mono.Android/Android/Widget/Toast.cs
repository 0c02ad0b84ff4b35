// Stand-in for Mono.Android (not the real binding): Android.Widget.Toast. Showing a toast records its text
// (the texts of its view) through Host.AppHost.Record("toast", ...), as the device would show it.
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
	public enum ToastLength
	{
		Short = 0,
		Long = 1,
	}

	public class Toast : Java.Lang.Object
	{
		public Toast (Context context)
		{
			Context = context;
		}

		public Context Context { get; }

		public ToastLength Duration { get; set; }

		/// <summary>The toast's view: by default a layout holding the message TextView (android:id/message).</summary>
		public View View { get; set; }

		public GravityFlags Gravity { get; private set; }

		public bool Showing { get; private set; }

		public static Toast MakeText (Context context, string text, ToastLength duration)
		{
			var layout = new LinearLayout (context);
			layout.AddView (new TextView (context) { Id = Android.Resource.Id.Message, Text = text });
			return new Toast (context) { View = layout, Duration = duration };
		}

		public static Toast MakeText (Context context, int resId, ToastLength duration) => MakeText (context, context.Resources.GetString (resId), duration);

		public void SetGravity (GravityFlags gravity, int xOffset, int yOffset) { Gravity = gravity; }

		/// <summary>Records the toast's text and hides it again after its duration (2 s short, 3.5 s long).</summary>
		public void Show ()
		{
			var texts = new List<string> ();
			Collect (View, texts);
			Host.AppHost.Record ("toast", string.Join (" ", texts));
			Showing = true;
			Host.VirtualClock.Cancel (this);
			Host.VirtualClock.Schedule (Duration == ToastLength.Long ? 3500 : 2000, () => Showing = false, this);
		}

		public void Cancel ()
		{
			Showing = false;
			Host.VirtualClock.Cancel (this);
		}

		static void Collect (View view, List<string> texts)
		{
			if (view == null || view.Visibility == ViewStates.Gone)
				return;
			var tv = view as TextView;
			if (tv != null && !string.IsNullOrEmpty (tv.Text))
				texts.Add (tv.Text);
			var group = view as ViewGroup;
			if (group != null)
				for (int i = 0; i < group.ChildCount; i++)
					Collect (group.GetChildAt (i), texts);
		}
	}
}

// Stand-in for Mono.Android (not the real binding): Android.Views.Animations. The app ships no anim XML:
// AnimationUtils.LoadAnimation hands back an empty AnimationSet placeholder, which changes no view property
// and takes no time; the interpolators compute their curves.
using System;
using System.Globalization;
using Android.Content;

namespace Android.Views.Animations
{
	/// <summary>A view animation: the app ships no anim XML, so each is a placeholder that changes nothing and takes no time.</summary>
	public class Animation : Java.Lang.Object
	{
		public Animation () { }

		public virtual void Start () { }

		public virtual void Cancel () { }
	}

	public class AnimationSet : Animation
	{
		public AnimationSet (bool shareInterpolator) { }
	}

	public static class AnimationUtils
	{
		/// <summary>An empty AnimationSet placeholder for the anim resource.</summary>
		public static Animation LoadAnimation (Context context, int id)
		{
			if (Host.AppHost.NameOf (id, "anim") == null)
				throw new Android.Content.Res.Resources.NotFoundException ("animation resource 0x" + id.ToString ("x8", CultureInfo.InvariantCulture) + " not found");
			return new AnimationSet (true);
		}
	}

	public interface IInterpolator : Android.Animation.ITimeInterpolator
	{
	}

	public class AccelerateDecelerateInterpolator : Java.Lang.Object, IInterpolator
	{
		public AccelerateDecelerateInterpolator () { }

		public float GetInterpolation (float input) => (float)(Math.Cos ((input + 1) * Math.PI) / 2.0) + 0.5f;
	}
}

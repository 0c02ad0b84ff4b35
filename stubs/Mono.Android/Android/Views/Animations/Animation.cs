// Stand-in for Mono.Android (not the real binding): Android.Views.Animations. View animations change no view
// property; they only take their time on the host's virtual clock and raise AnimationStart/End then.
// AnimationUtils.LoadAnimation reads Resources/anim/NAME.xml if present (durations, offsets, sets),
// else hands back an empty AnimationSet placeholder that ends at once.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;

namespace Android.Views.Animations
{
	public class Animation : Java.Lang.Object
	{
		object pending;

		public Animation () { }

		public long Duration { get; set; }

		public long StartOffset { get; set; }

		public bool FillAfter { get; set; }

		public int RepeatCount { get; set; }

		public bool HasStarted { get; private set; }

		public bool HasEnded { get; private set; }

		public event EventHandler<AnimationStartEventArgs> AnimationStart;
		public event EventHandler<AnimationEndEventArgs> AnimationEnd;

		/// <summary>The time the whole animation takes after its start offset.</summary>
		public virtual long ComputeDurationHint () => StartOffset + Duration * (RepeatCount < 0 ? 1 : RepeatCount + 1);

		/// <summary>Starts now: AnimationStart after the offset, AnimationEnd when its time has passed on the virtual clock.</summary>
		public virtual void Start ()
		{
			Cancel ();
			HasStarted = true;
			HasEnded = false;
			AnimationStart?.Invoke (this, new AnimationStartEventArgs (this));
			pending = Host.VirtualClock.Schedule (ComputeDurationHint (), Finish);
		}

		void Finish ()
		{
			pending = null;
			HasEnded = true;
			AnimationEnd?.Invoke (this, new AnimationEndEventArgs (this));
		}

		public virtual void Cancel ()
		{
			if (pending == null)
				return;
			Host.VirtualClock.Cancel (pending);
			Finish ();
		}

		public class AnimationStartEventArgs : EventArgs
		{
			public AnimationStartEventArgs (Animation animation) { Animation = animation; }
			public Animation Animation { get; }
		}

		public class AnimationEndEventArgs : EventArgs
		{
			public AnimationEndEventArgs (Animation animation) { Animation = animation; }
			public Animation Animation { get; }
		}
	}

	public class AnimationSet : Animation
	{
		readonly List<Animation> animations = new List<Animation> ();

		public AnimationSet (bool shareInterpolator) { }

		public IList<Animation> Animations => animations;

		public void AddAnimation (Animation a) => animations.Add (a);

		/// <summary>The set lasts as long as its longest child (or its own duration if set).</summary>
		public override long ComputeDurationHint ()
		{
			long longest = animations.Count == 0 ? 0 : animations.Max (a => a.ComputeDurationHint ());
			return StartOffset + (Duration > 0 ? Duration : longest);
		}
	}

	public static class AnimationUtils
	{
		static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

		/// <summary>Resources/anim/NAME.xml (set, alpha, translate, scale, rotate) or an empty AnimationSet placeholder.</summary>
		public static Animation LoadAnimation (Context context, int id)
		{
			string name = Host.AppHost.NameOf (id, "anim");
			if (name == null)
				throw new Android.Content.Res.Resources.NotFoundException ("animation resource 0x" + id.ToString ("x8", CultureInfo.InvariantCulture) + " not found");
			string file = Host.AppHost.ResourceDir == null ? null : Path.Combine (Host.AppHost.ResourceDir, name + ".xml");
			if (file == null || !File.Exists (file))
				return new AnimationSet (true);
			return Parse (XDocument.Load (file).Root);
		}

		static Animation Parse (XElement e)
		{
			Animation a;
			if (e.Name.LocalName == "set") {
				var set = new AnimationSet (true);
				foreach (var child in e.Elements ())
					set.AddAnimation (Parse (child));
				a = set;
			} else
				a = new Animation ();
			a.Duration = Long (e, "duration");
			a.StartOffset = Long (e, "startOffset");
			a.RepeatCount = (int)Long (e, "repeatCount");
			a.FillAfter = (string)e.Attribute (android + "fillAfter") == "true";
			return a;
		}

		static long Long (XElement e, string name)
		{
			string value = (string)e.Attribute (android + name);
			long n;
			return value != null && long.TryParse (value, NumberStyles.Integer, CultureInfo.InvariantCulture, out n) ? n : 0;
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

// Stand-in for Mono.Android (not the real binding): Android.Animation. Animators run on the host's virtual
// clock: a value animator computes its value each 16 ms frame as the clock advances (Update fires, the last
// time with the final value), an object animator sets its target's property, a set runs its children
// together or in sequence; AnimationEnd fires when the time has passed (or at End/Cancel).
// AnimatorInflater reads Resources/animator|anim/NAME.xml if present, else an empty AnimatorSet placeholder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;

namespace Android.Animation
{
	public interface ITimeInterpolator : Android.Runtime.IJavaObject
	{
		float GetInterpolation (float input);
	}

	public interface ITypeEvaluator : Android.Runtime.IJavaObject
	{
		Java.Lang.Object Evaluate (float fraction, Java.Lang.Object startValue, Java.Lang.Object endValue);
	}

	public enum ValueAnimatorRepeatMode
	{
		Restart = 1,
		Reverse = 2,
	}

	public abstract class Animator : Java.Lang.Object
	{
		internal const long FrameMs = 16;

		public event EventHandler AnimationStart;
		public event EventHandler AnimationEnd;
		public event EventHandler AnimationCancel;

		public virtual long Duration { get; protected set; } = 300;

		public virtual long StartDelay { get; set; }

		public bool IsRunning { get; protected set; }

		public ITimeInterpolator Interpolator { get; protected set; }

		public virtual Animator SetDuration (long duration)
		{
			Duration = duration;
			return this;
		}

		public virtual void SetInterpolator (ITimeInterpolator value) { Interpolator = value; }

		public virtual void SetTarget (Java.Lang.Object target) { }

		public abstract void Start ();

		/// <summary>Stops where it is: AnimationCancel, then AnimationEnd.</summary>
		public virtual void Cancel ()
		{
			if (!IsRunning)
				return;
			Stop ();
			AnimationCancel?.Invoke (this, EventArgs.Empty);
			Finish ();
		}

		/// <summary>Jumps to the end values, then AnimationEnd.</summary>
		public abstract void End ();

		/// <summary>The time from Start to the end (start delay and repeats included; -1 for endless).</summary>
		internal abstract long TotalTime { get; }

		protected abstract void Stop ();

		protected void RaiseStart () => AnimationStart?.Invoke (this, EventArgs.Empty);

		protected void Finish ()
		{
			IsRunning = false;
			AnimationEnd?.Invoke (this, EventArgs.Empty);
		}
	}

	public class ValueAnimator : Animator
	{
		float[] floats;
		int[] ints;
		Java.Lang.Object[] objects;
		ITypeEvaluator evaluator;
		object frame;
		long startTime;

		public ValueAnimator () { }

		public static ValueAnimator OfInt (params int[] values) => new ValueAnimator { ints = values };

		public static ValueAnimator OfFloat (params float[] values) => new ValueAnimator { floats = values };

		public static ValueAnimator OfObject (ITypeEvaluator evaluator, params Java.Lang.Object[] values) => new ValueAnimator { evaluator = evaluator, objects = values };

		public void SetIntValues (params int[] values) { ints = values; floats = null; objects = null; }

		public void SetFloatValues (params float[] values) { floats = values; ints = null; objects = null; }

		public void SetObjectValues (params Java.Lang.Object[] values) { objects = values; ints = null; floats = null; }

		public void SetEvaluator (ITypeEvaluator value) { evaluator = value; }

		public int RepeatCount { get; set; }

		public ValueAnimatorRepeatMode RepeatMode { get; set; } = ValueAnimatorRepeatMode.Restart;

		/// <summary>The value at the current frame (boxed int, float or the evaluator's object).</summary>
		public Java.Lang.Object AnimatedValue { get; private set; }

		public event EventHandler<AnimatorUpdateEventArgs> Update;

		public override ValueAnimator SetDuration (long duration)
		{
			Duration = duration;
			return this;
		}

		internal override long TotalTime => RepeatCount < 0 ? -1 : StartDelay + Duration * (RepeatCount + 1);

		public override void Start ()
		{
			if (IsRunning)
				Cancel ();
			IsRunning = true;
			OnStarting ();
			RaiseStart ();
			startTime = Host.VirtualClock.NowMillis + StartDelay;
			frame = Host.VirtualClock.Schedule (StartDelay, Step);
		}

		/// <summary>Before the first frame (an object animator reads its start value here).</summary>
		internal virtual void OnStarting () { }

		void Step ()
		{
			frame = null;
			long elapsed = Host.VirtualClock.NowMillis - startTime;
			long duration = Math.Max (0, Duration);
			int legNow = duration == 0 ? (RepeatCount < 0 ? 0 : RepeatCount) : (int)Math.Min (int.MaxValue, elapsed / duration);
			bool done = RepeatCount >= 0 && (duration == 0 || legNow > RepeatCount);
			if (done) {
				SetFraction (RepeatCount, 1f);
				Finish ();
				return;
			}
			SetFraction (legNow, (float)(elapsed - (long)legNow * duration) / duration);
			long next = Math.Min (FrameMs, (long)(legNow + 1) * duration - elapsed);
			frame = Host.VirtualClock.Schedule (Math.Max (1, next), Step);
		}

		void SetFraction (int legIndex, float linear)
		{
			if (RepeatMode == ValueAnimatorRepeatMode.Reverse && legIndex % 2 == 1)
				linear = 1f - linear;
			linear = Math.Max (0f, Math.Min (1f, linear));
			float f = Interpolator != null ? Interpolator.GetInterpolation (linear) : (float)(Math.Cos ((linear + 1) * Math.PI) / 2.0) + 0.5f;
			AnimatedValue = ValueAt (f);
			Apply (AnimatedValue);
			Update?.Invoke (this, new AnimatorUpdateEventArgs (this));
		}

		/// <summary>An object animator sets the value on its target.</summary>
		internal virtual void Apply (Java.Lang.Object value) { }

		internal int ValueCount => floats?.Length ?? ints?.Length ?? objects?.Length ?? 0;

		/// <summary>With one value the start value comes from the target (object animator).</summary>
		internal float? StartFloat { get; set; }

		Java.Lang.Object ValueAt (float f)
		{
			if (floats != null) {
				var v = floats.Length == 1 ? new [] { StartFloat ?? 0f, floats [0] } : floats;
				return (Java.Lang.Object)Between (v, f, (a, b, t) => a + (b - a) * t);
			}
			if (ints != null) {
				var v = ints.Length == 1 ? new [] { 0, ints [0] } : ints;
				return (Java.Lang.Object)Between (v, f, (a, b, t) => (int)Math.Round (a + (b - a) * t));
			}
			if (objects != null && objects.Length > 0) {
				if (objects.Length == 1)
					return objects [0];
				return Between (objects, f, (a, b, t) => evaluator != null ? evaluator.Evaluate (t, a, b) : (t < 1f ? a : b));
			}
			return null;
		}

		static T Between<T> (T[] values, float f, Func<T, T, float, T> mix)
		{
			if (values.Length == 1)
				return values [0];
			float scaled = f * (values.Length - 1);
			int i = Math.Max (0, Math.Min (values.Length - 2, (int)Math.Floor (scaled)));
			return mix (values [i], values [i + 1], scaled - i);
		}

		public override void End ()
		{
			if (!IsRunning)
				Start ();
			Stop ();
			SetFraction (RepeatCount < 0 ? 0 : RepeatCount, 1f);
			Finish ();
		}

		protected override void Stop ()
		{
			if (frame != null)
				Host.VirtualClock.Cancel (frame);
			frame = null;
		}

		public class AnimatorUpdateEventArgs : EventArgs
		{
			public AnimatorUpdateEventArgs (ValueAnimator animation) { Animation = animation; }

			public ValueAnimator Animation { get; }
		}
	}

	/// <summary>Animates a property of its target (a view's X, Alpha, TranslationX ... by name, case-insensitive).</summary>
	public class ObjectAnimator : ValueAnimator
	{
		Java.Lang.Object target;

		public ObjectAnimator () { }

		public string PropertyName { get; set; }

		public Java.Lang.Object Target => target;

		public static ObjectAnimator OfFloat (Java.Lang.Object target, string propertyName, params float[] values)
		{
			var a = new ObjectAnimator { target = target, PropertyName = propertyName };
			a.SetFloatValues (values);
			return a;
		}

		public static ObjectAnimator OfInt (Java.Lang.Object target, string propertyName, params int[] values)
		{
			var a = new ObjectAnimator { target = target, PropertyName = propertyName };
			a.SetIntValues (values);
			return a;
		}

		public override ObjectAnimator SetDuration (long duration)
		{
			Duration = duration;
			return this;
		}

		public override void SetTarget (Java.Lang.Object value) { target = value; }

		PropertyInfo Property => target?.GetType ().GetProperties ().FirstOrDefault (p => string.Equals (p.Name, PropertyName, StringComparison.OrdinalIgnoreCase) && p.CanWrite);

		internal override void OnStarting ()
		{
			var p = Property;
			if (ValueCount == 1 && p != null && p.CanRead) {
				object current = p.GetValue (target);
				StartFloat = current is IConvertible c ? c.ToSingle (CultureInfo.InvariantCulture) : (float?)null;
			}
		}

		internal override void Apply (Java.Lang.Object value)
		{
			var p = Property;
			if (p == null || value == null)
				return;
			p.SetValue (target, Convert.ChangeType (value.Value, p.PropertyType, CultureInfo.InvariantCulture));
		}
	}

	/// <summary>Plays its children together or one after another; ends when the last one ends.</summary>
	public class AnimatorSet : Animator
	{
		readonly List<Animator> children = new List<Animator> ();
		bool sequential;
		object delay;
		int running;

		public AnimatorSet () { }

		public void PlayTogether (params Animator[] items)
		{
			children.AddRange (items);
			sequential = false;
		}

		public void PlaySequentially (params Animator[] items)
		{
			children.AddRange (items);
			sequential = true;
		}

		long explicitDuration = -1;

		public override long Duration {
			get { return explicitDuration; }
			protected set { explicitDuration = value; }
		}

		public override AnimatorSet SetDuration (long duration)
		{
			explicitDuration = duration;
			foreach (var c in children)
				c.SetDuration (duration);
			return this;
		}

		public override void SetTarget (Java.Lang.Object target)
		{
			foreach (var c in children)
				c.SetTarget (target);
		}

		public override void SetInterpolator (ITimeInterpolator value)
		{
			base.SetInterpolator (value);
			foreach (var c in children)
				c.SetInterpolator (value);
		}

		internal override long TotalTime {
			get {
				if (children.Any (c => c.TotalTime < 0))
					return -1;
				long inner = children.Count == 0 ? 0 : sequential ? children.Sum (c => c.TotalTime) : children.Max (c => c.TotalTime);
				return StartDelay + inner;
			}
		}

		public override void Start ()
		{
			if (IsRunning)
				Cancel ();
			IsRunning = true;
			RaiseStart ();
			delay = Host.VirtualClock.Schedule (StartDelay, () => {
				delay = null;
				if (children.Count == 0) {
					Finish ();
					return;
				}
				if (sequential)
					StartChild (0);
				else {
					running = children.Count;
					foreach (var c in children.ToArray ())
						StartChild (children.IndexOf (c));
				}
			});
		}

		void StartChild (int index)
		{
			var child = children [index];
			EventHandler onEnd = null;
			onEnd = (s, e) => {
				child.AnimationEnd -= onEnd;
				if (!IsRunning)
					return;
				if (sequential) {
					if (index + 1 < children.Count)
						StartChild (index + 1);
					else
						Finish ();
				} else if (--running == 0)
					Finish ();
			};
			child.AnimationEnd += onEnd;
			child.Start ();
		}

		public override void End ()
		{
			if (!IsRunning)
				Start ();
			Stop ();
			IsRunning = false;
			foreach (var c in children)
				c.End ();
			Finish ();
		}

		protected override void Stop ()
		{
			if (delay != null)
				Host.VirtualClock.Cancel (delay);
			delay = null;
			bool was = IsRunning;
			IsRunning = false;
			foreach (var c in children)
				c.Cancel ();
			IsRunning = was;
		}
	}

	public class ArgbEvaluator : Java.Lang.Object, ITypeEvaluator
	{
		public ArgbEvaluator () { }

		/// <summary>Mixes two ARGB colours channel by channel.</summary>
		public Java.Lang.Object Evaluate (float fraction, Java.Lang.Object startValue, Java.Lang.Object endValue)
		{
			int a = (int)startValue, b = (int)endValue;
			int result = 0;
			for (int shift = 0; shift < 32; shift += 8) {
				int x = (a >> shift) & 0xFF, y = (b >> shift) & 0xFF;
				result |= ((int)Math.Round (x + (y - x) * fraction) & 0xFF) << shift;
			}
			return result;
		}
	}

	public static class AnimatorInflater
	{
		static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

		/// <summary>Resources/animator|anim/NAME.xml (set, objectAnimator, animator), or an empty AnimatorSet placeholder.</summary>
		public static Animator LoadAnimator (Context context, int id)
		{
			string name = Host.AppHost.NameOf (id, "animator");
			if (name == null)
				throw new Android.Content.Res.Resources.NotFoundException ("animator resource 0x" + id.ToString ("x8", CultureInfo.InvariantCulture) + " not found");
			string file = Host.AppHost.ResourceDir == null ? null : Path.Combine (Host.AppHost.ResourceDir, name + ".xml");
			if (file == null || !File.Exists (file))
				return new AnimatorSet ();
			return Parse (XDocument.Load (file).Root);
		}

		static Animator Parse (XElement e)
		{
			if (e.Name.LocalName == "set") {
				var set = new AnimatorSet ();
				var items = e.Elements ().Select (Parse).ToArray ();
				if ((string)e.Attribute (android + "ordering") == "sequentially")
					set.PlaySequentially (items);
				else
					set.PlayTogether (items);
				return set;
			}
			ValueAnimator a = e.Name.LocalName == "objectAnimator" ? new ObjectAnimator { PropertyName = (string)e.Attribute (android + "propertyName") } : new ValueAnimator ();
			string type = (string)e.Attribute (android + "valueType");
			string from = (string)e.Attribute (android + "valueFrom"), to = (string)e.Attribute (android + "valueTo");
			if (type == "intType")
				a.SetIntValues (new [] { from, to }.Where (v => v != null).Select (v => int.Parse (v, CultureInfo.InvariantCulture)).ToArray ());
			else if (type == "colorType")
				a.SetObjectValues (new [] { from, to }.Where (v => v != null).Select (v => (Java.Lang.Object)Android.Graphics.Color.ParseColor (v).ToArgb ()).ToArray ());
			else
				a.SetFloatValues (new [] { from, to }.Where (v => v != null).Select (v => float.Parse (v, CultureInfo.InvariantCulture)).ToArray ());
			if (type == "colorType")
				a.SetEvaluator (new ArgbEvaluator ());
			a.SetDuration (Long (e, "duration", 300));
			a.StartDelay = Long (e, "startOffset", 0);
			a.RepeatCount = (int)Long (e, "repeatCount", 0);
			if ((string)e.Attribute (android + "repeatMode") == "reverse")
				a.RepeatMode = ValueAnimatorRepeatMode.Reverse;
			return a;
		}

		static long Long (XElement e, string name, long fallback)
		{
			string value = (string)e.Attribute (android + name);
			long n;
			return value != null && long.TryParse (value, NumberStyles.Integer, CultureInfo.InvariantCulture, out n) ? n : fallback;
		}
	}
}

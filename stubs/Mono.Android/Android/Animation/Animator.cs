// Stand-in for Mono.Android (not the real binding): Android.Animation. Animators run on the host's virtual
// clock: a value animator computes its value each 16 ms frame as the clock advances (Update fires, the last
// time with the final value), an object animator sets its target's property;
// AnimationEnd fires when the time has passed (or at End/Cancel). The app ships no animator XML:
// AnimatorInflater hands back an empty AnimatorSet placeholder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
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

		protected abstract void Stop ();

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

		public void SetFloatValues (params float[] values) { floats = values; ints = null; objects = null; }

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

		public override void Start ()
		{
			if (IsRunning)
				Cancel ();
			IsRunning = true;
			OnStarting ();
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

		public static ObjectAnimator OfFloat (Java.Lang.Object target, string propertyName, params float[] values)
		{
			var a = new ObjectAnimator { target = target, PropertyName = propertyName };
			a.SetFloatValues (values);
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

	/// <summary>The placeholder an animator resource gives (the app ships no animator XML): it animates nothing and ends after its start delay.</summary>
	public class AnimatorSet : Animator
	{
		object delay;

		public AnimatorSet () { }

		public override void Start ()
		{
			if (IsRunning)
				Cancel ();
			IsRunning = true;
			delay = Host.VirtualClock.Schedule (StartDelay, () => {
				delay = null;
				Finish ();
			});
		}

		public override void End ()
		{
			if (!IsRunning)
				Start ();
			Stop ();
			Finish ();
		}

		protected override void Stop ()
		{
			if (delay != null)
				Host.VirtualClock.Cancel (delay);
			delay = null;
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
		/// <summary>An empty AnimatorSet placeholder for the animator resource.</summary>
		public static Animator LoadAnimator (Context context, int id)
		{
			if (Host.AppHost.NameOf (id, "animator") == null)
				throw new Android.Content.Res.Resources.NotFoundException ("animator resource 0x" + id.ToString ("x8", CultureInfo.InvariantCulture) + " not found");
			return new AnimatorSet ();
		}
	}
}

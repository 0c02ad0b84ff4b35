// Stand-in for Mono.Android (not the real binding): Android.Views.View and ViewGroup. A view holds what the
// app sets on it (text, visibility, enabled, alpha, tags, layout params, children) and raises its events
// when the device acts on it (PerformClick, PerformLongClick, touches). No drawing, no measuring.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;

namespace Android.Views
{
	/// <summary>
	/// Views only store what is set on them, and events fire only when PerformClick,
	/// PerformLongClick or DispatchTouchEvent is called. No layout, drawing or focus tracking runs,
	/// so the size, position and focus state differ from a real device.
	/// </summary>
	public class View : Java.Lang.Object
	{
		Dictionary<int, Java.Lang.Object> keyedTags;
		IOnTouchListener touchListener;

		public View (Context context)
		{
			Context = context;
		}

		public View (Context context, IAttributeSet attrs) : this (context)
		{
			(attrs as LayoutAttributes)?.ApplyTo (this);
		}

		public Context Context { get; }

		public virtual int Id { get; set; } = -1;

		public ViewGroup Parent { get; internal set; }

		public virtual ViewStates Visibility { get; set; } = ViewStates.Visible;

		public virtual bool Enabled { get; set; } = true;

		public virtual float Alpha { get; set; } = 1f;

		public virtual bool Selected { get; set; }

		public virtual Drawable Background { get; set; }

		/// <summary>No layout pass runs: the width is what was set (0 if never).</summary>
		public int Width { get; set; }

		public ViewGroup.LayoutParams LayoutParameters { get; set; }

		public string ContentDescription { get; set; }

		public StatusBarVisibility SystemUiVisibility { get; set; }

		public float TranslationX { get; set; }

		public float TranslationY { get; set; }

		public float ScaleX { get; set; } = 1f;

		public float ScaleY { get; set; } = 1f;

		public bool Focusable { get; set; }

		public bool FocusableInTouchMode { get; set; }

		public bool HorizontalFadingEdgeEnabled { get; set; }

		/// <summary>
		/// Each view gets its own token, which is never null. On Android, views in one window share
		/// the window's token, and it is null while detached.
		/// </summary>
		public IBinder WindowToken { get; } = new Binder ();

		public Java.Lang.Object Tag { get; set; }

		public event EventHandler Click;
		public event EventHandler<LongClickEventArgs> LongClick;
		public event EventHandler<KeyEventArgs> KeyPress;
		public event EventHandler<TouchEventArgs> Touch;
		public event EventHandler<SystemUiVisibilityChangeEventArgs> SystemUiVisibilityChange;

		public Java.Lang.Object GetTag (int key)
		{
			Java.Lang.Object value = null;
			keyedTags?.TryGetValue (key, out value);
			return value;
		}

		public void SetTag (int key, Java.Lang.Object tag)
		{
			if (keyedTags == null)
				keyedTags = new Dictionary<int, Java.Lang.Object> ();
			keyedTags [key] = tag;
		}

		/// <summary>
		/// A view with no id keeps -1, so FindViewById(-1) can return it. On Android, finding
		/// View.NO_ID always gives null.
		/// </summary>
		public virtual View FindViewById (int id)
		{
			return Id == id ? this : null;
		}

		public T FindViewById<T> (int id) where T : View
		{
			return (T)FindViewById (id);
		}

		public void SetBackgroundDrawable (Drawable d) { Background = d; }

		public void SetBackgroundColor (Color color) { Background = new ColorDrawable (color); }

		public float GetX () => X;

		public void SetX (float x) { X = x; }

		/// <summary>The position left of the parent (what the app set or animated; no layout pass).</summary>
		public float X { get; set; }

		public float Y { get; set; }

		/// <summary>Runs on the next step of the virtual clock (the next device settle).</summary>
		public bool Post (Action action)
		{
			Host.VirtualClock.Schedule (0, action, this);
			return true;
		}

		public void RequestLayout () { }

		/// <summary>The view animation running on the view (it ends on the virtual clock).</summary>
		public Android.Views.Animations.Animation Animation { get; private set; }

		public void StartAnimation (Android.Views.Animations.Animation animation)
		{
			Animation?.Cancel ();
			Animation = animation;
			animation.Start ();
		}

		/// <summary>No keyboard focus is tracked (the device types into a view by its id).</summary>
		public bool RequestFocus () => Focusable || FocusableInTouchMode;

		public void SetOnTouchListener (IOnTouchListener l) { touchListener = l; }

		/// <summary>No measuring, so the padding is not kept.</summary>
		public void SetPadding (int left, int top, int right, int bottom) { }

		/// <summary>What a tap ends in: the Click handlers.</summary>
		public virtual bool PerformClick ()
		{
			var h = Click;
			if (h == null)
				return false;
			h (this, EventArgs.Empty);
			return true;
		}

		public virtual bool PerformLongClick ()
		{
			var h = LongClick;
			if (h == null)
				return false;
			var args = new LongClickEventArgs (true);
			h (this, args);
			return args.Handled;
		}

		/// <summary>A touch (from the device): the touch listener, then the Touch handlers.</summary>
		public virtual bool DispatchTouchEvent (MotionEvent e)
		{
			// The touch listener runs even on a disabled view, whereas Android skips it unless the
			// view is enabled.
			if (touchListener != null && touchListener.OnTouch (this, e))
				return true;
			var h = Touch;
			if (h != null) {
				var args = new TouchEventArgs (true, e);
				h (this, args);
				return args.Handled;
			}
			return false;
		}

		public interface IOnTouchListener : Android.Runtime.IJavaObject
		{
			bool OnTouch (View v, MotionEvent e);
		}

		public class LongClickEventArgs : EventArgs
		{
			public LongClickEventArgs (bool handled) { Handled = handled; }
			public bool Handled { get; set; }
		}

		public class KeyEventArgs : EventArgs
		{
			public KeyEventArgs (bool handled, Keycode keyCode, KeyEvent e)
			{
				Handled = handled;
				KeyCode = keyCode;
				Event = e;
			}
			public bool Handled { get; set; }
			public Keycode KeyCode { get; }
			public KeyEvent Event { get; }
		}

		public class TouchEventArgs : EventArgs
		{
			public TouchEventArgs (bool handled, MotionEvent e)
			{
				Handled = handled;
				Event = e;
			}
			public bool Handled { get; set; }
			public MotionEvent Event { get; }
		}

		public class SystemUiVisibilityChangeEventArgs : EventArgs
		{
			public SystemUiVisibilityChangeEventArgs (StatusBarVisibility visibility) { Visibility = visibility; }
			public StatusBarVisibility Visibility { get; }
		}
	}

	public class ViewGroup : View
	{
		readonly List<View> children = new List<View> ();

		public ViewGroup (Context context) : base (context) { }

		public ViewGroup (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public int ChildCount => children.Count;

		public View GetChildAt (int index) => index >= 0 && index < children.Count ? children [index] : null;

		public int IndexOfChild (View child) => children.IndexOf (child);

		public virtual void AddView (View child) => AddView (child, -1);

		public virtual void AddView (View child, int index)
		{
			if (child.Parent != null)
				throw new InvalidOperationException ("The specified child already has a parent. You must call removeView() on the child's parent first.");
			if (child.LayoutParameters == null || !CheckLayoutParams (child.LayoutParameters))
				child.LayoutParameters = child.LayoutParameters == null ? GenerateDefaultLayoutParams () : GenerateLayoutParams (child.LayoutParameters);
			child.Parent = this;
			// An index past the end appends the child. Android throws IndexOutOfBoundsException
			// for an index greater than the child count.
			if (index < 0 || index > children.Count)
				children.Add (child);
			else
				children.Insert (index, child);
			OnChildAdded (child);
		}

		public virtual void AddView (View child, LayoutParams p)
		{
			child.LayoutParameters = p;
			AddView (child);
		}

		public virtual void RemoveView (View child)
		{
			if (children.Remove (child)) {
				child.Parent = null;
				OnChildRemoved (child);
			}
		}

		public virtual void RemoveAllViews ()
		{
			foreach (var child in children.ToArray ())
				RemoveView (child);
		}

		protected virtual void OnChildAdded (View child) { }

		protected virtual void OnChildRemoved (View child) { }

		protected virtual LayoutParams GenerateDefaultLayoutParams () => new LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent);

		protected virtual LayoutParams GenerateLayoutParams (LayoutParams p) => p;

		protected virtual bool CheckLayoutParams (LayoutParams p) => p != null;

		public override View FindViewById (int id)
		{
			if (Id == id)
				return this;
			foreach (var child in children) {
				var found = child.FindViewById (id);
				if (found != null)
					return found;
			}
			return null;
		}

		public virtual bool OnInterceptTouchEvent (MotionEvent ev) => false;

		/// <summary>
		/// The intercept result is ignored and the event never reaches the children. Android's
		/// ViewGroup routes the touch to the child under it unless intercepted.
		/// </summary>
		public override bool DispatchTouchEvent (MotionEvent e)
		{
			OnInterceptTouchEvent (e);
			return base.DispatchTouchEvent (e);
		}

		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1, FillParent = -1, WrapContent = -2;

			public LayoutParams (int width, int height)
			{
				Width = width;
				Height = height;
			}

			public LayoutParams (LayoutParams source) : this (source.Width, source.Height) { }

			public int Width { get; set; }

			public int Height { get; set; }
		}

		public class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams (int width, int height) : base (width, height) { }
			public MarginLayoutParams (LayoutParams source) : base (source) { }
		}
	}

	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8,
	}

	[Flags]
	public enum GravityFlags
	{
		NoGravity = 0,
		Top = 48,
		Bottom = 80,
		Left = 3,
		Right = 5,
		CenterVertical = 16,
		CenterHorizontal = 1,
		Center = 17,
		Start = 8388611,
		End = 8388613,
	}

	[Flags]
	public enum StatusBarVisibility
	{
		Visible = 0,
		Hidden = 1,
	}

	[Flags]
	public enum SystemUiFlags
	{
		Visible = 0,
		LowProfile = 1,
		HideNavigation = 2,
		Fullscreen = 4,
		Immersive = 2048,
		ImmersiveSticky = 4096,
	}

	public enum FocusSearchDirection
	{
		Backward = 1,
		Forward = 2,
		Left = 17,
		Up = 33,
		Right = 66,
		Down = 130,
	}

	public enum KeyEventActions
	{
		Down = 0,
		Up = 1,
		Multiple = 2,
	}

	public enum Keycode
	{
		Unknown = 0,
		Back = 4,
		Del = 67,
		Enter = 66,
	}

	public enum MotionEventActions
	{
		Down = 0,
		Up = 1,
		Move = 2,
		Cancel = 3,
	}

	public class KeyEvent : Java.Lang.Object
	{
		public KeyEvent (KeyEventActions action, Keycode code)
		{
			Action = action;
			KeyCode = code;
		}

		public KeyEventActions Action { get; }

		public Keycode KeyCode { get; }
	}

	public class MotionEvent : Java.Lang.Object
	{
		readonly float x, y;

		public MotionEvent (MotionEventActions action, float x, float y, long eventTime)
		{
			Action = action;
			this.x = x;
			this.y = y;
			EventTime = eventTime;
		}

		public MotionEventActions Action { get; }

		public long EventTime { get; }

		public float GetX () => x;

		public float GetY () => y;
	}
}

// Stand-in for Mono.Android (not the real binding): Android.Views.GestureDetector. Turns the touch events a
// view receives (down, moves, up) into OnDown, OnScroll, OnSingleTapUp and OnFling calls on its listener.
using System;

namespace Android.Views
{
	/// <summary>
	/// Turns down, move and up events into OnDown, OnScroll, OnSingleTapUp and OnFling calls.
	/// OnLongPress and OnShowPress are never raised because no timer runs, unlike Android, which
	/// calls them while a press is held. Fling speed comes from the last move alone rather than a
	/// velocity tracker. The slop and minimum fling speed are fixed rather than read from the
	/// device configuration.
	/// </summary>
	public class GestureDetector : Java.Lang.Object
	{
		/// <summary>Movement (px) under which a touch is a tap, and the least fling speed (px/s), as on a phone.</summary>
		const float TouchSlop = 8f, MinFlingVelocity = 50f;

		readonly IOnGestureListener listener;
		MotionEvent down, last;
		bool moved;

		public GestureDetector (IOnGestureListener listener)
		{
			this.listener = listener;
		}

		public GestureDetector (Android.Content.Context context, IOnGestureListener listener) : this (listener) { }

		public bool OnTouchEvent (MotionEvent e)
		{
			switch (e.Action) {
			case MotionEventActions.Down:
				down = last = e;
				moved = false;
				return listener.OnDown (e);
			case MotionEventActions.Move:
				if (down == null)
					return false;
				float dx = last.GetX () - e.GetX (), dy = last.GetY () - e.GetY ();
				if (Math.Abs (e.GetX () - down.GetX ()) > TouchSlop || Math.Abs (e.GetY () - down.GetY ()) > TouchSlop)
					moved = true;
				last = e;
				return moved && listener.OnScroll (down, e, dx, dy);
			case MotionEventActions.Up:
				if (down == null)
					return false;
				var start = down;
				down = null;
				if (!moved && Math.Abs (e.GetX () - start.GetX ()) <= TouchSlop && Math.Abs (e.GetY () - start.GetY ()) <= TouchSlop)
					return listener.OnSingleTapUp (e);
				float seconds = Math.Max (1, e.EventTime - last.EventTime) / 1000f;
				if (last == start)
					seconds = Math.Max (1, e.EventTime - start.EventTime) / 1000f;
				var from = last == start ? start : last;
				float vx = (e.GetX () - from.GetX ()) / seconds, vy = (e.GetY () - from.GetY ()) / seconds;
				if (Math.Abs (vx) > MinFlingVelocity || Math.Abs (vy) > MinFlingVelocity)
					return listener.OnFling (start, e, vx, vy);
				return false;
			default:
				down = null;
				return false;
			}
		}

		public interface IOnGestureListener : Android.Runtime.IJavaObject
		{
			bool OnDown (MotionEvent e);

			bool OnFling (MotionEvent e1, MotionEvent e2, float velocityX, float velocityY);

			void OnLongPress (MotionEvent e);

			bool OnScroll (MotionEvent e1, MotionEvent e2, float distanceX, float distanceY);

			void OnShowPress (MotionEvent e);

			bool OnSingleTapUp (MotionEvent e);
		}

		public class SimpleOnGestureListener : Java.Lang.Object, IOnGestureListener
		{
			public virtual bool OnDown (MotionEvent e) => false;

			public virtual bool OnFling (MotionEvent e1, MotionEvent e2, float velocityX, float velocityY) => false;

			public virtual void OnLongPress (MotionEvent e) { }

			public virtual bool OnScroll (MotionEvent e1, MotionEvent e2, float distanceX, float distanceY) => false;

			public virtual void OnShowPress (MotionEvent e) { }

			public virtual bool OnSingleTapUp (MotionEvent e) => false;
		}
	}
}

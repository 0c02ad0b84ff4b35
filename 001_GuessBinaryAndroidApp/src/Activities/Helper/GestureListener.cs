using System;
using Android.Views;

namespace GuessBinaryAndroidApp.Activities.Helper
{
    /// <summary>
    /// Touch listener that turns horizontal swipes into the given handlers: a swipe to the left
    /// calls onFlingLeft, a swipe to the right onFlingRight.
    /// </summary>
    public class GestureListener : GestureDetector.SimpleOnGestureListener, View.IOnTouchListener
    {
        private const int SWIPE_MIN_DISTANCE = 120;
        private const int SWIPE_THRESHOLD_VELOCITY = 200;

        private GestureDetector gestureDetector;
        private EventHandler onFlingLeft;
        private EventHandler onFlingRight;
        /// <summary>
        /// True keeps the touch from the view itself; false lets it handle the touch too (a scroll
        /// view still scrolls).
        /// </summary>
        private bool consumeTouch;

        public GestureListener(EventHandler onFlingLeft, EventHandler onFlingRight, bool consumeTouch)
        {
            this.onFlingLeft = onFlingLeft;
            this.onFlingRight = onFlingRight;
            this.consumeTouch = consumeTouch;
            gestureDetector = new GestureDetector(this);
        }

        public bool OnTouch(View v, MotionEvent e)
        {
            gestureDetector.OnTouchEvent(e);
            return consumeTouch;
        }

        public override bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
        {
            if (e1.GetX() - e2.GetX() > SWIPE_MIN_DISTANCE && Math.Abs(velocityX) > SWIPE_THRESHOLD_VELOCITY)
            {
                onFlingLeft(this, EventArgs.Empty);
                return true;
            }
            if (e2.GetX() - e1.GetX() > SWIPE_MIN_DISTANCE && Math.Abs(velocityX) > SWIPE_THRESHOLD_VELOCITY)
            {
                onFlingRight(this, EventArgs.Empty);
                return true;
            }
            return false;
        }
    }
}

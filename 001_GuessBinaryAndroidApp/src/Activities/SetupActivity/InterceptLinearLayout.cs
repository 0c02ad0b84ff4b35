/*
 * A LinearLayout that, while InterceptClicks is true, claims every touch gesture from its
 * children, so the children receive no touches until the flag is cleared.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using GuessBinaryAndroidApp.Activities.Helper;

namespace GuessBinaryAndroidApp.Activities.SetupActivity
{
    public class InterceptLinearLayout : LinearLayout
    {
        public bool InterceptClicks;

        public InterceptLinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            return InterceptClicks;
        }
    }
}

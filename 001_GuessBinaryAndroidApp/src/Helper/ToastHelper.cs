/*
 * Shows one styled toast at a time. The last toast is kept in a static field and cancelled before
 * a new one replaces it, so quick repeated calls do not queue up. The default toast view is
 * restyled with a frame background, padding, a custom font and a text size from resources.
 */
using Android.Widget;
using Android.Content;
using GuessBinaryAndroidApp.Activities.Helper;
using Android.Views;

namespace GuessBinaryAndroidApp.Helper {
    public static class ToastHelper {

        private static Toast toast;

        public static void ShowCustomizedToast(Context context, string text, ToastLength toastLength, bool altenativeGravity = false, GravityFlags gravity = GravityFlags.Bottom | GravityFlags.CenterHorizontal) {
            if (toast != null)
                toast.Cancel();

            toast = Toast.MakeText(context, text, toastLength);
            if (altenativeGravity)
                toast.SetGravity(gravity, 0, 0);

            View view = toast.View;
            view.Background = context.Resources.GetDrawable(Resource.Drawable.toast_frame);

            // Android.Resource.Id.Message is the TextView inside the default toast layout, so this
            // styling relies on that layout.
            TextView toastText = (TextView)view.FindViewById(Android.Resource.Id.Message);
            toastText.SetPadding((int)context.Resources.GetDimension(Resource.Dimension.base_padding), 0, (int)context.Resources.GetDimension(Resource.Dimension.base_padding), 0);
            toastText.Gravity = GravityFlags.Center;
            FontManager.applyFont(toastText);

            // GetDimension returns pixels, so the size is set in Px to avoid scaling it twice.
            toastText.SetTextSize(Android.Util.ComplexUnitType.Px, context.Resources.GetDimension(Resource.Dimension.toastText));
            toast.Show();
        }
    }
}

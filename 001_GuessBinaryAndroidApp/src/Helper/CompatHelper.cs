using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace GuessBinaryAndroidApp.Helper
{
    /// <summary>
    /// Resource and clipboard calls in one place, so screens don't depend on the API level's
    /// variant of them.
    /// </summary>
    public static class CompatHelper
    {
        public static Drawable GetDrawable(Context context, int resourceId)
        {
            return context.Resources.GetDrawable(resourceId);
        }

        public static Color GetColor(Context context, int resourceId)
        {
            return context.Resources.GetColor(resourceId);
        }

        /// <summary>
        /// Returns null when the clipboard holds nothing.
        /// </summary>
        public static string GetClipboardText(Context context)
        {
            var clipboard = (ClipboardManager)context.GetSystemService(Context.ClipboardService);
            if (clipboard == null || !clipboard.HasPrimaryClip)
            {
                return null;
            }
            return clipboard.PrimaryClip.GetItemAt(0).Text;
        }
    }
}

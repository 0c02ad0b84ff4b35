/*
 * Puts an activity into fullscreen and, on API level 19 and above, hides the navigation bar in
 * sticky immersive mode, reapplying those flags whenever the system changes them.
 * removeNavigationBar gives a dialog the same fullscreen flag and the activity's current system UI
 * flags.
 */
using Android.App;
using Android.OS;
using Android.Views;

namespace GuessBinaryAndroidApp.Activities.Helper
{
    public static class ImmersiveManager
    {
        public static void applyImmersiveMode(Activity activity)
        {
            activity.Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);

            // SystemUiFlags.ImmersiveSticky exists only from API level 19, so older devices get
            // just the fullscreen window flag.
            if ((int)Build.VERSION.SdkInt >= 19)
            {
                activity.Window.DecorView.SystemUiVisibility = (StatusBarVisibility)(SystemUiFlags.HideNavigation | SystemUiFlags.ImmersiveSticky);
                // Each call adds one more handler, so calling this repeatedly for the same
                // activity stacks handlers that all reapply the same flags.
                activity.Window.DecorView.SystemUiVisibilityChange += (object sender, View.SystemUiVisibilityChangeEventArgs args) =>
                {
                    //make things right
                    activity.Window.DecorView.SystemUiVisibility = (StatusBarVisibility)(SystemUiFlags.HideNavigation | SystemUiFlags.ImmersiveSticky);
                };
            }
        }

        public static void removeNavigationBar(Dialog dialog, Activity activity)
        {
            dialog.Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
            // Copies whatever flags the activity has at the moment of the call, so
            // applyImmersiveMode should already have run on that activity.
            dialog.Window.DecorView.SystemUiVisibility = activity.Window.DecorView.SystemUiVisibility;
            dialog.Window.SetFlags(WindowManagerFlags.NotFocusable, WindowManagerFlags.NotFocusable);
        }
    }
}

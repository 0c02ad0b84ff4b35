/*
 * Starts TutorialActivity with a slide in from the right, passing whether it was launched from the
 * splash screen under the fromSplash key that TutorialActivity reads.
 */
using Android.App;
using Android.Content;
using GuessBinaryAndroidApp.Activities;
using GuessBinaryAndroidApp.Helper;

namespace GuessBinaryAndroidApp.Cmds
{
    public class CmdTutorial : ICmd
    {
        public const string FROM_SPLASH = "fromSplash";
        private Activity CmdActivity;
        private bool fromSplash;

        public CmdTutorial(Activity activity, bool fromSplash)
        {
            this.CmdActivity = activity;
            this.fromSplash = fromSplash;
        }

        public void Execute()
        {
            // KeepPlaying is set before switching screens, as TutorialActivity.OnBackPressed does
            // when leaving.
            SoundManager.GetInstance().KeepPlaying = true;
            var switchTutorial = new Intent(CmdActivity, typeof(TutorialActivity));
            switchTutorial.PutExtra(FROM_SPLASH, fromSplash);
            CmdActivity.StartActivity(switchTutorial);
            CmdActivity.OverridePendingTransition(Resource.Animation.switch_in_right, Resource.Animation.switch_out_left);
        }
    }
}

/*
 * Opens the achievement screen: it sets the shared sound manager's KeepPlaying flag, starts
 * AchievementActivity from the stored activity with the setup's FullStatus as the
 * "GuessBinarySetup" extra, and slides the screens in from the right.
 */
using Android.App;
using Android.Content;
using GuessBinaryAndroidApp.Activities.AchievementActivity;
using GuessBinaryAndroidApp.Helper;
using GuessBinarySharedLib.Model;

namespace GuessBinaryAndroidApp.Cmds
{
    public class CmdAchievement : ICmd
    {
        private Activity CmdActivity;
        private GuessValueSetup Setup;

        public CmdAchievement(Activity activity, GuessValueSetup Setup)
        {
            CmdActivity = activity;
            this.Setup = Setup;
        }

        public void Execute()
        {
            SoundManager.GetInstance().KeepPlaying = true;
            var intent = new Intent(CmdActivity, typeof(AchievementActivity));
            intent.PutExtra("GuessBinarySetup", Setup.FullStatus);
            CmdActivity.StartActivity(intent);
            // Must come after StartActivity so it overrides the default transition of that launch.
            CmdActivity.OverridePendingTransition(Resource.Animation.dialog_enter_right, Resource.Animation.dialog_exit_right);
        }
    }
}

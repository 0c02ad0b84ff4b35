/*
 * Opens the leaderboard screen: Execute sets SoundManager's KeepPlaying flag, starts
 * LeaderboardActivity with the setup's FullStatus under the "GuessBinarySetup" extra, then sets a
 * fade transition.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using GuessBinarySharedLib.Model;
using GuessBinaryAndroidApp.Activities.LeaderboardActivity;
using GuessBinaryAndroidApp.Helper;
using GuessBinaryAndroidApp.Activities;
using GuessBinaryAndroidApp.Activities.GuessActivity;

namespace GuessBinaryAndroidApp.Cmds
{
	public class CmdLeaderboard : ICmd
	{
		Activity CmdActivity;

		GuessValueSetup Setup;

        public CmdLeaderboard(Activity activity, GuessValueSetup setup)
		{
			CmdActivity = activity;
			Setup = setup;
		}

		public void Execute()
		{
			SoundManager.GetInstance().KeepPlaying = true;
			Intent intent= new Intent(CmdActivity, typeof(LeaderboardActivity));
			intent.PutExtra("GuessBinarySetup", Setup.FullStatus);
			CmdActivity.StartActivity(intent);
			// OverridePendingTransition has to follow StartActivity to apply to that transition.
			CmdActivity.OverridePendingTransition(Resource.Animation.fadein, Resource.Animation.fadeout);
		}
	}
}

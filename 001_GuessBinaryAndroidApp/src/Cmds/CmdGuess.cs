/*
 * A command opens the guess activity and passes the setup's FullStatus as an intent extra. It
 * records an analytics event before starting and picks the slide direction from
 * swapAnimationDirection.
 */
using System;
using Android.App;
using Android.Content;
using GuessBinaryAndroidApp.Activities.GuessActivity;
using GuessBinarySharedLib.Model;
using GuessBinaryAndroidApp.Helper;

namespace GuessBinaryAndroidApp.Cmds
{
    public class CmdGuess : ICmd
	{
		Activity CmdActivity;
		GuessValueSetup Setup;

        private bool swapAnimationDirection;

		public CmdGuess(Activity activity, GuessValueSetup setup, bool swapAnimationDirection) {
            CmdActivity = activity;
            Setup = setup;
            this.swapAnimationDirection = swapAnimationDirection;
        }

        public void Execute() {
            SoundManager.GetInstance().KeepPlaying = true;
            AnalyticsHelper.GetInstance(CmdActivity.ApplicationContext).TrackStartingGuessEvent(Setup);
            var intent = new Intent (CmdActivity, GetActityType());
			// The whole setup travels as its FullStatus value under the key "GuessBinarySetup".
			intent.PutExtra("GuessBinarySetup", Setup.FullStatus);
			CmdActivity.StartActivity (intent);
            // Called right after StartActivity so the transition applies to this launch. When
            // true, the new screen enters from the right.
            if (swapAnimationDirection)
                CmdActivity.OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
            else
                CmdActivity.OverridePendingTransition(Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
        }

        private Type GetActityType() {
            return typeof(GuessActivity);
        }
	}
}

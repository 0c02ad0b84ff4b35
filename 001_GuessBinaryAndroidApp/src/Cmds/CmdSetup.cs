/*
 * A command opens SetupActivity with three boolean extras: override-backstack, first start, and
 * whether the caller is the guess screen. The extra keys are public constants, so other code can
 * refer to the same names.
 */
using System;
using Android.App;
using Android.Content;
using GuessBinaryAndroidApp.Activities.SetupActivity;
using Android.Views;
using GuessBinaryAndroidApp.Helper;

namespace GuessBinaryAndroidApp.Cmds
{
    public class CmdSetup : ICmd
	{
        public const string OVERRIDE_BACKSTACK = "overrideBackstack";
        public const string FIRST_START = "firstStart";
        public const string FROM_PLAY_SCREEN = "fromPlayScreen";
        Activity CmdActivity;
		private bool overrideBackstack;
		private bool firstStart;

		public CmdSetup(Activity activity, bool overrideBackstack, bool firstStart = false) {
			CmdActivity = activity;
			this.overrideBackstack = overrideBackstack;
			this.firstStart = firstStart;
		}

		public void Execute() {
            SoundManager.GetInstance().KeepPlaying = true;
            var intent = new Intent(CmdActivity, typeof(SetupActivity));
			intent.PutExtra (OVERRIDE_BACKSTACK, overrideBackstack);
			intent.PutExtra (FIRST_START, firstStart);
            // True only when the caller's exact runtime type is GuessActivity. A subclass would
            // give false.
            intent.PutExtra (FROM_PLAY_SCREEN, CmdActivity.GetType().Equals(typeof(Activities.GuessActivity.GuessActivity)));
			CmdActivity.StartActivity (intent);
			CmdActivity.OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
		}

	}
}

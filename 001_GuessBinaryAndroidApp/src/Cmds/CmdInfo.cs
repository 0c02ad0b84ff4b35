/*
 * A command opens InfoActivity, passing the chosen info type as an int extra. The type defaults to
 * INTERACT, and the new screen slides in from the left.
 */
using Android.App;
using Android.Content;
using Android.Views;
using GuessBinaryAndroidApp.Activities;
using GuessBinaryAndroidApp.Helper;

namespace GuessBinaryAndroidApp.Cmds
{
    public class CmdInfo : ICmd
	{
		Activity CmdActivity;

		private InfoActivity.InfoType infoType;

		public CmdInfo(Activity activity, InfoActivity.InfoType infoType = InfoActivity.InfoType.INTERACT) {
			CmdActivity = activity;
			this.infoType = infoType;
		}

		public void Execute() {
            SoundManager.GetInstance().KeepPlaying = true;
            var intent = new Intent(CmdActivity, typeof(InfoActivity));
			// The enum is stored as its int value so it fits in an intent extra.
			intent.PutExtra("infoType", (int)infoType);
			CmdActivity.StartActivity (intent);
			CmdActivity.OverridePendingTransition(Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
		}

	}
}

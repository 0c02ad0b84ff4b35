/*
 * A command records a share event, then starts a plain-text ACTION_SEND intent carrying the given
 * text.
 */
using Android.App;
using Android.Content;
using GuessBinaryAndroidApp.Helper;

namespace GuessBinaryAndroidApp.Cmds
{
    public class CmdShare : ICmd
	{
		
		private Activity activity;
		private string text;

        public CmdShare(Activity activity, string text) {
			this.activity = activity;
			this.text = text;
		}

        public void Execute() {
            AnalyticsHelper.GetInstance(activity.ApplicationContext).TrackShareEvent();
			activity.StartActivity (createIntent(text));
		}

		private Intent createIntent(string text) {
			var intent = new Intent ();
			// The string is the standard Android send action, paired with ExtraText and a
			// text/plain type.
			intent.SetAction ("android.intent.action.SEND");
			intent.PutExtra (Intent.ExtraText, text);
			intent.SetType("text/plain");
			return intent;
		}


	}
}

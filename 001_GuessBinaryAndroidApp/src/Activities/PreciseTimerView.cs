/*
 * Binds a PreciseTimer to a TextView. While the timer runs, a System.Threading.Timer ticks every
 * 50 ms on a pool thread and calls OnUpdateChronometer. UpdateView then posts the formatted time
 * to the activity's UI thread. SetEnvironment lets an existing timer be reattached to a new view
 * and activity.
 */
using System;
using System.Threading;
using Android.App;
using Android.Widget;
using GuessBinarySharedLib.ViewController;
using System.Runtime.Serialization;

namespace GuessBinaryAndroidApp.Activities
{
    [DataContract]
    public class PreciseTimerView : PreciseTimer
	{
		private TextView tv;
		private Timer timer;
		private Activity activity;

		/// <summary>
		/// The output formats come from string resources on the activity before any view is
		/// attached.
		/// </summary>
		public PreciseTimerView(TextView tv, Activity activity) : base (getDescriptor (activity)) {
			SetEnvironment (tv, activity);
		}

		public void SetEnvironment(TextView tv, Activity activity) {
			this.tv = tv;
			this.activity = activity;
			UpdateView ();
		}

		private static PreciseTimer.TimerOutputDescriptor getDescriptor(Activity activity) {
			return new PreciseTimer.TimerOutputDescriptor {
				ChronoUninitialised = activity.GetString(Resource.String.game_timer_preview),
				ChronoFormatHrs = activity.GetString(Resource.String.game_timer_format_hrs),
				ChronoFormatBase = activity.GetString(Resource.String.game_timer_format_base)
			};
		}

		protected override void OnUpdateChronometer() {
			base.OnUpdateChronometer ();

			// Skips the redraw unless the timer is running, so a paused or stopped timer keeps its
			// last text.
			if (Status != TimerStatus.Running)
				return;
			UpdateView ();
		}

		// finish of adding the value to textView (needs to be threaded, as the view gets redrawn)
		protected override void UpdateView() {
			base.UpdateView ();
			// The tick runs on a pool thread, so the TextView is changed only on the UI thread.
			activity.RunOnUiThread (() => {
				tv.Text = GetPreciseTimeSpanDescription ();
			});
		}

		public override void StopTimer() {
			base.StopTimer ();
			_stopTimer ();
		}

		protected override void _startTimer() {
			timer = new System.Threading.Timer ((o) => {
				OnUpdateChronometer ();
			}, null, 0, 50);
			base._startTimer ();
		}

		protected override void _stopTimer() {
			base._stopTimer ();
			// The null check makes repeated stop calls harmless.
			if (timer == null)
				return;
			timer.Dispose ();
			timer = null;
		}

		public override void StartTimer() {
			// Stops first, so an earlier thread timer is disposed before a new one is created.
			StopTimer ();
			base.StartTimer ();
			_startTimer ();
		}
	}
}

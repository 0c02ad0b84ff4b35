/*
 * Displays the shared ScoreManager's CurrentScore in a TextView and animates that view. The base
 * class triggers UpdateView, while SetEnvironment rebinds the activity and view and redraws
 * immediately. All three animations store their animator in one field.
 */
using Android.Widget;
using Android.App;
using Android.Animation;
using Android.Speech;
using GuessBinarySharedLib.ViewController;
using GuessBinarySharedLib.Model;
using Android.Views.Animations;

namespace GuessBinaryAndroidApp.Activities.GuessActivity
{
	public class ScoreView : GuessBinarySharedLib.ViewController.ScoreManager
	{
		private TextView scoreView;
		private Activity activity;
		private bool animationPlayed = false;
		private ValueAnimator scoreAnimator;

		public ScoreView (Activity activity, TextView scoreView, GuessValueBase guessValue) : base (guessValue)
		{
			SetEnvironment (activity, scoreView);
		}

		public void SetEnvironment(Activity activity, TextView scoreView) 
		{
			this.scoreView = scoreView;
			this.activity = activity;

			this.UpdateView ();
		}

		protected override void UpdateView()
		{
			// Posted through RunOnUiThread so the TextView is changed on the UI thread, whichever
			// thread calls UpdateView.
			activity.RunOnUiThread (() => {
				if(!animationPlayed && CurrentScore < 1001) {
					animationPlayed = true;
				}

				// The "#,0" format adds group separators, e.g. 12345 becomes "12,345" in a culture
				// that uses commas.
				scoreView.Text = CurrentScore.ToString("#,0");
			});
		}

		public void animateScoreGrowShrink()
		{
			var oldTextSize = scoreView.TextSize;
			// Grows the text to 1.4 times its size. RepeatCount 5 in Reverse mode gives six 400 ms
			// passes (2.4 s), so it ends back at the original size.
			scoreAnimator = ValueAnimator.OfFloat (oldTextSize, oldTextSize * 1.4f);

			scoreAnimator.Update += (object s, ValueAnimator.AnimatorUpdateEventArgs args) => {
				scoreView.SetTextSize( Android.Util.ComplexUnitType.Px, (float) args.Animation.AnimatedValue);
			};

			scoreAnimator.SetInterpolator (new AccelerateDecelerateInterpolator ());
			scoreAnimator.RepeatCount = 5;
			scoreAnimator.RepeatMode = ValueAnimatorRepeatMode.Reverse;
			scoreAnimator.SetDuration (400);
			scoreAnimator.Start ();
		}

		public void animateScoreGrowBig()
		{
			// Ending a running grow-shrink jumps it to its final value, the original size, so the
			// 1.5 times growth starts from the base size rather than a mid-animation size.
			if (scoreAnimator != null) {
				scoreAnimator.End ();
			}
			var oldTextSize = scoreView.TextSize;
			scoreAnimator = ValueAnimator.OfFloat (oldTextSize, oldTextSize * 1.5f);

			scoreAnimator.Update += (object s, ValueAnimator.AnimatorUpdateEventArgs args) => {
				scoreView.SetTextSize( Android.Util.ComplexUnitType.Px, (float) args.Animation.AnimatedValue);
			};
				
			scoreAnimator.SetInterpolator (new AccelerateDecelerateInterpolator ());
			scoreAnimator.SetDuration (500);
			scoreAnimator.Start ();
		}

		public void animateScoreFly()
		{
			scoreAnimator = ValueAnimator.OfFloat (0, 1);

			scoreAnimator.Update += (object s, ValueAnimator.AnimatorUpdateEventArgs args) => {
				// At an animated value of 0.5 the view is shifted 250 px left and 250 px down, at
				// half opacity and 5 times its scale; at 1 it is fully transparent.
				scoreView.TranslationX = -(float)args.Animation.AnimatedValue * 500;
				scoreView.TranslationY = ((float)args.Animation.AnimatedValue) * 500;
				scoreView.Alpha = 1 - (float)args.Animation.AnimatedValue;
				scoreView.ScaleX = (float)args.Animation.AnimatedValue * 10;
				scoreView.ScaleY = (float)args.Animation.AnimatedValue * 10;
			};

			scoreAnimator.SetInterpolator (new AccelerateDecelerateInterpolator ());
			scoreAnimator.SetDuration (1000);
			scoreAnimator.Start ();
		}
	}
}

/*
 * Builds a best-score panel inside a given container. The constructor inflates the layout, caches
 * the label text for each time frame, reads each best score once from the shared profile manager,
 * then shows the first frame. A tap on the container plays a click and advances the frame. Each
 * step animates the number with one ValueAnimator from the last shown value to the new one,
 * cancelling any run still in progress.
 */
using System.Collections.Generic;
using Android.Animation;
using Android.App;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;

using GuessBinarySharedLib.Model;
using GuessBinaryAndroidApp.Helper;
using Java.Lang;
using GuessBinaryPCL.ViewController;
using GuessBinaryPCL.Model;


namespace GuessBinaryAndroidApp.Activities.Helper
{
	/// <summary>
	/// Shows the today, week and all-time best scores in one view and cycles through them on each
	/// tap, counting the number up or down from the previously shown score.
	/// </summary>
	internal class ScoreRunner
    {

        /// <summary>
        /// Length of each count animation in milliseconds, as passed to ValueAnimator.SetDuration.
        /// </summary>
        private const int SCORE_RUN_DURATION = 1000;

        private Activity activity;
        private LinearLayout container;
        /// <summary>
        /// Passed to GetBestScore to pick which game configuration's scores are read.
        /// </summary>
        private GuessValueSetup Setup;

        private TextView bestScoreLabel1;
        private TextSwitcher bestScoreLabel2;
        private TextView bestScoreText;

        /// <summary>
        /// Both dictionaries must hold every time frame that IncrementTimeFrame can reach, or the
        /// indexers in ShowNextScore throw KeyNotFoundException.
        /// </summary>
        private Dictionary<BestScoreItem.TimeFrame, int> bestScores;
        private Dictionary<BestScoreItem.TimeFrame, string> scoreTexts;

        /// <summary>
        /// Starts at ThisWeek so the first ShowNextScore in the constructor advances to the next time
        /// frame; with Today, ThisWeek, AllTime declared in that order that is AllTime.
        /// </summary>
        private BestScoreItem.TimeFrame currentTimeFrame = BestScoreItem.TimeFrame.ThisWeek;
        /// <summary>
        /// Kept so a new run can cancel the previous one; otherwise two animators would keep
        /// writing to the same TextView.
        /// </summary>
        private ValueAnimator valueAnimator;

        /// <summary>
        /// Starts at 0, so the first display counts up from zero. For example, an all-time best of
        /// 1250 runs from 0 to 1250 over one second.
        /// </summary>
        private int lastScore;
        public ScoreRunner(Activity activity, LinearLayout container, GuessValueSetup setup)
        {
            this.activity = activity;
            this.container = container;
            this.Setup = setup;
            // The order matters: the views must exist, and the texts and scores must be loaded,
            // before ShowNextScore indexes them and writes to the views.
            this.ConfigurateView();
            this.LoadTexts();
            this.LoadData();
            this.ShowNextScore();
        }

        private void ConfigurateView()
        {
            // Inflates into the highscoreLayout child. The FindViewById calls below search the
            // container, which now includes the inflated views.
            this.activity.LayoutInflater.Inflate(Resource.Layout.views_highscore, this.container.FindViewById<ViewGroup>(Resource.Id.highscoreLayout));

            this.bestScoreLabel1 = this.container.FindViewById<TextView>(Resource.Id.bestScoreLabel_1);
            this.bestScoreLabel2 = this.container.FindViewById<TextSwitcher>(Resource.Id.bestScoreLabel_2);
            this.bestScoreText = this.container.FindViewById<TextView>(Resource.Id.bestScoreText);

            FontManager.applyFontBoldBlue(this.bestScoreLabel1);
            FontManager.applyNumberFont(this.bestScoreText);

            // A TextSwitcher needs its two child TextViews before SetText can work. The bold blue
            // font is applied afterwards because it styles those children.
            TextSwitchHelper.getInstance().initTextSwitcher(this.activity, this.bestScoreLabel2, this.activity.Resources.GetDimension(Resource.Dimension.textsize_larger));
            TextSwitchHelper.getInstance().applyBlueBoldFont(this.bestScoreLabel2);

            // The whole container is the tap target, not only the score text.
            this.container.Click += (sender, args) =>
            {
                GuessBinaryAndroidApp.Helper.SoundManager.GetInstance().PlaySecondClick();
                this.ShowNextScore();
            };
        }

        private void LoadTexts()
        {
            this.scoreTexts = new Dictionary<BestScoreItem.TimeFrame, string>();
            this.scoreTexts.Add(BestScoreItem.TimeFrame.ThisWeek, this.activity.GetString(Resource.String.best_scores_label_this_week));
            this.scoreTexts.Add(BestScoreItem.TimeFrame.Today, this.activity.GetString(Resource.String.best_scores_label_today));
            this.scoreTexts.Add(BestScoreItem.TimeFrame.AllTime, this.activity.GetString(Resource.String.best_scores_label_all_time));
        }

        /// <summary>
        /// Public so the scores can be reloaded after a game. Reloading replaces the dictionary but
        /// does not touch the shown number until the next ShowNextScore.
        /// </summary>
        public void LoadData()
        {
            this.bestScores = new Dictionary<BestScoreItem.TimeFrame, int>();
            this.bestScores.Add(BestScoreItem.TimeFrame.ThisWeek, 
                ProfileManagerBase.Instance.GetBestScore(this.Setup, BestScoreItem.TimeFrame.ThisWeek));
            this.bestScores.Add(BestScoreItem.TimeFrame.Today, 
                ProfileManagerBase.Instance.GetBestScore(this.Setup, BestScoreItem.TimeFrame.Today));
            this.bestScores.Add(BestScoreItem.TimeFrame.AllTime, 
                ProfileManagerBase.Instance.GetBestScore(this.Setup, BestScoreItem.TimeFrame.AllTime));
        }

        /// <summary>
        /// lastScore is set to the target after starting the run, so the next run starts from this
        /// frame's full value even if the animation was cut short. For example, with 1250 shown, a
        /// tap to Today with a best of 300 counts down from 1250 to 300.
        /// </summary>
        public void ShowNextScore()
        {
            this.IncrementTimeFrame();
            this.bestScoreLabel2.SetText(this.scoreTexts[this.currentTimeFrame]);
            this.RunScore(this.bestScoreText, this.lastScore, this.bestScores[this.currentTimeFrame]);
            this.lastScore = this.bestScores[this.currentTimeFrame];
        }

        private void RunScore(TextView textView, long startScore, long endScore)
        {
            if (this.valueAnimator != null)
                this.valueAnimator.Cancel();

            // The values arrive as int scores, so the casts back to int lose nothing.
            this.valueAnimator = ValueAnimator.OfInt((int)startScore, (int)endScore);
            this.valueAnimator.Update += (s, args) =>
                {
                    // The "#,0" format adds group separators and no decimals, e.g. 12345 becomes
                    // "12,345" under an English culture.
                    textView.Text = ((int)args.Animation.AnimatedValue).ToString("#,0");
                };
            this.valueAnimator.SetDuration(SCORE_RUN_DURATION);
            this.valueAnimator.Start();
        }


        /// <summary>
        /// Steps to the next enum value; after the last one it goes back to the first value.
        /// </summary>
        private void IncrementTimeFrame()
        {
            // With three names the bound is 2, so Today(0) goes to ThisWeek(1), ThisWeek goes to
            // AllTime(2), and AllTime goes back to Today.
            if ((int)this.currentTimeFrame < typeof(BestScoreItem.TimeFrame).GetEnumNames().Length - 1)
                this.currentTimeFrame = this.currentTimeFrame + 1;
            else
                this.currentTimeFrame = BestScoreItem.TimeFrame.Today;
        }
    }
}

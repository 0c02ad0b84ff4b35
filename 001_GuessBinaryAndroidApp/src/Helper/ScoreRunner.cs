/*
 * Shows a tappable best-score panel. The constructor inflates the scoreboard layout into the
 * container, loads the label texts and the setup's best scores for three time frames, then shows
 * the first frame. Each tap on the container plays a click and moves to the next frame, sliding in
 * its label and animating the number from the previously shown score to the new one over one
 * second.
 */
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using GuessBinaryAndroidApp.Activities.Helper;
using GuessBinaryAndroidApp.Helper.Audio;
using GuessBinaryPCL.Model;
using GuessBinaryPCL.ViewController;
using GuessBinarySharedLib.Model;
using System;
using System.Collections.Generic;

namespace GuessBinaryAndroidApp.Helper
{
    class ScoreRunner
    {
        private const int ScoreRunDuration = 1000;

        private readonly Activity _activity;
        private readonly LinearLayout _container;
        private readonly GuessValueSetup _setup;

        private TextView _bestScoreLabel1;
        private TextSwitcher _bestScoreLabel2;
        private TextView _bestScoreText;

        private Dictionary<BestScoreItem.TimeFrame, int> _bestScores;
        private Dictionary<BestScoreItem.TimeFrame, string> _scoreTexts;
        private ValueAnimator _valueAnimator;
        /// <summary>
        /// Score last passed to RunScore; it is the start value of the next animation, so the
        /// number runs from the old frame's score to the new one.
        /// </summary>
        private int _lastScore;
        private BestScoreItem.TimeFrame _currentTimeFrame = BestScoreItem.TimeFrame.AllTime;

        public ScoreRunner(Activity activity, LinearLayout container, GuessValueSetup setup)
        {
            _activity = activity;
            _container = container;
            _setup = setup;

            ConfigurateView();
            LoadTexts();
            LoadData();

            // The current frame starts at AllTime and is advanced before display, so the first
            // score shown is the frame after AllTime, counted up from 0.
            ShowNextScore();
        }

        private void ConfigurateView()
        {
            // The element is inflated into the LinearLayoutScoreBoard group inside the container,
            // and the views are then looked up through the container.
            _activity.LayoutInflater.Inflate(Resource.Layout.ScoreBoardElement, _container.FindViewById<ViewGroup>(Resource.Id.LinearLayoutScoreBoard));
            _bestScoreLabel1 = _container.FindViewById<TextView>(Resource.Id.TextViewBestScoreLabel1);
            _bestScoreLabel2 = _container.FindViewById<TextSwitcher>(Resource.Id.TextSwitcherBestScoreLabel2);
            _bestScoreText = _container.FindViewById<TextView>(Resource.Id.TextViewBestScore);

            FontManager.applyFontBoldBlue(_bestScoreLabel1);
            FontManager.applyNumberFont(_bestScoreText);
            TextSwitchHelper.getInstance().initTextSwitcher(_activity, _bestScoreLabel2, _activity.Resources.GetDimension(Resource.Dimension.medium_text), GravityFlags.Center, Resource.Animation.slide_in_top, Resource.Animation.slide_out_bottom, true);
            TextSwitchHelper.getInstance().applyBlueBoldFont(_bestScoreLabel2);

            _container.Click += (sender, args) => {
                SoundManager.GetInstance().PlaySecondClick();

                ShowNextScore();
            };
        }

        private void LoadTexts()
        {
            _scoreTexts = new Dictionary<BestScoreItem.TimeFrame, string> {
                {BestScoreItem.TimeFrame.Today, _activity.GetString(Resource.String.best_scores_label_today)},
                {BestScoreItem.TimeFrame.AllTime, _activity.GetString(Resource.String.best_scores_label_all_time)},
                {BestScoreItem.TimeFrame.ThisWeek, _activity.GetString(Resource.String.best_scores_label_this_week)}
            };
        }

        /// <summary>
        /// Public so callers can re-read the scores; the text on screen changes only on the next
        /// ShowNextScore.
        /// </summary>
        public void LoadData()
        {
            _bestScores = new Dictionary<BestScoreItem.TimeFrame, int>{
                {BestScoreItem.TimeFrame.Today, ProfileManagerBase.Instance.GetBestScore(_setup, BestScoreItem.TimeFrame.Today)},
                {BestScoreItem.TimeFrame.AllTime, ProfileManagerBase.Instance.GetBestScore(_setup, BestScoreItem.TimeFrame.AllTime)},
                {BestScoreItem.TimeFrame.ThisWeek, ProfileManagerBase.Instance.GetBestScore(_setup, BestScoreItem.TimeFrame.ThisWeek)}
            };
        }

        public void ShowNextScore()
        {
            IncrementTimeFrame();

            // Only Today, ThisWeek and AllTime have entries in both dictionaries, so these are the
            // only frames this lookup can serve.
            _bestScoreLabel2.SetText(_scoreTexts[_currentTimeFrame]);
            RunScore(_bestScoreText, _lastScore, _bestScores[_currentTimeFrame]);

            _lastScore = _bestScores[_currentTimeFrame];
        }

        private void RunScore(TextView textView, long startScore, long endScore)
        {
            // Cancelling the running animation keeps two animators from writing to the same
            // TextView; each new animator gets its own Update handler.
            if (_valueAnimator != null)
            {
                _valueAnimator.Cancel();
            }

            _valueAnimator = ValueAnimator.OfInt((int) startScore, (int)endScore);
            _valueAnimator.Update += (s, args) =>
            {
                // The "#,0" format adds group separators and always shows at least one digit, e.g.
                // 12345 becomes 12,345 under a culture that groups with commas.
                textView.Text = ((int) args.Animation.AnimatedValue).ToString("#,0");
            };
            _valueAnimator.SetDuration(ScoreRunDuration);
            _valueAnimator.Start();
        }

        private void IncrementTimeFrame()
        {
            // The highest value stepped to is the name count minus one; with three names it is 2,
            // so a frame valued 0 or 1 steps up by one and a frame valued 2 wraps to Today.
            var maxTime = Enum.GetNames(typeof(BestScoreItem.TimeFrame)).Length - 1;

            if ((int) _currentTimeFrame < maxTime)
            {
                _currentTimeFrame = (BestScoreItem.TimeFrame) ((int) _currentTimeFrame + 1);
                return;
            }

            _currentTimeFrame = BestScoreItem.TimeFrame.Today;
        }
    }
}

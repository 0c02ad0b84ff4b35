/*
 * Shows a leaderboard screen with three selector rows and two view buttons. The rows pick the
 * number system, the input method and the time frame; the buttons switch between the player's own
 * scores and the top scores. Every selector or view change updates currentSetup, currentTimeFrame
 * or ownScore. It then moves the highlighted button and calls RefreshLeaderboard. That method
 * fades the list out, loads data through the LeaderboardAdapter and fades the list back in when
 * OnLeaderboardReceived fires. In parallel it asks the game services helper for the player's own
 * score, which enables or disables the own-score button. OnCreate only sets up the selectors, so
 * data is first loaded from a click or from OnSignInSucceeded(true).
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Widget;
using Android.Views;
using Android.Animation;
using Android.Gms.Games.LeaderBoard;
using Android.Views.Animations;
using GuessBinaryAndroidApp.Activities.Helper;
using GuessBinaryAndroidApp.Helper;
using GuessBinaryPCL.Model;
using GuessBinarySharedLib.Model;
using GuessBinaryAndroidApp.Helper.GooglePlayServices;
using ValueAnimator = Android.Animation.ValueAnimator;

namespace GuessBinaryAndroidApp.Activities.LeaderboardActivity
{
    [Activity(Theme = "@style/fullscreen", ScreenOrientation = ScreenOrientation.Portrait)]
    public class LeaderboardActivity : BaseActivity
    {
        private ImageButton binButton, qatButton, hexButton;
        private TextView assistedButton, pureButton, insaneButton;
        private TextView todayButton, thisWeekButton, allTimeButton;
        private ImageView ownScoreButton, top10Button;
        private ListView leaderboardView;

        /// <summary>
        /// These hold the button that currently shows its highlighted transition, so the next
        /// selection can reverse that button before highlighting a new one.
        /// </summary>
        private ImageButton currentActiveSystemButton;
        private TextView currentActiveInputMethodButton;
        private TextView currentActiveTimeFrameButton;

        private ObjectAnimator leaderboardAlphaAnimator;
        private ObjectAnimator leaderboardOverlayTextAnimator;

        /// <summary>
        /// Holds the number base and input method that are used both for the leaderboard query and
        /// for the highlighted selector buttons.
        /// </summary>
        private GuessValueSetup currentSetup;
        private BestScoreItem.TimeFrame currentTimeFrame;

        /// <summary>
        /// True loads the player's own scores and false loads the top scores; the own-score view is
        /// the default.
        /// </summary>
        private bool ownScore = true;

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.leaderboard);

            // The saved-state bundle takes precedence over the intent extras, and at least one of
            // them must be non-null because ExtractSetup reads from it directly.
            ExtractSetup(bundle ?? Intent.Extras);

            InitGui();

            // Passing false here makes the initial highlight near-instant (1 ms transitions)
            // rather than animated.
            HandleSystemSelection(false);
            HandleInputMethodSelection(false);
            HandleTimeFrameSelection(false);

            AnalyticsHelper.GetInstance(ApplicationContext).SendScreenView(GetString(Resource.String.leaderboardActivity));
        }

        /// <summary>
        /// When the "GuessBinarySetup" string is present it is restored through FullStatus;
        /// otherwise a default GuessValueSetup is used. The time frame is not read from the bundle
        /// and always starts at AllTime.
        /// </summary>
        private void ExtractSetup(Android.OS.Bundle bundle)
        {
            var setupString = bundle.GetString("GuessBinarySetup");
            if (setupString != null)
            {
                currentSetup = new GuessValueSetup
                {
                    FullStatus = setupString
                };
            }
            else
            {
                currentSetup = new GuessValueSetup();
            }

            currentTimeFrame = BestScoreItem.TimeFrame.AllTime;
        }

        private void InitGui()
        {
            FindViewById<TextView>(Resource.Id.systemSelection_textView).Text = Resources.GetString(Resource.String.system).ToUpper();
            FindViewById<TextView>(Resource.Id.inputMethodSelection_textView).Text = Resources.GetString(Resource.String.input_method).ToUpper();
            FindViewById<TextView>(Resource.Id.timeFrameSelection_textView).Text = Resources.GetString(Resource.String.time_frame).ToUpper();

            binButton = FindViewById<ImageButton>(Resource.Id.bin_button);
            qatButton = FindViewById<ImageButton>(Resource.Id.qat_button);
            hexButton = FindViewById<ImageButton>(Resource.Id.hex_button);

            assistedButton = FindViewById<TextView>(Resource.Id.fullyAssisted_button);
            pureButton = FindViewById<TextView>(Resource.Id.pure_button);
            insaneButton = FindViewById<TextView>(Resource.Id.insane_button);

            todayButton = FindViewById<TextView>(Resource.Id.today_button);
            thisWeekButton = FindViewById<TextView>(Resource.Id.thisWeek_button);
            allTimeButton = FindViewById<TextView>(Resource.Id.allTime_button);

            ownScoreButton = FindViewById<ImageView>(Resource.Id.leaderboard_own_button);
            top10Button = FindViewById<ImageView>(Resource.Id.leaderboard_top10_button);

            FontManager.applyFontWhite(FindViewById<TextView>(Resource.Id.leaderboard_description));

            FontManager.applyFont(FindViewById<TextView>(Resource.Id.systemSelection_textView));
            FontManager.applyFont(FindViewById<TextView>(Resource.Id.inputMethodSelection_textView));
            FontManager.applyFont(FindViewById<TextView>(Resource.Id.timeFrameSelection_textView));

            FontManager.applyFont(assistedButton);
            FontManager.applyFont(pureButton);
            FontManager.applyFont(insaneButton);

            FontManager.applyFont(todayButton);
            FontManager.applyFont(thisWeekButton);
            FontManager.applyFont(allTimeButton);

            assistedButton.Text = Resources.GetString(Resource.String.fully_assisted).ToUpper();
            pureButton.Text = Resources.GetString(Resource.String.pure).ToUpper();
            insaneButton.Text = Resources.GetString(Resource.String.insane).ToUpper();

            binButton.Click += onSystemClicked;
            qatButton.Click += onSystemClicked;
            hexButton.Click += onSystemClicked;

            assistedButton.Click += onInputMethodClicked;
            pureButton.Click += onInputMethodClicked;
            insaneButton.Click += onInputMethodClicked;

            todayButton.Click += onTimeFrameClicked;
            thisWeekButton.Click += onTimeFrameClicked;
            allTimeButton.Click += onTimeFrameClicked;

            ownScoreButton.Click += onOwnScoreClicked;
            top10Button.Click += onTop10Clicked;

            FindViewById<ImageButton>(Resource.Id.leaderboard_close_button).Click += (sender, args) => OnBackPressed();

            FontManager.applyFontDark(FindViewById<TextView>(Resource.Id.time_label));
            FontManager.applyFontDark(FindViewById<TextView>(Resource.Id.player_label));
            FontManager.applyFontDark(FindViewById<TextView>(Resource.Id.score_label));

            FindViewById<TextView>(Resource.Id.time_label).Text = GetString(Resource.String.time);
            FindViewById<TextView>(Resource.Id.player_label).Text = GetString(Resource.String.player);
            FindViewById<TextView>(Resource.Id.score_label).Text = GetString(Resource.String.score);

            FontManager.applyFont(FindViewById<TextView>(Resource.Id.leaderboard_overlaytext));
            // The "no scores" overlay starts invisible and is faded in only by
            // ConfigureLeaderboardOverlayText(true).
            FindViewById<TextView>(Resource.Id.leaderboard_overlaytext).Alpha = 0;

            InitLeaderboardView();
        }

        private void InitLeaderboardView()
        {
            leaderboardView = FindViewById<ListView>(Resource.Id.leaderboard_list);

            // The adapter receives the list view as well as this activity; its Load methods later
            // report back through OnLeaderboardReceived.
            var leaderboardAdapter = new LeaderboardAdapter(this, leaderboardView);
            leaderboardView.Adapter = leaderboardAdapter;
        }

        /// <summary>
        /// Called from the selector and view click handlers and after a successful sign-in. It
        /// starts the data load, either after a fade-out or at once, and also requests the
        /// own-score state and hides the empty overlay.
        /// </summary>
        public void RefreshLeaderboard(bool animate)
        {
            // A running fade is cancelled first, so that its handler from an earlier request
            // loads nothing after the new request.
            if (leaderboardAlphaAnimator != null && leaderboardAlphaAnimator.IsRunning)
            {
                leaderboardAlphaAnimator.Cancel();
            }

            if (animate)
            {
                leaderboardAlphaAnimator = ObjectAnimator.OfFloat(leaderboardView, "Alpha", leaderboardView.Alpha, 0);
                leaderboardAlphaAnimator.SetDuration(450);
                // The new data is loaded only once the list has faded to 0, so the old rows are
                // never seen cross-fading into the new ones; a cancelled fade loads nothing.
                bool cancelled = false;
                leaderboardAlphaAnimator.AnimationCancel += (object sender, EventArgs args) => cancelled = true;
                leaderboardAlphaAnimator.AnimationEnd += (object sender, EventArgs args) => { if (!cancelled) RefreshLeaderboardData(); };

                leaderboardAlphaAnimator.Start();
            }
            else
            {
                // Without animation the list keeps its current alpha, and OnLeaderboardReceived
                // fades it toward 1 from there.
                RefreshLeaderboardData();
            }

            // These two run right away, not after the fade, so the own-score button and overlay
            // update while the old rows are still fading out.
            ConfigureOwnScoreButton();

            ConfigureLeaderboardOverlayText(false);
        }

        /// <summary>
        /// Chooses the query from ownScore, and both variants use the current setup and time frame.
        /// The adapter calls OnLeaderboardReceived when the scores arrive.
        /// </summary>
        private void RefreshLeaderboardData()
        {
            if (ownScore)
            {
                ((LeaderboardAdapter)leaderboardView.Adapter).LoadLeaderboardOwn(currentSetup, currentTimeFrame, OnLeaderboardReceived);
            }
            else
            {
                ((LeaderboardAdapter)leaderboardView.Adapter).LoadLeaderboardTop(currentSetup, currentTimeFrame, OnLeaderboardReceived);
            }
        }

        /// <summary>
        /// Fades the list back in from its current alpha to 1 over 450 ms. The overlay is shown
        /// only when the result holds no scores.
        /// </summary>
        private void OnLeaderboardReceived(ILeaderboardsLoadScoresResult result)
        {
            // If a fade-out is still running, for example because a non-animated refresh
            // overlapped it, cancelling it sets its cancelled flag. The fade-in below then starts
            // from wherever the alpha stopped, and no second load is made.
            if (leaderboardAlphaAnimator != null && leaderboardAlphaAnimator.IsRunning)
            {
                leaderboardAlphaAnimator.Cancel();
            }

            if (!ownScore)
            {
                // Only the top-scores view is scrolled back to the first row; the own-score view
                // keeps the position the adapter gives it.
                leaderboardView.SmoothScrollToPosition(0);
            }

            leaderboardAlphaAnimator = ObjectAnimator.OfFloat(leaderboardView, "Alpha", leaderboardView.Alpha, 1);
            leaderboardAlphaAnimator.SetDuration(450);
            leaderboardAlphaAnimator.Start();

            ConfigureLeaderboardOverlayText(result.Scores.Count == 0);
        }

        /// <summary>
        /// The overlay is animated only when its alpha differs from the target, so repeated calls
        /// with the same value start no new animation. Any running overlay animation is cancelled
        /// first, so only one drives its alpha at a time.
        /// </summary>
        private void ConfigureLeaderboardOverlayText(bool show)
        {
            if (leaderboardOverlayTextAnimator != null && leaderboardOverlayTextAnimator.IsRunning)
            {
                leaderboardOverlayTextAnimator.Cancel();
            }

            if ((show && FindViewById<TextView>(Resource.Id.leaderboard_overlaytext).Alpha != 1) || (!show && FindViewById<TextView>(Resource.Id.leaderboard_overlaytext).Alpha != 0))
            {
                leaderboardOverlayTextAnimator = ObjectAnimator.OfFloat(FindViewById<TextView>(Resource.Id.leaderboard_overlaytext), "Alpha", leaderboardView.Alpha, show ? 1 : 0);
                leaderboardOverlayTextAnimator.SetDuration(450);
                leaderboardOverlayTextAnimator.Start();
            }
        }

        /// <summary>
        /// Asks the game services helper for the player's score in the current setup and time
        /// frame. The single delegate in the array is OnOwnLeaderboardScoreReceived.
        /// </summary>
        private void ConfigureOwnScoreButton()
        {
            var delegates = new[] { new GameServicesHelper.LeaderboardScoreReceivedDelegate(OnOwnLeaderboardScoreReceived) };

            GameServicesHelper.GetInstance(ApplicationContext).RequestOwnLeaderboardScore(currentSetup, currentTimeFrame, delegates);
        }

        /// <summary>
        /// Enables the own-score button only when a score object exists and its RawScore is above
        /// 0. A null result, a null score or a raw score of 0 all count as no score.
        /// </summary>
        private void OnOwnLeaderboardScoreReceived(ILeaderboardsLoadPlayerScoreResult leaderboardResult)
        {
            var hasScore = false;

            var ownScoreView = FindViewById<ImageView>(Resource.Id.leaderboard_own_button);

            if (leaderboardResult != null && leaderboardResult.Score != null)
            {
                var score = leaderboardResult.Score.JavaCast<ILeaderboardScore>();
                if (score.RawScore > 0)
                {
                    hasScore = true;
                }
            }

            // The drawable transitions only when the enabled state actually changes. For example,
            // if the button is enabled and a result with RawScore 0 arrives, hasScore is false.
            // That differs from Enabled, so StartTransition(600) shows the disabled look and the
            // button is then disabled. A second identical result changes nothing.
            if (!hasScore.Equals(ownScoreView.Enabled))
            {
                if (hasScore)
                {
                    ((TransitionDrawable)ownScoreView.Drawable).ReverseTransition(600);
                }
                else
                {
                    ((TransitionDrawable)ownScoreView.Drawable).StartTransition(600);
                }
            }

            ownScoreView.Enabled = hasScore;
        }

        private void HandleSystemSelection(bool animate)
        {
            AnimateSystemButton(animate);
        }

        private void HandleInputMethodSelection(bool animate)
        {
            AnimateInputMethodButton(animate);
        }

        private void HandleTimeFrameSelection(bool animate)
        {
            AnimateTimeFrameSelection(animate);
        }

        /// <summary>
        /// Maps the tapped image button to a base of 2, 4 or 16. If the sender matches none of
        /// them, the base stays unchanged and the highlight and list are still refreshed.
        /// </summary>
        private void onSystemClicked(object sender, EventArgs args)
        {
            SoundManager.GetInstance().PlaySecondClick();

            var button = (ImageButton)sender;

            if (button.Equals(binButton))
            {
                currentSetup.ValueBase = 2;
            }
            else if (button.Equals(qatButton))
            {
                currentSetup.ValueBase = 4;
            }
            else if (button.Equals(hexButton))
            {
                currentSetup.ValueBase = 16;
            }

            HandleSystemSelection(true);
            RefreshLeaderboard(true);
        }

        /// <summary>
        /// Sets the input method from the tapped label, then moves the highlight and reloads the
        /// list with a fade.
        /// </summary>
        private void onInputMethodClicked(object sender, EventArgs args)
        {
            SoundManager.GetInstance().PlaySecondClick();

            var button = (TextView)sender;

            if (button.Equals(assistedButton))
            {
                currentSetup.SelectedInputMethod = GuessValueSetup.InputMethod.Assisted;
            }
            else if (button.Equals(pureButton))
            {
                currentSetup.SelectedInputMethod = GuessValueSetup.InputMethod.Pure;
            }
            else if (button.Equals(insaneButton))
            {
                currentSetup.SelectedInputMethod = GuessValueSetup.InputMethod.Insane;
            }

            HandleInputMethodSelection(true);
            RefreshLeaderboard(true);
        }

        /// <summary>
        /// Sets the time frame from the tapped label, then moves the highlight and reloads the list
        /// with a fade.
        /// </summary>
        private void onTimeFrameClicked(object sender, EventArgs args)
        {
            SoundManager.GetInstance().PlaySecondClick();

            var button = (TextView)sender;

            if (button.Equals(todayButton))
            {
                currentTimeFrame = BestScoreItem.TimeFrame.Today;
            }
            else if (button.Equals(thisWeekButton))
            {
                currentTimeFrame = BestScoreItem.TimeFrame.ThisWeek;
            }
            else if (button.Equals(allTimeButton))
            {
                currentTimeFrame = BestScoreItem.TimeFrame.AllTime;
            }

            HandleTimeFrameSelection(true);
            RefreshLeaderboard(true);
        }

        /// <summary>
        /// Own and top buttons only switch ownScore and reload; neither moves any selector
        /// highlight.
        /// </summary>
        private void onOwnScoreClicked(object sender, EventArgs args)
        {
            ownScore = true;

            SoundManager.GetInstance().PlaySecondClick();

            RefreshLeaderboard(true);
        }

        private void onTop10Clicked(object sender, EventArgs args)
        {
            ownScore = false;

            SoundManager.GetInstance().PlaySecondClick();

            RefreshLeaderboard(true);
        }

        public override void OnBackPressed()
        {
            SoundManager.GetInstance().PlayMainClick();

            // KeepPlaying is set before the activity finishes, while the click sound is already
            // playing.
            SoundManager.GetInstance().KeepPlaying = true;

            base.OnBackPressed();
            // Called after base.OnBackPressed so that the fade animations apply to the closing
            // transition.
            OverridePendingTransition(Resource.Animation.fadein_hold, Resource.Animation.fadeout);
        }

        /// <summary>
        /// Reverses the old highlight, picks the button for currentSetup.ValueBase and starts its
        /// transition; a duration of 1 ms makes a non-animated change near-instant. A base other
        /// than 2, 4 or 16 keeps the previous button, which is reversed and then highlighted again.
        /// On the first call such a base leaves no button highlighted.
        /// </summary>
        private void AnimateSystemButton(bool animate)
        {
            if (currentActiveSystemButton != null)
            {
                ((TransitionDrawable)currentActiveSystemButton.Drawable).ReverseTransition(animate ? 300 : 1);
            }

            switch (currentSetup.ValueBase)
            {
                case 2:
                    currentActiveSystemButton = binButton;
                    break;
                case 4:
                    currentActiveSystemButton = qatButton;
                    break;
                case 16:
                    currentActiveSystemButton = hexButton;
                    break;
            }

            if (currentActiveSystemButton != null)
            {
                ((TransitionDrawable)currentActiveSystemButton.Drawable).StartTransition(animate ? 300 : 1);
            }
        }

        /// <summary>
        /// Same reverse-then-highlight pattern as AnimateSystemButton, applied to the Background
        /// drawable of the input method labels.
        /// </summary>
        private void AnimateInputMethodButton(bool animate)
        {
            if (currentActiveInputMethodButton != null)
            {
                ((TransitionDrawable)currentActiveInputMethodButton.Background).ReverseTransition(animate ? 300 : 1);
            }

            switch (currentSetup.SelectedInputMethod)
            {
                case GuessValueSetup.InputMethod.Assisted:
                    currentActiveInputMethodButton = assistedButton;
                    break;
                case GuessValueSetup.InputMethod.Pure:
                    currentActiveInputMethodButton = pureButton;
                    break;
                case GuessValueSetup.InputMethod.Insane:
                    currentActiveInputMethodButton = insaneButton;
                    break;
            }

            if (currentActiveInputMethodButton != null)
            {
                ((TransitionDrawable)currentActiveInputMethodButton.Background).StartTransition(animate ? 300 : 1);
            }
        }

        /// <summary>
        /// Same reverse-then-highlight pattern for the time frame labels, keyed on
        /// currentTimeFrame.
        /// </summary>
        private void AnimateTimeFrameSelection(bool animate)
        {
            if (currentActiveTimeFrameButton != null)
            {
                ((TransitionDrawable)currentActiveTimeFrameButton.Background).ReverseTransition(animate ? 300 : 1);
            }

            switch (currentTimeFrame)
            {
                case BestScoreItem.TimeFrame.Today:
                    currentActiveTimeFrameButton = todayButton;
                    break;
                case BestScoreItem.TimeFrame.ThisWeek:
                    currentActiveTimeFrameButton = thisWeekButton;
                    break;
                case BestScoreItem.TimeFrame.AllTime:
                    currentActiveTimeFrameButton = allTimeButton;
                    break;
            }

            if (currentActiveTimeFrameButton != null)
            {
                ((TransitionDrawable)currentActiveTimeFrameButton.Background).StartTransition(animate ? 300 : 1);
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            // Guarded because the adapter exists only after InitLeaderboardView has run.
            if (leaderboardView != null && leaderboardView.Adapter != null)
            {
                ((LeaderboardAdapter)leaderboardView.Adapter).ReleaseData();
            }
        }

        /// <summary>
        /// A failed sign-in leaves the list as it is; a successful one triggers an animated reload
        /// with the current selection.
        /// </summary>
        public override void OnSignInSucceeded(bool success)
        {
            if (success)
            {
                RefreshLeaderboard(true);
            }
        }
    }
}

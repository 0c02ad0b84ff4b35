/*
 * Drives one guess screen through the GUESSING, RESULT and EXPLAIN states. The activity hands it
 * the segment manager, explanator, guess model and score views, and segment marks arrive in
 * onSegmentMarked. ResultGuess and ExplainGuess swap the fragment in inputFragmentContainer,
 * update the segments and then run proceedStateChanges to animate the result number and icons.
 * Leaving GUESSING by either path first checks and submits the guess once, keeping the submit
 * result for the result fragment and the achievement dialog. Both transition methods set the new
 * state before updating views, because proceedStateChanges reads it.
 */
using Android.Animation;
using Android.App;
using Android.Graphics.Drawables;
using Android.Widget;
using GuessBinaryAndroidApp.Activities.Helper;
using GuessBinaryAndroidApp.Helper;
using GuessBinaryAndroidApp.Helper.GooglePlayServices;
using GuessBinaryPCL.Model;
using GuessBinarySharedLib.Model;
using System;
using System.Collections.Generic;

namespace GuessBinaryAndroidApp.Activities.GuessActivity
{
    public class StateController
    {
        public enum State
        {
            GUESSING,
            RESULT,
            EXPLAIN
        }

        /// <summary>
        /// Current screen state; the constructor defaults it to GUESSING.
        /// </summary>
        public State state { get; set; }
        Activity activity;

        Explanator explanator;
        SegmentManager segmentManager;
        GuessValueBase guessValue;

        PreciseTimerView ptv;
        ScoreView scoreView;

        /// <summary>
        /// Text colour animator shared by all colour changes; it is passed by ref so
        /// AnimationHelper can read and replace the one held here.
        /// </summary>
        ValueAnimator colorAnimation;

        /// <summary>
        /// Result of the last submit, null until a guess is checked. It stays set across later
        /// state switches, so a ResultFrag built on the way back from EXPLAIN gets the same object.
        /// </summary>
        SubmitResult submitResult;

        public StateController(Activity activity, SegmentManager segmentManager, Explanator explanator, GuessValueBase guessValue, PreciseTimerView ptv, ScoreView scoreView, State state = State.GUESSING)
        {
            this.activity = activity;
            this.segmentManager = segmentManager;
            this.explanator = explanator;
            this.guessValue = guessValue;
            this.state = state;

            this.ptv = ptv;
            this.scoreView = scoreView;
        }

        public void InitInputMethod(SegmentFragment segmentFragment, bool willStartInGameTutorial)
        {
            Fragment inputFragment;
            // Assisted input gets a suggestion fragment tied to the given segment; every other
            // input method gets the keyboard fragment.
            if (guessValue.Setup.SelectedInputMethod == GuessValueSetup.InputMethod.Assisted)
            {
                inputFragment = SuggestionFrag.NewInstance(segmentFragment, willStartInGameTutorial);
            }
            else
            {
                inputFragment = KeyboardFrag.NewInstance(guessValue.Setup, willStartInGameTutorial);
            }

            FragmentTransaction ft = activity.FragmentManager.BeginTransaction();
            // The "inputFragment" tag is how onSegmentMarked finds this fragment again.
            ft.Add(Resource.Id.inputFragmentContainer, inputFragment, "inputFragment");
            ft.Commit();
        }

        public void handleSegmentLosesFocus()
        {
            // Only an explanation is cancelled; in the other states, focus loss has no effect.
            if (state.Equals(State.EXPLAIN))
            {
                explanator.cancelExplanation();
            }
        }
        public void onSegmentMarked(SegmentFragment segmentFragment)
        {
            switch (state)
            {
                case State.GUESSING:
                    // Forwards the mark to the input fragment only if one is registered under its
                    // tag, then recomputes the total.
                    Fragment f = activity.FragmentManager.FindFragmentByTag("inputFragment");
                    if (f != null)
                    {
                        ((IInputFragment)f).onSegmentMarked(segmentFragment);
                    }

                    segmentManager.updateResultFromSegments(guessValue.Setup);
                    break;
                case State.RESULT:
                    // Tapping a segment on the result screen opens the explanation; false keeps
                    // the tapped segment marked instead of moving the mark to a wrong segment.
                    ExplainGuess(false);
                    break;
                case State.EXPLAIN:
                    ExplainFragment explainFragment = activity.FragmentManager.FindFragmentByTag<ExplainFragment>("explainFragment");
                    if (explainFragment != null)
                    {
                        // While already explaining, only the explanation shown for the segment
                        // changes.
                        explainFragment.showSegmentExplanation(segmentFragment);
                    }
                    break;
            }

        }

        protected void CheckGuess()
        {
            // Totals the segments before the check so the model sees the current digits; for
            // Insane input the total stays as entered.
            segmentManager.updateResultFromSegments(guessValue.Setup);

            guessValue.CheckGuess();

            // The submit may return null, and then no achievement handling runs.
            submitResult = guessValue.SubmitGuess(GameServicesHelper.GetInstance(activity));

            if (submitResult != null)
            {
                HandleSubmitResult();
            }
        }

        private void HandleSubmitResult()
        {
            // Shows the achievement dialog and logs the unlock only when the submit reports one.
            if (submitResult.AchievementUnlocked)
            {
                AchievementOverlayInfoFragment frag = AchievementOverlayInfoFragment.NewInstance(guessValue.Setup, submitResult);
                frag.Show(activity.FragmentManager, "Dialog");

                AnalyticsHelper.GetInstance(activity.ApplicationContext).TrackAchievementUnlockedEvent(guessValue.Setup);
            }
        }

        public void ResultGuess()
        {
            // The guess is checked only when coming from GUESSING; entering RESULT from EXPLAIN
            // reuses the earlier check.
            if (state.Equals(State.GUESSING))
            {
                CheckGuess();
            }

            State oldState = state;
            state = State.RESULT;

            Fragment fr = ResultFrag.NewInstance(activity, guessValue, oldState.Equals(State.GUESSING), submitResult);
            FragmentTransaction ft;

            ft = activity.FragmentManager.BeginTransaction();
            // Forward slide when coming from the guess screen, reverse slide when coming back from
            // the explanation.
            if (oldState.Equals(State.GUESSING))
            {
                ft.SetCustomAnimations(Resource.Animator.slide_in_right, Resource.Animator.slide_out_left);
            }
            else
            {
                ft.SetCustomAnimations(Resource.Animator.slide_in_left, Resource.Animator.slide_out_right);
            }


            ft.Replace(Resource.Id.inputFragmentContainer, fr, "resultFragment");
            ft.Commit();

            // Segments and the result number are updated after the fragment swap is committed, and
            // both read the new state.
            segmentManager.applyResultView(oldState, state);
            proceedStateChanges(oldState);
        }

        public void ExplainGuess(bool markLowestSegment)
        {
            if (state.Equals(State.GUESSING))
            {
                CheckGuess();
            }
            State oldState = state;
            state = State.EXPLAIN;

            // The segments switch views, and on request the wrong segment is marked, before the
            // fragment is built, because the fragment takes the marked segment as its starting
            // point.
            segmentManager.applyExplainView(oldState, state, markLowestSegment);

            Fragment fr;
            // Read before proceedStateChanges replaces a wrong guess with the true value, so the
            // fragment gets the number the player entered.
            string actualResultString = ((TextView)activity.FindViewById<TextSwitcher>(Resource.Id.resultValueTextSwitcher).CurrentView).Text;

            if (guessValue.Setup.ValueBase == 2)
            {
                fr = ExplainFragmentBin.NewInstance(segmentManager.GetMarkedSegment(), guessValue, actualResultString);
            }
            else if (guessValue.Setup.ValueBase == 4)
            {
                fr = ExplainFragmentQat.NewInstance(segmentManager.GetMarkedSegment(), guessValue, actualResultString);
            }
            else
            {
                fr = ExplainFragmentHex.NewInstance(segmentManager.GetMarkedSegment(), guessValue, actualResultString);
            }

            FragmentTransaction ft;

            ft = activity.FragmentManager.BeginTransaction();
            ft.SetCustomAnimations(Resource.Animator.slide_in_right, Resource.Animator.slide_out_left);
            ft.Replace(Resource.Id.inputFragmentContainer, fr, "explainFragment");
            ft.Commit();

            proceedStateChanges(oldState);
        }

        /// <summary>
        /// Animates the result number, the ok/not-ok icons and the score for the move from oldState
        /// into the current state; GUESSING needs no change.
        /// </summary>
        public void proceedStateChanges(State oldState)
        {
            TextSwitcher numberSwitcher = activity.FindViewById<TextSwitcher>(Resource.Id.resultValueTextSwitcher);
            ImageView ok = activity.FindViewById<ImageView>(Resource.Id.okImage);
            ImageView notOk = activity.FindViewById<ImageView>(Resource.Id.notOkImage);
            TextView resultValueTextView = (TextView)activity.FindViewById<TextSwitcher>(Resource.Id.resultValueTextSwitcher).CurrentView;

            switch (state)
            {
                case State.GUESSING:
                    break;
                case State.RESULT:
                    // Popup animations are set on the switcher first, so the text change below,
                    // when coming from EXPLAIN, uses them.
                    TextSwitchHelper.getInstance().applyAnimations(numberSwitcher, Resource.Animation.popup_hide, Resource.Animation.popup_show);

                    if (oldState.Equals(State.EXPLAIN))
                    {
                        // Stops any explanation playback that was running before the switch.
                        explanator.cancelExplanation();
                    }

                    if (guessValue.GuessedRight == true)
                    {
                        // For a right guess, the 500 ms transitions on the background and icons
                        // and the score pulse run only on first arrival from GUESSING, not on
                        // return from EXPLAIN; the casts expect TransitionDrawables.
                        if (oldState.Equals(State.GUESSING))
                        {
                            ((TransitionDrawable)numberSwitcher.Background).StartTransition(500);
                            ((TransitionDrawable)ok.Drawable).StartTransition(500);
                            ((TransitionDrawable)notOk.Drawable).StartTransition(500);

                            AnimationHelper.animateTextColor(ref this.colorAnimation, resultValueTextView.CurrentTextColor, this.activity.Resources.GetColor(Resource.Color.bit_active_light).ToArgb(), resultValueTextView);

                            scoreView.animateScoreGrowShrink();
                        }
                    }
                    else
                    {
                        if (oldState.Equals(State.GUESSING))
                        {
                            AnimationHelper.animateResultIsWrong(this.activity, resultValueTextView);
                            AnimationHelper.animateTextColor(ref this.colorAnimation, resultValueTextView.CurrentTextColor, this.activity.Resources.GetColor(Resource.Color.bit_active_middle).ToArgb(), resultValueTextView);
                        }
                        // Coming back from EXPLAIN, which showed the true value, puts the guessed
                        // value back. A null guessed value shows as 0, and the colour is set at
                        // once without animation.
                        if (oldState.Equals(State.EXPLAIN))
                        {
                            numberSwitcher.SetText(guessValue.GuessedValue.GetValueOrDefault().ToString("#,0"));
                            ((TextView)numberSwitcher.CurrentView).SetTextColor(this.activity.Resources.GetColor(Resource.Color.bit_active_middle));
                        }
                    }

                    break;
                case State.EXPLAIN:
                    // While explaining, a wrong guess shows the true value in the inactive colour;
                    // a right guess keeps the shown number.
                    if (guessValue.GuessedRight == false)
                    {
                        AnimationHelper.animateTextColor(ref this.colorAnimation, resultValueTextView.CurrentTextColor, this.activity.Resources.GetColor(Resource.Color.bit_inactive).ToArgb(), resultValueTextView);
                        numberSwitcher.SetText(guessValue.TheValue.ToString("#,0"));
                    }
                    break;
            }
        }
    }
}

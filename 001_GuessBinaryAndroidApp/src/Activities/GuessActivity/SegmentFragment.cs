/*
 * Abstract base for a fragment that shows one segment of a guess value: the guessed result text, a
 * background cell and, in subclasses, the segment's digits. Per-segment state lives in the
 * Arguments bundle under the key constants below. NewInstance fills that bundle, so the values
 * outlast view recreation. The instance fields hold only the view, the host and an animator. A
 * subclass's OnCreateView calls InitGui, then RestoreState, then proceedStateChange with the
 * stored state as both old and new. After that, the activity drives GUESSING, RESULT and EXPLAIN
 * transitions through proceedStateChange, and taps on the segment are forwarded to the host
 * through IOnSegmentSelectedListener.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Animation;
using Android.Graphics.Drawables;
using Java.Lang;
using Android.Graphics;

namespace GuessBinaryAndroidApp.Activities.GuessActivity
{
    /// <summary>
    /// Subclasses must run InitGui before any state handler, because proceedGuessingState,
    /// proceedResultState and proceedExplainState use fragmentView without a null check.
    /// </summary>
    public abstract class SegmentFragment : Fragment
    {
        /// <summary>
        /// Keys into the fragment's Arguments bundle. Each must stay distinct, because reads and
        /// writes across this class and its subclasses meet only through these strings.
        /// </summary>
        public const string SUGGESTIONS = "suggestions";
        public const string GUESS_RESULT = "result";
        public const string MARKED = "marked";
        public const string CORRECT_VALUE = "value";
        public const string DIGITS = "digits";
        public const string STARTING_DIGIT = "startingDigit";
        public const string ATTACHED_ACTIVITY_STATE = "attachedActivityState";
        public const string DIGITS_MARKED = "digitsMarked";
        public const string DIGITS_POSITION = "digitsPosition";
        public const string INPUT_METHOD = "inputMethod";
        public const string FIRST_CREATION = "firstCreation";
        public const string SEGMENT_POSITION = "segmentPosition";
        public const string GUESS_VALUE_FULLSTATUS = "guessValueFullstatus";
        public const string ACTIVE_MARKING = "activeMarking";
        public const string INGAME_TUTORIAL_IS_STARTED = "ingameTutorialIsStarted";
        /// <summary>
        /// Root view stored by InitGui. It is null before that, and the Result and Marked setters
        /// check for this before touching widgets.
        /// </summary>
        protected View fragmentView;
        /// <summary>
        /// Host activity cast in OnAttach. OnSegmentClicked reports taps to it.
        /// </summary>
        IOnSegmentSelectedListener hostActivity;
        /// <summary>
        /// Colour animator for the result text. It is passed by ref to
        /// AnimationHelper.animateTextColor, so the helper can read and replace the running
        /// animation.
        /// </summary>
        ValueAnimator resultColorAnimation;
        /// <summary>
        /// Background looks that animateBackground maps to cell drawables. The EXPLAIN_ variants
        /// appear in EXPLAIN state for wrong guesses, and in proceedExplainState also for the
        /// Insane input method.
        /// </summary>
        enum BackgroundState { ON, OFF, ERROR, EXPLAIN_OFF, EXPLAIN_ON };

        /// <summary>
        /// Subclasses redraw their digits for the given explanation stage.
        /// </summary>
        public abstract void ApplyExplanationState(GuessBinaryAndroidApp.Activities.Helper.Explanator.ExplanatorState state, bool optimization);
        /// <summary>
        /// Subclasses draw the given in-game tutorial step for this segment.
        /// </summary>
        public abstract void ApplyInGameExplanationStep(int step);

        /// <summary>
        /// The guess result. Setter stores the value in the fragment arguments and updates the shown text if it differs.
        /// </summary>
        public string Result
        {
            get
            {
                // Returns null only when the key is absent. NewInstance stores an empty string, so
                // a freshly built fragment yields "" instead.
                if (Arguments.ContainsKey(GUESS_RESULT))
                {
                    return Arguments.GetString(GUESS_RESULT);
                }
                return null;
            }
            set
            {
                // Before InitGui has stored the view, an assignment is dropped entirely and is not
                // even written to Arguments.
                if (fragmentView != null)
                {
                    Arguments.PutString(GUESS_RESULT, value);
                    // Comparing with the text already on screen avoids replaying the switcher's in
                    // and out animation when the value is unchanged.
                    if (!value.Equals(((TextView)(((TextSwitcher)fragmentView.FindViewById(Resource.Id.segmentResult))).CurrentView).Text))
                    {
                        fragmentView.FindViewById<TextSwitcher>(Resource.Id.segmentResult).SetText(Arguments.GetString(GUESS_RESULT));
                    }
                }
            }
        }

        /// <summary>
        /// The marked state of the fragment. Setter sets to fragment arguments and redraws.
        /// </summary>
        public bool Marked
        {
            get
            {
                // GetBoolean yields false when the key is missing.
                return Arguments.GetBoolean(MARKED);
            }
            set
            {
                // When marking is inactive (the Insane input method) the setter ignores every
                // assignment, including attempts to unmark.
                if (!Arguments.GetBoolean(ACTIVE_MARKING))
                {
                    return;
                }

                // The flag is saved even without a view, so RestoreState can draw it once the view
                // exists.
                Arguments.PutBoolean(MARKED, value);
                if (fragmentView != null)
                {
                    if (value)
                    {
                        // In EXPLAIN state a wrongly guessed segment uses the explanation cell
                        // drawables. Every other case uses the plain on and off cells.
                        if (((StateController.State)Arguments.GetInt(ATTACHED_ACTIVITY_STATE)).Equals(StateController.State.EXPLAIN) && !isSegmentGuessCorrect())
                        {
                            animateBackground(BackgroundState.EXPLAIN_ON);
                        }
                        else
                        {
                            animateBackground(BackgroundState.ON);
                        }
                    }
                    else
                    {
                        if (((StateController.State)Arguments.GetInt(ATTACHED_ACTIVITY_STATE)).Equals(StateController.State.EXPLAIN) && !isSegmentGuessCorrect())
                        {
                            animateBackground(BackgroundState.EXPLAIN_OFF);
                        }
                        else
                        {
                            animateBackground(BackgroundState.OFF);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates a new instance of a segment fragment with putting the necessary informations to the fragment arguments.
        /// </summary>
        /// <param name="activityState">The current activity state.</param>
        /// <param name="guessValue">Guess value.</param>
        /// <param name="segmentPosition">Segment position value.</param>
        public static SegmentFragment NewInstance(SegmentFragment myFragment, StateController.State activityState, GuessBinarySharedLib.Model.GuessValueBase guessValue, ushort segmentPosition, bool inGameExplanationStarts)
        {
            // Each segment covers four binary digits, so segment 2 starts at digit 8.
            int startingDigit = segmentPosition * 4;
            int[] segmentDigits = guessValue.GetSegmentBinaryDigits(segmentPosition);
            long result = guessValue.GetSegmentResult(segmentPosition);
            var args = new Bundle();
            args.PutInt(ATTACHED_ACTIVITY_STATE, (int)activityState);
            args.PutLong(CORRECT_VALUE, result);
            args.PutIntArray(DIGITS, segmentDigits);
            args.PutInt(STARTING_DIGIT, startingDigit);
            // Empty guess to start with. HandleResultIfEmpty later turns it into "0" when results
            // or explanations are shown.
            args.PutString(GUESS_RESULT, "");
            // Only the first segment starts selected.
            args.PutBoolean(MARKED, segmentPosition == 0);
            args.PutBoolean(DIGITS_MARKED, false);
            args.PutBoolean(DIGITS_POSITION, false);
            args.PutInt(INPUT_METHOD, (int)guessValue.Setup.SelectedInputMethod);
            // Makes InitGui hide the view on its first build. SegmentQua clears the flag after its
            // first OnCreateView.
            args.PutBoolean(FIRST_CREATION, true);
            args.PutInt(SEGMENT_POSITION, segmentPosition);
            // Serialized guess value. SegmentQua rebuilds a GuessValueBase from it in
            // OnCreateView.
            args.PutString(GUESS_VALUE_FULLSTATUS, guessValue.FullStatus);
            // Insane disables segment marking. proceedResultState turns it back on for input
            // method 2.
            args.PutBoolean(ACTIVE_MARKING, !guessValue.Setup.SelectedInputMethod.Equals(GuessBinarySharedLib.Model.GuessValueSetup.InputMethod.Insane));
            args.PutBoolean(INGAME_TUTORIAL_IS_STARTED, inGameExplanationStarts);

            args.PutLongArray(SUGGESTIONS, guessValue.GetSuggestions(segmentPosition, 9));

            // The passed fragment is filled and returned, so each subclass's own NewInstance
            // supplies its concrete type.
            myFragment.Arguments = args;
            return myFragment;
        }

        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);
            try
            {
                // The host must implement IOnSegmentSelectedListener, because every tap on the
                // segment is reported through it.
                hostActivity = (IOnSegmentSelectedListener)activity;
            }
            catch (ClassCastException)
            {
                throw new ClassCastException(activity.ToString() + " must implement IOnSegmentSelectedListener");
            }
        }

        protected virtual void InitGui(View view)
        {
            fragmentView = view;

            // A missing key counts as first creation, and the view then starts fully transparent.
            if (Arguments.GetBoolean(FIRST_CREATION, true))
            {
                fragmentView.Alpha = 0f;
            }

            // The whole segment layout is the tap target.
            fragmentView.FindViewById<LinearLayout>(Resource.Id.segmentLayout).Click += OnSegmentClicked;
            Helper.TextSwitchHelper tHelper = Helper.TextSwitchHelper.getInstance();
            // Sets up the result switcher with fade animations and blue text. The two checks below
            // may replace those animations.
            tHelper.initTextSwitcher(Activity, fragmentView.FindViewById<TextSwitcher>(Resource.Id.segmentResult), Resources.GetDimension(Resource.Dimension.medium_text), GravityFlags.Center, Resource.Animation.fade_in, Resource.Animation.fade_out, true);
            tHelper.applyBlueFontColor(fragmentView.FindViewById<TextSwitcher>(Resource.Id.segmentResult));
            // During the in-game tutorial the result text uses the push animations instead of
            // fades.
            if (Arguments.GetBoolean(INGAME_TUTORIAL_IS_STARTED, false))
            {
                tHelper.applyAnimations(fragmentView.FindViewById<TextSwitcher>(Resource.Id.segmentResult), Resource.Animation.push_inside_top, Resource.Animation.push_outside_bottom);
            }
            // The Pure input method gets its own text-switch animations, which override
            // the tutorial animations applied just above.
            if (Arguments.GetInt(INPUT_METHOD, 0).Equals((int)GuessBinarySharedLib.Model.GuessValueSetup.InputMethod.Pure))
            {
                tHelper.applyAnimations(fragmentView.FindViewById<TextSwitcher>(Resource.Id.segmentResult), Resource.Animation.alpha_show, Resource.Animation.alpha_hide);
            }
        }

        /// <summary>
        /// Redraws the result text and background from Arguments. The text is written to the
        /// switcher's current child directly, so no switch animation plays. It must run after
        /// InitGui.
        /// </summary>
        protected void RestoreState()
        {
            //restore text of textswitcher
            if (((StateController.State)Arguments.GetInt(ATTACHED_ACTIVITY_STATE)).Equals(StateController.State.EXPLAIN))
            {
                ((TextView)(((TextSwitcher)fragmentView.FindViewById(Resource.Id.segmentResult))).CurrentView).Text = Arguments.GetLong(CORRECT_VALUE, 0).ToString("#,0");
            }
            else
            {
                ((TextView)(((TextSwitcher)fragmentView.FindViewById(Resource.Id.segmentResult))).CurrentView).Text = Arguments.GetString(GUESS_RESULT, "");
            }

            //restore state of background
            switch ((StateController.State)Arguments.GetInt(ATTACHED_ACTIVITY_STATE))
            {
                case StateController.State.GUESSING:
                    if (this.Marked)
                    {
                        animateBackground(BackgroundState.ON);
                    }
                    else
                    {
                        animateBackground(BackgroundState.OFF);
                    }
                    break;
                // After results, a correct segment returns to the off cell and a wrong one shows
                // the error cell, whatever its marking.
                case StateController.State.RESULT:
                    if (isSegmentGuessCorrect())
                    {
                        animateBackground(BackgroundState.OFF);
                    }
                    else
                    {
                        animateBackground(BackgroundState.ERROR);
                    }
                    break;
                case StateController.State.EXPLAIN:
                    if (isSegmentGuessCorrect())
                    {
                        if (this.Marked)
                        {
                            animateBackground(BackgroundState.ON);
                        }
                        else
                        {
                            animateBackground(BackgroundState.OFF);
                        }
                    }
                    else
                    {
                        if (this.Marked)
                        {
                            animateBackground(BackgroundState.EXPLAIN_ON);
                        }
                        else
                        {
                            animateBackground(BackgroundState.EXPLAIN_OFF);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Dispatches on the new state, and each handler first records that state in Arguments.
        /// SegmentQua also calls this with the same state as old and new, after RestoreState, to
        /// reapply that state's visuals.
        /// </summary>
        public void proceedStateChange(StateController.State oldState, StateController.State newState)
        {
            switch (newState)
            {
                case StateController.State.GUESSING:
                    proceedGuessingState(oldState);
                    break;
                case StateController.State.RESULT:
                    proceedResultState(oldState);
                    break;
                case StateController.State.EXPLAIN:
                    proceedExplainState(oldState);
                    break;
            }
        }

        private void proceedGuessingState(StateController.State oldState)
        {
            Arguments.PutInt(ATTACHED_ACTIVITY_STATE, (int)GuessBinaryAndroidApp.Activities.GuessActivity.StateController.State.GUESSING);
            // With marking disabled the Marked setter below does nothing, so the background has to
            // be reset here.
            if (!Arguments.GetBoolean(ACTIVE_MARKING))
            {
                animateBackground(BackgroundState.OFF);
            }

            // Brings back the guessed text, which RESULT or EXPLAIN may have replaced.
            fragmentView.FindViewById<TextSwitcher>(Resource.Id.segmentResult).SetText(Arguments.GetString(GUESS_RESULT));
            // Reassigning the same value reruns the setter, which redraws the background for the
            // new state.
            this.Marked = this.Marked;
        }

        private void proceedResultState(StateController.State oldState)
        {
            Arguments.PutInt(ATTACHED_ACTIVITY_STATE, (int)GuessBinaryAndroidApp.Activities.GuessActivity.StateController.State.RESULT);

            // For the Insane input method, marking is re-enabled and the segment is cleared, skipping
            // all result colouring.
            if (Arguments.GetInt(INPUT_METHOD, 0).Equals((int)GuessBinarySharedLib.Model.GuessValueSetup.InputMethod.Insane))
            {
                //in binary tap modus just clear segment and wait for first taps
                Arguments.PutBoolean(ACTIVE_MARKING, true);
                fragmentView.FindViewById<TextSwitcher>(Resource.Id.segmentResult).SetText("");
                animateBackground(BackgroundState.OFF);
                return;
            }

            // An empty guess becomes "0", so the checks below treat it as a guess of zero.
            this.HandleResultIfEmpty();

            // EXPLAIN replaced a wrong guess with the correct value, so the guess is put back
            // here.
            if (oldState.Equals(StateController.State.EXPLAIN) && !isSegmentGuessCorrect())
            {
                fragmentView.FindViewById<TextSwitcher>(Resource.Id.segmentResult).SetText(Arguments.GetString(GUESS_RESULT) != null ? Arguments.GetString(GUESS_RESULT) : "");
            }

            if (!isSegmentGuessCorrect())
            {
                animateBackground(BackgroundState.ERROR);
                // Fades the result text from its current colour to the wrong-answer colour.
                GuessBinaryAndroidApp.Activities.Helper.AnimationHelper.animateTextColor(ref this.resultColorAnimation, ((TextView)fragmentView.FindViewById<TextSwitcher>(Resource.Id.segmentResult).CurrentView).CurrentTextColor, (int)Resources.GetColor(Resource.Color.end_result_wrong), ((TextView)fragmentView.FindViewById<TextSwitcher>(Resource.Id.segmentResult).CurrentView));
            }

            // Only a live transition from guessing switches to fades and shakes a wrong segment.
            // Entering RESULT from EXPLAIN, or reapplying RESULT on recreation, skips this block.
            if (oldState.Equals(StateController.State.GUESSING))
            {
                Helper.TextSwitchHelper.getInstance().applyAnimations(fragmentView.FindViewById<TextSwitcher>(Resource.Id.segmentResult), Resource.Animation.fade_in, Resource.Animation.fade_out);
                if (!isSegmentGuessCorrect())
                {
                    // The shake animator set is loaded fresh on each call and targets the whole
                    // segment view.
                    AnimatorSet wrongGuessAnim = (AnimatorSet)AnimatorInflater.LoadAnimator(Activity, Resource.Animator.shake_text);
                    wrongGuessAnim.SetTarget(fragmentView);
                    wrongGuessAnim.Start();
                }
            }
        }

        private void proceedExplainState(StateController.State oldState)
        {
            Arguments.PutInt(ATTACHED_ACTIVITY_STATE, (int)GuessBinaryAndroidApp.Activities.GuessActivity.StateController.State.EXPLAIN);
            // Empty guesses become "0" before the correctness check.
            HandleResultIfEmpty();

            // Wrong guesses, and every segment under the Insane input method, swap the text to the
            // correct value in the end_result_equal colour and get an explanation cell.
            if (!isSegmentGuessCorrect() || Arguments.GetInt(INPUT_METHOD, 0).Equals((int)GuessBinarySharedLib.Model.GuessValueSetup.InputMethod.Insane))
            {
                fragmentView.FindViewById<TextSwitcher>(Resource.Id.segmentResult).SetText(Arguments.GetLong(CORRECT_VALUE, 0).ToString("#,0"));
                GuessBinaryAndroidApp.Activities.Helper.AnimationHelper.animateTextColor(ref this.resultColorAnimation, ((TextView)fragmentView.FindViewById<TextSwitcher>(Resource.Id.segmentResult).CurrentView).CurrentTextColor, (int)Resources.GetColor(Resource.Color.end_result_equal), ((TextView)fragmentView.FindViewById<TextSwitcher>(Resource.Id.segmentResult).CurrentView));
                if (this.Marked)
                {
                    animateBackground(BackgroundState.EXPLAIN_ON);
                }
                else
                {
                    animateBackground(BackgroundState.EXPLAIN_OFF);
                }
            }
            // Reruns the Marked setter. When marking is active, it redraws the background from the
            // state, so an Insane segment with a correct guess ends on the plain cell instead of
            // the explanation cell set above.
            this.Marked = this.Marked;
        }

        private void HandleResultIfEmpty()
        {
            // A guess of length 0 is replaced by "0". Under Insane only the stored value changes,
            // and the text on screen stays as it is.
            if (Arguments.GetString(GUESS_RESULT).Length <1)
            {
                Arguments.PutString(GUESS_RESULT, "0");
                if (!Arguments.GetInt(INPUT_METHOD, 0).Equals((int)GuessBinarySharedLib.Model.GuessValueSetup.InputMethod.Insane))
                {
                    fragmentView.FindViewById<TextSwitcher>(Resource.Id.segmentResult).SetText("0");
                }
            }
        }

        /// <summary>
        /// Picks the target cell drawable for the state, then animates a transition from the
        /// current background to it on the segment layout.
        /// </summary>
        private void animateBackground(BackgroundState state)
        {
            // The off cell is the fallback for any state without a case.
            var finalBackground = Activity.Resources.GetDrawable(Resource.Drawable._0007_cell_off);
            switch (state)
            {
                case BackgroundState.OFF:
                    finalBackground = Activity.Resources.GetDrawable(Resource.Drawable._0007_cell_off);
                    break;
                case BackgroundState.ON:
                    finalBackground = Activity.Resources.GetDrawable(Resource.Drawable._0006_cell_on);
                    break;
                case BackgroundState.ERROR:
                    finalBackground = Activity.Resources.GetDrawable(Resource.Drawable._0005_cell_error);
                    break;
                case BackgroundState.EXPLAIN_ON:
                    finalBackground = Activity.Resources.GetDrawable(Resource.Drawable._0002_cellexplain_on);
                    break;
                case BackgroundState.EXPLAIN_OFF:
                    finalBackground = Activity.Resources.GetDrawable(Resource.Drawable._0003_cellexplain_off);
                    break;
            }

            var segmentLayout = fragmentView.FindViewById<LinearLayout>(Resource.Id.segmentLayout);
            Drawable initialTransition;

            if (segmentLayout.Background != null)
            {
                // Assumes any existing background is a TransitionDrawable. The animation starts
                // from the drawable it moved to, so consecutive transitions chain without a visible
                // jump and without nesting.
                initialTransition = ((TransitionDrawable)segmentLayout.Background).GetDrawable(1);
            }
            else
            {
                // With no background yet, the transition starts from the off cell.
                initialTransition = Activity.Resources.GetDrawable(Resource.Drawable._0007_cell_off);
            }

            GuessBinaryAndroidApp.Activities.Helper.AnimationHelper.animateBackgroundTransition(initialTransition, finalBackground, segmentLayout);
        }

        /// <summary>
        /// Animates a digit switcher's current child towards the glow drawable when mark is true,
        /// and towards transparent otherwise.
        /// </summary>
        protected void animateBitBackground(TextSwitcher textSwitcher, bool mark)
        {
            Drawable initialTransition;
            if (textSwitcher.CurrentView.Background != null)
            {
                initialTransition = textSwitcher.CurrentView.Background.Current;
            }
            else
            {
                initialTransition = Resources.GetDrawable(Android.Resource.Color.Transparent);
            }
            Drawable finalTransition;

            if (mark)
            {
                finalTransition = Resources.GetDrawable(Resource.Drawable._0001_glow);
            }
            else
            {
                finalTransition = Resources.GetDrawable(Android.Resource.Color.Transparent);
            }

            GuessBinaryAndroidApp.Activities.Helper.AnimationHelper.animateBackgroundTransition(initialTransition, finalTransition, textSwitcher.CurrentView);
        }

        void OnSegmentClicked(object sender, EventArgs args)
        {
            // Passes this fragment itself, so the host knows which segment was tapped.
            hostActivity.OnSegmentSelected(this);
        }

        /// <summary>
        /// Parses the stored guess, allowing the current culture's group separators, and compares
        /// it with the correct value: "1,234" parses to 1234 where a comma is the separator. A null
        /// or empty guess counts as 0, so a segment whose correct value is 0 counts as correct
        /// before any input.
        /// </summary>
        public bool isSegmentGuessCorrect()
        {
            long segmentValue = Arguments.GetLong(CORRECT_VALUE);
            long guessValue = 0;

            if (Arguments.GetString(GUESS_RESULT) != null && Arguments.GetString(GUESS_RESULT).Length > 0)
            {
                guessValue = System.Int64.Parse(Arguments.GetString(GUESS_RESULT), System.Globalization.NumberStyles.AllowThousands);
            }

            return segmentValue == guessValue;
        }

        /// <summary>
        /// Counts leading zeros in DIGITS until a 1 is seen at a nonzero index. For {0,0,1,0},
        /// indices 0 and 1 set lowestOne to 1 and then 2, index 2 sets highestOne to 2, and index 3
        /// is skipped, giving 2. An all-zero array gives its length.
        /// </summary>
        public int getLowestOne()
        {
            int highestOne = 0;
            int lowestOne = 0;

            for (int i = 0; i < Arguments.GetIntArray(DIGITS).Length; i++)
            {
                if (Arguments.GetIntArray(DIGITS)[i] == 0 && highestOne == 0)
                {
                    lowestOne = i + 1;
                }

                if (Arguments.GetIntArray(DIGITS)[i] == 1)
                {
                    highestOne = i;
                }
            }

            return lowestOne;
        }

        /// <summary>
        /// Returns the index of the last 1 in DIGITS, for example 2 for {0,1,1,0}. It also returns
        /// 0 when there is no 1, the same as when the only 1 is at index 0.
        /// </summary>
        public int getHighestOne()
        {
            int highestOne = 0;

            for (int i = 0; i < Arguments.GetIntArray(DIGITS).Length; i++)
            {
                if (Arguments.GetIntArray(DIGITS)[i] == 1)
                {
                    highestOne = i;
                }
            }

            return highestOne;
        }

        /// <summary>
        /// Shows ones as the letter I: 10 becomes "I0" and 101 becomes "I0I".
        /// </summary>
        protected string getDigitString(int digit)
        {
            return digit.ToString().Replace('1', 'I');
        }
    }
}

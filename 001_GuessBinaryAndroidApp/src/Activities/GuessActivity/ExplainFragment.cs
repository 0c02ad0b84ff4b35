/*
 * Abstract base for a fragment that explains how one selected segment of a guessed number gives
 * its value, stepping through base, exponent, bit and result views. NewInstance copies the guess
 * and segment data into the argument bundle. Subclasses read those keys when drawing, and
 * showSegmentExplanation rewrites the segment keys and redraws when another segment is chosen. The
 * host activity must implement IOnFragmentCommandListener, because OnAttach casts to it and
 * InitGui sends the confirm, forward and rewind clicks straight to it. applyExplanationState runs
 * the show step for an ExplanatorState and then cross-fades the step indicator image.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Preferences;
using Android.Views;
using Android.Widget;
using GuessBinaryAndroidApp.Activities.GuessActivity.Interfaces;
using GuessBinaryAndroidApp.Activities.Helper;
using static GuessBinaryAndroidApp.Activities.Helper.Explanator;
using GuessBinaryAndroidApp.Cmds;
using GuessBinaryAndroidApp.Helper;
using GuessBinarySharedLib.Model;
using GuessBinarySharedLib.ViewController;

namespace GuessBinaryAndroidApp.Activities.GuessActivity
{
    public abstract class ExplainFragment : Fragment
    {
        protected View fragmentView;
        protected TextSwitcher guessResultView;
        protected TextSwitcher endResultView;
        protected TextSwitcher describerView;
        /// <summary>
        /// Set in OnAttach; InitGui needs it to wire the navigation buttons, so attaching must come
        /// first.
        /// </summary>
        protected IOnFragmentCommandListener hostActivity;

        protected const string LOWEST_ONE = "lowestOne";
        protected const string HIGHEST_ONE = "highestOne";
        protected const string END_RESULT = "endResult";
        private const string GUESSED_VALUE = "guessedValue";
        private const string GUESSED_RIGHT = "guessedRight";

        /// <summary>
        /// Tells callers whether this variant offers an optimized explanation.
        /// </summary>
        public abstract bool optimizeExplanation();

        /// <summary>
        /// Redraws the views from the segment keys currently in Arguments.
        /// </summary>
        protected abstract void applySegmentData();

        protected abstract void showBase();

        protected abstract void showExpo();

        protected abstract void showBits();

        protected abstract void showBitResults();

        protected abstract void OnOptimizationClicked(object sender, System.EventArgs args);


        /// <summary>
        /// Fills and returns the given instance. A null GuessedValue is stored as 0 and a null
        /// GuessedRight as false, and the segment keys are copied as-is from the segment fragment's
        /// arguments.
        /// </summary>
        protected static ExplainFragment NewInstance(ExplainFragment myFragment, SegmentFragment segmentFragment, GuessValueBase guessValue, string endResult)
        {
            Bundle args = new Bundle();
            args.PutLong(GUESSED_VALUE, System.Convert.ToInt64(guessValue.GuessedValue ?? 0));
            args.PutBoolean(GUESSED_RIGHT, guessValue.GuessedRight ?? false);
            args.PutIntArray("digits", segmentFragment.Arguments.GetIntArray("digits"));
            args.PutInt("startingDigit", segmentFragment.Arguments.GetInt("startingDigit"));
            args.PutLong("value", segmentFragment.Arguments.GetLong("value"));
            args.PutInt("segmentPosition", segmentFragment.Arguments.GetInt("segmentPosition"));
            args.PutString("result", segmentFragment.Arguments.GetString("result"));
            args.PutString("guessValueFullstatus", guessValue.FullStatus);
            args.PutInt("inputMethod", (int)guessValue.Setup.SelectedInputMethod);
            args.PutString(END_RESULT, endResult);
            args.PutInt(LOWEST_ONE, segmentFragment.getLowestOne());
            args.PutInt(HIGHEST_ONE, segmentFragment.getHighestOne());
            myFragment.Arguments = args;

            return myFragment;
        }

        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);

            try
            {
                hostActivity = (IOnFragmentCommandListener)activity;
            }
            catch (Java.Lang.ClassCastException)
            {
                throw new Java.Lang.ClassCastException(activity.ToString()
                                                      + " must implement IOnSegmentSelectedListener");
            }

            // Each attach reports a screen view to analytics.
            GuessBinaryAndroidApp.Helper.AnalyticsHelper.GetInstance(activity.ApplicationContext).SendScreenView(activity.GetString(Resource.String.ValFragmentPageView));
        }

        protected virtual void InitGui(View view)
        {
            this.fragmentView = view;

            guessResultView = fragmentView.FindViewById<TextSwitcher>(Resource.Id.textGuessingResult);
            endResultView = fragmentView.FindViewById<TextSwitcher>(Resource.Id.textEndResult);
            describerView = fragmentView.FindViewById<TextSwitcher>(Resource.Id.describingText);

            // All three switchers get the same fade in/out animations, with a larger text size for
            // the two result views.
            TextSwitchHelper helper = Helper.TextSwitchHelper.getInstance();

            helper.initTextSwitcher(Activity, guessResultView, Resources.GetDimension(Resource.Dimension.switcher_text_size_l),
                GravityFlags.Center, Resource.Animation.fade_in, Resource.Animation.fade_out, true);
            helper.initTextSwitcher(Activity, endResultView, Resources.GetDimension(Resource.Dimension.switcher_text_size_l),
                GravityFlags.Center, Resource.Animation.fade_in, Resource.Animation.fade_out, true);
            helper.initTextSwitcher(Activity, describerView, Resources.GetDimension(Resource.Dimension.switcher_text_size_m),
                GravityFlags.Center, Resource.Animation.fade_in, Resource.Animation.fade_out, true);

            fragmentView.FindViewById<ImageButton>(Resource.Id.optimizeBtn).Click += OnOptimizationClicked;

            fragmentView.FindViewById<ImageButton>(Resource.Id.optimizeInfoBtn).Click += OnOptimizationInfoClicked;

            // These clicks go straight to the host, which drives the confirm and the step
            // navigation.
            fragmentView.FindViewById<Button>(Resource.Id.confirmBtn).Click += hostActivity.onResultRequested;
            fragmentView.FindViewById<ImageView>(Resource.Id.explanationStepsView).Click += hostActivity.onForwardExplanation;
            fragmentView.FindViewById<ImageButton>(Resource.Id.forwardExplanationButton).Click += hostActivity.onForwardExplanation;
            fragmentView.FindViewById<ImageButton>(Resource.Id.rewindExplanationButton).Click += hostActivity.onRewindExplanation;

            Android.Graphics.Point size = new Android.Graphics.Point();
            Activity.WindowManager.DefaultDisplay.GetSize(size);

            // Displays under 500 pixels wide get the bold font on the confirm button.
            if(size.X < 500)
            {
                FontManager.applyFontBold(fragmentView.FindViewById<Button>(Resource.Id.confirmBtn));
            }
            else
            {
                FontManager.applyFont(fragmentView.FindViewById<Button>(Resource.Id.confirmBtn));
            }

        }

        public void showSegmentExplanation(SegmentFragment segmentFragment)
        {
            // Writes the same segment keys NewInstance set, so applySegmentData draws the new
            // segment; the guess data and END_RESULT keep their earlier values.
            Arguments.PutIntArray("digits", segmentFragment.Arguments.GetIntArray("digits"));
            Arguments.PutInt("startingDigit", segmentFragment.Arguments.GetInt("startingDigit"));
            Arguments.PutLong("value", segmentFragment.Arguments.GetLong("value"));
            Arguments.PutInt("segmentPosition", segmentFragment.Arguments.GetInt("segmentPosition"));
            Arguments.PutString("result", segmentFragment.Arguments.GetString("result"));
            Arguments.PutInt(LOWEST_ONE, segmentFragment.getLowestOne());
            Arguments.PutInt(HIGHEST_ONE, segmentFragment.getHighestOne());
            applySegmentData();
        }

        public void applyExplanationState(ExplanatorState state)
        {
            // NO_EXPLANATION and STEP3 both show the final bit results; only their indicator image
            // differs.
            switch (state)
            {
                case ExplanatorState.NO_EXPLANATION:
                    showBitResults();
                    break;
                case ExplanatorState.STEP0:
                    showBase();
                    break;
                case ExplanatorState.STEP1:
                    showExpo();
                    break;
                case ExplanatorState.STEP2:
                    showBits();
                    break;
                case ExplanatorState.STEP3:
                    showBitResults();
                    break;
            }
            // The indicator image is updated after the content for the state is set.
            animateSteps(state);
        }

        protected void showEndResults()
        {
            // The segment value uses the current culture's group separators; e.g. 1234567 shows as
            // 1,234,567 with a comma separator.
            endResultView.SetText((Arguments.GetLong("value", 0)).ToString("#,0"));

            // In Insane input mode the whole END_RESULT is shown instead of the segment result. It
            // is only set when it changed, so the switcher doesn't replay its fade.
            if (Arguments.GetInt("inputMethod").Equals((int)GuessValueSetup.InputMethod.Insane))
            {
                if (!((TextView)guessResultView.CurrentView).Text.Equals(Arguments.GetString(END_RESULT)))
                {
                    guessResultView.SetText(Arguments.GetString(END_RESULT));
                }
            }
            else
            {
                guessResultView.SetText(Arguments.GetString("result"));
            }

            // Compares the displayed texts, so the color matches what is shown: the equal color
            // when both read the same, the wrong color otherwise.
            if(((TextView)endResultView.CurrentView).Text.Equals(((TextView)guessResultView.CurrentView).Text))
            {
                ((TextView)guessResultView.CurrentView).SetTextColor(Resources.GetColor(Resource.Color.end_result_equal));
            }
            else
            {
                ((TextView)guessResultView.CurrentView).SetTextColor(Resources.GetColor(Resource.Color.end_result_wrong));
            }
        }


        private void OnOptimizationInfoClicked(object sender, System.EventArgs args)
        {
            SoundManager.GetInstance().PlaySecondClick();

            // Opens the info screen of type LEARN.
            CmdInfo command = new CmdInfo(Activity, InfoActivity.InfoType.LEARN);
            command.Execute();
        }

        public void animateSteps(ExplanatorState state)
        {
            Drawable newDrawable;

            switch (state)
            {
                case ExplanatorState.NO_EXPLANATION:
                    newDrawable = Activity.Resources.GetDrawable(Resource.Drawable.explain_drawable_no_explanation);
                    break;
                case ExplanatorState.STEP0:
                    newDrawable = Activity.Resources.GetDrawable(Resource.Drawable.explain_drawable_step0);
                    break;
                case ExplanatorState.STEP1:
                    newDrawable = Activity.Resources.GetDrawable(Resource.Drawable.explain_drawable_step1);
                    break;
                case ExplanatorState.STEP2:
                    newDrawable = Activity.Resources.GetDrawable(Resource.Drawable.explain_drawable_step2);
                    break;
                case ExplanatorState.STEP3:
                    newDrawable = Activity.Resources.GetDrawable(Resource.Drawable.explain_drawable_step3);
                    break;
                // Any other state falls back to the no-explanation picture.
                default:
                    newDrawable = Activity.Resources.GetDrawable(Resource.Drawable.explain_drawable_no_explanation);
                    break;
            }

            ImageView transitionImage = fragmentView.FindViewById<ImageView>(Resource.Id.explanationStepsView);

            Drawable oldDrawable;
            if (transitionImage.Drawable != null)
            {
                // Assumes any existing drawable is the TransitionDrawable left by an earlier
                // transition; the new one starts from the step picture it moved to.
                oldDrawable = ((TransitionDrawable)transitionImage.Drawable).GetDrawable(1);
            }
            else
            {
                // With no earlier transition, the first fade starts from the no-explanation
                // picture.
                oldDrawable = Activity.Resources.GetDrawable(Resource.Drawable.explain_drawable_no_explanation);
            }
   
            // Cross-fades from the previous step picture to the new one over 300 ms.
            AnimationHelper.animateImageTransition(oldDrawable, newDrawable, transitionImage, 300);
        }
    }
}

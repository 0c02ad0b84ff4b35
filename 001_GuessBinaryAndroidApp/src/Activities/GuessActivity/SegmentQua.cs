/*
 * Segment fragment that shows its segment as two base-4 digits beside the result text. The digits
 * come from a GuessValueBase rebuilt from the serialized status in Arguments. OnCreateView builds
 * the view and fills the digits without animation, then lets the base class restore the text, the
 * background and the state's visuals. The explanation overlay switches the digits between their
 * values and their positions. DIGITS_POSITION and DIGITS_MARKED record what is on screen, so
 * repeated calls skip redundant animation. In-game tutorial steps highlight one digit at a time
 * and build up the sum in the result switcher.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using GuessBinaryAndroidApp.Activities.Helper;

namespace GuessBinaryAndroidApp.Activities.GuessActivity
{
    public class SegmentQua : SegmentFragment
    {
        /// <summary>
        /// Rebuilt from GUESS_VALUE_FULLSTATUS in each OnCreateView. The digit and tutorial methods
        /// read it, so they need the view created first.
        /// </summary>
        GuessBinarySharedLib.Model.GuessValueBase guessValue;
        /// <summary>
        /// The two digit switchers. Indices 0 and 1 match the order of GetSegmentQuaternaryDigits.
        /// </summary>
        List<TextSwitcher> qatViews;

        public static SegmentFragment NewInstance(StateController.State activityState, GuessBinarySharedLib.Model.GuessValueBase guessValue, ushort segmentPosition, bool inGameExplanationStarts)
        {
            // Hands a fresh SegmentQua to the shared builder that fills Arguments.
            return SegmentFragment.NewInstance(new SegmentQua(), activityState, guessValue, segmentPosition, inGameExplanationStarts);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.SegmentFragmentQua, container, false);
            guessValue = new GuessBinarySharedLib.Model.GuessValueBase(Arguments.GetString(GUESS_VALUE_FULLSTATUS));

            InitGui(view);
            // The digits are written without animation because the view has only just been built.
            SetQatValues(false, false);
            RestoreState();
            // Passing the same state as old and new reapplies that state's visuals without the
            // transition-only effects.
            proceedStateChange((StateController.State)Arguments.GetInt(ATTACHED_ACTIVITY_STATE), (StateController.State)Arguments.GetInt(ATTACHED_ACTIVITY_STATE));
            // Clearing the flag stops later recreations from starting transparent in InitGui.
            if (Arguments.GetBoolean(FIRST_CREATION, true))
            {
                Arguments.PutBoolean(FIRST_CREATION, false);
            }

            return view;
        }

        protected override void InitGui(View fragmentView)
        {
            base.InitGui(fragmentView);
            qatViews = new List<TextSwitcher>();
            qatViews.Add(fragmentView.FindViewById<TextSwitcher>(Resource.Id.segmentDigit0));
            qatViews.Add(fragmentView.FindViewById<TextSwitcher>(Resource.Id.segmentDigit1));
            Helper.TextSwitchHelper tHelper = Helper.TextSwitchHelper.getInstance();
            foreach (TextSwitcher qatSwitch in qatViews)
            {
                tHelper.initTextSwitcher(Activity, qatSwitch, Resources.GetDimension(Resource.Dimension.medium_letter_size), GravityFlags.Center, Resource.Animation.fade_in, Resource.Animation.fade_out, true);
                tHelper.applyAnimations(qatSwitch, Resource.Animation.push_inside_top, Resource.Animation.push_outside_bottom);
                tHelper.applyNumberFont(qatSwitch);
                tHelper.applyNormalFontColor(qatSwitch);
            }
        }

        private void SetQatValues(bool animate, bool explanationColor)
        {
            // values[i] feeds switcher i, so values needs at least as many entries as there are
            // switchers.
            int[] values = guessValue.GetSegmentQuaternaryDigits(Arguments.GetInt(SEGMENT_POSITION));

            for (int i = 0; i < qatViews.Count; i++)
            {
                // Explanation colouring takes priority over animation. The plain branch writes the
                // current child directly, so no switch animation plays.
                if (explanationColor)
                {
                    GuessBinaryAndroidApp.Activities.Helper.FontManager.applyExplanationColor(qatViews[i], values[i] + "");
                }
                else if (animate)
                {
                    qatViews[i].SetText(values[i] + "");
                }
                else
                {
                    ((TextView)(qatViews[i].CurrentView)).Text = values[i] + "";
                }
            }
        }

        /// <summary>
        /// Order matters: the digits are drawn first and return their place and digit value, which
        /// the result text then uses.
        /// </summary>
        public override void ApplyInGameExplanationStep(int step)
        {
            ApplyInGameExplanationAnimations(step);
            var result = ApplyInGameExplanationDigits(step);
            ApplyInGameExplanationResult(step, result);
        }

        private void ApplyInGameExplanationAnimations(int step)
        {
            // Steps 0 and 8 start and end the tutorial and switch the result text back to fades.
            switch (step)
            {
                case 0:
                case 8:
                    Helper.TextSwitchHelper.getInstance().applyAnimations(fragmentView.FindViewById<TextSwitcher>(Resource.Id.segmentResult), Resource.Animation.fade_in, Resource.Animation.fade_out);
                    break;
            }
        }

        private long[] ApplyInGameExplanationDigits(int step)
        {
            var values = guessValue.GetSegmentQuaternaryDigits(Arguments.GetInt(SEGMENT_POSITION));
            long placeValue = 0;
            long digitValue = 0;
            switch (step)
            {
                case 1:
                case 5:
                    GuessBinaryAndroidApp.Activities.Helper.FontManager.applyExplanationColor(qatViews[0], values[0] + "");
                    animateBitBackground(qatViews[0], true);
                    // STARTING_DIGIT/4 gives back the segment position, so the first digit's place
                    // value is 4 raised to twice that position: 16 for segment 1 and 1 for segment
                    // 0.
                    placeValue = System.Convert.ToInt64(System.Math.Pow(4, (Arguments.GetInt(STARTING_DIGIT, 0) / 4) * 2));
                    digitValue = values[0];
                    break;

                case 2:
                case 6:
                    GuessBinaryAndroidApp.Activities.Helper.FontManager.applyExplanationColor(qatViews[1], values[1] + "");
                    animateBitBackground(qatViews[1], true);
                    // The second digit is one power of four higher: 64 for segment 1 and 4 for
                    // segment 0.
                    placeValue = System.Convert.ToInt64(System.Math.Pow(4, (Arguments.GetInt(STARTING_DIGIT, 0) / 4) * 2 + 1));
                    digitValue = values[1];
                    break;

                // Reset: both digits go back to plain values without glow.
                case 0:
                case 8:
                    qatViews[0].SetText(values[0] + "");
                    animateBitBackground(qatViews[0], false);
                    qatViews[1].SetText(values[1] + "");
                    animateBitBackground(qatViews[1], false);
                    break;

                // Other steps change no digit and return 0 for both values.
                default:
                    break;
            }
            // Returns the place value first and the digit value second.
            return new long[] {placeValue, digitValue};
        }

        private void ApplyInGameExplanationResult(int step, long[] result)
        {
            long placeValue = result[0];
            long digitValue = result[1];
            if (step == 0)
            {
                fragmentView.FindViewById<TextSwitcher>(Resource.Id.segmentResult).SetText(string.Empty);
            }
            else if (step == 8)
            {
                // The final step shows the correct value and stores it unformatted as the guess,
                // so isSegmentGuessCorrect then matches.
                fragmentView.FindViewById<TextSwitcher>(Resource.Id.segmentResult).SetText(Arguments.GetLong(CORRECT_VALUE).ToString("#,0"));
                Arguments.PutString(GUESS_RESULT, Arguments.GetLong(CORRECT_VALUE) + "");
            }
            else
            {
                // The new term goes in front of the shown text. For segment 1 with digits {3,2},
                // step 1 gives "3 x 16" and step 2 gives "2 x 64 + 3 x 16".
                string bisherigerText = ((TextView)(fragmentView.FindViewById<TextSwitcher>(Resource.Id.segmentResult)).CurrentView).Text;
                string outputString = string.Empty;
                if (bisherigerText.Equals(string.Empty))
                {
                    outputString = digitValue.ToString("#,0") + " x " + placeValue.ToString("#,0");
                }
                else
                {
                    outputString = digitValue.ToString("#,0") + " x " + placeValue.ToString("#,0") + " + " + bisherigerText;
                }
                fragmentView.FindViewById<TextSwitcher>(Resource.Id.segmentResult).SetText(outputString);
            }
        }

        /// <summary>
        /// Only STEP1 shows digit positions. NO_EXPLANATION and STEP0 restore unmarked values, and
        /// STEP2 shows values highlighted to match the segment's mark.
        /// </summary>
        public override void ApplyExplanationState(GuessBinaryAndroidApp.Activities.Helper.Explanator.ExplanatorState state, bool optimization)
        {
            switch (state)
            {
                case GuessBinaryAndroidApp.Activities.Helper.Explanator.ExplanatorState.NO_EXPLANATION:
                    // Re-animates only when positions or highlights are on screen.
                    if (Arguments.GetBoolean(DIGITS_POSITION) || Arguments.GetBoolean(DIGITS_MARKED))
                    {
                        ApplyQatValueMode(false);
                    }
                    break;
                case GuessBinaryAndroidApp.Activities.Helper.Explanator.ExplanatorState.STEP0:
                    if (Arguments.GetBoolean(DIGITS_POSITION) || Arguments.GetBoolean(DIGITS_MARKED))
                    {
                        ApplyQatValueMode(false);
                    }
                    break;
                case GuessBinaryAndroidApp.Activities.Helper.Explanator.ExplanatorState.STEP1:
                    ApplyPositionMode(Marked);
                    break;
                case GuessBinaryAndroidApp.Activities.Helper.Explanator.ExplanatorState.STEP2:
                    // Redraws when positions are showing or the highlight no longer matches the
                    // segment's mark.
                    if (Arguments.GetBoolean(DIGITS_POSITION) || !Arguments.GetBoolean(DIGITS_MARKED).Equals(Marked))
                    {
                        ApplyQatValueMode(Marked);
                    }
                    break;
            }
        }

        /// <summary>
        /// Both flags are updated together, so ApplyExplanationState can tell that plain or
        /// highlighted values are showing.
        /// </summary>
        private void ApplyQatValueMode(bool mark)
        {
            SetQatValues(true, mark);

            foreach (TextSwitcher digit in qatViews)
            {
                animateBitBackground(digit, mark);
            }

            Arguments.PutBoolean(DIGITS_MARKED, mark);
            Arguments.PutBoolean(DIGITS_POSITION, false);
        }

        /// <summary>
        /// Records that positions are showing, which makes STEP0, NO_EXPLANATION and STEP2 switch
        /// back to values later.
        /// </summary>
        private void ApplyPositionMode(bool mark)
        {
            SetPositions(mark);

            foreach (TextSwitcher digit in qatViews)
            {
                animateBitBackground(digit, mark);
            }

            Arguments.PutBoolean(DIGITS_MARKED, mark);
            Arguments.PutBoolean(DIGITS_POSITION, true);
        }

        private void SetPositions(bool explanationColor)
        {
            // Each segment holds two base-4 places, so segment 3 shows positions 6 and 7.
            var rowNumber = Arguments.GetInt(SEGMENT_POSITION); 

            for (int i = 0; i < qatViews.Count; i++)
            {
                if (explanationColor)
                {
                    GuessBinaryAndroidApp.Activities.Helper.FontManager.applyExplanationColor(qatViews[i], (rowNumber * 2 + i) + "");
                }
                else
                {
                    qatViews[i].SetText((rowNumber * 2 + i) + "");
                }
            }
        }
    }
}

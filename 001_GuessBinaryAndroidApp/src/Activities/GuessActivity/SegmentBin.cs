/*
 * Shows one four-bit segment of a guessed number as four animated digit switchers, and runs two
 * explanation modes over them. ApplyInGameExplanationStep walks numbered steps that highlight each
 * bit in turn and build a running sum of place values in the segmentResult view.
 * ApplyExplanationState switches the digits between their bit values and their bit positions,
 * either marked or plain. Both paths read the digits, the starting bit position and the correct
 * value from the fragment's Arguments bundle. The explanation-state path also writes the
 * DIGITS_MARKED and DIGITS_POSITION flags back there, so later calls can skip redrawing what is
 * already shown. Index 0 of DIGITS is drawn in the segment_bin_digit_3 view and index 3 in
 * segment_bin_digit_0.
 */
namespace GuessBinaryAndroidApp.Activities.GuessActivity
{
    using System;

    using Android.OS;
    using Android.Views;
    using Android.Widget;

    using static Helper.Explanator;
    using GuessBinarySharedLib.Model;

    public class SegmentBin : SegmentFragment
    {
        /// <summary>
        /// Factory that passes a new SegmentBin, together with the activity state, guess value,
        /// segment position and explanation flag, to the shared SegmentFragment.NewInstance.
        /// </summary>
        public static SegmentFragment NewInstance
            (StateController.State activityState, GuessValueBase guessValue, ushort segmentPosition, bool inGameExplanationStarts)
        {
            return SegmentFragment.NewInstance(new SegmentBin(), activityState, guessValue, segmentPosition, inGameExplanationStarts);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflated without attaching to the container (false), because the fragment manager
            // adds the returned view itself.
            View fragmentView = inflater.Inflate(Resource.Layout.segment_bin, container, false);
            this.InitGui(fragmentView);
            this.RestoreState();
            // Replays the activity state stored in the arguments as both the previous and the new
            // state, so the view is brought into line with the current state without a real
            // transition.
            this.proceedStateChange(
                (StateController.State)Arguments.GetInt(ATTACHED_ACTIVITY_STATE),
                (StateController.State)Arguments.GetInt(ATTACHED_ACTIVITY_STATE));
            // A missing FIRST_CREATION key counts as true. It is cleared only after the calls
            // above, so any of them that reads it during the first creation gets true, and later
            // recreations of the view get false.
            if (Arguments.GetBoolean(FIRST_CREATION, true))
            {
                Arguments.PutBoolean(FIRST_CREATION, false);
            }

            return fragmentView;
        }

        protected override void InitGui(View fragmentView)
        {
            base.InitGui(fragmentView);
            // Index 0 maps to segment_bin_digit_3 and index 3 to segment_bin_digit_0; this
            // reversed order matches how DIGITS and the explanation steps address the same views.
            TextSwitcher[] digits = new TextSwitcher[4];
            digits[0] = fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_3);
            digits[1] = fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_2);
            digits[2] = fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_1);
            digits[3] = fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_0);

            // One entry per view; the loop reads digitValues[i] for i up to 3, so the array needs
            // at least four elements.
            int[] digitValues = Arguments.GetIntArray(DIGITS);

            Helper.TextSwitchHelper textSwitchHelper = Helper.TextSwitchHelper.getInstance();

            for (int i = 0; i < digits.Length; i++)
            {
                textSwitchHelper.initTextSwitcher(
                    this.Activity,
                    digits[i],
                    this.Resources.GetDimension(Resource.Dimension.medium_letter_size),
                    GravityFlags.Center,
                    Resource.Animation.fade_in,
                    Resource.Animation.fade_out,
                    true);

                textSwitchHelper.applyAnimations(
                    digits[i],
                    Resource.Animation.push_inside_top,
                    Resource.Animation.push_outside_bottom);

                // The font is applied before the text is written. The text goes straight into the
                // current child view rather than through SetText, so the first display appears
                // without running the push animations.
                textSwitchHelper.applyNumberFont(digits[i]);
                ((TextView)digits[i].CurrentView).Text = this.getDigitString(digitValues[i]);
            }
        }

        /// <summary>
        /// Runs one explanation step in three parts: result-view animations, then the digit
        /// highlight that also yields this step's place value, then the result text that uses that
        /// value.
        /// </summary>
        public override void ApplyInGameExplanationStep(int step)
        {
            this.ApplyInGameExplanationAnimations(step);
            long calcResult = this.ApplyInGameExplanationDigits(step);
            this.ApplyInGameExplanationResult(step, calcResult);
        }

        private void ApplyInGameExplanationAnimations(int step)
        {
            // Steps 0 and 12 open and close the sequence; both give segmentResult fade animations
            // for the text changes that follow.
            switch (step)
            {
                case 0:
                case 12:
                    Helper.TextSwitchHelper.getInstance().applyAnimations(
                        fragmentView.FindViewById<TextSwitcher>(Resource.Id.segmentResult),
                        Resource.Animation.fade_in,
                        Resource.Animation.fade_out);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Returns the place value of the bit highlighted at this step, or 0 for steps that
        /// highlight none. Steps 1 to 4 and 7 to 10 each pick one digit, from DIGITS[0] with weight
        /// 2^STARTING_DIGIT up to DIGITS[3] with weight 2^(STARTING_DIGIT+3). For example, with
        /// STARTING_DIGIT 4 and DIGITS {1,0,1,1}, step 3 returns 2^6 × 1 = 64.
        /// </summary>
        private long ApplyInGameExplanationDigits(int step)
        {
            long result = 0;
            switch (step)
            {
                case 1:
                case 7:
                    Helper.FontManager.applyExplanationColor(
                        fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_3),
                        this.getDigitString(Arguments.GetIntArray(DIGITS)[0]));
                    this.animateBitBackground(
                        fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_3), true);

                    // Math.Pow yields a double, which Convert.ToInt64 turns into a long; a digit
                    // of 0 gives 0 whatever the weight.
                    result = Convert.ToInt64(Math.Pow(2, Arguments.GetInt(STARTING_DIGIT, 0)) * Arguments.GetIntArray(DIGITS)[0]);
                    break;

                case 2:
                case 8:
                    Helper.FontManager.applyExplanationColor(
                        fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_2),
                        this.getDigitString(Arguments.GetIntArray(DIGITS)[1]));
                    this.animateBitBackground(
                        fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_2), true);

                    result = Convert.ToInt64(Math.Pow(2, Arguments.GetInt(STARTING_DIGIT, 0) + 1) * Arguments.GetIntArray(DIGITS)[1]);
                    break;

                case 3:
                case 9:
                    Helper.FontManager.applyExplanationColor(
                        fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_1),
                        this.getDigitString(Arguments.GetIntArray(DIGITS)[2]));
                    this.animateBitBackground(
                        fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_1), true);

                    result = Convert.ToInt64(Math.Pow(2, Arguments.GetInt(STARTING_DIGIT, 0) + 2) * Arguments.GetIntArray(DIGITS)[2]);
                    break;

                case 4:
                case 10:
                    Helper.FontManager.applyExplanationColor(
                        fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_0),
                        this.getDigitString(Arguments.GetIntArray(DIGITS)[3]));
                    this.animateBitBackground(
                        fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_0), true);

                    result = Convert.ToInt64(Math.Pow(2, Arguments.GetInt(STARTING_DIGIT, 0) + 3) * Arguments.GetIntArray(DIGITS)[3]);
                    break;

                // Reset at the start and end of the sequence: each view gets its plain digit back
                // through SetText and loses its highlighted background.
                case 0:
                case 12:
                    this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_3).SetText(
                        this.getDigitString(Arguments.GetIntArray(DIGITS)[0]));
                    this.animateBitBackground(
                       this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_3), false);

                    this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_2).SetText(
                        this.getDigitString(Arguments.GetIntArray(DIGITS)[1]));
                    this.animateBitBackground(
                       this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_2), false);

                    this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_1).SetText(
                        this.getDigitString(Arguments.GetIntArray(DIGITS)[2]));
                    this.animateBitBackground(
                       this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_1), false);

                    this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_0).SetText(
                        this.getDigitString(Arguments.GetIntArray(DIGITS)[3]));
                    this.animateBitBackground(
                       this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_0), false);

                    break;
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// Step 0 empties the result. Step 12 replaces the running sum with the formatted correct
        /// value and stores its plain digits under GUESS_RESULT. Every other step prepends its
        /// value to the text already shown.
        /// </summary>
        private void ApplyInGameExplanationResult(int step, long result)
        {
            if (step == 0)
            {
                this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segmentResult).SetText(string.Empty);
                return;
            }

            if (step == 12)
            {
                // The "#,0" format inserts the current culture's group separator, so 12345 becomes
                // "12,345" in an English culture, while the stored GUESS_RESULT keeps the
                // unformatted digits.
                this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segmentResult).SetText(Arguments.GetLong(CORRECT_VALUE).ToString("#,0"));
                this.Arguments.PutString(GUESS_RESULT, this.Arguments.GetLong(CORRECT_VALUE).ToString());
                return;
            }

            // The previous sum is read back from the view itself, so the sum builds up only while
            // steps run in order on the same view. With STARTING_DIGIT 4 and DIGITS {1,0,1,1},
            // steps 1 to 4 show "16", "0 + 16", "64 + 0 + 16" and "128 + 64 + 0 + 16". Any step
            // other than 0 and 12 prepends its value, including a 0 from steps that highlight no
            // digit.
            string text = ((TextView)this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segmentResult).CurrentView).Text;
            string resultString = string.Empty;
            if (text.Equals(string.Empty))
            {
                resultString = result.ToString("#,0");
            }
            else
            {
                resultString = result.ToString("#,0") + " + " + text;
            }

            this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segmentResult).SetText(resultString);
        }

        /// <summary>
        /// Puts the digits into the display for an explanation state, comparing DIGITS_POSITION and
        /// DIGITS_MARKED from Arguments to skip redraws when the wanted content is already shown.
        /// With optimization, STEP0 shows values with the Marked flag and STEP1 shows positions
        /// with it. Without optimization, STEP1 shows positions and STEP2 shows values with the
        /// Marked flag. The other handled states bring back plain values.
        /// </summary>
        public override void ApplyExplanationState(ExplanatorState state, bool optimization)
        {
            if (optimization)
            {
                switch (state)
                {
                    case ExplanatorState.NO_EXPLANATION:
                        if (Arguments.GetBoolean(DIGITS_POSITION) || Arguments.GetBoolean(DIGITS_MARKED))
                        {
                            this.applyDigitValues(optimization, false);
                        }

                        break;

                    case ExplanatorState.STEP0:
                        // != binds tighter than ||, so this redraws when positions are showing or
                        // when the stored mark differs from the wanted Marked.
                        if (Arguments.GetBoolean(DIGITS_POSITION) || Arguments.GetBoolean(DIGITS_MARKED) != Marked)
                        {
                            this.applyDigitValues(optimization, Marked);
                        }

                        break;

                    case ExplanatorState.STEP1:
                        if (!Arguments.GetBoolean(DIGITS_POSITION) || Arguments.GetBoolean(DIGITS_MARKED) != Marked)
                        {
                            this.applyDigitPositions(optimization, Marked);
                        }

                        break;

                    case ExplanatorState.STEP2:
                        if (Arguments.GetBoolean(DIGITS_POSITION) || Arguments.GetBoolean(DIGITS_MARKED))
                        {
                            this.applyDigitValues(optimization, false);
                        }
                        break;

                    default:
                        break;
                }
            }
            else
            {
                switch (state)
                {
                    case ExplanatorState.NO_EXPLANATION:
                        if (Arguments.GetBoolean(DIGITS_POSITION) || Arguments.GetBoolean(DIGITS_MARKED))
                        {
                            this.applyDigitValues(optimization, false);
                        }

                        break;

                    case ExplanatorState.STEP0:
                        if (Arguments.GetBoolean(DIGITS_POSITION) || Arguments.GetBoolean(DIGITS_MARKED))
                        {
                            this.applyDigitValues(optimization, false);
                        }
                        break;

                    case ExplanatorState.STEP1:
                        // Without optimization, this branch redraws the positions on every call,
                        // with no check of the stored flags.
                        this.applyDigitPositions(optimization, Marked);
                        break;

                    case ExplanatorState.STEP2:
                        if (Arguments.GetBoolean(DIGITS_POSITION) || Arguments.GetBoolean(DIGITS_MARKED) != Marked)
                        {
                            this.applyDigitValues(optimization, Marked);
                        }

                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Shows the bit values of DIGITS, either plain with cleared backgrounds or highlighted
        /// through one of the two colouring routines. It then records that values, not positions,
        /// are on screen and whether they are marked.
        /// </summary>
        private void applyDigitValues(bool optimization, bool mark)
        {
            int[] values = Arguments.GetIntArray(DIGITS);
            if (!mark)
            {
                this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_3).SetText(this.getDigitString(values[0]));
                this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_2).SetText(this.getDigitString(values[1]));
                this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_1).SetText(this.getDigitString(values[2]));
                this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_0).SetText(this.getDigitString(values[3]));

                this.animateBitBackground(this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_3), false);
                this.animateBitBackground(this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_2), false);
                this.animateBitBackground(this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_1), false);
                this.animateBitBackground(this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_0), false);
            }
            else
            {
                if (!optimization)
                {
                    this.applyDigitColor(values);
                }
                else
                {
                    this.applyDigitColorOpt(values);
                }
            }

            // ApplyExplanationState compares against these two flags on its next call; without
            // them it would redraw or skip the wrong cases.
            Arguments.PutBoolean(DIGITS_MARKED, mark);
            Arguments.PutBoolean(DIGITS_POSITION, false);
        }

        /// <summary>
        /// Same as applyDigitValues, but shows the bit position numbers STARTING_DIGIT to
        /// STARTING_DIGIT+3 instead of the bit values; with STARTING_DIGIT 8, views digit_3 to
        /// digit_0 read 8, 9, 10 and 11.
        /// </summary>
        private void applyDigitPositions(bool optimization, bool mark)
        {
            // Bundle.GetInt without a default returns 0 when the key is missing.
            int firstDigit = Arguments.GetInt(STARTING_DIGIT);
            if (!mark)
            {
                this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_3).SetText(this.getDigitString(firstDigit));
                this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_2).SetText(this.getDigitString(firstDigit + 1));
                this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_1).SetText(this.getDigitString(firstDigit + 2));
                this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_0).SetText(this.getDigitString(firstDigit + 3));

                this.animateBitBackground(this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_3), false);
                this.animateBitBackground(this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_2), false);
                this.animateBitBackground(this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_1), false);
                this.animateBitBackground(this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_0), false);
            }
            else
            {
                if (!optimization)
                {
                    int[] values = new int[] { firstDigit, firstDigit + 1, firstDigit + 2, firstDigit + 3 };
                    this.applyDigitColor(values);
                }
                else
                {
                    int[] values = new int[] { firstDigit, firstDigit + 1, firstDigit + 2, firstDigit + 3 };
                    this.applyDigitColorOpt(values);
                }
            }

            Arguments.PutBoolean(DIGITS_MARKED, mark);
            Arguments.PutBoolean(DIGITS_POSITION, true);
        }

        /// <summary>
        /// Highlights all four views at once: each gets the explanation colour for its own text and
        /// an animated background.
        /// </summary>
        private void applyDigitColor(int[] values)
        {
            Helper.FontManager.applyExplanationColor(
                this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_3), 
                this.getDigitString(values[0]));

            Helper.FontManager.applyExplanationColor(
                this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_2), 
                this.getDigitString(values[1]));

            Helper.FontManager.applyExplanationColor(
                this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_1), 
                this.getDigitString(values[2]));

            Helper.FontManager.applyExplanationColor(
                this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_0), 
                this.getDigitString(values[3]));

            this.animateBitBackground(this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_3), true);
            this.animateBitBackground(this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_2), true);
            this.animateBitBackground(this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_1), true);
            this.animateBitBackground(this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_0), true);
        }

        /// <summary>
        /// Highlights at most two views: one of the lower pair (digit_3, digit_2) chosen by
        /// getLowestOne, and one of the upper pair (digit_1, digit_0) chosen by getHighestOne. The
        /// chosen view is coloured and given a background, and its partner gets its entry back as
        /// plain text. A result outside 0 to 1, or 2 to 3, leaves that pair unchanged. values holds
        /// bit values or positions, depending on the caller.
        /// </summary>
        private void applyDigitColorOpt(int[] values)
        {
            int iLowestOne = this.getLowestOne();
            int iHighestOne = this.getHighestOne();

            if (iLowestOne.Equals(0))
            {
                this.animateBitBackground(this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_3), true);
                Helper.FontManager.applyExplanationColor(
                    this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_3), 
                    this.getDigitString(values[0]));

                this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_2).SetText(values[1].ToString());
            }

            if (iLowestOne.Equals(1))
            {
                this.animateBitBackground(this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_2), true);
                Helper.FontManager.applyExplanationColor(
                    this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_2), 
                    this.getDigitString(values[1]));

                this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_3).SetText(values[0].ToString());
            }

            if (iHighestOne.Equals(2))
            {
                this.animateBitBackground(this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_1), true);
                Helper.FontManager.applyExplanationColor(
                    this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_1), 
                    this.getDigitString(values[2]));

                this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_0).SetText(values[3].ToString());
            }

            if (iHighestOne.Equals(3))
            {
                this.animateBitBackground(this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_0), true);
                Helper.FontManager.applyExplanationColor(
                    this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_0), 
                    this.getDigitString(values[3]));

                this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_1).SetText(values[2].ToString());
            }
        }
    }
}

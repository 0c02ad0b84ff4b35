/*
 * Shows one segment of a guessed number as a single hexadecimal digit in the middle of a row of
 * seven switchers, with the hex values of neighbouring segments on either side. The guess value is
 * rebuilt from a status string in the arguments, and its per-segment values are cached once when
 * the view is built. ApplyInGameExplanationStep highlights the digit and writes its weighted
 * decimal value into segmentResult. ApplyExplanationState swaps the centre between the hex digit
 * and the segment's position number, keeping DIGITS_MARKED and DIGITS_POSITION in Arguments to
 * avoid needless redraws.
 */
namespace GuessBinaryAndroidApp.Activities.GuessActivity
{
    using System;
    using System.Collections.Generic;

    using Android.OS;
    using Android.Views;
    using Android.Widget;

    using GuessBinarySharedLib.Model;

    using static GuessBinaryAndroidApp.Activities.Helper.Explanator;

    public class SegmentHex : SegmentFragment
    {
        private GuessValueBase guessValue;

        /// <summary>
        /// The seven switchers in the order used for neighbour offsets; index 3 (Count / 2) is the
        /// active view.
        /// </summary>
        private List<TextSwitcher> hexViews;

        private TextSwitcher activeView;

        /// <summary>
        /// Hex source for the neighbours: one entry per segment, NumberOfDigits / 4 in all, filled
        /// once in InitGui.
        /// </summary>
        private List<long> segmentValues;

        public static SegmentFragment NewInstance
            (StateController.State activityState, GuessValueBase guessValue, ushort segmentPosition, bool inGameExplanationStarts)
        {
            return SegmentFragment.NewInstance(new SegmentHex(), activityState, guessValue, segmentPosition, inGameExplanationStarts);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View fragmentView = inflater.Inflate(Resource.Layout.segment_hex, container, false);

            // Has to be set before InitGui, which reads the setup and the segment values from it.
            this.guessValue = new GuessBinarySharedLib.Model.GuessValueBase(Arguments.GetString(GUESS_VALUE_FULLSTATUS));
            this.InitGui(fragmentView);
            this.RestoreState();
            // Replays the stored activity state as both the old and the new state, so the view
            // matches it without a real transition.
            this.proceedStateChange(
                (StateController.State)Arguments.GetInt(ATTACHED_ACTIVITY_STATE),
                (StateController.State)Arguments.GetInt(ATTACHED_ACTIVITY_STATE));
            if (Arguments.GetBoolean(FIRST_CREATION, true))
            {
                Arguments.PutBoolean(FIRST_CREATION, false);
            }

            return fragmentView;
        }

        protected override void InitGui(View fragmentView)
        {
            base.InitGui(fragmentView);

            this.hexViews = new List<TextSwitcher>();
            this.hexViews.Add(fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_hex_value_0));
            this.hexViews.Add(fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_hex_value_1));
            this.hexViews.Add(fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_0));
            this.hexViews.Add(fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_hex_value_3));
            this.hexViews.Add(fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_1));
            this.hexViews.Add(fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_2));
            this.hexViews.Add(fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_bin_digit_3));
            // segment_hex_value_3 is also the fourth list entry, so it sits at index 3, the
            // zero-offset slot in DisplaySurroundingHexValues.
            this.activeView = fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_hex_value_3);

            var textSwitchHelper = Helper.TextSwitchHelper.getInstance();
            foreach (var hexView in this.hexViews)
            {
                textSwitchHelper.initTextSwitcher(
                    this.Activity,
                    hexView,
                    this.Resources.GetDimension(Resource.Dimension.medium_letter_size),
                    GravityFlags.Center,
                    Resource.Animation.fade_in,
                    Resource.Animation.fade_out,
                    true);

                textSwitchHelper.applyAnimations(
                    hexView, Resource.Animation.push_inside_top, Resource.Animation.push_outside_bottom);

                textSwitchHelper.applyNumberFont(hexView);
                // Every switcher starts in the inactive colour; only the active view is set back
                // to normal below.
                textSwitchHelper.applyInactiveFontColor(hexView);
            }

            textSwitchHelper.applyNormalFontColor(this.activeView);

            this.segmentValues = new List<long>();
            // Integer division: 16 digits give 4 segments, and digits beyond a multiple of four
            // get no cached segment.
            for (int i = 0; i < this.guessValue.Setup.NumberOfDigits / 4; i++)
            {
                this.segmentValues.Add(this.guessValue.GetSegmentValue(i));
            }

            ((TextView)this.activeView.CurrentView).Text = this.guessValue.GetSegmentValue(Arguments.GetInt(SEGMENT_POSITION)).ToString("X");
            // The centre shows the segment at SEGMENT_POSITION in hex, written straight into the
            // current view so it appears without animation. The neighbours then follow the same
            // way.
            this.DisplaySurroundingHexValues(false);
        }

        /// <summary>
        /// Fills each non-active switcher with the segment at its offset from the centre: view i
        /// shows segment SEGMENT_POSITION + (i - 3). With SEGMENT_POSITION 2 and 4 segments, views
        /// 1, 2 and 4 show segments 0, 1 and 3, while views 0, 5 and 6 fall outside 0 to 3 and keep
        /// whatever text they had.
        /// </summary>
        private void DisplaySurroundingHexValues(bool animate)
        {
            int guessPosition = Arguments.GetInt(SEGMENT_POSITION, 0);
            for (int i = 0; i < this.hexViews.Count; i++)
            {
                int print_pos = guessPosition + (i - (this.hexViews.Count / 2));
                if (this.segmentValues.Count > print_pos && print_pos >= 0 && !(this.hexViews[i].Equals(this.activeView)))
                {
                    // SetText plays the push animations; writing the current view directly updates
                    // the text without them.
                    if (animate)
                    {
                        this.hexViews[i].SetText(this.segmentValues[print_pos].ToString("X"));
                    }
                    else
                    {
                        ((TextView)this.hexViews[i].CurrentView).Text = this.segmentValues[print_pos].ToString("X");
                    }
                }
            }
        }

        /// <summary>
        /// Empties every switcher except the centre, so no hex neighbours stay beside the position
        /// number.
        /// </summary>
        private void HideSurroundingHexValues()
        {
            for (int i = 0; i < this.hexViews.Count; i++)
            {
                if (!(this.hexViews[i].Equals(this.activeView)))
                {
                    this.hexViews[i].SetText(string.Empty);
                }
            }
        }

        public override void ApplyInGameExplanationStep(int step)
        {
            this.ApplyInGameExplanationAnimations(step);
            this.ApplyInGameExplanationDigits(step);
            this.ApplyInGameExplanationResult(step);
        }

        /// <summary>
        /// Steps 0 and 6 open and close the sequence and give segmentResult fade animations.
        /// </summary>
        private void ApplyInGameExplanationAnimations(int step)
        {
            switch (step)
            {
                case 0:
                case 6:
                    Helper.TextSwitchHelper.getInstance().applyAnimations(
                        this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segmentResult),
                        Resource.Animation.fade_in,
                        Resource.Animation.fade_out);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Steps 0 and 6 restore the plain hex digit without a background; steps 1 and 4 colour it
        /// and animate its background.
        /// </summary>
        private void ApplyInGameExplanationDigits(int step)
        {
            switch (step)
            {
                case 0:
                    this.activeView.SetText(this.GetHexValue());
                    this.animateBitBackground(this.activeView, false);
                    break;

                case 1:
                case 4:
                    Helper.FontManager.applyExplanationColor(this.activeView, this.GetHexValue());
                    this.animateBitBackground(this.activeView, true);
                    break;

                case 6:
                    this.activeView.SetText(this.GetHexValue());
                    this.animateBitBackground(this.activeView, false);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Steps 1 and 4 write the digit's weight as value × 16^(STARTING_DIGIT / 4), using integer
        /// division in the exponent. For example, CORRECT_VALUE 0xB5 with STARTING_DIGIT 4 gives
        /// "(B = 11)    11 x 16". A decimal value of 9 or less leaves out the bracketed conversion.
        /// Step 6 shows the formatted correct value and stores its unformatted digits under
        /// GUESS_RESULT.
        /// </summary>
        private void ApplyInGameExplanationResult(int step)
        {
            switch (step)
            {
                case 0:
                    this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segmentResult).SetText(string.Empty);
                    break;

                case 1:
                case 4:

                    string result = string.Empty;
                    if (this.GetDecValue() > 9)
                    {
                        result = "(" + GetHexValue() + " = " + 
                            this.GetDecValue().ToString() + ")    " + 
                            this.GetDecValue() + " x " + Math.Pow(16, Arguments.GetInt(STARTING_DIGIT, 0) / 4).ToString("#,0");
                    }
                    else
                    {
                        result = this.GetDecValue().ToString() + " x " + Math.Pow(16, Arguments.GetInt(STARTING_DIGIT, 0) / 4).ToString("#,0");
                    }

                    this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segmentResult).SetText(result);
                    break;

                case 6:
                    this.fragmentView.FindViewById<TextSwitcher>(Resource.Id.segmentResult).SetText(this.Arguments.GetLong(CORRECT_VALUE).ToString("#,0"));
                    Arguments.PutString(GUESS_RESULT, this.Arguments.GetLong(CORRECT_VALUE).ToString());
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// The optimization flag is not used here. NO_EXPLANATION and STEP0 restore the plain hex
        /// digit if positions or marks are showing, STEP1 always redraws the position, and STEP2
        /// shows the hex digit with the Marked flag when positions are showing or the stored mark
        /// differs.
        /// </summary>
        public override void ApplyExplanationState(ExplanatorState state, bool optimization)
        {
            switch (state)
            {
                case ExplanatorState.NO_EXPLANATION:
                    if (Arguments.GetBoolean(DIGITS_POSITION) || Arguments.GetBoolean(DIGITS_MARKED))
                    {
                        this.applyHexValue(false);
                    }

                    break;

                case ExplanatorState.STEP0:
                    if (Arguments.GetBoolean(DIGITS_POSITION) || Arguments.GetBoolean(DIGITS_MARKED))
                    {
                        this.applyHexValue(false);
                    }

                    break;

                case ExplanatorState.STEP1:
                    this.applyPosition(Marked);
                    break;

                case ExplanatorState.STEP2:
                    if (Arguments.GetBoolean(DIGITS_POSITION) || Arguments.GetBoolean(DIGITS_MARKED) != Marked)
                    {
                        this.applyHexValue(Marked);
                    }

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Shows the hex digit in the centre, coloured or plain, redisplays the neighbours with
        /// animation, and records the flags that ApplyExplanationState checks next time.
        /// </summary>
        private void applyHexValue(bool mark)
        {
            if (mark)
            {
                Helper.FontManager.applyExplanationColor(fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_hex_value_3), this.GetHexValue());
            }
            else
            {
                fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_hex_value_3).SetText(this.GetHexValue());
            }

            this.DisplaySurroundingHexValues(true);
            this.animateBitBackground(fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_hex_value_3), mark);
            Arguments.PutBoolean(DIGITS_MARKED, mark);
            Arguments.PutBoolean(DIGITS_POSITION, false);
        }

        /// <summary>
        /// Replaces the centre with the segment position number, clears the neighbours, and records
        /// that a position is on screen.
        /// </summary>
        private void applyPosition(bool mark)
        {
            if (mark)
            {
                Helper.FontManager.applyExplanationColor(fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_hex_value_3), Arguments.GetInt(SEGMENT_POSITION, 0).ToString());
            }
            else
            {
                fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_hex_value_3).SetText(Arguments.GetInt(SEGMENT_POSITION, 0).ToString());
            }

            this.HideSurroundingHexValues();
            this.animateBitBackground(fragmentView.FindViewById<TextSwitcher>(Resource.Id.segment_hex_value_3), mark);
            Arguments.PutBoolean(DIGITS_MARKED, mark);
            Arguments.PutBoolean(DIGITS_POSITION, true);
        }

        /// <summary>
        /// Shifts the correct value right by STARTING_DIGIT bits and prints everything above that
        /// point in hex, so higher bits stay in the text: 0x2B5 shifted by 4 gives "2B".
        /// </summary>
        private string GetHexValue()
        {
            long correctValue = Arguments.GetLong(CORRECT_VALUE, 0);
            int startingDigit = Arguments.GetInt(STARTING_DIGIT, 0);

            return (correctValue >> startingDigit).ToString("X");
        }

        /// <summary>
        /// Same shift as GetHexValue, returned as a number; the result step compares it with 9 to
        /// decide whether to add the hex-to-decimal bracket.
        /// </summary>
        private long GetDecValue()
        {
            long correctValue = Arguments.GetLong(CORRECT_VALUE, 0);
            int startingDigit = Arguments.GetInt(STARTING_DIGIT, 0);

            return correctValue >> startingDigit;
        }
    }
}

/*
 * Builds the row of segment fragments for a guess and keeps the marked segment, the per-segment
 * results and the shown total in step. InitSegments picks a binary, base-4 or hex fragment for
 * each group of four digits. It adds each fragment under its index as tag and counts it in
 * NumberOfSegments. Every later method finds segments again by the tags "0" up to NumberOfSegments
 * - 1, so InitSegments must run first. Marking goes through markSegment, which reports each mark
 * to the delegate given at construction. Segment results are summed into the shared GuessValue and
 * into the result TextSwitcher, which direct value entry also writes.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Widget;
using GuessBinarySharedLib.Model;
using GuessBinaryAndroidApp.Activities.Helper;

namespace GuessBinaryAndroidApp.Activities.GuessActivity
{
    public class SegmentManager
    {
        /// <summary>
        /// Receives the segment just marked; markSegment calls it on every mark, including a repeat
        /// mark of the same segment.
        /// </summary>
        public delegate void SegmentMarkedDelegate(SegmentFragment segmentfragment);

        Activity activity;
        /// <summary>
        /// Shared guess model: updateResultFromSegments and submitValueToResult both write
        /// GuessedValue into it.
        /// </summary>
        GuessValueBase GuessValue;
        /// <summary>
        /// Number of segment fragments added by InitSegments; it bounds every tag lookup loop in
        /// this class.
        /// </summary>
        public int NumberOfSegments { get; set; }
        SegmentMarkedDelegate segmentMarkedDelegate;

        public SegmentManager(Activity activity, GuessValueBase guessValue, SegmentMarkedDelegate segmentMarkedDelegate)
        {
            this.activity = activity;
            this.GuessValue = guessValue;
            this.segmentMarkedDelegate = segmentMarkedDelegate;
        }

        public List<SegmentFragment> InitSegments(GuessValueBase guessValue, StateController.State state, bool inGameExplanationStarts)
        {
            List<SegmentFragment> segmentFragments = new List<SegmentFragment>();

            // One segment per four digits, by integer division: 8 digits give 2 segments and 16
            // give 4, while a remainder below four adds no segment.
            for (ushort i = 0; i < guessValue.Setup.NumberOfDigits / 4; i++)
            {
                SegmentFragment segment;
                // Bases 2 and 4 get their own segment types; any other base falls through to the
                // hex segment.
                if (guessValue.Setup.ValueBase == 2)
                {
                    segment = SegmentBin.NewInstance(state, guessValue, i, inGameExplanationStarts);
                }
                else if (guessValue.Setup.ValueBase == 4)
                {
                    segment = SegmentQua.NewInstance(state, guessValue, i, inGameExplanationStarts);
                }
                else
                {
                    segment = SegmentHex.NewInstance(state, guessValue, i, inGameExplanationStarts);
                }

                segmentFragments.Add(segment);
            }

            //as we want to add the Segments in reverseorder, we need to add them to a fitting layout each, as we want to keep them inbeween each other

            List<LinearLayout> layouts = new List<LinearLayout>();
            // Four containers hold two segments each: index i goes to layouts[i / 2], so segments
            // 0 and 1 land in linearLayoutSF78 and segments 6 and 7 in linearLayoutSF12.
            layouts.Add(activity.FindViewById<LinearLayout>(Resource.Id.linearLayoutSF78));
            layouts.Add(activity.FindViewById<LinearLayout>(Resource.Id.linearLayoutSF56));
            layouts.Add(activity.FindViewById<LinearLayout>(Resource.Id.linearLayoutSF34));
            layouts.Add(activity.FindViewById<LinearLayout>(Resource.Id.linearLayoutSF12));

            FragmentTransaction ft;

            ft = activity.FragmentManager.BeginTransaction();
            ft.SetCustomAnimations(Resource.Animator.short_jump_animation, Resource.Animator.slide_out_left);
            // Adds from the highest index down, so in each shared container the higher-indexed
            // segment is added before the lower one. The tag is the index as text, and every later
            // lookup relies on it.
            for (int i = segmentFragments.Count - 1; i >= 0; i--)
            {
                // With exactly three segments, index 2 goes to the center container instead of
                // layouts[1].
                if (segmentFragments.Count == 3 && i == 2)
                {
                    ft.Add(activity.FindViewById<LinearLayout>(Resource.Id.linearLayoutCenter).Id, segmentFragments[i], i.ToString());
                }
                else
                {
                    ft.Add(layouts[i / 2].Id, segmentFragments[i], i.ToString());
                }
                // Counts up from its current value once per added fragment.
                NumberOfSegments++;
            }

            ft.Commit();

            return segmentFragments;
        }

        public SegmentFragment GetMarkedSegment()
        {
            // Returns the first marked segment in tag order, or null when none is marked; every
            // tag below NumberOfSegments is expected to be present.
            for (int i = 0; i < NumberOfSegments; i++)
            {
                SegmentFragment segment = activity.FragmentManager.FindFragmentByTag<SegmentFragment>(i.ToString());
                if (segment.Marked)
                {
                    return segment;
                }
            }

            return null;
        }

        public void markSegment(SegmentFragment segmentFragment)
        {
            SegmentFragment oldMark = GetMarkedSegment();

            // Unmarks the previous segment only when a different one is chosen, so at most one
            // segment stays marked; the delegate below runs either way.
            if (oldMark == null || !oldMark.Equals(segmentFragment))
            {
                if (oldMark != null)
                {
                    oldMark.Marked = false;
                }

                segmentFragment.Marked = true;
            }

            segmentMarkedDelegate(segmentFragment);
        }

        public void submitValueToSegment(string value)
        {
            SegmentFragment segment = GetMarkedSegment();
            // Does nothing when no segment is marked.
            if (segment != null)
            {
                segment.Result = value;
            }

        }

        public void submitValueToResult(string value)
        {
            // The value is read as the "#,0" text the keypad writes; an empty string counts as zero.
            if (value.Length > 0)
            {
                GuessValue.GuessedValue = UInt64.Parse(value, System.Globalization.NumberStyles.AllowThousands);
            }
            else
            {
                GuessValue.GuessedValue = 0;
            }

            // Shows the raw input text as given, not a reformatted number.
            TextSwitcher ts = activity.FindViewById<TextSwitcher>(Resource.Id.resultValueTextSwitcher);
            ts.SetText(value);
        }

        public void acceptValue(GuessValueSetup setup)
        {
            // Moves the mark first, so the delegate fires for the next segment before the total is
            // recomputed.
            MarkNextSegment();
            updateResultFromSegments(setup);
        }

        public void MarkNextSegment()
        {
            SegmentFragment oldMark = GetMarkedSegment();
            if (oldMark != null)
            {
                // Segment tags are their indices, so the next segment is tag + 1. The last segment
                // is marked again instead, which still fires the delegate. Nothing happens when no
                // segment is marked.
                var oldMarkInt = int.Parse(oldMark.Tag);
                if (oldMarkInt < NumberOfSegments - 1)
                {
                    markSegment(activity.FragmentManager.FindFragmentByTag<SegmentFragment>((oldMarkInt + 1) + ""));
                }
                else
                {
                    markSegment(oldMark);
                }
            }
        }

        public void applyResultView(StateController.State oldState, StateController.State newState)
        {
            for (int i = 0; i < NumberOfSegments; i++)
            {
                SegmentFragment segment = activity.FragmentManager.FindFragmentByTag<SegmentFragment>(i + "");
                segment.proceedStateChange(oldState, newState);
            }
        }

        public void applyExplainView(StateController.State oldState, StateController.State newState, bool markLowestSegment)
        {
            // Starts with the last tag as a fallback. The loop overwrites it with each segment
            // whose guess is wrong, so it ends on the wrong segment with the highest tag, or on
            // the last segment when every guess is correct.
            SegmentFragment lowestMistake = activity.FragmentManager.FindFragmentByTag<SegmentFragment>((NumberOfSegments - 1) + "");
            for (int i = 0; i < NumberOfSegments; i++)
            {
                SegmentFragment segment = activity.FragmentManager.FindFragmentByTag<SegmentFragment>(i + "");
                segment.proceedStateChange(oldState, newState);
                if (!segment.isSegmentGuessCorrect())
                {
                    lowestMistake = segment;
                }
            }

            if (markLowestSegment)
            {
                markSegment(lowestMistake);
            }
        }

        public void ApplyExplanationState(Explanator.ExplanatorState state, bool optimization)
        {
            for (int i = 0; i < NumberOfSegments; i++)
            {
                SegmentFragment segment = activity.FragmentManager.FindFragmentByTag<SegmentFragment>(i + "");
                segment.ApplyExplanationState(state, optimization);
            }
        }

        public void ApplyInGameExplanationStep(int step, int maxSteps)
        {
            // The first step (0) and the last step (maxSteps) go to every segment and refresh the
            // total; steps in between reach only the marked segment, so one must be marked.
            if (maxSteps == step || step == 0)
            {
                for (int i = 0; i < NumberOfSegments; i++)
                {
                    SegmentFragment segment = activity.FragmentManager.FindFragmentByTag<SegmentFragment>(i + "");
                    segment.ApplyInGameExplanationStep(step);
                }
                // A fresh GuessValueSetup is passed instead of the game's setup, so the Insane
                // check in updateResultFromSegments sees that object's default input method.
                updateResultFromSegments(new GuessValueSetup());
            }
            else
            {
                GetMarkedSegment().ApplyInGameExplanationStep(step);                
            }
        }

        /// <summary>
        /// Adds up each segment's "#,0" result. Each segment's result is expected to hold its value
        /// at its own position already, so a plain sum gives the whole number. Summing into UInt64
        /// does not check for overflow.
        /// </summary>
        public void updateResultFromSegments(GuessValueSetup setup)
        {
            // Insane input skips the sum and leaves GuessedValue as last set elsewhere, for
            // example by submitValueToResult.
            if (setup.SelectedInputMethod == GuessValueSetup.InputMethod.Insane)
            {
                return;
            }

            UInt64 result = 0;
            for (int i = 0; i < NumberOfSegments; i++)
            {
                // Empty results count as zero. Example, with comma grouping: results "240" and
                // "3,840" parse to 240 and 3840, which sum to 4080 and show as "4,080".
                if (activity.FragmentManager.FindFragmentByTag<SegmentFragment>(i + "").Result.Length > 0)
                {
                    result += UInt64.Parse(activity.FragmentManager.FindFragmentByTag<SegmentFragment>(i + "").Result, System.Globalization.NumberStyles.AllowThousands);
                }
            }
            GuessValue.GuessedValue = result;

            // Compares the formatted total with the visible text, so the switcher changes text,
            // and runs its change animation, only when the number differs.
            if (!result.ToString("#,0").Equals(((TextView)activity.FindViewById<TextSwitcher>(Resource.Id.resultValueTextSwitcher).CurrentView).Text))
            {
                activity.FindViewById<TextSwitcher>(Resource.Id.resultValueTextSwitcher).SetText(result.ToString("#,0"));
            }

        }
    }
}

/*
 * Plays a step-by-step explanation of a conversion, moving the segments and the "explainFragment"
 * through STEP0, STEP1, STEP2 and a final view, then back to NO_EXPLANATION. PlayExplanation
 * toggles automatic play, in which each part schedules the next one on a Handler after five
 * seconds while the explaining flag stays set. Forward and Rewind stop play and show a single
 * step. explanatorState holds the last shown step and is set at the end of each part, so checks at
 * the start of a part still see the previous step. The STEP0 part turns the conversion box
 * highlight on, and every way out of STEP0 turns it off again.
 */
using GuessBinaryAndroidApp.Activities.GuessActivity;
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using Android.Views;
using Android.Graphics.Drawables;

namespace GuessBinaryAndroidApp.Activities.Helper
{
    public class Explanator
    {
        /// <summary>
        /// Delay between automatic steps, in milliseconds (five seconds).
        /// </summary>
        private const int EXPLANATION_TIME = 5000;

        Activity activity;
        /// <summary>
        /// Created with no looper argument, so it posts to the looper of the thread that constructs
        /// the Explanator.
        /// </summary>
        Handler explainHandler;

        public enum ExplanatorState
        {
            NO_EXPLANATION,
            STEP0,
            STEP1,
            STEP2,
            STEP3
        }

        ExplanatorState explanatorState;
        /// <summary>
        /// True while automatic play is on; each part schedules its successor only while this
        /// holds.
        /// </summary>
        bool explaining;
        SegmentManager segmentManager;

        public Explanator(Activity activity, SegmentManager segmentManager)
        {
            this.activity = activity;
            this.segmentManager = segmentManager;
            explainHandler = new Handler();
        }

        public void PlayExplanation()
        {
            // Starts play at the step after the current one; calling again while playing stops it.
            if (!explaining)
            {
                explaining = true;
                switch (explanatorState)
                {
                    case ExplanatorState.NO_EXPLANATION:
                        PlayExplanationPart0();

                        break;
                    case ExplanatorState.STEP0:
                        PlayExplanationPart1();
                        break;

                    case ExplanatorState.STEP1:
                        PlayExplanationPart2();
                        break;

                    case ExplanatorState.STEP2:
                        PlayExplanationPart3();
                        break;
                }
            }
            else
            {
                stopExplanation();
            }

        }

        public void RewindExplanation()
        {
            // Stopping first means the part run below shows one step without scheduling the next.
            stopExplanation();

            // Steps back one place in the cycle NO_EXPLANATION, STEP0, STEP1, STEP2. From STEP1 it
            // shows STEP0, and from STEP0 it runs the final part, which resets to NO_EXPLANATION.
            switch (explanatorState)
            {
                case ExplanatorState.NO_EXPLANATION:
                    PlayExplanationPart2();
                    break;
                case ExplanatorState.STEP0:
                    PlayExplanationPart3();
                    break;

                case ExplanatorState.STEP1:
                    PlayExplanationPart0();
                    break;

                case ExplanatorState.STEP2:
                    PlayExplanationPart1();
                    break;
            }
        }

        public void ForwardExplanation()
        {
            stopExplanation();
            // Makes the same one-step advance that automatic play would make, but schedules
            // nothing.
            switch (explanatorState)
            {
                case ExplanatorState.NO_EXPLANATION:
                    PlayExplanationPart0();
                    break;
                case ExplanatorState.STEP0:
                    PlayExplanationPart1();
                    break;

                case ExplanatorState.STEP1:
                    PlayExplanationPart2();
                    break;

                case ExplanatorState.STEP2:
                    PlayExplanationPart3();
                    break;
            }
        }

        public void PlayExplanationPart0()
        {
            ExplainFragment explainFragment = activity.FragmentManager.FindFragmentByTag<ExplainFragment>("explainFragment");

            if (explainFragment != null)
            {
                // Highlights the conversion box; the later parts and cancelExplanation reverse the
                // highlight when leaving STEP0.
                animateConversionView(true);
                segmentManager.ApplyExplanationState(ExplanatorState.STEP0, explainFragment.optimizeExplanation());

                explainFragment.applyExplanationState(ExplanatorState.STEP0);

                if (explaining)
                {
                    explainHandler.PostDelayed(new Action(() =>
                    {
                        PlayExplanationPart1();
                    }), EXPLANATION_TIME);
                }
            }

            // Set even when no explain fragment exists, so the step sequence still advances.
            explanatorState = ExplanatorState.STEP0;
        }

        private void PlayExplanationPart1()
        {
            // The field still holds the previous step here, so the highlight is reversed only when
            // coming straight from STEP0, which keeps forward and reverse transitions paired.
            if (explanatorState.Equals(ExplanatorState.STEP0))
            {
                animateConversionView(false);
            }

            ExplainFragment explainFragment = activity.FragmentManager.FindFragmentByTag<ExplainFragment>("explainFragment");

            if (explainFragment != null)
            {
                explainFragment.applyExplanationState(ExplanatorState.STEP1);
                segmentManager.ApplyExplanationState(ExplanatorState.STEP1, explainFragment.optimizeExplanation());

                if (explaining)
                {
                    explainHandler.PostDelayed(new Action(() =>
                    {
                        PlayExplanationPart2();
                    }), EXPLANATION_TIME);
                }
            }
            explanatorState = ExplanatorState.STEP1;
        }

        private void PlayExplanationPart2()
        {

            if (explanatorState.Equals(ExplanatorState.STEP0))
            {
                animateConversionView(false);
            }

            ExplainFragment explainFragment = activity.FragmentManager.FindFragmentByTag<ExplainFragment>("explainFragment");

            if (explainFragment != null)
            {
                explainFragment.applyExplanationState(ExplanatorState.STEP2);
                segmentManager.ApplyExplanationState(ExplanatorState.STEP2, explainFragment.optimizeExplanation());

                if (explaining)
                {
                    explainHandler.PostDelayed(new Action(() =>
                    {
                        PlayExplanationPart3();
                    }), EXPLANATION_TIME);
                }
            }

            explanatorState = ExplanatorState.STEP2;

        }

        private void PlayExplanationPart3()
        {
            if (explanatorState.Equals(ExplanatorState.STEP0))
            {
                animateConversionView(false);
            }

            ExplainFragment explainFragment = activity.FragmentManager.FindFragmentByTag<ExplainFragment>("explainFragment");

            if (explainFragment != null)
            {
                // Segments return to their normal view while the fragment shows its final step.
                segmentManager.ApplyExplanationState(ExplanatorState.NO_EXPLANATION, explainFragment.optimizeExplanation());
                explainFragment.applyExplanationState(ExplanatorState.STEP3);

            }
            explanatorState = ExplanatorState.NO_EXPLANATION;

            // The final part always ends automatic play.
            stopExplanation();
        }

        public void stopExplanation()
        {
            explaining = false;
            // A null token removes every pending callback and message on this handler, which drops
            // any scheduled step.
            explainHandler.RemoveCallbacksAndMessages(null);
        }

        public void cancelExplanation()
        {
            if (explanatorState.Equals(ExplanatorState.STEP0))
            {
                animateConversionView(false);
            }

            stopExplanation();
            ExplainFragment explainFragment = activity.FragmentManager.FindFragmentByTag<ExplainFragment>("explainFragment");
            // Segments are reset only when a step was showing; the fragment, when present, is
            // animated to NO_EXPLANATION in both cases.
            if (!explanatorState.Equals(ExplanatorState.NO_EXPLANATION))
            {
                explanatorState = ExplanatorState.NO_EXPLANATION;
                // Without the explain fragment the segments are reset without the shortcut.
                segmentManager.ApplyExplanationState(ExplanatorState.NO_EXPLANATION, explainFragment != null && explainFragment.optimizeExplanation());
            }
            if (explainFragment != null)
            {
                explainFragment.animateSteps(explanatorState);
            }

        }

        /// <summary>
        /// true starts the conversion box background transition over 500 ms and false reverses it;
        /// the background must be a TransitionDrawable.
        /// </summary>
        private void animateConversionView(bool mark)
        {
            ImageView iv = activity.FindViewById<ImageView>(Resource.Id.cv_explain_box);
            if (mark)
            {
                ((TransitionDrawable)iv.Background).StartTransition(500);

            }
            else
            {
                ((TransitionDrawable)iv.Background).ReverseTransition(500);
            }

        }
    }
}

/*
 * Runs a timed walkthrough during 8-digit games. The activity is put into demo mode, and one step
 * is posted every EXPLANATION_TIME ms on a Handler. Each step either shows a stage through
 * SegmentManager, moves to the next segment, or has the input fragment mark the correct value,
 * until the last step animates the cancel button. EndInGameExplanation drops any pending steps and
 * restores the game.
 */
using System;
using Android.Content;
using Android.OS;
using GuessBinaryAndroidApp.Activities.GuessActivity;
using GuessBinarySharedLib.Model;
using Java.Lang;
using GuessBinaryPCL.Model;
using Object = Java.Lang.Object;


namespace GuessBinaryAndroidApp.Helper
{
    public class InGameExplanator
    {
         /// <summary>
         /// Delay between steps in milliseconds, as Handler.PostDelayed expects.
         /// </summary>
         private const int EXPLANATION_TIME = 3000;

        private Activities.GuessActivity.GuessActivity activity;
        private Handler explainHandler;
        private int numberOfExplanationSteps;
        private int explanationStep;
        private SegmentManager segmentManager;

        private GuessValueSetup Setup;


        public InGameExplanator(Activities.GuessActivity.GuessActivity activity, SegmentManager segmentManager, GuessValueSetup setup)
        {
            this.activity = activity;
            this.segmentManager = segmentManager;
            // Handler() binds to the looper of the thread that creates it, so the explanator must
            // be created on the UI thread for its steps to run there.
            explainHandler = new Handler();
            Setup = setup;
            CalculateNumberOfSteps(setup);
        }

        private void CalculateNumberOfSteps(GuessValueSetup setup)
        {
            // Base 2 gets 12 steps, base 4 gets 8 and base 16 gets 6; any other base leaves the
            // count at 0, and then a single step runs before AnimateCancelDemoButton.
            if (setup.ValueBase.Equals(2))
            {
                numberOfExplanationSteps = 12;
            }

            if (setup.ValueBase.Equals(4))
            {
                numberOfExplanationSteps = 8;
            }

            if (setup.ValueBase.Equals(16))
            {
                numberOfExplanationSteps = 6;
            }
        }

        /// <summary>
        /// Checks if the ingame explanation should be applied. It should be applied, if the game has
        /// 8 digits (this is where most people fail), the game is not in Insane input mode and in this 
        /// GuessBase mode there havn't been 2 explanations, yet. If all these are true, the explanation is
        /// is started.
        /// </summary>
        /// <returns></returns>
        public bool HandlePossibleInGameExplanation()
        {
            // Insane input is excluded, so the walkthrough only runs for the input methods that
            // can mark the correct value.
            if (Setup.NumberOfDigits == 8 && (!Setup.SelectedInputMethod.Equals(GuessValueSetup.InputMethod.Insane)))
            {
                // There is one counter per base, for example numberOfInGameExplanations2 for
                // binary, so each base shows the walkthrough at most twice.
                string KEY = "numberOfInGameExplanations" + Setup.ValueBase.ToString();
                if (PreferenceHelper.Prefs.GetInt(KEY, 0) < 2)
                {
                    PreferenceHelper.Prefs.SetInt(KEY, PreferenceHelper.Prefs.GetInt(KEY, 0) + 1);
                    StartInGameExplanation();
                    return true;
                }
            }
            return false;
        }

        public void StartInGameExplanation()
        {
            // The first step is delayed too, so nothing changes for EXPLANATION_TIME after demo
            // mode starts.
            explanationStep = 1;
            activity.ToggleDemo(true);
            explainHandler.PostDelayed(() =>
            {
                ApplyExplanationStep();
            }, EXPLANATION_TIME);
        }

        public void EndInGameExplanation()
        {
            // Passing null removes every pending callback on this handler and stops the step chain
            // wherever it is.
            explainHandler.RemoveCallbacksAndMessages(null);
            activity.ToggleDemo(false);
            Android.App.Fragment inputFrag = activity.FragmentManager.FindFragmentByTag("inputFragment");
            if (inputFrag != null)
            {
                ((IInputFragment)inputFrag).ToggleCheckButton(true);
            }

            // explanationStep holds the last step applied. From numberOfExplanationSteps - 1
            // upward the final stage is applied; otherwise the segments are set back to stage 0.
            if (explanationStep >= numberOfExplanationSteps - 1)
            {
                segmentManager.ApplyInGameExplanationStep(numberOfExplanationSteps, numberOfExplanationSteps);
            }
            else
            {
                segmentManager.ApplyInGameExplanationStep(0, numberOfExplanationSteps);
            }
        }

        private void ApplyExplanationStep()
        {
            // Trace for 12 steps: step 5 meets (5+1)*2 == 12 and marks the correct value, step 6
            // meets 6*2 == 12 and marks the next segment, and step 11 marks the correct value
            // again; every other step goes to ApplyInGameExplanationStep.
            if (explanationStep * 2 == numberOfExplanationSteps)
            {
                segmentManager.MarkNextSegment();
            }
            else if ((explanationStep == numberOfExplanationSteps - 1) || ((explanationStep + 1) * 2) == numberOfExplanationSteps)
            {
                Android.App.Fragment inputFrag = activity.FragmentManager.FindFragmentByTag("inputFragment");
                if (inputFrag != null)
                {
                    ((IInputFragment)inputFrag).MarkCorrectValue();
                }
            }
            else
            {
                segmentManager.ApplyInGameExplanationStep(explanationStep, numberOfExplanationSteps);
            }

            // The increment happens inside the posted lambda, so explanationStep always equals the
            // step last applied, which EndInGameExplanation relies on.
            if (explanationStep < numberOfExplanationSteps - 1)
            {
                explainHandler.PostDelayed(() =>
                {
                    explanationStep++;
                    ApplyExplanationStep();
                }, EXPLANATION_TIME);
            }
            else
            {
                // After the final step nothing more is posted; the cancel-demo button is animated
                // instead.
                activity.AnimateCancelDemoButton();
            }
        }
    }
}

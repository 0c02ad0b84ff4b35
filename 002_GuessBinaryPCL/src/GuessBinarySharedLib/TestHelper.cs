/*
 * Test support that works through the ProfileManagerBase singleton, so the profile manager must be
 * initialised first. ClearTestData empties the stored profile. AddScore spreads a total over game
 * type and input method combinations, giving each in turn the points its achievement needs until
 * the remainder fits into one submission. GetSetupFromGameType builds the GuessValueSetup for a
 * combination, so the needed points and the submission use the same digit count, base and input
 * method.
 */
using System;
using GuessBinaryPCL.Model;
using GuessBinarySharedLib.Model;
using GuessBinaryPCL.ViewController;
using GuessBinarySharedLib.ViewController;

namespace GuessBinarySharedLib
{
    public static class TestHelper
    {
        public static void ClearTestData()
        {
            var profManager = ProfileManagerBase.Instance;

            profManager.DeleteProfileData();
        }

        public static void AddScore(long scoreToAdd)
        {
            var profManager = ProfileManagerBase.Instance;

            // Enum.GetValues returns members in ascending order of their values, so combinations
            // are filled in that order, with the input method varying fastest.
            foreach (GuessBinaryPCL.ViewController.ProfileManagerBase.GameType gameType in Enum.GetValues(typeof(GuessBinaryPCL.ViewController.ProfileManagerBase.GameType)))
            {
                // the 3 input modes
                foreach (GuessValueSetup.InputMethod inputMethod in Enum.GetValues(typeof(GuessValueSetup.InputMethod)))
                {
                    GuessValueSetup currentSetup = GetSetupFromGameType(gameType, inputMethod);                    

                    // The points needed to earn the achievement for this exact setup.
                    var scorePerSolution = ProfileManagerBase.GetScorePointsNeededForAchievement(currentSetup);

                    // Example with 2500 to add and 1000 per setup: the first two setups get 1000
                    // each, leaving 500. That is not more than 1000, so the third setup gets 500
                    // and the method returns. A total equal to one setup's need goes entirely to
                    // that setup. If the total exceeds what all combinations need together, the
                    // loops end and the rest is never submitted.
                    if (scoreToAdd > scorePerSolution)
                    {
                        profManager.SubmitScore(currentSetup, scorePerSolution);
                        scoreToAdd -= scorePerSolution;
                    } else
                    {
                        // the last value
                        profManager.SubmitScore(currentSetup, Convert.ToInt32(scoreToAdd));
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Binary4 needs no case: a new setup is base 2 with 4 digits.
        /// </summary>
        public static GuessValueSetup GetSetupFromGameType(GuessBinaryPCL.ViewController.ProfileManagerBase.GameType gameType, GuessValueSetup.InputMethod inputMethod)
        {
            // The input method comes from the argument; the switch sets only the digit count and
            // base. Any game type without a case keeps the setup's defaults.
            GuessValueSetup gameSetup = new GuessValueSetup() { SelectedInputMethod = inputMethod };

            switch (gameType)
            {
                case GuessBinaryPCL.ViewController.ProfileManagerBase.GameType.Binary8:
                    gameSetup.NumberOfDigits = 8;
                    gameSetup.ValueBase = 2;
                    break;
                case GuessBinaryPCL.ViewController.ProfileManagerBase.GameType.Binary12:
                    gameSetup.NumberOfDigits = 12;
                    gameSetup.ValueBase = 2;
                    break;
                case GuessBinaryPCL.ViewController.ProfileManagerBase.GameType.Binary16:
                    gameSetup.NumberOfDigits = 16;
                    gameSetup.ValueBase = 2;
                    break;
                case GuessBinaryPCL.ViewController.ProfileManagerBase.GameType.Binary24:
                    gameSetup.NumberOfDigits = 24;
                    gameSetup.ValueBase = 2;
                    break;
                case GuessBinaryPCL.ViewController.ProfileManagerBase.GameType.Binary32:
                    gameSetup.NumberOfDigits = 32;
                    gameSetup.ValueBase = 2;
                    break;
                case GuessBinaryPCL.ViewController.ProfileManagerBase.GameType.Quat4:
                    gameSetup.NumberOfDigits = 4;
                    gameSetup.ValueBase = 4;
                    break;
                case GuessBinaryPCL.ViewController.ProfileManagerBase.GameType.Quat8:
                    gameSetup.NumberOfDigits = 8;
                    gameSetup.ValueBase = 4;
                    break;
                case GuessBinaryPCL.ViewController.ProfileManagerBase.GameType.Quat12:
                    gameSetup.NumberOfDigits = 12;
                    gameSetup.ValueBase = 4;
                    break;
                case GuessBinaryPCL.ViewController.ProfileManagerBase.GameType.Quat16:
                    gameSetup.NumberOfDigits = 16;
                    gameSetup.ValueBase = 4;
                    break;
                case GuessBinaryPCL.ViewController.ProfileManagerBase.GameType.Quat24:
                    gameSetup.NumberOfDigits = 24;
                    gameSetup.ValueBase = 4;
                    break;
                case GuessBinaryPCL.ViewController.ProfileManagerBase.GameType.Quat32:
                    gameSetup.NumberOfDigits = 32;
                    gameSetup.ValueBase = 4;
                    break;
                case GuessBinaryPCL.ViewController.ProfileManagerBase.GameType.Hex4:
                    gameSetup.NumberOfDigits = 4;
                    gameSetup.ValueBase = 16;
                    break;
                case GuessBinaryPCL.ViewController.ProfileManagerBase.GameType.Hex8:
                    gameSetup.NumberOfDigits = 8;
                    gameSetup.ValueBase = 16;
                    break;
                case GuessBinaryPCL.ViewController.ProfileManagerBase.GameType.Hex12:
                    gameSetup.NumberOfDigits = 12;
                    gameSetup.ValueBase = 16;
                    break;
                case GuessBinaryPCL.ViewController.ProfileManagerBase.GameType.Hex16:
                    gameSetup.NumberOfDigits = 16;
                    gameSetup.ValueBase = 16;
                    break;
                case GuessBinaryPCL.ViewController.ProfileManagerBase.GameType.Hex24:
                    gameSetup.NumberOfDigits = 24;
                    gameSetup.ValueBase = 16;
                    break;
                case GuessBinaryPCL.ViewController.ProfileManagerBase.GameType.Hex32:
                    gameSetup.NumberOfDigits = 32;
                    gameSetup.ValueBase = 16;
                    break;
            }

            return gameSetup;
        }
    }
}

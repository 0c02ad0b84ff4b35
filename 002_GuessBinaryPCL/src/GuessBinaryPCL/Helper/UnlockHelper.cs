/*
 * Decides whether game types, digit sizes, input methods and numerical systems are available. It
 * combines the achievement-based checks on ProfileManagerBase.Instance with preference flags that
 * UnlockFeature writes when a licence feature is granted. "unlockedFreeplay" unlocks everything,
 * "unlockedNumericalSystems" unlocks Hex4, Quat4 and higher numerical systems, and "test_freeplay"
 * acts like freeplay in some checks. PreferenceHelper.Prefs and ProfileManagerBase.Instance must
 * both be set first.
 */
using System;
using GuessBinaryPCL.ViewController;
using GuessBinaryPCL.Model;
using GuessBinarySharedLib.Model;

namespace GuessBinaryPCL.Helper
{
    /// <summary>
    /// Provides reference methods for unlocking certain game parameters like digit sizes, input modes, game modes etc.
    /// </summary>
    public static class UnlockHelper
    {
        /// <summary>
        /// Queries game and input unlock status and return an aggregated answer in order to unlock a mode
        /// </summary>
        /// <param name="gameType"></param>
        /// <returns></returns>
        public static bool IsGameModeUnlocked(ProfileManagerBase.GameType gameType)
        {
            ProfileManagerBase guessProfile = ProfileManagerBase.Instance;

            // The non-short-circuit | reads both flags every time, and either flag being set
            // unlocks every game type.
            bool isAllUnlocked = PreferenceHelper.Prefs.GetBool("test_freeplay", false) |
                             PreferenceHelper.Prefs.GetBool("unlockedFreeplay", false);

            // Hex4 and Quat4 are the only game types the numerical-systems flag also unlocks.
            // Every other type needs achievements or a freeplay flag.
            if (gameType.Equals(ProfileManagerBase.GameType.Hex4) || gameType.Equals(ProfileManagerBase.GameType.Quat4))
            {
                // Because | does not short-circuit, the achievement check always runs, even when a
                // flag already grants access.
                return guessProfile.IsGameTypeUnlockedThroughAchievements(gameType) |
                       isAllUnlocked |
                       PreferenceHelper.Prefs.GetBool("unlockedNumericalSystems", false);
            }

            return guessProfile.IsGameTypeUnlockedThroughAchievements(gameType) |
                   isAllUnlocked;
        }

        /// <summary>
        /// Returns true if all unlock variables are unlocked.
        /// </summary>
        /// <returns></returns>
        public static bool AreAllModesUnlocked()
        {
            bool isAllUnlocked = PreferenceHelper.Prefs.GetBool("test_freeplay", false) |
                             PreferenceHelper.Prefs.GetBool("unlockedFreeplay", false);
            bool allModesUnlocked = true;
            // Walks every defined GameType without stopping at the first locked one. It then also
            // requires the Pure and Insane input methods, for which either freeplay flag can stand
            // in.
            foreach (ProfileManagerBase.GameType gameType in Enum.GetValues(typeof(ProfileManagerBase.GameType)))
            {
                if (!IsGameModeUnlocked(gameType))
                {
                    allModesUnlocked = false;
                }
            }
            if (!ProfileManagerBase.Instance.IsInputMethodUnlocked(GuessValueSetup.InputMethod.Pure) && !isAllUnlocked)
            {
                allModesUnlocked = false;
            }
            if (!ProfileManagerBase.Instance.IsInputMethodUnlocked(GuessValueSetup.InputMethod.Insane) && !isAllUnlocked)
            {
                allModesUnlocked = false;
            }

            return allModesUnlocked;
        }

        /// <summary>
        /// Queries a profile's input unlock status
        /// </summary>
        /// <param name="inputMethod"></param>
        /// <returns></returns>
        public static bool IsInputMethodUnlocked(GuessValueSetup.InputMethod inputMethod)
        {
            bool isAllUnlocked = PreferenceHelper.Prefs.GetBool("test_freeplay", false) |
                             PreferenceHelper.Prefs.GetBool("unlockedFreeplay", false);

            return ProfileManagerBase.Instance.IsInputMethodUnlocked(inputMethod) |
                   isAllUnlocked;
        }

        /// <summary>
        /// Queries a profile's next input mode unlocking status.
        /// </summary>
        /// <param name="setup"></param>
        /// <returns></returns>
        public static bool IsHigherInputMethodUnlocked(GuessValueSetup setup)
        {
            // Only "unlockedFreeplay" is read here, not "test_freeplay", unlike the game-type and
            // input-method checks above. The same holds for the digit-size and numerical-system
            // checks below.
            bool isAllUnlocked = PreferenceHelper.Prefs.GetBool("unlockedFreeplay", false);

            return ProfileManagerBase.Instance.IsHigherInputMethodUnlocked(setup) |
                   isAllUnlocked;
        }


        /// <summary>
        /// Returns if setup has unlocked bit size
        /// </summary>
        /// <param name="setup"></param>
        /// <returns></returns>
        public static bool IsNextDigitSizeUnlocked(GuessValueSetup setup)
        {
            bool isAllUnlocked = PreferenceHelper.Prefs.GetBool("unlockedFreeplay", false);

            return ProfileManagerBase.Instance.IsNextDigitSizeUnlocked(setup) |
                   isAllUnlocked;
        }

        /// <summary>
        /// Returns if next numerical system is unlocked.
        /// </summary>
        /// <param name="setup"></param>
        /// <returns></returns>
        public static bool IsHigherNumericalSystemUnlocked(GuessValueSetup setup)
        {
            bool isAllUnlocked = PreferenceHelper.Prefs.GetBool("unlockedFreeplay", false);
            // A numerical-systems licence alone is enough to report a higher base as unlocked.
            bool onlyNums = PreferenceHelper.Prefs.GetBool("unlockedNumericalSystems", false);

            return ProfileManagerBase.Instance.IsHigherNumericalSystemUnlocked(setup) |
                   isAllUnlocked | onlyNums;
        }

        /// <summary>
        /// Queries a profile to see if a digit mode is unlocked. Creates game setup and checks for unlock status.
        /// </summary>
        /// <param name="valueBase"></param>
        /// <param name="digits"></param>
        /// <returns></returns>
        public static bool IsDigitNumberUnlocked(uint valueBase, ushort digits)
        {
            // Builds a throwaway setup with only base and digit count set, so its GameType can be
            // checked through IsGameModeUnlocked.
            GuessValueSetup setup = new GuessValueSetup();
            setup.ValueBase = valueBase;
            setup.NumberOfDigits = digits;
            return IsGameModeUnlocked(setup.GameType);
        }

        public static ushort GetHighestUnlockedDigitNumber(uint valueBase)
        {
            // Sizes are tried from largest to smallest, so the first unlocked one is the highest.
            // For example, if 16 is the largest unlocked size for a base, 32 and 24 fail and 16 is
            // returned. When none pass, 4 is returned anyway.
            ushort[] numDigitsArray =
            {
                32,
                24,
                16,
                12,
                8,
                4
            };
            foreach (ushort current in numDigitsArray)
            {
                if (UnlockHelper.IsDigitNumberUnlocked(valueBase, current))
                {
                    return current;
                }
            }
            return 4;
        }
		
		/// <summary>
		/// Saves the unlock preference that belongs to the given feature.
		/// </summary>
		public static void UnlockFeature(EducationLicence.FeatureType feature)
		{
			// Each feature sets one preference flag to true, and nothing here clears it. A feature
			// value not listed writes nothing.
			switch(feature){
			case EducationLicence.FeatureType.REMOVE_ADS:
				{
					Model.PreferenceHelper.Prefs.SetBool("removeAds",true);
				}
				break;
			case EducationLicence.FeatureType.QAT_HEX:
				{
					Model.PreferenceHelper.Prefs.SetBool("unlockedNumericalSystems",true);
				}
				break;
			case EducationLicence.FeatureType.FREEPLAY:
				{
					Model.PreferenceHelper.Prefs.SetBool("unlockedFreeplay",true);
				}
				break;
			}
		}
    }
}

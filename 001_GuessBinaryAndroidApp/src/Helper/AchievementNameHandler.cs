using System;
using Android.Content;
using GuessBinarySharedLib.Model;
using Object = Java.Lang.Object;


namespace GuessBinaryAndroidApp.Helper
{
    /// <summary>
    /// Builds localized achievement and mode names. InitAchievementNameHandler must be called
    /// first, because every method reads the static context.
    /// </summary>
    public static class AchievementNameHandler
    {
        /// <summary>
        /// Should hold an application context, since it is kept for the life of the process.
        /// </summary>
        private static Context context;

        public static void InitAchievementNameHandler(Context appContext)
        {
            context = appContext;
        }

        /// <summary>
        /// Generates the achievement name for the game activity and the provided setup
        /// </summary>
        /// <returns>The achievement name.</returns>
        /// <param name="setup">Setup.</param>
        public static String GetAchievementName(GuessValueSetup setup, bool caps)
        {
            // Example: "BINARY 8-BIT ASSISTED" followed by the localized suffix, with the mode
            // name in the form built by GetModeName.
            String achievementName = "";
            achievementName = GetModeName(setup, caps);
            achievementName = achievementName + " " + context.GetString(Resource.String.solveachievement_suffix);
            return achievementName;
        }

        /// <summary>
        /// Generates the name of the game mode as it appears in the achievement text
        /// </summary>
        /// <returns>The mode name.</returns>
        /// <param name="setup">Setup.</param>
        public static String GetModeName(GuessValueSetup setup, bool caps)
        {
            // Format: base, then digit count, then input method, separated by spaces. The parts
            // are uppercased only when caps is set.
            String achievementName = "";
            achievementName += GetBaseName(setup.ValueBase, caps);
            achievementName += " ";
            achievementName += GetNumberOfDigitsName(setup.NumberOfDigits, caps);
            achievementName += " ";
            achievementName += GetInputmethodName(setup.SelectedInputMethod, caps);
            return achievementName;
        }

        /// <summary>
        /// Gets the name of a certain base
        /// </summary>
        /// <returns>The base name.</returns>
        /// <param name="valueBase">Value base.</param>
        public static String GetBaseName(uint valueBase, bool caps)
        {
            String achievementName = "";
            // Any base other than 2, 4 or 16 gives an empty name, leaving a leading space in the
            // mode name.
            if (valueBase.Equals(2u))
            {
                if (caps)
                {
                    achievementName += context.GetString(Resource.String.achievement_base_binary).ToUpper();
                }
                else
                {
                    achievementName += context.GetString(Resource.String.achievement_base_binary);
                }
            }
            else if (valueBase.Equals(4u))
            {
                if (caps)
                {
                    achievementName += context.GetString(Resource.String.achievement_base_quarternary).ToUpper();
                }
                else
                {
                    achievementName += context.GetString(Resource.String.achievement_base_quarternary);
                }
            }
            else if (valueBase.Equals(16u))
            {
                if (caps)
                {
                    achievementName += context.GetString(Resource.String.achievement_base_hexadecimal).ToUpper();
                }
                else
                {
                    achievementName += context.GetString(Resource.String.achievement_base_hexadecimal);
                }
            }

            return achievementName;
        }

        /// <summary>
        /// Gets the name of the game mode's number of digits
        /// </summary>
        /// <returns>The number of digits name.</returns>
        /// <param name="numberOfDigits">Number of digits.</param>
        public static String GetNumberOfDigitsName(UInt16 numberOfDigits, bool caps)
        {
            String achievementName = "";
            // The digit count comes first with a hyphen, e.g. "8-" followed by the size word.
            achievementName += numberOfDigits;
            achievementName += "-";
            if (caps)
            {
                achievementName += context.GetString(Resource.String.achievement_sizeprefix).ToUpper();
            }
            else
            {
                achievementName += context.GetString(Resource.String.achievement_sizeprefix);
            }
            return achievementName;
        }

        /// <summary>
        /// Gets the name of the game mode's inputmethod
        /// </summary>
        /// <returns>The inputmethod name.</returns>
        /// <param name="inputMethod">Input method.</param>
        public static String GetInputmethodName(GuessValueSetup.InputMethod inputMethod, bool caps)
        {
            String achievementName = "";
            if (inputMethod.Equals(GuessValueSetup.InputMethod.Assisted))
            {
                if (caps)
                {
                    achievementName += context.GetString(Resource.String.achievement_inputmethod_dropdown).ToUpper();
                }
                else
                {
                    achievementName += context.GetString(Resource.String.achievement_inputmethod_dropdown);
                }
            }
            else if (inputMethod.Equals(GuessValueSetup.InputMethod.Pure))
            {
                if (caps)
                {
                    achievementName += context.GetString(Resource.String.achievement_inputmethod_arrows).ToUpper();
                }
                else
                {
                    achievementName += context.GetString(Resource.String.achievement_inputmethod_arrows);
                }

            }
            else
            {
                if (caps)
                {
                    achievementName += context.GetString(Resource.String.achievement_inputmethod_number).ToUpper();
                }
                else
                {
                    achievementName += context.GetString(Resource.String.achievement_inputmethod_number);
                }
            }

            return achievementName;
        }
    }
}

/*
 * Saves the last chosen setup (base, digit count and input method) as three integer preferences
 * and rebuilds it later. When nothing is stored it falls back to base 2 with 4 digits.
 * PreferenceHelper.Prefs must be set before either call.
 */
using System;
using GuessBinarySharedLib.Model;
using GuessBinaryPCL.Model;

namespace GuessBinaryPCL.Helper
{
    public static class SetupHelper
    {
        public static void SaveSetup(GuessValueSetup setup)
        {
            PreferenceHelper.Prefs.SetInt(PreferenceHelper.LastBase, Convert.ToInt32(setup.ValueBase));
            PreferenceHelper.Prefs.SetInt(PreferenceHelper.LastDigits, setup.NumberOfDigits);
            PreferenceHelper.Prefs.SetInt(PreferenceHelper.LastInput, (int)setup.SelectedInputMethod);
        }

        public static GuessValueSetup LoadSetup()
        {
            GuessValueSetup setup = new GuessValueSetup();
            setup.ValueBase = 2;
            setup.NumberOfDigits = 4;
            setup.SelectedInputMethod = GuessValueSetup.InputMethod.Assisted;

            // Convert.ToUInt16 throws OverflowException if a stored value is negative or above
            // 65535.
            setup.ValueBase = Convert.ToUInt16(PreferenceHelper.Prefs.GetInt(PreferenceHelper.LastBase, 2));
            setup.NumberOfDigits = Convert.ToUInt16(PreferenceHelper.Prefs.GetInt(PreferenceHelper.LastDigits, 4));
            setup.SelectedInputMethod = (GuessValueSetup.InputMethod)PreferenceHelper.Prefs.GetInt(PreferenceHelper.LastInput, 0);

            return setup;
        }

        /// <summary>
        /// The stored setup when it is of the given base; else that base with its highest unlocked
        /// digit count and the stored input method.
        /// </summary>
        public static GuessValueSetup LoadSetup(uint valueBase)
        {
            GuessValueSetup setup = LoadSetup();
            // Switching base keeps the stored input method but replaces the digit count with the
            // largest count unlocked for the new base. For example, stored base 2 with a request
            // for 16 gives base 16 with GetHighestUnlockedDigitNumber(16) digits.
            if (setup.ValueBase != valueBase)
            {
                setup.ValueBase = valueBase;
                setup.NumberOfDigits = UnlockHelper.GetHighestUnlockedDigitNumber(valueBase);
            }
            return setup;
        }
    }
}

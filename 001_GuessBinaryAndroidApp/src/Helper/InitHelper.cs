/*
 * Runs the Android app's one-time start-up: it places the profile database in the personal folder
 * and hands its path to ProfileManager. It then initializes fonts, text switching, sound,
 * achievement names, preferences and analytics from the given Context, and points the shared audio
 * and preference holders at Android implementations.
 */
using Android.Content;

using GuessBinaryPCL.ViewController;
using System;
using System.IO;
using GuessBinaryAndroidApp.Activities.Helper;
using GuessBinaryAndroidApp.Helper.Audio;
using GuessBinaryPCL.Helper;
using GuessBinaryPCL.Model;

namespace GuessBinaryAndroidApp.Helper
{
    public static class InitHelper
    {
        private static bool _inited;

        public static void InitStuff(Context context)
        {
            // Later calls return at once; the flag is set before any step runs, so a step that
            // throws is not retried on a later call.
            if (_inited)
            {
                return;
            }

            _inited = true;

            var databasePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Profile.db3");

            ProfileManager.InitProfileManager(databasePath);
            FontManager.initFonts(context);
            TextSwitchHelper.initTextSwitchHelper(context);
            SoundManager.initSoundManager(context);

            AudioManager.MyAudioManager = SoundManager.GetInstance();

            AchievementNameHandler.InitAchievementNameHandler(context);
            PreferenceHelper.Prefs = SharedPreferencesHelper.GetInstance(context);
            AnalyticsHelperImpl.Init(context);
        }
    }
}

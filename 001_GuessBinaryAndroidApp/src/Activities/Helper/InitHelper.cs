/*
 * Sets up the app-wide services once from a context: it opens the profile database file in the
 * personal folder through the bundled SQLite provider, loads fonts, and stores the context for
 * text switchers, sounds and achievement names. It then installs the shared sound manager and the
 * shared-preferences helper into the cross-platform static hooks.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using GuessBinarySharedLib.ViewController;
using SQLitePCL;
using System.IO;
using GuessBinaryAndroidApp.Helper;
using GuessBinaryPCL.Model;
using GuessBinaryPCL.Helper;


namespace GuessBinaryAndroidApp.Activities.Helper
{
	public static class InitHelper
    {
        private static SQLite3Provider_e_sqlite3 sqlLitePlatformAndroid = new SQLite3Provider_e_sqlite3();
        public static void initStuff(Context context)
        {
            String dbPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), 
                "Profile.db3");        
            ProfileManager.InitProfileManager(sqlLitePlatformAndroid, dbPath);
            FontManager.initFonts(context);
            TextSwitchHelper.initTextSwitchHelper(context);
            SoundManager.initSoundManager(context);
            // GetInstance only constructs the singleton here. Audio is loaded later by
            // initSoundManager() from OnResume, which reads PreferenceHelper.Prefs, so Prefs must
            // be set (two lines below) before that happens.
            AudioManager.MyAudioManager = SoundManager.GetInstance();
            AchievementNameHandler.InitAchievementNameHandler(context);
            PreferenceHelper.Prefs = SharedPreferencesHelper.GetInstance(context);
        }
    }
}

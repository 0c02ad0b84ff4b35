/*
 * Posts a reminder notification on a chain of alarms whose gap grows by four days each time.
 * ScheduleAlarmForNotification stores the gap in preferences and sets a wake-up alarm that starts
 * this service. OnHandleIntent initializes the app, builds the text from the saved setup's
 * achievement state, posts the notification and schedules the next alarm. Once the gap would be
 * greater than 16 days, no alarm is set and the chain stops until scheduling is called again with
 * fromSetup.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using GuessBinaryPCL.Helper;
using GuessBinaryPCL.Model;
using GuessBinaryAndroidApp.Activities;
using GuessBinaryAndroidApp.Activities.Helper;
using GuessBinarySharedLib.ViewController;
using GuessBinaryPCL.ViewController;
using Java.Util;
using Debug = System.Diagnostics.Debug;
using Exception = System.Exception;

namespace GuessBinaryAndroidApp.Helper
{
    [Service]
    public class BcNotificationService : IntentService
    {
        /// <summary>
        /// Trace: fromSetup gives 4, and later calls give 8, 12 and 16 days. The next call saves 20
        /// but sets no alarm, and each further call without fromSetup keeps raising the saved
        /// value.
        /// </summary>
        public static void ScheduleAlarmForNotification(Context context, bool fromSetup)
        {
            try
            {
                int interval;
                if (fromSetup)
                {
                    interval = 4;
                }
                else
                {
                    interval = PreferenceHelper.Prefs.GetInt("notificationInterval", 4) + 4;
                }

                //save this value
                PreferenceHelper.Prefs.SetInt("notificationInterval", interval);

                if (interval <= 16)
                {
                    var am = (AlarmManager) context.GetSystemService(Context.AlarmService);
                    
                    // The alarm time is now plus the interval in days, at the same time of day in
                    // the device's default time zone.
                    var cal = Calendar.GetInstance(Java.Util.TimeZone.Default);
                    cal.Add(CalendarField.DayOfMonth, interval);

                    var alarmIntent = new Intent(context, typeof (BcNotificationService));
                    // Request code 0 with UpdateCurrent always yields the same PendingIntent, so
                    // Cancel followed by Set leaves only one pending alarm.
                    var pendingIntent = PendingIntent.GetService(context, 0, alarmIntent, PendingIntentFlags.UpdateCurrent);

                    am.Cancel(pendingIntent);
                    am.Set(AlarmType.RtcWakeup, cal.TimeInMillis, pendingIntent);
                }
            }
            catch (Exception e)
            {
                // Any failure while scheduling is only logged, so callers never see an exception
                // from here.
                Debug.WriteLine(e.StackTrace);
            }
        }

        public BcNotificationService() : base("Notification Service")
        {

        }

        /// <summary>
        /// IntentService calls this on its worker thread. The app state is initialized with the
        /// application context before the setup and the profile are read.
        /// </summary>
        protected override void OnHandleIntent(Android.Content.Intent intent)
        {
            InitHelper.InitStuff(ApplicationContext);
            ShowNotification(BuildNotificationText());
        }

        private string BuildNotificationText()
        {
            var setup = SetupHelper.LoadSetup();
            bool unlocked = ProfileManagerBase.Instance.IsAchievementUnlocked(setup.GameType, setup.SelectedInputMethod);
            if (unlocked)
            {
                return ApplicationContext.Resources.GetString(Resource.String.notification_unlocked);
            }
            else
            {
                // Integer arithmetic that truncates. Example: a maximum of 1000 and a score of 250
                // give 750 * 100 / 1000 = 75.
                int percentage = (ProfileManagerBase.MaxAchievementPoints - (ProfileManagerBase.Instance.GetAchievementScore(setup))) * 100 / ProfileManagerBase.MaxAchievementPoints;
                return string.Format(ApplicationContext.Resources.GetString(Resource.String.notification_locked), percentage.ToString("#,0"), AchievementNameHandler.GetModeName(setup, false));
            }
        }

        private void ShowNotification(string text)
        {
            var d = (BitmapDrawable) Resources.GetDrawable(Resource.Drawable.ic_launcher);
            Bitmap largeIcon = d.Bitmap;

            Notification.Builder nb = new Notification.Builder(ApplicationContext);
            nb.SetAutoCancel(true);
            nb.SetSmallIcon(Resource.Drawable.ic_stat_notification);
            nb.SetLargeIcon(largeIcon);
            nb.SetContentTitle(ApplicationContext.Resources.GetString(Resource.String.notification_title));
            nb.SetDefaults(NotificationDefaults.Sound);
            nb.SetStyle(new Notification.BigTextStyle().BigText(text));

            Intent intent = new Intent(ApplicationContext, typeof (Activities.SplashActivity.SplashActivity));
            PendingIntent pIntent = PendingIntent.GetActivity(ApplicationContext, 0, intent, 0);
            nb.SetContentIntent(pIntent);

            NotificationManager manager = (NotificationManager)ApplicationContext.GetSystemService(Context.NotificationService);
            // The fixed id 1 makes each new notification replace the previous one instead of
            // stacking.
            manager.Notify(1, nb.Build());

            // Posting the notification schedules the next link of the alarm chain.
            ScheduleAlarmForNotification(ApplicationContext, false);
        }
    }
}

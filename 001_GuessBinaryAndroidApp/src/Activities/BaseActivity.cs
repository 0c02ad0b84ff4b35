/*
 * Abstract base for the app's activities that wires shared behaviour into the Android lifecycle.
 * OnCreate runs common initialisation, pause and resume are forwarded to the sound manager, and
 * resume also reapplies immersive mode. Start, stop and activity results go to the game services
 * helper for every activity except the splash activity. A static counter tracks started
 * activities, and when it reaches 1 the notification alarm is scheduled. Subclasses must implement
 * OnSignInSucceeded.
 */
using System;
using Android.App;
using GuessBinaryAndroidApp.Activities.Helper;
using GuessBinaryAndroidApp.Helper;
using GuessBinaryAndroidApp.Helper.GooglePlayServices;
using AlertDialog = Android.App.AlertDialog;

namespace GuessBinaryAndroidApp.Activities
{
    [Activity(Label = "BaseActivity")]
    public abstract class BaseActivity : Activity
    {
        /// <summary>
        /// Shared by all subclasses: OnStart adds one and OnStop subtracts one, so it counts
        /// activities that are currently started.
        /// </summary>
        private static int activityCounter;

        public abstract void OnSignInSucceeded(bool success);

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);

            // Apply common Activity settings
            GuessBinaryAndroidApp.Helper.InitHelper.InitStuff(ApplicationContext);
        }

        protected override void OnPause()
        {
            base.OnPause();

            SoundManager.GetInstance().OnPause();
        }

        protected override void OnResume()
        {
            base.OnResume();

            SoundManager.GetInstance().OnResume();

            ImmersiveManager.applyImmersiveMode(this);
        }

        protected override void OnStart()
        {
            activityCounter++;

            base.OnStart();

            if (!GetType().Equals(typeof (SplashActivity.SplashActivity)))
            {
                GameServicesHelper.GetInstance(this).OnActivityStart(this);
            }

            // Reached when no other activity was started at that moment; it also fires again after
            // every activity has stopped and a new one starts.
            if (activityCounter == 1)
            {
                OnAppStarted();
            }
        }

        protected override void OnStop()
        {
            activityCounter--;

            base.OnStop();

            if (!GetType().Equals(typeof (SplashActivity.SplashActivity)))
            {
                GameServicesHelper.GetInstance(this).OnActivityStop();
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Android.Content.Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            GameServicesHelper.GetInstance(this).OnActivityResult(requestCode, resultCode, data);
        }

        public virtual void OnSyncFinished(object sender, EventArgs args)
        {
        }

        private void OnAppStarted()
        {
            BcNotificationService.ScheduleAlarmForNotification(this, true);
        }
    }
}

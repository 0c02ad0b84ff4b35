/*
 * Shares one Google Play Games connection, held in a GameHelper, across the app's activities and
 * serves online scores and achievements. Activities report their start and stop. A counter of
 * started activities decides when the helper is stopped, and the first start arms a sync that runs
 * on the next successful sign-in. An explicit sign-out is saved in the "userInitiatedSignOut"
 * preference, which turns off automatic sign-in on later launches. ReconnectGps rebuilds the
 * helper together with both handlers, so the handlers always use the current connection. Score,
 * achievement and leaderboard requests are passed on to those handlers.
 */
using System;
using Android.App;
using Android.Content;
using Android.Gms.Common;
using Android.Gms.Common.Apis;
using Android.Gms.Games;
using Android.Gms.Games.Achievement;
using Android.Gms.Games.LeaderBoard;
using Android.Util;
using Android.Widget;
using Android.Runtime;


using GuessBinarySharedLib.Model;
using GuessBinarySharedLib.ViewController;

using GuessBinaryAndroidApp.Activities;
using GuessBinaryAndroidApp.Helper.BaseGameUtils;
using GuessBinaryPCL.Model;



namespace GuessBinaryAndroidApp.Helper.GooglePlayServices
{
	public class GameServicesHelper : IGameHelperListener, GuessBinaryPCL.Helper.IOnlineScoreService
	{
		static GameServicesHelper Instance;
		Context applicationContext;
		GameHelper gameHelper;
		/// <summary>
		/// Number of activities that have started and not yet stopped.
		/// </summary>
		int onStartCounter;
		bool gpsAvailable;
		bool syncOnSignIn;
		BaseActivity currentActivity;
		GameServicesAchievementHandler achievementHandler;
		GameServicesLeaderboardHandler leaderboardHandler;

		/// <summary>
		/// Overwritten in the constructor from the saved preference.
		/// </summary>
		bool autoSignIn = true;

		private GameServicesHelper (Context context)
		{
			// Only the application context is kept, so the singleton holds no reference to a
			// particular activity.
			applicationContext = context.ApplicationContext;	
			// Checked once, when the singleton is created.
			gpsAvailable = GooglePlayServicesUtil.IsGooglePlayServicesAvailable (applicationContext).Equals (ConnectionResult.Success);
			autoSignIn = !PreferenceHelper.Prefs.GetBool ("userInitiatedSignOut", false);
		}

		public void RequestSignInOut (BaseActivity activity)
		{
			// If no helper exists yet, a sign-in request builds and starts one instead of toggling
			// the sign-in state.
			if (gameHelper != null) {
				if (gameHelper.isSignedIn ()) {
					gameHelper.signOut ();
					PreferenceHelper.Prefs.SetBool ("userInitiatedSignOut", true);
					autoSignIn = false;
					currentActivity.OnSignInSucceeded (false);

					ToastHelper.ShowCustomizedToast (activity, activity.Resources.GetString (Resource.String.signed_out), ToastLength.Short);
				} else {
					gameHelper.beginUserInitiatedSignIn ();
					PreferenceHelper.Prefs.SetBool ("userInitiatedSignOut", false);
					autoSignIn = true;
					// Makes a sign-in started by the user run a sync once it succeeds.
					syncOnSignIn = true;
				}
			} else {
				ReconnectGps (activity);
				PreferenceHelper.Prefs.SetBool ("userInitiatedSignOut", false);
				autoSignIn = true;
			}
		}

		public static GameServicesHelper GetInstance (Context context)
		{
			if (Instance == null) {
				Instance = new GameServicesHelper (context);
			}
			return Instance;
		}

		public void OnActivityStart (BaseActivity activity)
		{
			currentActivity = activity;
			// A count of 0 means no activity is started, which happens at launch or after every
			// activity has stopped; this arms a sync for the next sign-in.
			if(onStartCounter == 0) {
				syncOnSignIn = true;
			}
			onStartCounter++;
			if (autoSignIn) {	
				if(gpsAvailable) {
					ReconnectGps (activity);

				} else {
					// When Play Services is unavailable, a connection is attempted only while the
					// saved report count is below 1, so at most once for as long as that
					// preference is kept.
					if (ShouldConnectUnavailableGps (activity)) {
						ReconnectGps (activity);
					}
				}
			}
		}

		public void OnActivityStop ()
		{
			onStartCounter--;
			if (autoSignIn && gpsAvailable) {
				// The helper is stopped only when the last started activity stops, so moving
				// between activities keeps the connection.
				if(onStartCounter == 0) {
					gameHelper.onStop ();
				}
			}
		}
		public void OnActivityResult (int requestCode, Result resultCode, Intent intent)
		{
			// Does nothing when no helper has been created.
			gameHelper?.onActivityResult (requestCode, (int)resultCode, intent);
		}

		void ReconnectGps (Activity activity)
		{
			if (gameHelper != null) {
				// Stops the old helper before it is replaced.
				gameHelper.onStop ();
			}
			gameHelper = new GameHelper (activity, GameHelper.CLIENT_GAMES);
			gameHelper.enableDebugLog (true);
			gameHelper.setup (this);
			gameHelper.onStart (activity);
			// The handlers are rebuilt with the new helper so they never keep using a stopped one.
			achievementHandler = new GameServicesAchievementHandler (activity.ApplicationContext, gameHelper);
			leaderboardHandler = new GameServicesLeaderboardHandler (activity.ApplicationContext, gameHelper);

		}

		bool ShouldConnectUnavailableGps (Android.App.Activity activity)
		{
			int previousReports = PreferenceHelper.Prefs.GetInt ("gpsUnavailableReported", 0);
			if (previousReports < 1) {
				PreferenceHelper.Prefs.SetInt ("gpsUnavailableReported", (previousReports + 1));
				return true;
			}
			return false;
		}




		public void OnSignInFailed ()
		{
			Log.Debug ("BinaryChallenge", "Google Play Games SignIn failed");
			currentActivity.OnSignInSucceeded (false);
		}


		public void OnSignInSucceeded ()
		{
			Log.Debug ("BinaryChallenge", "Google Play Games SignIn succeeded");
			currentActivity.OnSignInSucceeded (true);

			if (syncOnSignIn) {
				// The same finish callback goes to both the achievement sync and the leaderboard
				// sync.
				achievementHandler.SynchAchievements (currentActivity.OnSyncFinished);
				leaderboardHandler.SyncBestScores (currentActivity.OnSyncFinished);
				// Cleared so that later sign-ins do not sync again until the sync is armed once
				// more.
				syncOnSignIn = false;
			}
		}



		public IPlayer GetIPlayer ()
		{
			if (gameHelper != null && gameHelper.getApiClient () != null && gameHelper.getApiClient ().IsConnected) {
				return GamesClass.Players.GetCurrentPlayer (gameHelper.getApiClient ());
			}
			return null;
		}

		public bool IsSignedIn ()
		{
			if (gameHelper != null && gameHelper.isSignedIn ()) {
				return true;
			} else {
				return false;
			}
		}

		public void SubmitScore (GuessValueSetup setup, int score)
		{
			// Scores of zero or below are ignored. For achievements, the score is converted to
			// step points first.
			if (score > 0) {
				if (leaderboardHandler != null) {
					leaderboardHandler.SubmitScoreToLeaderboard (setup, score);
				}
				if (achievementHandler != null) {
					achievementHandler.IncrementAchievement (setup, ProfileManager.ConvertScoreToAchievementPoints(setup, score));
				}				
			}
		}


		public void RequestAchievements (AchievementsReceivedDelegate achievementDelegate)
		{
			// These request methods use the handlers without a null check, so they must only be
			// called after ReconnectGps has created the handlers.
			achievementHandler.RequestAchievements (achievementDelegate);
		}



		public void CancelPendingLeaderboardResults ()
		{
			leaderboardHandler.CancelPendingLeaderboardResult ();
		}

		public void RequestLeaderboardTop (GuessValueSetup setup, BestScoreItem.TimeFrame timeFrame, GameServicesHelper.LeaderboardReceivedDelegate[] leaderboardDelegate, int maxResults)
		{
			leaderboardHandler.GetLeaderboardTop (setup, timeFrame, leaderboardDelegate, maxResults);
		}

		public void RequestLeaderboardOwn (GuessValueSetup setup, BestScoreItem.TimeFrame timeFrame, GameServicesHelper.LeaderboardReceivedDelegate[] leaderboardDelegate, int maxResults) {
			leaderboardHandler.GetLeaderboardCentered (setup, timeFrame, leaderboardDelegate, maxResults);

		}


		public void RequestMoreLeaderboardEntrys (LeaderboardScoreBuffer buffer, GameServicesHelper.LeaderboardReceivedDelegate[] OnLeaderboardReceived, int pageDirection, int maxScores)
		{
			leaderboardHandler.GetMoreLeaderboardEntrys(buffer, OnLeaderboardReceived, pageDirection, maxScores);
		}



		/// <summary>
		/// Delegate types used to deliver results from the handlers' asynchronous loads back to
		/// callers.
		/// </summary>
		public delegate void AchievementsReceivedDelegate (IAchievementsLoadAchievementsResult achievementsResult);

		public delegate void LeaderboardReceivedDelegate (ILeaderboardsLoadScoresResult leaderboardResults);



		public delegate void LeaderboardScoreReceivedDelegate (ILeaderboardsLoadPlayerScoreResult leaderboardResult);

		public void RequestOwnLeaderboardScore (GuessValueSetup setup, BestScoreItem.TimeFrame timeFrame, LeaderboardScoreReceivedDelegate[] leaderboardDelegate)
		{
			leaderboardHandler.GetOwnLeaderboardScore (setup, timeFrame, leaderboardDelegate);
		}
	}
}

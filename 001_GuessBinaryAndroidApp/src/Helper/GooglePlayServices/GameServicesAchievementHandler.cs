/*
 * Keeps achievement progress for each game setup matched between the local profile and Google Play
 * Games. IncrementAchievement pushes step counts to the service. SynchAchievements loads the
 * player's achievements through RequestAchievements, whose LoadAchievementsResult callback passes
 * them to OnAchievementsReceivedForSync. That handler moves each difference toward whichever side
 * is behind. Both service calls need the helper's API client to be connected; if it is not,
 * nothing is loaded and the sync callback is not raised.
 */
using System;

using Android.Content;
using Android.Gms.Common.Apis;
using Android.Gms.Games;
using Android.Gms.Games.Achievement;
using Android.Runtime;
using Buffer = Android.Gms.Common.Data.DataBuffer;

using GuessBinarySharedLib.Model;
using GuessBinarySharedLib.ViewController;

using GuessBinaryAndroidApp.Helper.BaseGameUtils;

namespace GuessBinaryAndroidApp.Helper.GooglePlayServices
{
	internal class GameServicesAchievementHandler
	{
		private GameHelper gameHelper;
		private Context applicationContext;


		public GameServicesAchievementHandler (Context applicationContext, GameHelper gameHelper)
		{
			this.applicationContext = applicationContext;
			this.gameHelper = gameHelper;
		}

		public void IncrementAchievement (GuessValueSetup setup, int points)
		{
			// Increments are sent only while connected, only with a positive step count and only for a
			// setup that has an achievement (the 4-digit types have none); nothing is queued for later.
			if (gameHelper != null && gameHelper.getApiClient ().IsConnected && (points > 0) && GetAchievmentId (setup) != null) {
				Android.Gms.Games.GamesClass.Achievements.Increment (gameHelper.getApiClient (), GetAchievmentId (setup), points);
			}
		}

		public void SynchAchievements (EventHandler onSyncFinished)
		{
			RequestAchievements (OnAchievementsReceivedForSync);
			// Stored for a single use by the sync result handler, which calls it once and then
			// clears it.
			this.onSyncFinished = onSyncFinished;
		}

		System.EventHandler onSyncFinished;

		void OnAchievementsReceivedForSync (IAchievementsLoadAchievementsResult achievementsResult)
		{
			var profileManager = GuessBinaryPCL.ViewController.ProfileManagerBase.Instance;
			var setup = new GuessValueSetup ();
			// A single setup object is reused and rewritten for every game type and input method
			// pair before each lookup.
			foreach (var gameType in Enum.GetValues(typeof(ProfileManager.GameType))) {
				foreach (var inputMethod in Enum.GetValues(typeof(GuessValueSetup.InputMethod))) {
					setup.GameType = (ProfileManager.GameType)gameType;
					setup.SelectedInputMethod = (GuessValueSetup.InputMethod)inputMethod;
					int achievementScore = profileManager.GetAchievementScore (setup);
					int googleAchievementScore = 0;
					// Scans every loaded achievement for this setup's id. When the setup has no
					// id, Equals(null) is false, so the remote score stays 0.
					for (int i = 0; i < achievementsResult.Achievements.Count; i++) {
						var achievement = achievementsResult.Achievements.Get (i).JavaCast<IAchievement> ();
						if (achievement.AchievementId.Equals (GetAchievmentId (setup))) {
							googleAchievementScore = achievement.CurrentSteps;
						}
					}
					// For example, local 12 and remote 7 sends 5 increments to the service, while
					// remote 9 and local 4 submits 5 points locally; equal scores do nothing.
					if (googleAchievementScore > achievementScore) {
						profileManager.SubmitScoreForSync (setup, googleAchievementScore - achievementScore);
					} else if (achievementScore > googleAchievementScore) {
						IncrementAchievement (setup, achievementScore - googleAchievementScore);
					}
				}
			}
			// Frees the loaded achievement buffer, but only after every setup has been compared
			// against it.
			achievementsResult.Release ();
			if (onSyncFinished != null) {
				onSyncFinished (null, null);
				onSyncFinished = null;
			}
		}

		/// <summary>
		/// Maps the base, digit count and input method to its achievement id string resource
		/// (achievement_{base}_{N}bit_{method}). The 4-digit types have none and give null.
		/// </summary>
		string GetAchievmentId (GuessValueSetup setup)
		{
			string baseName = setup.ValueBase == 2 ? "binary" : setup.ValueBase == 4 ? "quaternary" : "hexadecimal";
			int id = applicationContext.Resources.GetIdentifier ("achievement_" + baseName + "_" + setup.NumberOfDigits + "bit_" + setup.SelectedInputMethod.ToString ().ToLower (), "string", applicationContext.PackageName);
			// GetIdentifier returns 0 when no resource with that name exists, which is what
			// produces the null.
			return id == 0 ? null : applicationContext.Resources.GetString (id);
		}

		public void RequestAchievements (GameServicesHelper.AchievementsReceivedDelegate OnAchievementsReceived)
		{
			if (gameHelper != null && gameHelper.getApiClient ().IsConnected) {
				// The false argument to Achievements.Load is its force-reload flag, so a cached
				// result may be returned; the result arrives later on the callback.
				IPendingResult result = Android.Gms.Games.GamesClass.Achievements.Load (gameHelper.getApiClient (), false);
				result.SetResultCallback (new LoadAchievementsResult (OnAchievementsReceived));
			}
		}

		/// <summary>
		/// Derives from Java.Lang.Object so it can be handed to the Java result API, and it
		/// forwards the loaded result to a C# delegate.
		/// </summary>
		internal class LoadAchievementsResult : Java.Lang.Object, IResultCallback
		{
			private event GameServicesHelper.AchievementsReceivedDelegate achievementsReceivedEvent;

			public LoadAchievementsResult (GameServicesHelper.AchievementsReceivedDelegate achievementsReceived)
			{
				achievementsReceivedEvent += achievementsReceived;
			}

			public void OnResult (Java.Lang.Object result)
			{
				IAchievementsLoadAchievementsResult achievementResult = result.JavaCast<IAchievementsLoadAchievementsResult> ();

				// Results that cannot be cast are dropped without calling the delegate.
				if (achievementResult != null) {
					achievementsReceivedEvent (achievementResult);
				}
			}
		}
	}
}

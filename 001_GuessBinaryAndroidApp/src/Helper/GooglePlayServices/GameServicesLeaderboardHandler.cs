/*
 * Bridges the game's setups and best scores to Google Play Games leaderboards. GetLeaderBoardId
 * turns a value base and input method into a leaderboard id string resource, and every load or
 * submit goes out only while the GameHelper's API client is connected. Results come back
 * asynchronously through LoadLeaderboardResult or LoadLeaderboardScoreResult, which pass them to
 * every delegate the caller supplied. SyncBestScores requests one leaderboard per base and input
 * method, and OnLeaderboardScoresReceivedForSync maps each answer back to its setup by id and
 * stores the player's public scores in the profile manager.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Gms.Common;
using Android.Gms.Common.Apis;
using Android.Gms.Games;
using Android.Gms.Games.LeaderBoard;
using Android.Runtime;
using GuessBinaryAndroidApp.Helper.BaseGameUtils;
using GuessBinaryPCL.Model;
using GuessBinarySharedLib.Model;
using GuessBinarySharedLib.ViewController;

namespace GuessBinaryAndroidApp.Helper.GooglePlayServices
{
    class GameServicesLeaderboardHandler
    {
        /// <summary>
        /// Used only to look up leaderboard id string resources.
        /// </summary>
        private Context applicationContext;
        private GameHelper gameHelper;

        /// <summary>
        /// Holds a single finish callback, so a new SyncBestScores call replaces any one still
        /// waiting.
        /// </summary>
        private EventHandler onSyncFinished;

        /// <summary>
        /// Only the latest centred or top load is kept here, so each new load replaces the one
        /// CancelPendingLeaderboardResult would cancel.
        /// </summary>
        private IPendingResult pendingLeaderboardResult;

        public GameServicesLeaderboardHandler(Context applicationContext, GameHelper gameHelper)
        {
            this.applicationContext = applicationContext;
            this.gameHelper = gameHelper;
        }

        public void SubmitScoreToLeaderboard(GuessValueSetup setup, long points)
        {
            // With no connection the score is dropped, with no queue or retry.
            if (gameHelper != null && gameHelper.getApiClient().IsConnected)
            {
                var leaderboardId = GetLeaderBoardId(setup);
                GamesClass.Leaderboards.SubmitScore(gameHelper.getApiClient(), leaderboardId, points);
            }
        }

        /// <summary>
        /// Issues one request per base and input method pair, so with N bases and M input methods
        /// there are N×M loads in flight, each answered through OnLeaderboardScoresReceivedForSync.
        /// </summary>
        public void SyncBestScores(EventHandler onSyncFinished)
        {
            this.onSyncFinished = onSyncFinished;

            // One setup instance is reused for every pair; this works because
            // GetLeaderboardCentered turns it into an id before returning, and the callback
            // rematches by leaderboard id instead of holding the setup.
            GuessValueSetup tmpSetup = new GuessValueSetup();

            //Foreach ValueBase
            foreach (uint valueBase in ProfileManager.GetValueBases())
            {
                //Foreach InputMethod
                foreach (Enum enumValue in Enum.GetValues(typeof(GuessValueSetup.InputMethod)))
                {
                    tmpSetup.ValueBase = valueBase;
                    tmpSetup.SelectedInputMethod = (GuessValueSetup.InputMethod)enumValue;

                    var eventDelegates = new[] {
                            new GameServicesHelper.LeaderboardReceivedDelegate(OnLeaderboardScoresReceivedForSync)
                    };
                    // Today with one result is enough because every returned leaderboard lists all
                    // its variants, and the callback reads the player's raw score from those.
                    this.GetLeaderboardCentered(tmpSetup, BestScoreItem.TimeFrame.Today, eventDelegates, 1);

                }
            }
        }

        /// <summary>
        /// Matches the returned leaderboard against the id of every base and input method pair, and
        /// for the match writes one best score per public variant, one for each time span the
        /// leaderboard returns.
        /// </summary>
        private void OnLeaderboardScoresReceivedForSync(ILeaderboardsLoadScoresResult leaderboardResults)
        {
            // Release and the finish callback still run when the client has disconnected or the
            // load failed without a leaderboard, so the caller is not left waiting.
            if (gameHelper.getApiClient() != null && gameHelper.getApiClient().IsConnected && leaderboardResults.Leaderboard != null)
            {
                ILeaderboard leaderboard = leaderboardResults.Leaderboard.JavaCast<ILeaderboard>();

                GuessValueSetup tmpSetup = new GuessValueSetup();

                //Foreach ValueBase
                foreach (uint valueBase in ProfileManager.GetValueBases())
                {
                    //Foreach InputMethod
                    foreach (Enum enumValue in Enum.GetValues(typeof(GuessValueSetup.InputMethod)))
                    {
                        tmpSetup.ValueBase = valueBase;
                        tmpSetup.SelectedInputMethod = (GuessValueSetup.InputMethod)enumValue;

                        // Comparing ids lets the callback find its setup without carrying it
                        // through the request.
                        if (GetLeaderBoardId(tmpSetup).Equals(leaderboard.LeaderboardId))
                        {
                            foreach (ILeaderboardVariant leaderboardVariant in leaderboard.Variants)
                            {
                                // Collection 0 is the public collection, so social-collection
                                // variants are skipped.
                                if (leaderboardVariant.Collection.Equals(0))
                                {
                                    // Math.Max turns a negative raw score, e.g. -1, into 0 before
                                    // it is stored.
                                    int rawPlayerScore = Math.Max(Convert.ToInt32(leaderboardVariant.RawPlayerScore), 0);
                                    // The variant's time span is cast straight to TimeFrame here,
                                    // rather than passed through ConvertTimeFrame(int).
                                    GuessBinaryPCL.ViewController.ProfileManagerBase.Instance.SubmitBestScore(tmpSetup, rawPlayerScore, (BestScoreItem.TimeFrame)leaderboardVariant.TimeSpan);
                                }
                            }
                        }
                    }
                }
            }

            // Release frees the result's buffer, so the leaderboard read above must not be used
            // after this line.
            leaderboardResults.Release();

            // The callback is cleared after its first call, so it runs once, on whichever sync
            // response arrives first, not after all of them.
            if (onSyncFinished != null)
            {
                onSyncFinished(null, null);
                onSyncFinished = null;
            }
        }

        /// <summary>
        /// Loads from GetMoreLeaderboardEntrys and GetOwnLeaderboardScore are never stored, so they
        /// cannot be cancelled here.
        /// </summary>
        public void CancelPendingLeaderboardResult()
        {
            if (pendingLeaderboardResult != null)
                pendingLeaderboardResult.Cancel();
        }

        public void GetLeaderboardCentered(GuessValueSetup setup, BestScoreItem.TimeFrame timeFrame, GameServicesHelper.LeaderboardReceivedDelegate[] OnLeaderboardReceived, int maxResults)
        {
            if (gameHelper != null && gameHelper.getApiClient().IsConnected)
            {
                // Collection 0 asks for the public leaderboard; the time frame becomes a span
                // number, e.g. ThisWeek becomes 1, and the window of maxResults entries is centred
                // on the player.
                pendingLeaderboardResult = GamesClass.Leaderboards.LoadPlayerCenteredScores(gameHelper.getApiClient(), GetLeaderBoardId(setup), ConvertTimeFrame(timeFrame), 0, maxResults);
                pendingLeaderboardResult.SetResultCallback(new LoadLeaderboardResult(OnLeaderboardReceived));
            }
        }

        public void GetLeaderboardTop(GuessValueSetup setup, BestScoreItem.TimeFrame timeFrame, GameServicesHelper.LeaderboardReceivedDelegate[] OnLeaderboardReceived, int maxResults)
        {
            if (gameHelper != null && gameHelper.getApiClient().IsConnected)
            {
                // Same request as the centred load, but the window starts from the top rank.
                pendingLeaderboardResult = GamesClass.Leaderboards.LoadTopScores(gameHelper.getApiClient(), GetLeaderBoardId(setup), ConvertTimeFrame(timeFrame), 0, maxResults);
                pendingLeaderboardResult.SetResultCallback(new LoadLeaderboardResult(OnLeaderboardReceived));
            }
        }

        public void GetMoreLeaderboardEntrys(LeaderboardScoreBuffer buffer, GameServicesHelper.LeaderboardReceivedDelegate[] OnLeaderboardReceived, int pageDirection, int maxScores)
        {
            if (gameHelper != null && gameHelper.getApiClient().IsConnected)
            {
                // The API takes the page size before the direction, so maxScores and pageDirection
                // are passed in the reverse of this method's parameter order.
                var result = GamesClass.Leaderboards.LoadMoreScores(gameHelper.getApiClient(), buffer, maxScores, pageDirection);
                result.SetResultCallback(new LoadLeaderboardResult(OnLeaderboardReceived));
            }
        }

        /// <summary>
        /// Returns true only when the request was sent; on false no delegate will be called.
        /// </summary>
        public bool GetOwnLeaderboardScore(GuessValueSetup setup, BestScoreItem.TimeFrame timeFrame, GameServicesHelper.LeaderboardScoreReceivedDelegate[] OnLeaderboardScoreReceived)
        {
            if (gameHelper != null && gameHelper.getApiClient().IsConnected)
            {
                String leaderboardId = GetLeaderBoardId(setup);
                var result = GamesClass.Leaderboards.LoadCurrentPlayerLeaderboardScore(gameHelper.getApiClient(), leaderboardId, ConvertTimeFrame(timeFrame), 0);
                result.SetResultCallback(new LoadLeaderboardScoreResult(OnLeaderboardScoreReceived));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Each value base and input mode maps to its own leaderboard id string resource; any mode
        /// other than Assisted or Pure falls through to the third id.
        /// </summary>
        private string GetLeaderBoardId(GuessValueSetup setup)
        {
            if (setup.ValueBase == 2)
            {
                if (setup.SelectedInputMethod.Equals(GuessValueSetup.InputMethod.Assisted))
                    return applicationContext.Resources.GetString(Resource.String.leaderboard_binary_assisted_mastery);

                if (setup.SelectedInputMethod.Equals(GuessValueSetup.InputMethod.Pure))
                    return applicationContext.Resources.GetString(Resource.String.leaderboard_binary_pure_mastery);

                return applicationContext.Resources.GetString(Resource.String.leaderboard_binary_insane_mastery);
            }

            if (setup.ValueBase == 4)
            {
                if (setup.SelectedInputMethod.Equals(GuessValueSetup.InputMethod.Assisted))
                    return applicationContext.Resources.GetString(Resource.String.leaderboard_quaternary_assisted_mastery);

                if (setup.SelectedInputMethod.Equals(GuessValueSetup.InputMethod.Pure))
                    return applicationContext.Resources.GetString(Resource.String.leaderboard_quaternary_pure_mastery);

                return applicationContext.Resources.GetString(Resource.String.leaderboard_quaternary_insane_mastery);
            }

            if (setup.ValueBase == 16)
            {
                if (setup.SelectedInputMethod.Equals(GuessValueSetup.InputMethod.Assisted))
                    return applicationContext.Resources.GetString(Resource.String.leaderboard_hexadecimal_assisted_mastery);

                if (setup.SelectedInputMethod.Equals(GuessValueSetup.InputMethod.Pure))
                    return applicationContext.Resources.GetString(Resource.String.leaderboard_hexadecimal_pure_mastery);

                return applicationContext.Resources.GetString(Resource.String.leaderboard_hexadecimal_insane_mastery);
            }

            else
                return "";
        }

        /// <summary>
        /// Maps to the Play Games span numbers: Today 0, ThisWeek 1, AllTime 2, and any other frame
        /// to 2.
        /// </summary>
        private int ConvertTimeFrame(BestScoreItem.TimeFrame timeFrame)
        {
            switch (timeFrame)
            {
                case BestScoreItem.TimeFrame.AllTime:
                    return 2;
                case BestScoreItem.TimeFrame.ThisWeek:
                    return 1;
                case BestScoreItem.TimeFrame.Today:
                    return 0;
                default:
                    return 2;
            }
        }


        /// <summary>
        /// Inverse of the mapping above; any unknown span falls back to AllTime.
        /// </summary>
        private BestScoreItem.TimeFrame ConvertTimeFrame(int span)
        {
            switch (span)
            {
                case 0:
                    return BestScoreItem.TimeFrame.Today;
                case 1:
                    return BestScoreItem.TimeFrame.ThisWeek;
                case 2:
                    return BestScoreItem.TimeFrame.AllTime;
                default:
                    return BestScoreItem.TimeFrame.AllTime;
            }
        }

        /// <summary>
        /// Derives from Java.Lang.Object so the Java API can hold it as an IResultCallback; the
        /// constructor chains every delegate into one multicast event, so a single result reaches
        /// all of them in array order.
        /// </summary>
        internal class LoadLeaderboardResult : Java.Lang.Object
            , IResultCallback
        {

            private event GameServicesHelper.LeaderboardReceivedDelegate leaderboardReceivedEvent;

            public LoadLeaderboardResult(GameServicesHelper.LeaderboardReceivedDelegate[] leaderboardReceived) {

                for (int i = 0; i < leaderboardReceived.Length; i++)
                {
                    leaderboardReceivedEvent += leaderboardReceived[i];
                }
            }



            /// <summary>
            /// Called by the API when the pending result is delivered
            /// </summary>
            /// <param name="result"></param>
            public void OnResult(Java.Lang.Object result)
            {
                // JavaCast yields the typed leaderboard result; on null no delegate is invoked.
                var res = result.JavaCast<ILeaderboardsLoadScoresResult>();

                if (res != null)
                {
                    leaderboardReceivedEvent(res);
                }
            }
        }

        /// <summary>
        /// Same pattern as LoadLeaderboardResult, but delivers the current player's own score
        /// result to the chained delegates.
        /// </summary>
        internal class LoadLeaderboardScoreResult : Java.Lang.Object
            , IResultCallback
        {

            private event GameServicesHelper.LeaderboardScoreReceivedDelegate leaderboardScoreReceivedEvent;

            public LoadLeaderboardScoreResult(GameServicesHelper.LeaderboardScoreReceivedDelegate[] leaderboardReceived) {

                for (int i = 0; i < leaderboardReceived.Length; i++) {
                    leaderboardScoreReceivedEvent += leaderboardReceived[i];
                }
            }



            public void OnResult(Java.Lang.Object result)
            {
                var res = result.JavaCast<ILeaderboardsLoadPlayerScoreResult>();

                if (res != null)
                {
                    leaderboardScoreReceivedEvent(res);
                }
            }
        }
    }
}

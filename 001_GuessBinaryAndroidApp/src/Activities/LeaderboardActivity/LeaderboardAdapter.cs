/*
 * Feeds a ListView with leaderboard scores fetched through GameServicesHelper. The two load
 * methods cancel pending requests, then pass the adapter's own handler together with the
 * activity's callback. The handler releases the previously held result buffer, stores the new one
 * and rebuilds a filtered list of scores from it. When scrolling comes to rest at the last or the
 * first row, more entries are requested from the current buffer and handled the same way. Rows
 * that belong to the signed-in player use the default text color, and all other rows are blue.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Gms.Games;
using Android.Gms.Games.LeaderBoard;
using Android.Widget;
using Android.Runtime;
using Android.Views;
using GuessBinaryAndroidApp.Helper.GooglePlayServices;
using GuessBinaryPCL.Model;
using GuessBinarySharedLib.Model;
using Java.Lang;
using Object = Java.Lang.Object;
using GuessBinaryAndroidApp.Activities.Helper;

namespace GuessBinaryAndroidApp.Activities.LeaderboardActivity
{
    class LeaderboardAdapter : ArrayAdapter, AbsListView.IOnScrollListener
    {
        //Original nummerOfScores => 25
        //if you change the nummer you have also to change DISPLAY_SIZE in Leaderboard.cs
        private const int NUMBER_OF_SCORES_TO_LOAD = 25;
        /// <summary>
        /// Only leaderboardResult owns a native buffer. Every path that replaces it calls Release
        /// on the old one first, and ReleaseData releases it and sets it to null.
        /// </summary>
        private Activity activity;
        /// <summary>
        /// Only entries with RawScore above zero. Count and GetView read this list and never the
        /// ArrayAdapter's own item store, which stays empty.
        /// </summary>
        private List<ILeaderboardScore> leaderboardScores = new List<ILeaderboardScore>();
        private ILeaderboardsLoadScoresResult leaderboardResult;
        private ListView listView;

        /// <summary>
        /// The layout resource 0 passed to the base is never used, because GetView inflates its own
        /// row layout.
        /// </summary>
        public LeaderboardAdapter(Activity activity, ListView listView)
            : base(activity, 0)
        {
            this.activity = activity;
            this.listView = listView;
            //(1) Register the adapter as a scroll listener so you can request more
            //results when needed
            listView.SetOnScrollListener(this);
        }

        /// <summary>
        /// Cancelling first keeps an older, slower request from overwriting the new view. The
        /// adapter's handler is listed before the activity's callback.
        /// </summary>
        public void LoadLeaderboardTop(GuessValueSetup setup, BestScoreItem.TimeFrame timeSpan, GameServicesHelper.LeaderboardReceivedDelegate activityCallback)
        {
            GameServicesHelper.GetInstance(activity).CancelPendingLeaderboardResults();
            var callbacks = new[] {OnLeaderboardReceivedTop, activityCallback};
            GameServicesHelper.GetInstance(activity)
                .RequestLeaderboardTop(setup, timeSpan, callbacks, NUMBER_OF_SCORES_TO_LOAD);
        }

        public void LoadLeaderboardOwn(GuessValueSetup setup, BestScoreItem.TimeFrame timeSpan, GameServicesHelper.LeaderboardReceivedDelegate activityCallback)
        {
            GameServicesHelper.GetInstance(activity).CancelPendingLeaderboardResults();
            var callbacks = new[] {OnLeaderboardReceivedOwn, activityCallback};
            GameServicesHelper.GetInstance(activity).RequestLeaderboardOwn(setup, timeSpan, callbacks,
                NUMBER_OF_SCORES_TO_LOAD);
        }

        /// <summary>
        /// Rebuilds the list and then scrolls it to the signed-in player's row.
        /// </summary>
        void OnLeaderboardReceivedOwn(ILeaderboardsLoadScoresResult result)
        {
            UpdateResult(result);
            ScrollListToOwnScore(result);
        }

        void OnLeaderboardReceivedTop(ILeaderboardsLoadScoresResult result)
        {
            UpdateResult(result);
        }

        void UpdateResult(ILeaderboardsLoadScoresResult result)
        {
            if (leaderboardResult != null)
            {
                leaderboardResult.Release();
            }
            leaderboardResult = result;
            TranslateNewResults();
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Scans every entry and keeps the last one whose player id matches. If nothing matches,
        /// index stays 0 and the list scrolls to the top.
        /// </summary>
        void ScrollListToOwnScore(ILeaderboardsLoadScoresResult result)
        {
            int index = 0;
            for (int t = 0; t < leaderboardScores.Count; t++)
            {
                ILeaderboardScore entry = leaderboardScores[t];
                IPlayer player = GameServicesHelper.GetInstance(activity).GetIPlayer();
                if (player.PlayerId == entry.ScoreHolder.PlayerId)
                {
                    index = t;
                }
            }
            listView.SmoothScrollToPosition(index);
        }

        /// <summary>
        /// The new buffer replaces the old one entirely, so the list shows only what the new result
        /// contains.
        /// </summary>
        void OnNewEntrysReceived(ILeaderboardsLoadScoresResult result)
        {
            if (leaderboardResult != null)
            {
                leaderboardResult.Release();
            }
            leaderboardResult = result;
            TranslateNewResults();
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Requires a non-null leaderboardResult. Example: raw scores 120, 0 and 0 produce a single
        /// row.
        /// </summary>
        void TranslateNewResults()
        {
            leaderboardScores.Clear();

            for (int t = 0; t < leaderboardResult.Scores.Count; t++)
            {
                // Scores.Get returns a plain Java object, so JavaCast is needed to use it through
                // the ILeaderboardScore interface.
                var entry = leaderboardResult.Scores.Get(t).JavaCast<ILeaderboardScore>();
                //debug mode has no score...
                if (entry.RawScore > 0)
                {
                    leaderboardScores.Add(entry);
                }
                //The leaderboardResult has also a endless list with scores == zero...
                //We don't want to use them
            }
        }

        public override int Count
        {
            get
            {
                return leaderboardScores.Count;
            }
        }

        /// <summary>
        /// Styling is reapplied on every call because a recycled convertView may have been styled
        /// for a different player.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            if (convertView == null)
            {
                convertView = LayoutInflater.From(activity)
                    .Inflate(Resource.Layout.leaderboard_item_layout, parent, false);
            }
            ILeaderboardScore entry = leaderboardScores[position];
            ConfigureLeaderboardElement(convertView, entry.ScoreHolder);

            var rank = convertView.FindViewById<TextView>(Resource.Id.leaderboard_rank);
            rank.Text = entry.DisplayRank;

            var playerNameTV = convertView.FindViewById<TextView>(Resource.Id.leaderboard_player_name);
            playerNameTV.Text = entry.ScoreHolderDisplayName;

            var scoreTV = convertView.FindViewById<TextView>(Resource.Id.leaderboard_point_value);
            scoreTV.Text = entry.DisplayScore;

            return convertView;
        }

        /// <summary>
        /// Asks for more entries with 0 when the last row is visible and with 1 when the first row
        /// is visible. A list short enough to show both ends sends both requests.
        /// </summary>
        private void LoadNewEntrysIfNeeded()
        {
            int lastVisibleItemPosition = listView.LastVisiblePosition;
            if (lastVisibleItemPosition.Equals(Count - 1))
            {
                var callbacks = new GameServicesHelper.LeaderboardReceivedDelegate[] {OnNewEntrysReceived};
                GameServicesHelper.GetInstance(activity)
                    .RequestMoreLeaderboardEntrys(leaderboardResult.Scores, callbacks, 0, NUMBER_OF_SCORES_TO_LOAD);
            }
            if (listView.FirstVisiblePosition.Equals(0))
            {
                var callbacks = new GameServicesHelper.LeaderboardReceivedDelegate[] { OnNewEntrysReceived };
                GameServicesHelper.GetInstance(activity)
                    .RequestMoreLeaderboardEntrys(leaderboardResult.Scores, callbacks, 1, NUMBER_OF_SCORES_TO_LOAD);
            }

        }

        /// <summary>
        /// If the current player or the score holder is null, loggedOn stays false and the row is
        /// shown in blue.
        /// </summary>
        private void ConfigureLeaderboardElement(View view, IPlayer scoreHolder)
        {
            var player = GameServicesHelper.GetInstance(activity).GetIPlayer();

            bool loggedOn = false;
            if (player != null && scoreHolder != null)
            {
                loggedOn = (scoreHolder.PlayerId == GameServicesHelper.GetInstance(activity).GetIPlayer().PlayerId);    
            }

            var rankTxtView = view.FindViewById<TextView>(Resource.Id.leaderboard_rank);
            var playerNameTxtView = view.FindViewById<TextView>(Resource.Id.leaderboard_player_name);
            var scoreTxtView = view.FindViewById<TextView>(Resource.Id.leaderboard_point_value);

            if (loggedOn)
            {
                FontManager.applyFont(rankTxtView);
                FontManager.applyFont(playerNameTxtView);
                FontManager.applyFont(scoreTxtView);
            }
            else
            {
                FontManager.applyFontBlue(rankTxtView);
                FontManager.applyFontBlue(playerNameTxtView);
                FontManager.applyFontBlue(scoreTxtView);
            }
        }

        /// <summary>
        /// After this runs, OnScrollStateChanged stops requesting more entries. leaderboardScores
        /// is not cleared, so the rows already built stay visible.
        /// </summary>
        public void ReleaseData()
        {
            if (leaderboardResult != null)
            {
                leaderboardResult.Release();
                leaderboardResult = null;
            }
        }

        //same toughts as here:
        //https://developer.android.com/guide/topics/ui/layout/listview.html
        public void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
        {
            //nothing to do here
            //(3) Nothing interesting for us, but we implementing the AbsListView.IOnScrollListener 
            //interface requires implementing this method as well
        }

        public void OnScrollStateChanged(AbsListView view, ScrollState scrollState)
        {
            //An IdleState means the user has stopped scrolling and the list is
            //now “at rest.” The AbsListView.OnScrollState enum has two other values: 
            //TouchScroll and Fling, indicating the user is either dragging their finger 
            //across the screen or has flung the list and it is still in motion.
            // Before the first result (or after ReleaseData) there is no page to go on from.
            if (scrollState.Equals(ScrollState.Idle) && leaderboardResult != null)
            {
                LoadNewEntrysIfNeeded();
            }
        }
    }
}

// Stand-in for Google Play Games (not the real binding): Android.Gms.Games, .Achievement, .LeaderBoard.
// Calls go to the GameServer (kept in the data folder); loads answer through IPendingResult on the virtual clock.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Gms.Common.Apis;
using Android.Gms.Common.Data;
using Android.Gms.Games.Achievement;
using Android.Gms.Games.LeaderBoard;
using Android.Runtime;

namespace Android.Gms.Games
{
	public interface IPlayer : IJavaObject
	{
		string PlayerId { get; }
		string DisplayName { get; }
	}

	public interface IPlayers
	{
		IPlayer GetCurrentPlayer (GoogleApiClient client);
	}

	public class Player : Java.Lang.Object, IPlayer
	{
		public Player (string playerId, string displayName)
		{
			PlayerId = playerId;
			DisplayName = displayName;
		}

		public string PlayerId { get; }
		public string DisplayName { get; }
	}

	public static class GamesClass
	{
		public static readonly Api API = new Api ("Games.API");
		public static readonly Scope ScopeGames = new Scope ("https://www.googleapis.com/auth/games");

		public static IAchievements Achievements { get; } = new AchievementsClient ();
		public static ILeaderboards Leaderboards { get; } = new LeaderboardsClient ();
		public static IPlayers Players { get; } = new PlayersClient ();

		/// <summary>The player signs out: the client disconnects.</summary>
		public static IPendingResult SignOut (GoogleApiClient client)
		{
			GoogleApiClient.RequireConnected (client);
			client.Disconnect ();
			return new PendingResult (new Statuses (0));
		}

		sealed class PlayersClient : IPlayers
		{
			public IPlayer GetCurrentPlayer (GoogleApiClient client)
			{
				GoogleApiClient.RequireConnected (client);
				return GameServer.CurrentPlayer;
			}
		}

		sealed class AchievementsClient : IAchievements
		{
			public void Increment (GoogleApiClient client, string id, int numSteps)
			{
				GoogleApiClient.RequireConnected (client);
				GameServer.Increment (GameServer.CurrentPlayer, id, numSteps);
			}

			public IPendingResult Load (GoogleApiClient client, bool forceReload)
			{
				GoogleApiClient.RequireConnected (client);
				var items = GameServer.Steps (GameServer.CurrentPlayer)
					.Select (s => (Java.Lang.Object)new AchievementEntry (s.Key, s.Value));
				return new PendingResult (new LoadAchievementsResult (new AchievementBuffer (items)));
			}
		}

		sealed class LeaderboardsClient : ILeaderboards
		{
			public void SubmitScore (GoogleApiClient client, string leaderboardId, long score)
			{
				GoogleApiClient.RequireConnected (client);
				GameServer.SubmitScore (GameServer.CurrentPlayer, leaderboardId, score);
			}

			/// <summary>
			/// maxResults is not checked here and the collection is only passed along. Play Games
			/// requires 1 to 25 results and limits the social collection to the player's circle,
			/// while this stub ranks everyone in both.
			/// </summary>
			public IPendingResult LoadTopScores (GoogleApiClient client, string leaderboardId, int span, int leaderboardCollection, int maxResults)
			{
				GoogleApiClient.RequireConnected (client);
				var ranking = GameServer.Ranking (leaderboardId, span);
				return Scores (leaderboardId, span, leaderboardCollection, ranking, 0, Math.Min (maxResults, ranking.Count));
			}

			/// <summary>The page around the player's rank; without a score of the player, the top page (as the real service does).</summary>
			public IPendingResult LoadPlayerCenteredScores (GoogleApiClient client, string leaderboardId, int span, int leaderboardCollection, int maxResults)
			{
				GoogleApiClient.RequireConnected (client);
				var ranking = GameServer.Ranking (leaderboardId, span);
				int own = ranking.FindIndex (r => r.Player.PlayerId == GameServer.CurrentPlayer.PlayerId);
				int start = Math.Max (0, own - maxResults / 2);
				int end = Math.Min (ranking.Count, start + maxResults);
				start = Math.Max (0, end - maxResults);
				return Scores (leaderboardId, span, leaderboardCollection, ranking, start, end);
			}

			/// <summary>The buffer's page grown by maxResults entries: pageDirection 0 = next, 1 = previous.</summary>
			public IPendingResult LoadMoreScores (GoogleApiClient client, LeaderboardScoreBuffer buffer, int maxResults, int pageDirection)
			{
				GoogleApiClient.RequireConnected (client);
				var ranking = GameServer.Ranking (buffer.LeaderboardId, buffer.TimeSpan);
				int start = buffer.Start, end = Math.Min (ranking.Count, buffer.Start + buffer.Count);
				if (pageDirection == 0)
					end = Math.Min (ranking.Count, end + maxResults);
				else if (pageDirection == 1)
					start = Math.Max (0, start - maxResults);
				start = Math.Min (start, end);
				return Scores (buffer.LeaderboardId, buffer.TimeSpan, buffer.Collection, ranking, start, end);
			}

			public IPendingResult LoadCurrentPlayerLeaderboardScore (GoogleApiClient client, string leaderboardId, int span, int leaderboardCollection)
			{
				GoogleApiClient.RequireConnected (client);
				var own = GameServer.Ranking (leaderboardId, span).FirstOrDefault (r => r.Player.PlayerId == GameServer.CurrentPlayer.PlayerId);
				return new PendingResult (new LoadPlayerScoreResult (own == null ? null : new LeaderboardScore (own)));
			}

			static IPendingResult Scores (string leaderboardId, int span, int collection, List<GameServer.Ranked> ranking, int start, int end)
			{
				var entries = ranking.Skip (start).Take (end - start).Select (r => (Java.Lang.Object)new LeaderboardScore (r));
				var buffer = new LeaderboardScoreBuffer (leaderboardId, span, collection, start, entries);
				return new PendingResult (new LoadScoresResult (new Leaderboard (leaderboardId), buffer));
			}
		}
	}
}

namespace Android.Gms.Games.Achievement
{
	public interface IAchievement : IJavaObject
	{
		string AchievementId { get; }
		int CurrentSteps { get; }
	}

	public interface IAchievements
	{
		void Increment (GoogleApiClient client, string id, int numSteps);
		IPendingResult Load (GoogleApiClient client, bool forceReload);
	}

	public interface IAchievementsLoadAchievementsResult : IJavaObject
	{
		AchievementBuffer Achievements { get; }
		void Release ();
	}

	public class AchievementBuffer : DataBuffer
	{
		internal AchievementBuffer (IEnumerable<Java.Lang.Object> items) : base (items) { }
	}

	internal sealed class AchievementEntry : Java.Lang.Object, IAchievement
	{
		public AchievementEntry (string id, int steps)
		{
			AchievementId = id;
			CurrentSteps = steps;
		}

		public string AchievementId { get; }
		public int CurrentSteps { get; }
	}

	internal sealed class LoadAchievementsResult : Java.Lang.Object, IAchievementsLoadAchievementsResult
	{
		public LoadAchievementsResult (AchievementBuffer achievements) { Achievements = achievements; }

		public AchievementBuffer Achievements { get; }

		public void Release () => Achievements.Release ();
	}
}

namespace Android.Gms.Games.LeaderBoard
{
	public interface ILeaderboardScore : IJavaObject
	{
		long RawScore { get; }
		string DisplayRank { get; }
		string DisplayScore { get; }
		string ScoreHolderDisplayName { get; }
		IPlayer ScoreHolder { get; }
	}

	public interface ILeaderboardVariant : IJavaObject
	{
		int Collection { get; }
		int TimeSpan { get; }
		/// <summary>The player's best score in this variant, -1 if none.</summary>
		long RawPlayerScore { get; }
	}

	public interface ILeaderboard : IJavaObject
	{
		string LeaderboardId { get; }
		IList<ILeaderboardVariant> Variants { get; }
	}

	public interface ILeaderboards
	{
		void SubmitScore (GoogleApiClient client, string leaderboardId, long score);
		IPendingResult LoadTopScores (GoogleApiClient client, string leaderboardId, int span, int leaderboardCollection, int maxResults);
		IPendingResult LoadPlayerCenteredScores (GoogleApiClient client, string leaderboardId, int span, int leaderboardCollection, int maxResults);
		IPendingResult LoadMoreScores (GoogleApiClient client, LeaderboardScoreBuffer buffer, int maxResults, int pageDirection);
		IPendingResult LoadCurrentPlayerLeaderboardScore (GoogleApiClient client, string leaderboardId, int span, int leaderboardCollection);
	}

	public interface ILeaderboardsLoadScoresResult : IJavaObject
	{
		ILeaderboard Leaderboard { get; }
		LeaderboardScoreBuffer Scores { get; }
		void Release ();
	}

	public interface ILeaderboardsLoadPlayerScoreResult : IJavaObject
	{
		/// <summary>Null when the player has no score in that time span.</summary>
		ILeaderboardScore Score { get; }
	}

	/// <summary>A page of a leaderboard's ranking; remembers where it lies, for LoadMoreScores.</summary>
	public class LeaderboardScoreBuffer : DataBuffer
	{
		internal LeaderboardScoreBuffer (string leaderboardId, int timeSpan, int collection, int start, IEnumerable<Java.Lang.Object> items) : base (items)
		{
			LeaderboardId = leaderboardId;
			TimeSpan = timeSpan;
			Collection = collection;
			Start = start;
		}

		internal string LeaderboardId { get; }
		internal int TimeSpan { get; }
		internal int Collection { get; }
		internal int Start { get; }
	}

	internal sealed class LeaderboardScore : Java.Lang.Object, ILeaderboardScore
	{
		public LeaderboardScore (GameServer.Ranked ranked)
		{
			RawScore = ranked.Score;
			DisplayRank = ranked.Rank.ToString (System.Globalization.CultureInfo.InvariantCulture);
			// Rank and score are plain invariant numbers in this stub, whereas Play Games formats
			// the score as the leaderboard is set up (time, currency, decimals) and localizes it.
			DisplayScore = ranked.Score.ToString (System.Globalization.CultureInfo.InvariantCulture);
			ScoreHolder = ranked.Player;
		}

		public long RawScore { get; }
		public string DisplayRank { get; }
		public string DisplayScore { get; }
		public IPlayer ScoreHolder { get; }
		public string ScoreHolderDisplayName => ScoreHolder.DisplayName;
	}

	internal sealed class LeaderboardVariant : Java.Lang.Object, ILeaderboardVariant
	{
		public int Collection { get; set; }
		public int TimeSpan { get; set; }
		public long RawPlayerScore { get; set; }
	}

	/// <summary>The leaderboard with a variant per collection (0 public, 1 social) and time span (0 daily, 1 weekly, 2 all time).</summary>
	internal sealed class Leaderboard : Java.Lang.Object, ILeaderboard
	{
		public Leaderboard (string leaderboardId)
		{
			LeaderboardId = leaderboardId;
			var variants = new List<ILeaderboardVariant> ();
			for (int span = 0; span <= 2; span++) {
				var own = GameServer.Ranking (leaderboardId, span).FirstOrDefault (r => r.Player.PlayerId == GameServer.CurrentPlayer.PlayerId);
				for (int collection = 0; collection <= 1; collection++)
					variants.Add (new LeaderboardVariant { Collection = collection, TimeSpan = span, RawPlayerScore = own == null ? -1 : own.Score });
			}
			Variants = variants;
		}

		public string LeaderboardId { get; }
		public IList<ILeaderboardVariant> Variants { get; }
	}

	internal sealed class LoadScoresResult : Java.Lang.Object, ILeaderboardsLoadScoresResult
	{
		public LoadScoresResult (ILeaderboard leaderboard, LeaderboardScoreBuffer scores)
		{
			Leaderboard = leaderboard;
			Scores = scores;
		}

		public ILeaderboard Leaderboard { get; }
		public LeaderboardScoreBuffer Scores { get; }
		public void Release () => Scores.Release ();
	}

	internal sealed class LoadPlayerScoreResult : Java.Lang.Object, ILeaderboardsLoadPlayerScoreResult
	{
		public LoadPlayerScoreResult (ILeaderboardScore score) { Score = score; }

		public ILeaderboardScore Score { get; }
	}
}

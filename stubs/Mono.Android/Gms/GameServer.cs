// Stand-in for the Play Games server (not the real service): an in-memory store that lives for the
// process. It keeps the leaderboard scores and achievement steps submitted during the run and answers
// the loads from them. There is one player: the device's user.
using System;
using System.Collections.Generic;
using System.Linq;
using Host;

namespace Android.Gms.Games
{
	internal static class GameServer
	{
		internal sealed class Submission
		{
			public Player Player;
			public long Score;
			public long TimeMillis;
		}

		internal sealed class Ranked
		{
			public Player Player;
			public long Score;
			public long Rank;
		}

		static readonly object gate = new object ();
		static readonly Dictionary<string, List<Submission>> scores = new Dictionary<string, List<Submission>> ();
		static readonly Dictionary<string, Dictionary<string, int>> steps = new Dictionary<string, Dictionary<string, int>> ();

		/// <summary>The signed-in player (the device's user).</summary>
		internal static readonly Player CurrentPlayer = new Player ("player-" + Environment.UserName, Environment.UserName);

		public static void SubmitScore (Player player, string leaderboardId, long score)
		{
			lock (gate) {
				if (!scores.TryGetValue (leaderboardId ?? "", out var list))
					scores [leaderboardId ?? ""] = list = new List<Submission> ();
				list.Add (new Submission { Player = player, Score = score, TimeMillis = VirtualClock.NowMillis });
			}
		}

		/// <summary>Start of the time span (0 daily, 1 weekly, 2 all time) that contains now, in ms (UTC days, weeks from Monday).</summary>
		static long SpanStart (int timeSpan)
		{
			var now = DateTimeOffset.FromUnixTimeMilliseconds (VirtualClock.NowMillis).UtcDateTime;
			switch (timeSpan) {
			case 0:
				return new DateTimeOffset (now.Date, TimeSpan.Zero).ToUnixTimeMilliseconds ();
			case 1:
				int sinceMonday = ((int)now.DayOfWeek + 6) % 7;
				return new DateTimeOffset (now.Date.AddDays (-sinceMonday), TimeSpan.Zero).ToUnixTimeMilliseconds ();
			default:
				return long.MinValue;
			}
		}

		/// <summary>Each player's best score in the time span, best first; equal scores share a rank.</summary>
		public static List<Ranked> Ranking (string leaderboardId, int timeSpan)
		{
			long start = SpanStart (timeSpan);
			List<Ranked> best;
			lock (gate) {
				scores.TryGetValue (leaderboardId ?? "", out var list);
				best = (list ?? new List<Submission> ())
					.Where (s => s.TimeMillis >= start)
					.GroupBy (s => s.Player.PlayerId)
					.Select (g => new Ranked { Player = g.First ().Player, Score = g.Max (s => s.Score) })
					.OrderByDescending (r => r.Score)
					.ToList ();
			}
			foreach (var r in best)
				r.Rank = 1 + best.Count (o => o.Score > r.Score);
			return best;
		}

		public static void Increment (Player player, string achievementId, int numSteps)
		{
			lock (gate) {
				if (!steps.TryGetValue (player.PlayerId, out var own))
					steps [player.PlayerId] = own = new Dictionary<string, int> ();
				own.TryGetValue (achievementId ?? "", out int current);
				own [achievementId ?? ""] = current + numSteps;
			}
		}

		/// <summary>The achievements this player has steps in, with their current steps.</summary>
		public static List<KeyValuePair<string, int>> Steps (Player player)
		{
			lock (gate) {
				if (!steps.TryGetValue (player.PlayerId, out var own))
					return new List<KeyValuePair<string, int>> ();
				return own.ToList ();
			}
		}
	}
}

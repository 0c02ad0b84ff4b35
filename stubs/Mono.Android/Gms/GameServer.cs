// Stand-in for the Play Games server (not the real service): a store kept in the device data folder
// (gameserver.json). It keeps the leaderboard scores and achievement steps submitted, from one start to
// the next, and answers the loads from them. There is one player: the device's user.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Host;

namespace Android.Gms.Games
{
	internal static class GameServer
	{
		internal sealed class Submission
		{
			public string PlayerId { get; set; }
			public string PlayerName { get; set; }
			public long Score { get; set; }
			public long TimeMillis { get; set; }
		}

		sealed class State
		{
			public Dictionary<string, List<Submission>> Scores { get; set; } = new Dictionary<string, List<Submission>> ();
			public Dictionary<string, Dictionary<string, int>> Steps { get; set; } = new Dictionary<string, Dictionary<string, int>> ();
		}

		internal sealed class Ranked
		{
			public Player Player;
			public long Score;
			public long Rank;
		}

		static readonly object gate = new object ();
		static State state;

		static string StateFile => Path.Combine (AppHost.DataDir, "gameserver.json");

		/// <summary>What the server holds, read from the data folder on first use (call under the gate).</summary>
		static State Stored => state ?? (state = File.Exists (StateFile) ? JsonSerializer.Deserialize<State> (File.ReadAllText (StateFile)) : new State ());

		static void Save () => File.WriteAllText (StateFile, JsonSerializer.Serialize (state));

		/// <summary>The signed-in player (the device's user).</summary>
		internal static readonly Player CurrentPlayer = new Player ("player-" + Environment.UserName, Environment.UserName);

		public static void SubmitScore (Player player, string leaderboardId, long score)
		{
			lock (gate) {
				if (!Stored.Scores.TryGetValue (leaderboardId ?? "", out var list))
					Stored.Scores [leaderboardId ?? ""] = list = new List<Submission> ();
				list.Add (new Submission { PlayerId = player.PlayerId, PlayerName = player.DisplayName, Score = score, TimeMillis = VirtualClock.NowMillis });
				Save ();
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
				Stored.Scores.TryGetValue (leaderboardId ?? "", out var list);
				best = (list ?? new List<Submission> ())
					.Where (s => s.TimeMillis >= start)
					.GroupBy (s => s.PlayerId)
					.Select (g => new Ranked { Player = new Player (g.Key, g.First ().PlayerName), Score = g.Max (s => s.Score) })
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
				if (!Stored.Steps.TryGetValue (player.PlayerId, out var own))
					Stored.Steps [player.PlayerId] = own = new Dictionary<string, int> ();
				own.TryGetValue (achievementId ?? "", out int current);
				own [achievementId ?? ""] = current + numSteps;
				Save ();
			}
		}

		/// <summary>The achievements this player has steps in, with their current steps.</summary>
		public static List<KeyValuePair<string, int>> Steps (Player player)
		{
			lock (gate) {
				if (!Stored.Steps.TryGetValue (player.PlayerId, out var own))
					return new List<KeyValuePair<string, int>> ();
				return own.ToList ();
			}
		}
	}
}

/*
 * Checks the achievements screen, Play Games sign-in, score sync, and leaderboards against the
 * game server type in Mono.Android and its one player. Helpers build GuessValueSetup objects by
 * reflection and call the profile manager singleton to seed or read local scores. Other helpers
 * read view properties through FindViewById on the current activity. StartAgain leaves the app on
 * the splash for a second start before sign-in, and WinRound wins a 4-bit binary round by reading
 * its bits. Tests seed local and server scores, drive the menus, then compare percentages,
 * colours, sign-in state and stored scores.
 */
using System;
using System.Linq;
using System.Reflection;
using Xunit;

namespace GuessBinary.Tests
{
    /// <summary>Achievements screen, Play Games sign-in and sync, leaderboards (issue 7).</summary>
    public class AppServicesTests : AppTestBase
    {
        /// <summary>
        /// Type names resolved by reflection: the profile manager singleton and the Play Games
        /// helper.
        /// </summary>
        const string Manager = "GuessBinaryPCL.ViewController.ProfileManagerBase";
        const string Games = "GuessBinaryAndroidApp.Helper.GooglePlayServices.GameServicesHelper";

        /// <summary>The percentage shown in the progress fragment inside that container.</summary>
        static string Percent(string screen, string container) =>
            screen.Split('\n').SkipWhile(l => !l.StartsWith("  " + container + "  ")).First(l => l.StartsWith("  progressText  "));

        /// <summary>
        /// Finds a view by id on the current activity, using the non-generic FindViewById overload
        /// to avoid an ambiguous match.
        /// </summary>
        object View(string id)
        {
            var activity = Call("Mono.Android", "Host.AppHost", "get_CurrentActivity");
            return activity.GetType().GetMethods().First(m => m.Name == "FindViewById" && !m.IsGenericMethod)
                .Invoke(activity, new[] { Call("Mono.Android", "Host.AppHost", "IdOf", "id", id) });
        }

        /// <summary>The background colour of the progress bar inside that container (unlocked and locked modes differ).</summary>
        int BarColour(string container) => (int)Invoke(Prop(Prop(Inner(container, "progresAchBackground"), "Background"), "Color"), "ToArgb");

        /// <summary>
        /// Like View, but searches inside the container view, so ids repeated in each progress
        /// fragment stay distinct.
        /// </summary>
        object Inner(string container, string id)
        {
            var view = View(container);
            return view.GetType().GetMethods().First(m => m.Name == "FindViewById" && !m.IsGenericMethod)
                .Invoke(view, new[] { Call("Mono.Android", "Host.AppHost", "IdOf", "id", id) });
        }

        static object Prop(object o, string name) => o.GetType().GetProperty(name).GetValue(o);

        /// <summary>
        /// The method number maps to the input-method enum. The sync test pairs 0 with assisted, 1
        /// with pure, and 2 with insane achievement or leaderboard ids.
        /// </summary>
        object Setup(uint valueBase, ushort digits, int method)
        {
            var type = Process.LoadFromAssemblyName(new AssemblyName("GuessBinaryPCL")).GetType("GuessBinarySharedLib.Model.GuessValueSetup");
            var setup = Activator.CreateInstance(type);
            type.GetProperty("ValueBase").SetValue(setup, valueBase);
            type.GetProperty("NumberOfDigits").SetValue(setup, digits);
            type.GetProperty("SelectedInputMethod").SetValue(setup, Enum.ToObject(type.GetProperty("SelectedInputMethod").PropertyType, method));
            return setup;
        }

        object Profile() => Call("GuessBinaryPCL", Manager, "get_Instance");

        object Invoke(object o, string method, params object[] args) => o.GetType().GetMethod(method).Invoke(o, args);

        /// <summary>The stand-in's game server (for this app process) and its one player.</summary>
        Type Server => Process.LoadFromAssemblyName(new AssemblyName("Mono.Android")).GetType("Android.Gms.Games.GameServer", true);
        /// <summary>
        /// Reads the server's private static CurrentPlayer field, which its static methods take as
        /// their first argument.
        /// </summary>
        object Player => Server.GetField("CurrentPlayer", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        /// <summary>
        /// Asks the app's GameServicesHelper instance, built for the current Application, whether
        /// Play Games is signed in.
        /// </summary>
        bool SignedIn() => (bool)Invoke(Call("GuessBinaryAndroidApp", Games, "GetInstance", Call("Mono.Android", "Host.AppHost", "get_Application")), "IsSignedIn");

        /// <summary>Second start, still on the splash.</summary>
        void StartAgain()
        {
            // The first start reaches SecondCategoryLayout and the restart stops on the splash,
            // before sign-in takes place.
            StartApp();
            Run("tap forwardButton", "tap SecondCategoryLayout");
            StartApp();
        }

        /// <summary>Reads the shown binary number and taps its suggestion, then Check: a won round.</summary>
        string WinRound()
        {
            var screen = Run("wait 1000", "show");
            var bits = Enumerable.Range(0, 4).Select(i => Line(screen, "segment_bin_digit_" + i).Contains("\"I\"") ? 1 : 0);
            int value = bits.Aggregate(0, (v, b) => v * 2 + b);
            // Finds the suggestion line ending with that value in quotes and takes its first word,
            // the ts id.
            var ts = screen.Split('\n').First(l => l.StartsWith("  ts") && l.EndsWith("\"" + value + "\"")).Trim().Split(' ')[0];
            return Run("tap " + ts, "tap buttonCheck", "wait 1500", "show");
        }

        /// <summary>The new best score that the round's result names, without separators.</summary>
        static string Best(string result) =>
            result.Split('\n').First(l => l.Contains("New best score")).Split(':').Last().Trim(' ', '"', '\r').Replace(",", "");

        [Fact]
        public void Achievements_TabsSwitchGrid_PercentFromTheDb_SetupMarked_NextUnlockNamed_TapShowsPercent()
        {
            // Seeds a full binary 4 assisted score and 2500 for quaternary 12 insane, then saves
            // binary 8 pure as the current setup.
            StartAgain();
            Invoke(Profile(), "SubmitFakeFullAchievementScore", Setup(2, 4, 0));
            var quat12 = Setup(4, 12, 2);
            Invoke(Profile(), "SubmitScoreForSync", quat12, 2500);
            Call("GuessBinaryPCL", "GuessBinaryPCL.Helper.SetupHelper", "SaveSetup", Setup(2, 8, 1));
            Run("tap forwardButton", "wait 500", "tap ActivitySetup_CommandMenu", "wait 2000");
            var screen = Run("tap Activitysetup_CommandAchievement", "wait 500", "show");
            Assert.Contains("== AchievementActivity ==", screen);
            // The binary tab shows no quaternary progress, so the 12 insane cell reads 0.00%.
            Assert.Contains("0.00%", Percent(screen, "progress12Smart"));
            // The saved setup's digit count is marked, and unlocked modes share one bar colour
            // that differs from locked 12-bit.
            Assert.True((bool)Prop(View("resultMarker8"), "Selected"));
            Assert.Equal(BarColour("progress8Normal"), BarColour("progress8Input"));
            Assert.NotEqual(BarColour("progress8Normal"), BarColour("progress12Normal"));
            Assert.Contains("binary 12-bit", Line(screen, "unlockInformation"));
            Assert.Contains("Insane. Solve every mode", Line(screen, "unlockInformation"));
            screen = Run("tap systemButtonQat", "wait 500", "show");
            // On the quaternary tab 2500 shows as 25.00%, so a full score here is 10000.
            Assert.Contains("25.00%", Percent(screen, "progress12Smart"));
            Assert.False((bool)Prop(View("resultMarker8"), "Selected"));
            Assert.Equal(0f, Prop(Inner("progress12Smart", "progressText"), "Alpha"));
            // Tapping a progress cell fades its percentage in, and it fades out again within about
            // five seconds.
            Run("tap progressText:6", "wait 1000");
            Assert.Equal(1f, Prop(Inner("progress12Smart", "progressText"), "Alpha"));
            Run("wait 4100");
            Assert.Equal(0f, Prop(Inner("progress12Smart", "progressText"), "Alpha"));
            Assert.Contains("== SetupActivity ==", Run("tap backButton", "show"));
        }

        [Fact]
        public void PlayGames_SignsInOffTheSplash_LoginSignsOutForGood_AndInAgain()
        {
            // Off the splash no sign-in has happened yet. Leaving the splash signs in.
            StartAgain();
            Assert.False(SignedIn());
            Run("tap forwardButton", "wait 500");
            Assert.True(SignedIn());
            // Login while signed in signs out and disables the leaderboard button.
            var screen = Run("tap ActivitySetup_CommandMenu", "wait 2000", "tap Activitysetup_CommandLogin", "show");
            Assert.Contains("toast: Signed out", screen);
            Assert.Contains("disabled", Line(screen, "Activitysetup_CommandLeaderboard"));
            // The sign-out persists: after a restart the leaderboard is still disabled and no
            // sign-in happens.
            StartApp();
            Assert.Contains("disabled", Line(Run("tap forwardButton", "wait 500", "show"), "Activitysetup_CommandLeaderboard"));
            Assert.False(SignedIn());
            screen = Run("tap ActivitySetup_CommandMenu", "wait 2000", "tap Activitysetup_CommandLogin", "show");
            Assert.True(SignedIn());
            Assert.DoesNotContain("disabled", Line(screen, "Activitysetup_CommandLeaderboard"));
        }

        [Fact]
        public void Sync_StepsBothWays_BestScoresIntoTheDb_SetupRelocks_AgainOnlyOnTheNextSignIn()
        {
            // Seeds a local binary 16 pure score and server progress for binary 8 assisted and the
            // quaternary insane leaderboard before sign-in.
            StartAgain();
            Invoke(Profile(), "SubmitScoreForSync", Setup(2, 16, 1), 1234);
            Server.GetMethod("Increment").Invoke(null, new[] { Player, "ach_binary_8bit_assisted", 10000 });
            Server.GetMethod("SubmitScore").Invoke(null, new[] { Player, "lb_quaternary_insane", 4321L });
            // Leaving the splash signs in and syncs both ways: the local score is sent as
            // achievement steps, and server values land in the local DB.
            var screen = Run("tap forwardButton", "wait 500", "show");
            var steps = (System.Collections.IEnumerable)Server.GetMethod("Steps").Invoke(null, new[] { Player });
            Assert.Contains("[ach_binary_16bit_pure, 1234]", steps.Cast<object>().Select(s => s.ToString()));
            Assert.Equal(10000, Invoke(Profile(), "GetAchievementScore", Setup(2, 8, 0)));
            Assert.Equal(4321, Invoke(Profile(), "GetBestScore", Setup(4, 8, 2), 2));
            // The synced 10000 fills binary 8 assisted, which enables the 12-digit button.
            Assert.DoesNotContain("disabled", Line(screen, "digits12_button"));

            // Server progress added after sign-in does not sync on opening achievements. It
            // arrives only after signing out and in again, which is the double Login tap.
            Server.GetMethod("Increment").Invoke(null, new[] { Player, "ach_binary_8bit_pure", 500 });
            Run("tap ActivitySetup_CommandMenu", "wait 2000", "tap Activitysetup_CommandAchievement", "wait 300", "tap backButton", "wait 300");
            Assert.Equal(0, Invoke(Profile(), "GetAchievementScore", Setup(2, 8, 1)));
            Run("tap ActivitySetup_CommandMenu", "wait 2000", "tap Activitysetup_CommandLogin", "tap Activitysetup_CommandLogin", "wait 300");
            Assert.Equal(500, Invoke(Profile(), "GetAchievementScore", Setup(2, 8, 1)));
        }

        [Fact]
        public void Leaderboard_ListsTheRoundsScoreWithPlayerAndRank_NoScoresElsewhere()
        {
            StartAgain();
            // Starts the default binary 4-bit assisted round and wins it, keeping the best score
            // it names.
            Run("tap forwardButton", "wait 500", "tap ActivitySetup_CommandStart");
            var best = Best(WinRound());
            // The result's achievement layout opens the leaderboard. The hidden overlay means
            // scores exist.
            var screen = Run("tap achievementLayout", "wait 1000", "show");
            Assert.Contains("== LeaderboardActivity ==", screen);
            Assert.Equal(0f, Prop(View("leaderboard_overlaytext"), "Alpha"));
            Assert.Contains("\"" + best + "\"", Line(screen, "leaderboard_point_value"));
            Assert.Contains("\"1\"", Line(screen, "leaderboard_rank"));
            // The one player is named after the user running the tests.
            Assert.Contains(Environment.UserName, Line(screen, "leaderboard_player_name"));
            Assert.DoesNotContain("disabled", Line(screen, "leaderboard_own_button"));
            Assert.Contains("\"1\"", Line(Run("tap leaderboard_own_button", "wait 1000", "show"), "leaderboard_rank"));
            // The pure tab has no scores: the overlay shows, no rank is listed, and the own-rank
            // button is disabled.
            screen = Run("tap pure_button", "wait 1000", "show");
            Assert.Equal(1f, Prop(View("leaderboard_overlaytext"), "Alpha"));
            Assert.Equal("", Line(screen, "leaderboard_rank"));
            Assert.Contains("disabled", Line(screen, "leaderboard_own_button"));
        }

        [Fact]
        public void GameServer_KeepsTheScoresItWasSent_ANewStartKeepsTheBest()
        {
            StartAgain();
            Run("tap forwardButton", "wait 500", "tap ActivitySetup_CommandStart");
            var best = Best(WinRound());
            // After a restart the server still lists the round's score, and the local best for
            // binary 4 assisted equals it.
            StartApp();
            var screen = Run("tap forwardButton", "wait 500", "tap ActivitySetup_CommandMenu", "wait 2000", "tap Activitysetup_CommandLeaderboard", "wait 1000", "show");
            Assert.Contains("\"" + best + "\"", Line(screen, "leaderboard_point_value"));
            Assert.Equal(int.Parse(best), Invoke(Profile(), "GetBestScore", Setup(2, 4, 0), 2));
        }
    }
}

/*
 * Sets up the library as the app does and checks its scoring: ScoreManager's base score, target
 * time and score falling over time, SubmitScore's capped achievement points, best scores and
 * unlocks, the order in which GetNextSetup moves on, and how GameType maps to base and digits.
 * LibraryTestBase gives every test an empty profile in a temporary SQLite file and fresh in-memory
 * preferences. The last submission test also reads the database file directly to check the stored
 * rows.
 */
using System;
using System.IO;
using System.Linq;
using GuessBinaryPCL.Helper;
using GuessBinaryPCL.Model;
using GuessBinaryPCL.ViewController;
using GuessBinarySharedLib.Model;
using GuessBinarySharedLib.ViewController;
using SQLite;
using Xunit;
using TimingsHelper = GuessBinaryPCL.Model.TimingsHelper;

// The library keeps its profile, preferences and timing state in statics, so no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GuessBinary.Tests
{
    /// <summary>
    /// Starts the library as the app does: a real SQLite file through InitProfileManager and in-memory preferences;
    /// each test begins with an empty profile and fresh preferences.
    /// </summary>
    public abstract class LibraryTestBase
    {
        /// <summary>
        /// One file per test run, shared by all derived tests; each constructor empties the profile
        /// rather than making a new file.
        /// </summary>
        protected static readonly string DbPath = Path.Combine(Path.GetTempPath(), "guessbinary-library-" + Guid.NewGuid() + ".db");

        protected LibraryTestBase()
        {
            // xUnit builds a new test class instance for each test, so this reset runs before
            // every test.
            PreferenceHelper.Prefs = new TestPreferences();
            GuessBinaryPCL.ViewController.ProfileManager.InitProfileManager(DbPath);
            ProfileManagerBase.Instance.DeleteProfileData();
            // The discount dialog type and the survey chance are set to None and 0 before each
            // test, so every test starts from these values.
            TimingsHelper.NoDiscountDialogType = TimingsHelper.DiscountDialogType.None;
            SurveyController.PctOfChancesToAskQ = 0;
        }

        /// <summary>
        /// Builds a setup with the given base and digit count; the input method is assisted unless
        /// one is given.
        /// </summary>
        protected static GuessValueSetup Setup(uint valueBase, ushort digits, GuessValueSetup.InputMethod method = GuessValueSetup.InputMethod.Assisted)
        {
            return new GuessValueSetup { ValueBase = valueBase, NumberOfDigits = digits, SelectedInputMethod = method };
        }
    }

    public class LibraryScoreTests : LibraryTestBase
    {
        [Theory]
        [InlineData(2u, (ushort)8, GuessValueSetup.InputMethod.Assisted, 0xB6u, 1000, 21, 13381, 1414, 866, 500)]
        [InlineData(2u, (ushort)4, GuessValueSetup.InputMethod.Pure, 11u, 1900, 7, 8539, 2687, 1645, 950)]
        [InlineData(2u, (ushort)8, GuessValueSetup.InputMethod.Pure, 0x10u, 1900, 6, 7341, 2687, 1645, 950)]
        [InlineData(2u, (ushort)8, GuessValueSetup.InputMethod.Insane, 0x10u, 3600, 7, 16178, 5091, 3118, 1800)]
        public void ScoreManager_BaseScoreTargetTimeAndFallingScore(uint valueBase, ushort digits, GuessValueSetup.InputMethod method, uint value,
            long baseScore, int targetSeconds, long atStart, long atHalfTarget, long atTwiceTarget, long atThriceTarget)
        {
            // Example from the first row: binary 8-bit assisted with 0xB6 has base 1000 and a
            // target of 21 s; the score is 13381 at the start and falls as the time grows.
            var score = new ScoreManager(new GuessValueBase(Setup(valueBase, digits, method), value));

            Assert.Equal(baseScore, score.BaseScore);
            Assert.Equal(targetSeconds, score.TargetSecondsToSolve);
            Assert.Equal(atStart, score.CurrentScore); // spans under a second count as one second
            // Sets the elapsed time on the score manager and reads back the current score.
            long At(double seconds) { score.UpdateScore(TimeSpan.FromSeconds(seconds), false); return score.CurrentScore; }
            Assert.Equal(atHalfTarget, At(targetSeconds / 2.0));
            // At the target time the score equals the base score, and from four times the target
            // on it is 0.
            Assert.Equal(baseScore, At(targetSeconds));
            Assert.Equal(atTwiceTarget, At(targetSeconds * 2));
            Assert.Equal(atThriceTarget, At(targetSeconds * 3));
            Assert.Equal(0, At(targetSeconds * 4));
            Assert.Equal(0, At(targetSeconds * 10));
        }

        [Fact]
        public void SubmitScore_CapsPointsKeepsBestScoresAndReportsUnlocks()
        {
            var profile = ProfileManagerBase.Instance;
            var setup = Setup(2, 4); // Binary4 Assisted needs 7000 raw points for the achievement

            // 3500 of the 7000 raw points becomes an achievement score of 5000, half of the 10000
            // cap stored below, so 50%; a first score sets the today, week and all-time bests.
            var first = profile.SubmitScore(setup, 3500);
            Assert.Equal(5000, profile.GetAchievementScore(setup));
            Assert.Equal(50f, profile.GetAchievementPercent(setup));
            Assert.False(first.AchievementUnlocked || first.DigitsUnlocked || first.InputMethodUnlocked);
            Assert.Equal(new[] { BestScoreItem.TimeFrame.Today, BestScoreItem.TimeFrame.ThisWeek, BestScoreItem.TimeFrame.AllTime },
                first.NewBestScores.Select(b => b.ScoreTimeFrame));
            Assert.All(Enum.GetValues<BestScoreItem.TimeFrame>(), f => Assert.Equal(3500, profile.GetBestScore(setup, f)));

            // 7000 more points reach the cap; the last gain is 5000 (10000 − 5000), which is also
            // the 50% read with true, and all three unlocks are reported.
            var second = profile.SubmitScore(setup, 7000);
            Assert.Equal(ProfileManagerBase.MaxAchievementPoints, profile.GetAchievementScore(setup));
            Assert.Equal(5000, profile.LastSubmittedScoreToAchievement);
            Assert.Equal(50f, profile.GetAchievementPercent(setup, true));
            Assert.True(second.AchievementUnlocked && second.DigitsUnlocked && second.InputMethodUnlocked);
            Assert.Same(second, profile.LastSubmitResult);
            Assert.Equal(7000, second.GetLongestBestScore().BestScore);
            Assert.Equal(BestScoreItem.TimeFrame.AllTime, second.GetLongestBestScore().ScoreTimeFrame);
            // After these unlocks the next setup from binary 4 assisted is binary 8 assisted.
            Assert.Equal(Setup(2, 8), ProfileManagerBase.GetNextSetup(setup, second));

            // A lower score after the cap adds no gain, unlocks or new bests, and the all-time
            // best stays 7000.
            var third = profile.SubmitScore(setup, 1000);
            Assert.False(third.AchievementUnlocked || third.DigitsUnlocked || third.InputMethodUnlocked);
            Assert.Empty(third.NewBestScores);
            Assert.Equal(0, profile.LastSubmittedScoreToAchievement);
            Assert.Equal(7000, profile.GetBestScore(setup, BestScoreItem.TimeFrame.AllTime));
            Assert.Equal(1, profile.GetNumberOfUnlockedAchievements());

            // the rows sit in the file under the tables and keys sqlite-net read from the attributes
            using (var db = new SQLiteConnection(DbPath))
            {
                // The achievement row's ID is the game type times 100, and the all-time best score
                // row's ID is 200 plus the time frame.
                Assert.Equal(10000, db.ExecuteScalar<int>("SELECT Score FROM AchievementsTable WHERE ID = ?", (int)ProfileManagerBase.GameType.Binary4 * 100));
                Assert.Equal(1, db.ExecuteScalar<int>("SELECT COUNT(*) FROM AchievementsTable"));
                Assert.Equal(7000, db.ExecuteScalar<int>("SELECT BestScore FROM BestScore WHERE ID = ?", 200 + (int)BestScoreItem.TimeFrame.AllTime));
            }
        }

        [Theory]
        [InlineData(2u, (ushort)8, GuessValueSetup.InputMethod.Pure, false, true, 2u, (ushort)8, GuessValueSetup.InputMethod.Insane)]
        [InlineData(2u, (ushort)12, GuessValueSetup.InputMethod.Insane, false, true, 2u, (ushort)12, GuessValueSetup.InputMethod.Assisted)]
        [InlineData(2u, (ushort)24, GuessValueSetup.InputMethod.Pure, false, false, 2u, (ushort)32, GuessValueSetup.InputMethod.Pure)]
        [InlineData(2u, (ushort)32, GuessValueSetup.InputMethod.Assisted, true, true, 4u, (ushort)4, GuessValueSetup.InputMethod.Assisted)]
        [InlineData(4u, (ushort)32, GuessValueSetup.InputMethod.Assisted, true, false, 16u, (ushort)4, GuessValueSetup.InputMethod.Assisted)]
        [InlineData(16u, (ushort)32, GuessValueSetup.InputMethod.Insane, true, false, 16u, (ushort)32, GuessValueSetup.InputMethod.Insane)]
        public void GetNextSetup_InputMethodFirstThenDigitsThenBase(uint valueBase, ushort digits, GuessValueSetup.InputMethod method,
            bool digitsUnlocked, bool inputUnlocked, uint nextBase, ushort nextDigits, GuessValueSetup.InputMethod nextMethod)
        {
            var result = new SubmitResult { DigitsUnlocked = digitsUnlocked, InputMethodUnlocked = inputUnlocked };
            // From the rows: with the input flag, Pure moves to Insane and Insane to Assisted at
            // the same digits; with no flag, binary 24 Pure moves to 32 digits; at 32 digits with
            // the digits flag, the base goes from 2 to 4 and from 4 to 16 at 4 digits assisted;
            // hex 32 Insane stays as it is.
            Assert.Equal(Setup(nextBase, nextDigits, nextMethod), ProfileManagerBase.GetNextSetup(Setup(valueBase, digits, method), result));
        }

        [Fact]
        public void GameType_IsDerivedFromBaseAndDigitsBothWays()
        {
            foreach (var gameType in Enum.GetValues<ProfileManagerBase.GameType>())
            {
                // Setting GameType sets base and digits, leaves the input method as it was, and
                // always gives a valid digit count.
                var setup = new GuessValueSetup { GameType = gameType, SelectedInputMethod = GuessValueSetup.InputMethod.Pure };
                Assert.Equal(gameType, setup.GameType);
                Assert.Equal(GuessValueSetup.InputMethod.Pure, setup.SelectedInputMethod);
                Assert.Contains(setup.NumberOfDigits, GuessValueSetup.GetValidNumbersOfDigits);
            }
            Assert.Equal(ProfileManagerBase.GameType.Binary4, Setup(8, 8).GameType); // unknown bases fall back to Binary4
        }
    }
}

/*
 * Checks how achievements and purchased features unlock game types and input methods.
 * ProfileManagerBase.Instance holds the achievement state that SubmitFakeFullAchievementScore and
 * SubmitScore add to. UnlockHelper answers from that state together with the features
 * UnlockFeature stores in PreferenceHelper.Prefs. Each test builds its unlocks step by step, so
 * the order of the assertions matters.
 */
using System;
using GuessBinaryPCL.Helper;
using GuessBinaryPCL.Model;
using GuessBinaryPCL.ViewController;
using GuessBinarySharedLib.Model;
using Xunit;
using GameType = GuessBinaryPCL.ViewController.ProfileManagerBase.GameType;
using InputMethod = GuessBinarySharedLib.Model.GuessValueSetup.InputMethod;

namespace GuessBinary.Tests
{
    public class LibraryUnlockTests : LibraryTestBase
    {
        /// <summary>
        /// Unlock order runs through every Binary size from 4 to 32, then Quat, then Hex. A full
        /// achievement in one entry opens the next.
        /// </summary>
        static readonly GameType[] Chain =
        {
            GameType.Binary4, GameType.Binary8, GameType.Binary12, GameType.Binary16, GameType.Binary24, GameType.Binary32,
            GameType.Quat4, GameType.Quat8, GameType.Quat12, GameType.Quat16, GameType.Quat24, GameType.Quat32,
            GameType.Hex4, GameType.Hex8, GameType.Hex12, GameType.Hex16, GameType.Hex24, GameType.Hex32
        };

        [Fact]
        public void FullAchievements_UnlockTheGameTypeChainOneStepAtATime()
        {
            var profile = ProfileManagerBase.Instance;
            for (int i = 0; i < Chain.Length; i++)
            {
                for (int j = 0; j < Chain.Length; j++)
                    Assert.Equal(j <= i, profile.IsGameTypeUnlockedThroughAchievements(Chain[j]));
                // Before an entry's own achievement, IsNextDigitSizeUnlocked is false for every
                // entry except Hex32, the last one in Chain.
                Assert.Equal(Chain[i] == GameType.Hex32, profile.IsNextDigitSizeUnlocked(new GuessValueSetup { GameType = Chain[i] }));
                // alternating input methods: any full achievement of a game type opens the next one
                var setup = new GuessValueSetup { GameType = Chain[i], SelectedInputMethod = i % 2 == 0 ? InputMethod.Assisted : InputMethod.Pure };
                Assert.True(profile.SubmitFakeFullAchievementScore(setup).AchievementUnlocked);
                Assert.True(profile.IsNextDigitSizeUnlocked(setup));
            }
            // The 18 entries in Chain yield 18 unlocked achievements.
            Assert.Equal(Chain.Length, profile.GetNumberOfUnlockedAchievements());
            Assert.True(UnlockHelper.AreAllModesUnlocked()); // full Assisted and Pure achievements open Pure and Insane
        }

        [Fact]
        public void InputMethods_AssistedThenPureThenInsane()
        {
            var profile = ProfileManagerBase.Instance;
            Assert.True(profile.IsInputMethodUnlocked(InputMethod.Assisted));
            Assert.False(profile.IsInputMethodUnlocked(InputMethod.Pure));
            // At first only Assisted is open, so no higher input method is reported.
            Assert.False(profile.IsHigherInputMethodUnlocked(Setup(2, 4)));

            profile.SubmitScore(Setup(2, 8), 6000); // half an achievement unlocks nothing
            Assert.False(profile.IsInputMethodUnlocked(InputMethod.Pure));

            var result = profile.SubmitFakeFullAchievementScore(Setup(2, 4));
            // InputMethodUnlocked reports a newly opened method. An Assisted achievement opens
            // Pure, and a Pure achievement opens Insane.
            Assert.True(result.InputMethodUnlocked);
            Assert.True(profile.IsInputMethodUnlocked(InputMethod.Pure));
            Assert.False(profile.IsInputMethodUnlocked(InputMethod.Insane));

            Assert.True(profile.SubmitFakeFullAchievementScore(Setup(2, 4, InputMethod.Pure)).InputMethodUnlocked);
            Assert.True(profile.IsInputMethodUnlocked(InputMethod.Insane));
            Assert.True(profile.IsHigherInputMethodUnlocked(Setup(2, 4, InputMethod.Insane)));
            // Insane is the last method, so its achievement opens nothing further.
            Assert.False(profile.SubmitFakeFullAchievementScore(Setup(2, 4, InputMethod.Insane)).InputMethodUnlocked);
        }

        [Fact]
        public void UnlockHelper_AddsThePurchasedFeaturesToTheAchievements()
        {
            // In the starting state only Binary4 is open, and base 2 tops out at 4 digits.
            Assert.True(UnlockHelper.IsGameModeUnlocked(GameType.Binary4));
            Assert.False(UnlockHelper.IsGameModeUnlocked(GameType.Binary8));
            Assert.False(UnlockHelper.IsGameModeUnlocked(GameType.Quat4));
            Assert.False(UnlockHelper.IsHigherNumericalSystemUnlocked(Setup(2, 8)));
            Assert.False(UnlockHelper.IsInputMethodUnlocked(InputMethod.Pure));
            Assert.False(UnlockHelper.AreAllModesUnlocked());
            Assert.Equal(4, UnlockHelper.GetHighestUnlockedDigitNumber(2));

            ProfileManagerBase.Instance.SubmitFakeFullAchievementScore(Setup(2, 4));
            Assert.True(UnlockHelper.IsDigitNumberUnlocked(2, 8));
            // One Binary4 achievement raises the highest base-2 size from 4 to 8.
            Assert.Equal(8, UnlockHelper.GetHighestUnlockedDigitNumber(2));

            UnlockHelper.UnlockFeature(EducationLicence.FeatureType.REMOVE_ADS);
            // REMOVE_ADS stores only the RemovedAds flag and opens no game type.
            Assert.True(PreferenceHelper.Prefs.GetBool(PreferenceHelper.RemovedAds, false));
            Assert.False(UnlockHelper.IsGameModeUnlocked(GameType.Quat4));

            // QAT_HEX opens the smallest Quat and Hex sizes and the higher number systems, but
            // larger sizes still need achievements.
            UnlockHelper.UnlockFeature(EducationLicence.FeatureType.QAT_HEX);
            Assert.True(UnlockHelper.IsGameModeUnlocked(GameType.Quat4));
            Assert.True(UnlockHelper.IsGameModeUnlocked(GameType.Hex4));
            Assert.False(UnlockHelper.IsGameModeUnlocked(GameType.Quat8));
            Assert.True(UnlockHelper.IsHigherNumericalSystemUnlocked(Setup(2, 8)));
            Assert.False(UnlockHelper.AreAllModesUnlocked());

            // FREEPLAY opens every mode, including Insane and 32 digits in base 16.
            UnlockHelper.UnlockFeature(EducationLicence.FeatureType.FREEPLAY);
            Assert.True(UnlockHelper.AreAllModesUnlocked());
            Assert.True(UnlockHelper.IsInputMethodUnlocked(InputMethod.Insane));
            Assert.Equal(32, UnlockHelper.GetHighestUnlockedDigitNumber(16));
        }
    }
}

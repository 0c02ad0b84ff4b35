/*
 * Plays rounds on the guess screen through UI commands and checks timer, score, suggestions,
 * keypad input, results, ads, achievements and the in-game demo. Round writes the preferences
 * between two StartApp calls so the restart reads them: a forced value, free play, and how many
 * demos were already seen per base. It then taps the setup buttons and starts the round.
 * Suggestion and Type turn a wanted value or digit string into the tap commands. Each test reads
 * texts from the returned dumps and compares them with values worked out from 171.
 */
using System;
using System.Linq;
using System.Reflection;
using Xunit;

namespace GuessBinary.Tests
{
    /// <summary>A round on the guess screen: segments, timer, score, suggestions, keypad, result, replay, cancel, demo (helper app-b).</summary>
    public class AppGuessTests : AppTestBase
    {
        // 171 = 0xAB: segment 0 holds 11 (bits 1011), segment 1 holds 10 at its place, 160.
        const int Value = 171;

        /// <summary>
        /// Finds the first of ts0 to ts8 whose text equals the value. First throws when no
        /// suggestion shows it.
        /// </summary>
        static string Suggestion(string screen, string value) =>
            Enumerable.Range(0, 9).Select(i => "ts" + i).First(id => Text(screen, id) == value);

        /// <summary>
        /// Calls a method on the app's preferences object by reflection, so tests can set or read
        /// keys before or after a round.
        /// </summary>
        object Pref(string method, params object[] args)
        {
            var prefs = Call("GuessBinaryPCL", "GuessBinaryPCL.Model.PreferenceHelper", "get_Prefs");
            return prefs.GetType().GetMethod(method).Invoke(prefs, args);
        }

        /// <summary>
        /// Starts a round on a forced value (the developer screen's options, kept in the preferences) in the mode the setup
        /// buttons choose; demosSeen 2 means the in-game demo already ran twice. Returns the guess screen.
        /// </summary>
        string Round(string mode, int demosSeen = 2, int value = Value, Action prefs = null)
        {
            StartApp();
            Run("tap forwardButton", "tap SecondCategoryLayout");
            Pref("SetBool", "test_freeplay", true);
            Pref("SetInt", "test_forceValue", value);
            // The demo counter is written for bases 2, 4 and 16, so the default of 2 skips the
            // demo in every base and 0 lets it run.
            foreach (var valueBase in new[] { 2, 4, 16 })
                Pref("SetInt", "numberOfInGameExplanations" + valueBase, demosSeen);
            // The optional callback adds more keys before the restart, for example adCounter or
            // test_easyAchievement.
            prefs?.Invoke();
            StartApp();
            Run("tap forwardButton", "wait 500");
            foreach (var button in mode.Split(' ', StringSplitOptions.RemoveEmptyEntries))
                Run("tap " + button);
            return Run("tap ActivitySetup_CommandStart", "wait 300", "show");
        }

        /// <summary>
        /// Maps '0' to "button0" and any other digit d to "button0d", then appends "show" so the
        /// dump after the last tap is returned.
        /// </summary>
        string Type(string digits) =>
            Run(digits.Select(digit => "tap button0" + (digit == '0' ? "" : digit.ToString())).Append("show").ToArray());

        /// <summary>
        /// Binary 8-bit assisted on 171: instance 1 of each digit id is the upper segment (1010)
        /// and instance 2 the lower (1011).
        /// </summary>
        [Fact]
        public void Assisted_TimerAndScoreRun_NineSuggestions_RightPicksSumTheValue_CheckStopsTheTimerAndStoresTheScore()
        {
            var screen = Round("digits8_button");
            Assert.Contains("Guess started ea=Base:2 Bits:8 Mode:Assisted", screen);
            // Two seconds apart, both the time (ptv) and the score differ, so both run while the
            // round is open.
            var later = Run("wait 2000", "show");
            Assert.NotEqual(Text(screen, "ptv"), Text(later, "ptv"));
            Assert.NotEqual(Text(screen, "score"), Text(later, "score"));
            Assert.Equal(new[] { "I", "0", "I", "0", "I", "0", "I", "I" }, Enumerable.Range(0, 8).Select(i => Text(screen, "segment_bin_digit_" + i % 4, i / 4 + 1)));

            var suggestions = Enumerable.Range(0, 9).Select(i => Text(later, "ts" + i)).ToList();
            // Nine non-empty suggestions, all different, and one of them is the lower segment's
            // 11.
            Assert.Equal(9, suggestions.Distinct().Count(s => !string.IsNullOrEmpty(s)));
            Assert.Contains("11", suggestions);
            screen = Run("tap " + Suggestion(later, "11"), "show");
            Assert.Equal("11", Text(screen, "segmentResult", 2));
            Assert.Equal("11", Text(screen, "resultValueTextSwitcher"));
            // After 11 is picked, the next suggestions belong to the upper segment, and 11 + 160 =
            // 171 shows as the total.
            screen = Run("tap " + Suggestion(screen, "160"), "show");
            Assert.Equal("160", Text(screen, "segmentResult", 1));
            Assert.Equal("171", Text(screen, "resultValueTextSwitcher"));
            screen = Run("tap segmentLayout", "show");
            Assert.Equal(9, Enumerable.Range(0, 9).Count(i => !string.IsNullOrEmpty(Text(screen, "ts" + i))));

            // Check stops the timer: ptv is unchanged a second later, and the score becomes the
            // first stored best.
            var result = Run("tap buttonCheck", "wait 300", "show");
            Assert.Contains("sound: correct_guess", result);
            var score = Text(result, "score");
            Assert.Equal(Text(result, "ptv"), Text(Run("wait 1000", "show"), "ptv"));
            Assert.Contains("New best score of all time: " + score, result);
            // The share text carries the score without thousands separators, so the separators are
            // stripped before comparing.
            Assert.Contains("text=I set a new best score of all time in Guess Binary: " + score.Replace(",", ""), Run("tap Content", "show"));

            // A slower round shows the stored best scores, cycling the time frames on each tap.
            screen = Run("tap btn_restart", "wait 300", "show");
            screen = Run("tap " + Suggestion(screen, "11"), "show");
            // Waiting 3 s before Check gives a lower score, so the stored best stays the earlier
            // score and is shown under its label.
            result = Run("tap " + Suggestion(screen, "160"), "wait 3000", "tap buttonCheck", "wait 1500", "show");
            Assert.Equal("Best of all time", Text(result, "bestScoreLabel_2"));
            Assert.Equal(score, Text(result, "bestScoreText"));
            Assert.Equal("Best today", Text(Run("tap Content", "wait 1500", "show"), "bestScoreLabel_2"));
            Assert.Equal("Best this week", Text(Run("tap Content", "wait 1500", "show"), "bestScoreLabel_2"));
            Assert.Equal("Best of all time", Text(Run("tap Content", "wait 1500", "show"), "bestScoreLabel_2"));
        }

        /// <summary>
        /// 171 is 2223 in base 4 and AB in hex. The digit ids alternate between the upper and lower
        /// segment instances.
        /// </summary>
        [Theory]
        [InlineData("qatButton", "segmentDigit1 segmentDigit0", "2 2 2 3")]
        [InlineData("hexButton", "segment_hex_value_3", "A B")]
        public void QuaternaryAndHex_SegmentsShowTheirDigits_RightPicksSumTheValue(string valueBase, string digitIds, string digits)
        {
            var screen = Round(valueBase + " digits8_button");
            var ids = digitIds.Split(' ');
            // Index i reads id i mod n in segment i / n + 1. With two ids that gives upper-high,
            // upper-low, lower-high, lower-low.
            Assert.Equal(digits.Split(' '), Enumerable.Range(0, 2 * ids.Length).Select(i => Text(screen, ids[i % ids.Length], i / ids.Length + 1)));
            screen = Run("tap " + Suggestion(screen, "11"), "show");
            Assert.Equal("171", Text(Run("tap " + Suggestion(screen, "160"), "show"), "resultValueTextSwitcher"));
            screen = Run("tap buttonCheck", "wait 300", "show");
            Assert.Contains("btn_restart", screen);
            Assert.DoesNotContain("wrong_guess", screen);
        }

        [Fact]
        public void WrongPick_WrongSound_TapToSeeWhy()
        {
            // An empty mode starts binary 4-bit assisted on 11 (1011), whose highest bit shows as
            // I.
            var screen = Round("", value: 11);
            Assert.Equal("I", Text(screen, "segment_bin_digit_0"));
            // Picks the first suggestion whose text is not 11, so the round is lost.
            var wrong = Enumerable.Range(0, 9).Select(i => "ts" + i).First(id => Text(screen, id) != "11");
            var result = Run("tap " + wrong, "tap buttonCheck", "wait 300", "show");
            Assert.Contains("sound: wrong_guess", result);
            Assert.Contains("Not quite", result);
            Assert.Equal("11", Text(Run("tap Content", "show"), "textEndResult"));
        }

        /// <summary>
        /// In pure mode there are no suggestions: the keypad fills the selected segment and Enter
        /// moves on to the next one.
        /// </summary>
        [Fact]
        public void Pure_KeypadPerSegment_DigitsDelEnter_SumsTheSegments()
        {
            var screen = Round("digits8_button pureButton");
            Assert.Equal("", Line(screen, "ts0"));
            Assert.Contains("button01", screen);
            screen = Type("12");
            Assert.Equal("12", Text(screen, "segmentResult", 2));
            // Del removes the last digit, 12 becomes 1, and typing 1 makes the lower segment 11
            // again.
            screen = Run("tap buttonDel", "show");
            Assert.Equal("1", Text(screen, "segmentResult", 2));
            Type("1");
            Run("tap buttonEnter");
            screen = Type("160");
            Assert.Equal("160", Text(screen, "segmentResult", 1));
            Assert.Equal("171", Text(Run("tap buttonEnter", "show"), "resultValueTextSwitcher"));
            Assert.Contains("sound: correct_guess", Run("tap buttonCheck", "wait 300", "show"));
        }

        /// <summary>
        /// Insane mode takes the whole number at once. An eleventh digit is refused with a toast,
        /// so 11 nines leave ten.
        /// </summary>
        [Fact]
        public void Insane_KeypadTypesTheWholeNumber_AtMostTenDigits_EnterChecks()
        {
            Round("digits8_button insaneButton");
            var screen = Type("99999999999");
            Assert.Contains("toast: The value can have at most ten digits.", screen);
            Assert.Equal("9,999,999,999", Text(screen, "resultValueTextSwitcher"));
            // Ten Del taps clear all ten digits before 171 is typed. In this mode segmentResult
            // stays empty.
            Run(Enumerable.Repeat("tap buttonDel", 10).ToArray());
            screen = Type("171");
            Assert.Equal("171", Text(screen, "resultValueTextSwitcher"));
            Assert.Equal("", Text(screen, "segmentResult", 2));
            // Enter checks the typed total directly, without the Check button.
            Assert.Contains("sound: correct_guess", Run("tap buttonEnter", "wait 300", "show"));
        }

        [Fact]
        public void PlayAgain_WhenAnAdIsDue_TheAdTakesTheFirstTap_TheNextRestarts()
        {
            // With adCounter at 5, the first restart tap shows an interstitial and leaves the
            // restart button in place.
            var screen = Round("", value: 11, prefs: () => Pref("SetInt", "adCounter", 5));
            screen = Run("tap " + Suggestion(screen, "11"), "tap buttonCheck", "wait 300", "tap btn_restart", "show");
            Assert.Contains("ad: interstitial", screen);
            Assert.Contains("btn_restart", screen);
            screen = Run("tap btn_restart", "wait 300", "show");
            Assert.Contains("Guess started", screen);
            Assert.DoesNotContain("btn_restart", screen);
        }

        /// <summary>Nothing in the app shows the ad-removal upsell: added to the guess screen as its host would.</summary>
        [Fact]
        public void AdRemoval_FirstShowing_NoButtonCarriesItsLabel()
        {
            // Creates the app's AdRemovalFragment by reflection from the loaded app assembly and
            // adds it to guessLayout.
            Round("", value: 11);
            AddFragment(Activator.CreateInstance(Process.LoadFromAssemblyName(new AssemblyName("GuessBinaryAndroidApp"))
                .GetType("GuessBinaryAndroidApp.Activities.GuessActivity.AdRemovalFragment", true)), "guessLayout");
            Assert.Equal("No", Text(Run("wait 300", "show"), "noButton"));
        }

        /// <summary>
        /// Both the X button and the back key leave the round for the setup screen.
        /// </summary>
        [Fact]
        public void Cancel_ByXOrBack_GoesToTheSetup()
        {
            Round("", value: 11);
            Assert.Contains("== SetupActivity ==", Run("tap cancel", "wait 500", "show"));
            Run("tap ActivitySetup_CommandStart", "wait 300");
            Assert.Contains("== SetupActivity ==", Run("back", "wait 500", "show"));
        }

        [Fact]
        public void AchievementFilled_OverlayExplainsTheUnlock_DismissClosesIt()
        {
            // test_easyAchievement makes one won round enough to unlock its mode, here binary
            // 4-bit assisted.
            var screen = Round("", value: 11, prefs: () => Pref("SetBool", "test_easyAchievement", true));
            screen = Run("tap " + Suggestion(screen, "11"), "tap buttonCheck", "wait 300", "show");
            Assert.Contains("sound: achievement", screen);
            Assert.Contains("-- dialog AchievementOverlayInfoFragment --", screen);
            Assert.Equal("You solved BINARY 4-BIT ASSISTED.", Text(screen, "subTitle"));
            Assert.Contains("btn_dismiss", screen);
            screen = Run("tap btn_dismiss", "show");
            Assert.DoesNotContain("AchievementOverlayInfoFragment", screen);
            Assert.Contains("btn_restart", screen);

            // Hex 32 is the last mode: all modes done, dismiss all or contact us.
            Round("hexButton digits32_button", prefs: () => { Pref("SetBool", "test_easyAchievement", true); Pref("SetBool", "test_alwaysSucced", true); });
            screen = Run("tap buttonCheck", "wait 300", "show");
            Assert.Equal("", Line(screen, "btn_dismiss"));
            Assert.Contains("btn_dismissAll", screen);
            // Contact opens a chooser with a SENDTO mailto intent.
            Assert.Contains("intent: CHOOSER intent=[SENDTO mailto:", Run("tap btn_contact_us", "show"));
            Assert.DoesNotContain("AchievementOverlayInfoFragment", Run("tap btn_dismissAll", "show"));
        }

        /// <summary>
        /// With demosSeen 0 the demo runs. It raises the base-2 counter to 1 at once and hides
        /// Check while running.
        /// </summary>
        [Fact]
        public void Demo_OnEightDigits_StepsEveryThreeSeconds_CancelDemoHandsOver()
        {
            var screen = Round("digits8_button", demosSeen: 0);
            Assert.Contains("demo_cancel_button", screen);
            Assert.Contains("invisible", Line(screen, "buttonCheck"));
            Assert.Equal(1, Pref("GetInt", "numberOfInGameExplanations2", 0));
            // After 6 s the demo has filled the lower segment as "2 + 1". A suggestion tap
            // meanwhile is swallowed by guessLayout.
            screen = Run("wait 6000", "show");
            Assert.Equal("2 + 1", Text(screen, "segmentResult", 2));
            var taken = Run("tap " + Suggestion(screen, "11"), "show");
            Assert.Contains("the touch was taken by guessLayout", taken);
            Assert.Equal("2 + 1", Text(taken, "segmentResult", 2));
            // Cancelling the demo removes its button, shows Check again, and lets suggestion taps
            // through.
            screen = Run("tap demo_cancel_button", "show");
            Assert.Equal("", Line(screen, "demo_cancel_button"));
            Assert.DoesNotContain("invisible", Line(screen, "buttonCheck"));
            Assert.Equal("11", Text(Run("tap " + Suggestion(screen, "11"), "show"), "segmentResult", 2));
        }
    }
}

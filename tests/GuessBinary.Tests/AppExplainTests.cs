/*
 * Drives the app through reflection-backed UI commands to check the explanation screen that opens
 * after a lost round. WrongRound sets preferences between two StartApp calls so the restart picks
 * them up, plays a round on a forced value, and returns the result screen. Each test then opens
 * the explanation and walks it step by step or segment by segment. Tests compare shown texts, the
 * state of the shortcut button, and layout weights against values worked out from the forced
 * number.
 */
using System;
using System.Linq;
using Xunit;

namespace GuessBinary.Tests
{
    /// <summary>The explanation after a round: binary, quaternary and hexadecimal panels, steps, shortcut, info (helper app-b2).</summary>
    public class AppExplainTests : AppTestBase
    {
        /// <summary>
        /// Fetches the shared preferences object from GuessBinaryPCL and calls the named method on
        /// it by reflection, so tests can set or read keys with the app's own accessor. GetMethod
        /// throws if the name is overloaded or missing.
        /// </summary>
        object Pref(string method, params object[] args)
        {
            var prefs = Call("GuessBinaryPCL", "GuessBinaryPCL.Model.PreferenceHelper", "get_Prefs");
            return prefs.GetType().GetMethod(method).Invoke(prefs, args);
        }

        /// <summary>
        /// A round on a forced value (the developer screen's options, kept in the preferences), answered wrong: the lowest
        /// suggestion for each segment (never the value, it has a bit less), or the typed total. Returns the result screen.
        /// </summary>
        string WrongRound(int value, string mode = "", string typed = null, bool shortcut = false)
        {
            StartApp();
            Run("tap forwardButton", "tap SecondCategoryLayout");
            // These preferences are written before the second StartApp, so the restarted app reads
            // them when it starts.
            Pref("SetBool", "explainShowOptimization", shortcut);
            Pref("SetBool", "test_freeplay", true);
            Pref("SetInt", "test_forceValue", value);
            StartApp();
            Run("tap forwardButton", "wait 500");
            // Each space-separated word is a setup button id tapped in order. An empty mode taps
            // nothing and keeps the default setup.
            foreach (var button in mode.Split(' ', StringSplitOptions.RemoveEmptyEntries))
                Run("tap " + button);
            Run("tap ActivitySetup_CommandStart", "wait 300");
            // In 8-digit rounds the in-game demo still runs here, because demo counts are never
            // set in this helper, so it is cancelled before any input.
            if (mode.Contains("digits8"))
                Run("tap demo_cancel_button");
            // Digit '0' maps to "button0" and any other digit d to "button0d", so "162" taps
            // button01, button06 and button02.
            if (typed != null)
                Run(typed.Select(digit => "tap button0" + (digit == '0' ? "" : digit.ToString())).ToArray());
            else
                Run(Enumerable.Repeat("tap ts0", mode.Contains("digits8") ? 2 : 1).ToArray());
            // The 500 ms wait lets the result screen appear before the dump is taken.
            return Run("tap buttonCheck", "wait 500", "show");
        }

        /// <summary>
        /// Reads the layout weight of a view on the current activity through FindViewById and
        /// LayoutParameters. This is how the tests see which bit cell is enlarged.
        /// </summary>
        float Weight(string id)
        {
            var activity = Call("Mono.Android", "Host.AppHost", "get_CurrentActivity");
            // Picks the non-generic FindViewById overload, because GetMethod would be ambiguous
            // between it and the generic one.
            var view = activity.GetType().GetMethods().First(m => m.Name == "FindViewById" && !m.IsGenericMethod)
                .Invoke(activity, new object[] { Call("Mono.Android", "Host.AppHost", "IdOf", "id", id) });
            var layoutParams = view.GetType().GetProperty("LayoutParameters").GetValue(view);
            return (float)layoutParams.GetType().GetProperty("Weight").GetValue(layoutParams);
        }

        /// <summary>
        /// 12 is binary 1100, so the bit cells read 8, 4, 0, 0 and the segment digits read I, I, 0,
        /// 0. It has no run of three ones, so the shortcut button is disabled.
        /// </summary>
        [Fact]
        public void Open_FromTapToSeeWhy_OrASegment_ShowsTrueValues()
        {
            var result = WrongRound(12);
            var guess = Text(result, "resultValueTextSwitcher");
            Assert.NotEqual("12", guess);
            // Tapping Content opens the explanation. There the main value shows the true 12 and
            // textGuessingResult keeps the wrong guess.
            var screen = Run("tap Content", "show");
            Assert.Equal("12", Text(screen, "resultValueTextSwitcher"));
            Assert.Equal("12", Text(screen, "segmentResult"));
            Assert.Equal("12", Text(screen, "textEndResult"));
            Assert.Equal(guess, Text(screen, "textGuessingResult"));
            Assert.Equal(new[] { "8", "4", "0", "0" }, new[] { "bin_8", "bin_4", "bin_2", "bin_1" }.Select(id => Text(screen, id)));
            Assert.Equal(new[] { "I", "I", "0", "0" }, Enumerable.Range(0, 4).Select(i => Text(screen, "segment_bin_digit_" + i)));
            Assert.Contains("disabled", Line(screen, "optimizeBtn"));
            // Back restores the result screen with the guess. Tapping the segment reopens the
            // explanation.
            Assert.Equal(guess, Text(Run("back", "show"), "resultValueTextSwitcher"));
            Assert.Equal("12", Text(Run("tap segmentLayout", "show"), "textEndResult"));
        }

        /// <summary>
        /// 0xB4 is 180, which is 2310 in base 4: the upper segment holds digits 2 and 3 (2 x 64 =
        /// 128, 3 x 16 = 48) and the lower holds 1 and 0 (4 and 0).
        /// </summary>
        [Fact]
        public void Steps_ForwardAndRewind_InStepWithTheSegments_SegmentTapSwitches_OkReturns()
        {
            WrongRound(0xB4, "qatButton digits8_button");
            var screen = Run("tap Content", "show");
            // Reads the two main cells of the current segment: the higher digit's cell first.
            var cells = new Func<string, string[]>(s => new[] { Text(s, "mainBitValue1Container"), Text(s, "mainBitValue0Container") });
            Assert.Equal(new[] { "128", "48" }, cells(screen));
            var texts = new[] { Text(screen, "describingText") }.ToList();
            // Each forward tap shows one step: the base, then the place powers, then digit times
            // power, then the products. Index 1 of segmentDigit1 is the upper segment and index 2
            // is the lower.
            foreach (var (step, expected, upper, lower) in new[] { ("step0", new[] { "4", "4" }, "2", "1"),
                ("step1", new[] { "43", "42" }, "3", "1"), ("step2", new[] { "2 x 43", "3 x 42" }, "2", "1"), ("step3", new[] { "128", "48" }, "2", "1") })
            {
                screen = Run("tap forwardExplanationButton", "show");
                Assert.Contains("explain_drawable_" + step, Line(screen, "explanationStepsView"));
                Assert.Equal(expected, cells(screen));
                Assert.Equal(upper, Text(screen, "segmentDigit1", 1));
                Assert.Equal(lower, Text(screen, "segmentDigit1", 2));
                texts.Add(Text(screen, "describingText"));
            }
            // Five texts were collected (the start plus four steps). Only four are distinct, so
            // one step repeats an earlier text.
            Assert.Equal(4, texts.Distinct().Count());
            // After the last step, tapping the steps view wraps back to step0, and rewinding from
            // step0 goes to step3.
            Assert.Contains("step0", Line(Run("tap explanationStepsView", "show"), "explanationStepsView"));
            Assert.Contains("step3", Line(Run("tap rewindExplanationButton", "show"), "explanationStepsView"));
            Assert.Equal(new[] { "2 x 43", "3 x 42" }, cells(Run("tap rewindExplanationButton", "show")));

            // The lower segment 10 in base 4 is 1 x 4 + 0 x 1 = 4, so its cells show 4 and 0, and
            // rewinding shows digit times power.
            screen = Run("tap segmentLayout:2", "show");
            Assert.Equal("4", Text(screen, "textEndResult"));
            Assert.Equal(new[] { "4", "0" }, cells(screen));
            Assert.Equal(new[] { "1 x 41", "0 x 40" }, cells(Run("tap rewindExplanationButton", "show")));
            // Confirm leaves the explanation: textEndResult is gone and the result screen's
            // restart button is back.
            screen = Run("tap confirmBtn", "show");
            Assert.Equal("", Line(screen, "textEndResult"));
            Assert.Contains("btn_restart", screen);
        }

        /// <summary>
        /// 14 is binary 1110, a run of three ones. The shortcut writes it as 16 minus 2, so only
        /// the 8 and 2 cells show text.
        /// </summary>
        [Fact]
        public void Shortcut_ToggleIsStoredAndToasted_BitCellTapEnlargesIt()
        {
            WrongRound(14);
            var screen = Run("tap Content", "tap optimizeBtn", "show");
            Assert.Contains("toast:", screen);
            // The toggle writes explainShowOptimization at once, so a true value read with default
            // false proves it was stored.
            Assert.True((bool)Pref("GetBool", "explainShowOptimization", false));
            Assert.Contains("explain_optimization_enabled", Line(screen, "optimizeBtn"));
            Assert.Equal(new[] { "16", "", "2", "" }, new[] { "bin_8", "bin_4", "bin_2", "bin_1" }.Select(id => Text(screen, id)));
            Assert.Equal("23+1", Text(Run("tap forwardExplanationButton", "tap forwardExplanationButton", "tap forwardExplanationButton", "show"), "bin_8"));

            // Tapping a bit cell sets its frame weight to 3 and the others to 1. The test waits
            // 2100 ms before reading the weights.
            Run("tap bin_4_Frame", "wait 2100");
            Assert.Equal(3f, Weight("bin_4_Frame"));
            Assert.Equal(1f, Weight("bin_8_Frame"));
            Run("tap bin_8_Frame", "wait 2100");
            Assert.Equal(new[] { 3f, 1f }, new[] { Weight("bin_8_Frame"), Weight("bin_4_Frame") });

            // Turning the shortcut off stores false and shows the plain bits of 14 again: 8, 4, 2,
            // 0.
            screen = Run("tap optimizeBtn", "wait 2100", "show");
            Assert.False((bool)Pref("GetBool", "explainShowOptimization", true));
            Assert.Contains("toast:", screen);
            Assert.Equal(new[] { "8", "4", "2", "0" }, new[] { "bin_8", "bin_4", "bin_2", "bin_1" }.Select(id => Text(screen, id)));
            Assert.Equal(1f, Weight("bin_8_Frame"));
        }

        /// <summary>
        /// The info button next to the shortcut opens InfoActivity with the learn tab active. Back
        /// returns to the explanation.
        /// </summary>
        [Fact]
        public void InfoButton_OpensTheLearnPage()
        {
            WrongRound(12);
            var screen = Run("tap Content", "tap optimizeInfoBtn", "show");
            Assert.Contains("== InfoActivity ==", screen);
            Assert.Contains("learn_ico_on", Line(screen, "button_learn"));
            Assert.Contains("textEndResult", Run("back", "show"));
        }

        /// <summary>The place power comes from the segment's first bit: 16^1 above, 16^0 below.</summary>
        [Fact]
        public void Hex_PlacePowerFollowsTheSegment()
        {
            // 0xA7 has A = 10 in the upper segment (10 x 16 = 160) and 7 in the lower (7 x 1 = 7).
            WrongRound(0xA7, "hexButton digits8_button");
            var screen = Run("tap Content", "show");
            Assert.Equal("160", Text(screen, "textEndResult"));
            Assert.Equal("10 x 16", Text(screen, "hexExplanation"));
            // Rewinding from the first step wraps to the power step, where 16 and its exponent 1
            // are shown as "161".
            Assert.Equal("10 x 161", Text(Run("tap rewindExplanationButton", "show"), "hexExplanation"));
            screen = Run("tap segmentLayout:2", "show");
            Assert.Equal("7", Text(screen, "textEndResult"));
            Assert.Equal("7 x 1", Text(screen, "hexExplanation"));
            // Two forward taps on the lower segment reach the products step, which shows 160
            // rather than the lower segment's 7.
            Assert.Equal("160", Text(Run("tap forwardExplanationButton", "tap forwardExplanationButton", "show"), "hexExplanation"));
        }

        /// <summary>Insane has no guess per segment: the typed total stands against the segment's value.</summary>
        [Fact]
        public void Insane_ShowsTheTypedTotalAgainstTheSegment()
        {
            // 163 is 0xA3, so the upper segment's value is 160, while the typed total 162 stays
            // the guess on both segments.
            WrongRound(163, "digits8_button insaneButton", "162");
            var screen = Run("tap Content", "show");
            Assert.Equal("162", Text(screen, "textGuessingResult"));
            Assert.Equal("160", Text(screen, "textEndResult"));
            Assert.Equal("162", Text(Run("tap segmentLayout:2", "show"), "textGuessingResult"));
        }

        /// <summary>A stored shortcut applies only to a segment with three ones in a row; elsewhere its button is off.</summary>
        [Fact]
        public void StoredShortcut_OnlyForARunOfThreeOnes()
        {
            // 0x74 is 0111 0100. The upper segment 0111 has three ones in a row, so the stored
            // shortcut shows it as 128 minus 16 = 112.
            WrongRound(0x74, "digits8_button", shortcut: true);
            var screen = Run("tap Content", "show");
            Assert.Equal(new[] { "", "128", "", "16" }, new[] { "bin_8", "bin_4", "bin_2", "bin_1" }.Select(id => Text(screen, id)));
            Assert.DoesNotContain("disabled", Line(screen, "optimizeBtn"));
            // The lower segment 0100 has no such run: plain bits are shown and the shortcut button
            // is marked ignored and disabled.
            screen = Run("tap segmentLayout:2", "wait 400", "show");
            Assert.Equal(new[] { "0", "4", "0", "0" }, new[] { "bin_8", "bin_4", "bin_2", "bin_1" }.Select(id => Text(screen, id)));
            Assert.Contains("explain_optimization_ignored_enabled", Line(screen, "optimizeBtn"));
            Assert.Contains("disabled", Line(screen, "optimizeBtn"));
        }
    }
}

/*
 * Checks GuessValueBase against fixed and random values: splitting into hex segments and binary or
 * quaternary digits with their place values, the set bits inside a segment, new random values,
 * suggestion lists, and restoring through FullStatus. It also checks that SetupHelper saves and
 * loads the last setup. Every test runs on LibraryTestBase's fresh preferences and builds setups
 * with its Setup helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GuessBinaryPCL.Helper;
using GuessBinarySharedLib.Model;
using Xunit;
using InputMethod = GuessBinarySharedLib.Model.GuessValueSetup.InputMethod;

namespace GuessBinary.Tests
{
    public class LibraryGuessValueTests : LibraryTestBase
    {
        [Fact]
        public void GuessValue_DigitsAndSegmentsAddUpToTheValue()
        {
            // Segments are hex digits from the lowest up: 0x2A0D gives D, 0, A, 2, and a segment's
            // result is its value times its place, so segment 2 gives 0xA00.
            var value = new GuessValueBase(Setup(16, 16), 0x2A0Du); // 0010 1010 0000 1101

            Assert.Equal(new long[] { 0xD, 0x0, 0xA, 0x2 }, Enumerable.Range(0, 4).Select(value.GetSegmentValue));
            Assert.Equal(0xA00, value.GetSegmentResult(2));
            // The segment results, the 16 binary digit results and the 8 quaternary digit results
            // each add back up to 0x2A0D.
            Assert.Equal(0x2A0Du, (uint)Enumerable.Range(0, 4).Sum(value.GetSegmentResult));
            Assert.Equal(0x2A0Du, Enumerable.Range(0, 16).Aggregate(0u, (sum, d) => sum + value.GetBinDigitResult(d)));
            Assert.Equal(0x2A0Du, Enumerable.Range(0, 8).Aggregate(0u, (sum, d) => sum + value.GetQatDigitResult(d)));
            // Digits run from the lowest up: 0xD = 1101 gives 1,0,1,1; in quaternary 13 = 3×4+1
            // gives 1,3, then 0,0, then A = 2×4+2 gives 2,2.
            Assert.Equal(new ushort[] { 1, 0, 1, 1 }, Enumerable.Range(0, 4).Select(value.GetBinDigitValue));
            Assert.Equal(new ushort[] { 1, 3, 0, 0, 2, 2 }, Enumerable.Range(0, 6).Select(value.GetQatDigitValue));
            Assert.Equal(new[] { 1, 0, 1, 1 }, value.GetSegmentBinaryDigits(0));
            Assert.Equal(new[] { 1, 3 }, value.GetSegmentQuaternaryDigits(0));
            Assert.Equal(new[] { 2, 2 }, value.GetSegmentQuaternaryDigits(2));
            // 0xD has bits 0, 2 and 3 set, so (3,0); 0xA = 1010 gives (3,1); a zero segment gives
            // 99 for both.
            Assert.Equal((3, 0), (value.GetHighestOneInBinSegment(0), value.GetLowestOneInBinSegment(0)));
            Assert.Equal((3, 1), (value.GetHighestOneInBinSegment(2), value.GetLowestOneInBinSegment(2)));
            Assert.Equal((99, 99), (value.GetHighestOneInBinSegment(1), value.GetLowestOneInBinSegment(1)));
        }

        [Theory]
        [InlineData(0xEu, true)]  // 0111 from the lowest bit up: three ones in a row
        [InlineData(0x7u, true)]
        [InlineData(0xFu, true)]
        [InlineData(0xDu, false)] // 1011: at most two in a row
        [InlineData(0x5u, false)]
        public void BinOptimization_NeedsThreeOnesInARow(uint segment, bool possible)
        {
            // The segment is shifted into segment 1 (bits 4 to 7) of an 8-bit binary value, which
            // is the segment the check reads.
            Assert.Equal(possible, new GuessValueBase(Setup(2, 8), segment << 4).IsBinOptimizationPossible(1));
        }

        [Theory]
        [InlineData((ushort)4)]
        [InlineData((ushort)8)]
        [InlineData((ushort)24)]
        [InlineData((ushort)32)]
        public void NewValue_IsNeverZeroAndFitsTheDigits(ushort digits)
        {
            var value = new GuessValueBase(Setup(2, digits));
            for (int i = 0; i < 200; i++, value.GenerateNewValue())
            {
                Assert.NotEqual(0u, value.TheValue);
                // The 32-digit case skips the bound, because C# masks the shift count and 1u << 32
                // equals 1.
                Assert.True(digits == 32 || value.TheValue < 1u << digits);
            }
        }

        [Fact]
        public void Suggestions_AreNineSortedDistinctAndHoldTheRightSegment()
        {
            for (int round = 0; round < 50; round++)
            {
                // Round 0 uses a value with several zero segments (nibbles 1,0,A,0,0,0,0,F from
                // the lowest up); the other rounds use random values.
                var value = round == 0 ? new GuessValueBase(Setup(16, 32), 0xF0000A01u) : new GuessValueBase(Setup(16, 32));
                for (int segment = 0; segment < 8; segment++)
                {
                    var suggestions = value.GetSuggestions(segment, 9);
                    Assert.Equal(9, suggestions.Distinct().Count());
                    Assert.Equal(suggestions.OrderBy(s => s), suggestions);
                    var right = value.GetSegmentResult(segment); // 0 for a zero segment
                    Assert.Contains(right, suggestions);
                    // Every wrong suggestion lies between 1 and uint.MaxValue − 1.
                    Assert.All(suggestions.Where(s => s != right), s => Assert.InRange(s, 1L, uint.MaxValue - 1L));
                }
            }
        }

        [Fact]
        public void FullStatus_RestoresTheGuessAndItsSetup()
        {
            var original = new GuessValueBase(Setup(4, 12, InputMethod.Pure), 0xABCu)
            {
                GuessedValue = 0xABC, GuessingScore = 1234, GuessingTimeSpan = TimeSpan.FromMilliseconds(5678)
            };
            // The value comes back from its FullStatus string as an equal value with an equal
            // hash, but with its own Setup object; GuessedRight compares the guessed value with
            // the value.
            var restored = new GuessValueBase(original.FullStatus);

            Assert.Equal(original, restored);
            Assert.Contains(restored, new HashSet<GuessValueBase> { original });
            Assert.NotSame(original.Setup, restored.Setup);
            Assert.True(restored.GuessedRight);
            restored.GuessedValue = 0xABD;
            Assert.False(restored.GuessedRight);
            Assert.NotEqual(original, restored);

            // A setup also restores from its own FullStatus, and a string that is not a saved
            // guess throws.
            var setup = new GuessValueSetup { FullStatus = Setup(16, 24, InputMethod.Insane).FullStatus };
            Assert.Equal(Setup(16, 24, InputMethod.Insane), setup);
            Assert.ThrowsAny<Exception>(() => new GuessValueBase("not a saved guess"));
        }

        [Fact]
        public void SetupHelper_SavesAndLoadsTheLastSetup()
        {
            // With fresh preferences LoadSetup gives binary, 4 digits, assisted; each save
            // replaces the one before.
            Assert.Equal(Setup(2, 4), SetupHelper.LoadSetup()); // nothing saved yet
            SetupHelper.SaveSetup(Setup(16, 24, InputMethod.Insane));
            Assert.Equal(Setup(16, 24, InputMethod.Insane), SetupHelper.LoadSetup());
            SetupHelper.SaveSetup(Setup(4, 8, InputMethod.Pure));
            Assert.Equal(Setup(4, 8, InputMethod.Pure), SetupHelper.LoadSetup());
        }
    }
}

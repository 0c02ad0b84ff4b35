/*
 * Pins down two text helpers. LicenceCodeHelper shows an eight-character code as two halves joined
 * by " - " and parses only that exact shape back. TimeSpanDescriber builds a readable duration
 * from caller-supplied format strings and cuts fractions to one decimal.
 */
using System;
using GuessBinaryPCL.Helper;
using GuessBinaryShared;
using Xunit;

namespace GuessBinary.Tests
{
    public class LibraryTextTests
    {
        [Theory]
        [InlineData("ABCDEFGH", "ABCD - EFGH", "ABCD", "EFGH")]
        [InlineData("ABC", "ABC", "", "")] // a code shorter than 8 is shown as it is and cannot be split
        public void LicenceCode_IsShownInTwoHalvesAndSplitBack(string code, string shown, string first, string second)
        {
            Assert.Equal(shown, LicenceCodeHelper.GetConfiguredCodeString(code));
            // This is a round trip. The shown text splits back into its halves, but a short code's
            // shown text lacks the separator, so both parts come back empty.
            Assert.Equal(new[] { first, second }, LicenceCodeHelper.GetCodeStringsFromConfiguredCode(shown));
        }

        [Theory]
        [InlineData(null)]
        [InlineData("ABCDEFGH")]
        [InlineData("ABCD - EFGHI")]
        [InlineData("ABCD _ EFGH")]
        public void LicenceCode_OtherTextSplitsIntoEmptyParts(string text)
        {
            // Null, an unformatted code, a five-character second half and a wrong separator all
            // yield two empty strings rather than null or an exception.
            Assert.Equal(new[] { "", "" }, LicenceCodeHelper.GetCodeStringsFromConfiguredCode(text));
        }

        [Theory]
        [InlineData(0, 1, 5, 3456, "1 hour, 5 minutes and 3.4 seconds")]
        [InlineData(0, 0, 2, 1000, "2 minutes and 1.0 second")]
        [InlineData(0, 2, 1, 0, "2 hours and 1 minute")]
        [InlineData(1, 0, 0, 12500, "12.5 seconds")] // days are not shown
        [InlineData(0, 0, 0, 400, "")]
        public void TimeSpanDescriber_NamesHoursMinutesAndSeconds(int days, int hours, int minutes, int milliseconds, string text)
        {
            // Singular or plural strings are picked by the value. The first separator goes between
            // earlier parts and " and " goes before the last part.
            var describer = new TimeSpanDescriber(new TimeSpanDescriber.TimeSpanFormatDesciptor
            {
                FmtStrHour = "{0:%h} hour", FmtStrHours = "{0:%h} hours",
                FmtStrMinute = "{0:%m} minute", FmtStrMinutes = "{0:%m} minutes",
                FmtStrSecond = @"{0:s\.fff} second", FmtStrSeconds = @"{0:s\.fff} seconds",
                FmtStrIntermediate = new[] { ", ", " and " }
            });
            // For example, 1 h 5 min 3.456 s becomes "3.456" seconds, truncated to "3.4". Days are
            // dropped, 400 ms alone gives an empty string, and null input gives null.
            Assert.Equal(text, describer.GuessingTimeSpanDescription(new TimeSpan(days, hours, minutes, 0, milliseconds)));
            Assert.Null(describer.GuessingTimeSpanDescription(null));
        }

        [Theory]
        [InlineData("12:34.567", "12:34.5")]
        [InlineData("3,25 s", "3,2 s")]
        [InlineData("42", "42")]
        public void TruncateFractions_KeepsOneDecimal(string text, string expected)
        {
            // Only the first digit after the '.' or ',' survives, and text without a fraction is
            // returned unchanged.
            Assert.Equal(expected, TimeSpanDescriber.TruncateFractions(text));
        }
    }
}

/*
 * Turns a time span into text built from caller-supplied singular and plural format strings for
 * hours, minutes and seconds. GuessingTimeSpanDescription records which of the hour, minute and
 * second components are nonzero. It formats each of them with the matching string and hands the
 * result to AddElement, which puts a separator from FmtStrIntermediate before every element but
 * the first. The fields _elements, _tsd and _addedElements carry that state between the two
 * methods and are reset at the start of each description, so one instance must not build two
 * descriptions at once. TruncateFractions is static and PreciseTimer uses it too.
 */
using System;
using System.Collections.Generic;

namespace GuessBinaryShared
{
    public class TimeSpanDescriber
    {
        public class TimeSpanFormatDesciptor
        {
            public string FmtStrHour;
            public string FmtStrHours;
            public string FmtStrMinute;
            public string FmtStrMinutes;
            public string FmtStrSecond;
            public string FmtStrSeconds;
            /// <summary>
            /// AddElement reads index 1 before the final element and index 0 before every other
            /// element after the first. So the array needs at least two entries whenever two or
            /// more components are nonzero.
            /// </summary>
            public string[] FmtStrIntermediate;         // FmtStrIntermediate[0] -> one additional element to follow, [1] -> two elements to follow  
        }

        private readonly TimeSpanFormatDesciptor _tsdDescr;

        private enum Elements { Hours, Minutes, Seconds };
        int _addedElements;
        private List<Elements> _elements;
        private string _tsd = "";

        public TimeSpanDescriber(TimeSpanFormatDesciptor tsdDescr)
        {
            _tsdDescr = tsdDescr;
        }

        /// <summary>
        /// Appends one formatted component to _tsd. _elements must already hold the full list, or
        /// the last element cannot be recognised.
        /// </summary>
        private void AddElement(string element)
        {
            if (_addedElements > 0 )
            {
                // not the 1st element, choose the separator to add
                var fToAdd = 0;

                // Example with three elements: the second call sees _addedElements 1, and 2 >= 3
                // is false, so it adds separator [0]. The third sees 2, and 3 >= 3, so it adds
                // [1]. With two elements the second call already takes [1].
                if ( (_addedElements + 1) >= _elements.Count )
                {
                    // this is the last element to be added
                    fToAdd = 1;
                }

                _tsd += _tsdDescr.FmtStrIntermediate[fToAdd];
            }

            _tsd += element;

            _addedElements++;
        }

        /// <summary>
        /// Keeps one character after the last '.' or ',' and drops the digits that follow it,
        /// keeping any text after them. For "12.345 sec", pos is 2 and res is "12.3"; the loop
        /// skips '4' and '5', then appends " sec" to give "12.3 sec". "1.234" gives "1.2". The
        /// separator must not be the last character, since Substring(0, pos + 2) would then run
        /// past the end and throw.
        /// </summary>
        public static string TruncateFractions(string p)
        {
            char[] fracts = { '.', ',' };
            var pos = p.LastIndexOfAny(fracts);

            if (pos < 0)
            {
                // no fractions, just return the source string
                return p;
            }

            var res = p.Substring(0, pos + 2);

            for (var i = pos + 2; i < p.Length; i++ )
            {
                if (char.IsDigit(p[i]) == false)
                {
                    res += p.Substring(i);
                    break;
                }
            }
            
            return res;
        }

        /// <summary>
        /// Only the Hours, Minutes and Seconds components decide which parts appear, so whole days
        /// never show as a part. Each format string receives the whole TimeSpan as argument 0 and
        /// must pick its component through a TimeSpan custom format. A zero span or one under a
        /// second yields an empty string, while null yields null.
        /// </summary>
        public string GuessingTimeSpanDescription(TimeSpan? guessingTimeSpan)
        {
            // guessingTimeSpan == null -> game is not running, do not update the status text
            if (!guessingTimeSpan.HasValue)
            {
                return null;
            }

            var timeSpan2Process = guessingTimeSpan.Value;

            _elements = new List<Elements>();

            if (timeSpan2Process.Hours > 0)
            {
                _elements.Add(Elements.Hours);
            }

            if (timeSpan2Process.Minutes > 0)
            {
                _elements.Add(Elements.Minutes);
            }

            if (timeSpan2Process.Seconds > 0)
            {
                _elements.Add(Elements.Seconds);
            }

            // Reset on every call because the same instance builds successive descriptions.
            _tsd = "";
            _addedElements = 0;

            foreach (var element in _elements)
            {
                switch (element)
                {
                    case Elements.Hours:
                            if (timeSpan2Process.Hours == 1)
                            {

                                AddElement(string.Format(_tsdDescr.FmtStrHour, timeSpan2Process));

                            }
                            else
                            {

                                AddElement(string.Format(_tsdDescr.FmtStrHours, timeSpan2Process));

                            }
                        break;

                    case Elements.Minutes:
                            if (timeSpan2Process.Minutes == 1)
                            {


                                AddElement(string.Format(_tsdDescr.FmtStrMinute, timeSpan2Process));

                            }
                            else
                            {

                                AddElement(string.Format(_tsdDescr.FmtStrMinutes, timeSpan2Process));

                            }
                            break;

                    case Elements.Seconds:
                            if (timeSpan2Process.Seconds == 1)
                            {

                                // The seconds format may emit fractional digits; TruncateFractions
                                // cuts them to one.
                                AddElement(TruncateFractions(string.Format(_tsdDescr.FmtStrSecond, timeSpan2Process)));

                            }
                            else
                            {

                                AddElement(TruncateFractions(string.Format(_tsdDescr.FmtStrSeconds, timeSpan2Process)));

                            }
                            break;
                }
            }

            return _tsd;
        }
    }
}

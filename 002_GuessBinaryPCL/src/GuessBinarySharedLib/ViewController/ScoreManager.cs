/*
 * Scores one guess by how long it takes. The constructor picks a base score from the digit count
 * and input method, and estimates TargetSecondsToSolve from which binary digits of the value are
 * set. It then stores the score for one second. UpdateScore, fed elapsed time for instance by
 * PreciseTimer's ticks, recomputes the score through _calcScore. The score is base times 1/sin(y)
 * before the target time, exactly base at it, and then falls along a sine to zero at four times
 * the target. UpdateView is an empty hook, called only when the rounded score changes.
 */
using GuessBinarySharedLib.Model;
using System;

namespace GuessBinarySharedLib.ViewController
{
    public class ScoreManager
    {
        public long BaseScore
        {
            get
            {
                return _baseScore;
            }
        }

        public int TargetSecondsToSolve { get; private set; }

        public long CurrentScore
        {
            get
            {
                return _currentScore;
            }
        }

        /// <summary>
        /// Default that stays when the digit count matches no case below.
        /// </summary>
        private long _baseScore = 1000;

        private const double FactorTillZero = 3;

        /// <summary>
        /// long.MinValue never equals a computed score, so the constructor's first UpdateScore
        /// always stores one.
        /// </summary>
        private long _currentScore = long.MinValue;
        private GuessValueBase _guessValue;

        public ScoreManager(GuessValueBase guessValue)
        {
            _guessValue = guessValue;

            // Lengths 4 and 8 share values. Within each length, the last branch covers Insane and
            // any other method.
            switch (guessValue.Setup.NumberOfDigits)
            {
                case 4:
                    if (guessValue.Setup.SelectedInputMethod.Equals(GuessValueSetup.InputMethod.Assisted))
                    {
                        _baseScore = 1000;
                    }
                    else if (guessValue.Setup.SelectedInputMethod.Equals(GuessValueSetup.InputMethod.Pure))
                    {
                        _baseScore = 1900;
                    }
                    else
                    {
                        _baseScore = 3600;
                    }
                    break;
                case 8:
                    if (guessValue.Setup.SelectedInputMethod.Equals(GuessValueSetup.InputMethod.Assisted))
                    {
                        _baseScore = 1000;
                    }
                    else if (guessValue.Setup.SelectedInputMethod.Equals(GuessValueSetup.InputMethod.Pure))
                    {
                        _baseScore = 1900;
                    }
                    else
                    {
                        _baseScore = 3600;
                    }
                    break;
                case 12:
                    if (guessValue.Setup.SelectedInputMethod.Equals(GuessValueSetup.InputMethod.Assisted))
                    {
                        _baseScore = 1400;
                    }
                    else if (guessValue.Setup.SelectedInputMethod.Equals(GuessValueSetup.InputMethod.Pure))
                    {
                        _baseScore = 2800;
                    }
                    else
                    {
                        _baseScore = 5600;
                    }
                    break;
                case 16:
                    if (guessValue.Setup.SelectedInputMethod.Equals(GuessValueSetup.InputMethod.Assisted))
                    {
                        _baseScore = 3400;
                    }
                    else if (guessValue.Setup.SelectedInputMethod.Equals(GuessValueSetup.InputMethod.Pure))
                    {
                        _baseScore = 7100;
                    }
                    else
                    {
                        _baseScore = 14800;
                    }
                    break;
                case 24:
                    if (guessValue.Setup.SelectedInputMethod.Equals(GuessValueSetup.InputMethod.Assisted))
                    {
                        _baseScore = 7600;
                    }
                    else if (guessValue.Setup.SelectedInputMethod.Equals(GuessValueSetup.InputMethod.Pure))
                    {
                        _baseScore = 24800;
                    }
                    else
                    {
                        _baseScore = 80900;
                    }
                    break;
                case 32:
                    if (guessValue.Setup.SelectedInputMethod.Equals(GuessValueSetup.InputMethod.Assisted))
                    {
                        _baseScore = 15900;
                    }
                    else if (guessValue.Setup.SelectedInputMethod.Equals(GuessValueSetup.InputMethod.Pure))
                    {
                        _baseScore = 70200;
                    }
                    else
                    {
                        _baseScore = 309900;
                    }
                    break;
            }

            // Assisted counts runs of set bits, while Pure and Insane charge seconds for every bit
            // below the highest set one.
            switch (guessValue.Setup.SelectedInputMethod)
            {
                case GuessValueSetup.InputMethod.Assisted:
                    CalculateScoreDifficultyForSuggestionsMode();
                    break;
                case GuessValueSetup.InputMethod.Pure:
                    CalculateScoreDifficultyForKeyboardAndInsaneMode(false);
                    break;
                case GuessValueSetup.InputMethod.Insane:
                    CalculateScoreDifficultyForKeyboardAndInsaneMode(true);
                    break;
            }

            // Stores the score for the one-second minimum without notifying the view.
            UpdateScore(new TimeSpan(), false);
        }

        /// <summary>
        /// Returns the index of the highest nonzero digit among indices NumberOfDigits - 1 down to
        /// 0, or -1 when all are zero.
        /// </summary>
        int GetHighest1Bit()
        {
            // get the highest "1" bit
            int i;
            for (i = _guessValue.Setup.NumberOfDigits - 1; i >= 0; i--)
            {
                if (_guessValue.GetBinDigitValue(i) != 0)
                    break;
            }
            return i;
        }

        /// <summary>
        /// Example for value 11 (binary 1011) in Pure mode: the highest set bit is 3, so bits 0 to
        /// 2 are visited. Bit 0 adds 1 for "1" and 1 for counted "0" (total 4), and counted becomes
        /// 1. Bit 1 adds 1 for "2" and 1 for counted "1" (total 6), and counted becomes 3. Bit 2
        /// adds 1 for "4" only, giving 7. A zero value leaves 2.
        /// </summary>
        private void CalculateScoreDifficultyForKeyboardAndInsaneMode(bool insane)
        {
            TargetSecondsToSolve = 2;    // the smallest result

            uint iBitVal = 1; /* 2**0 */
            uint countedBits = 0;

            // GetHighest1Bit is evaluated on every iteration, and the highest set bit itself adds
            // nothing.
            for (var i = 0; i < GetHighest1Bit(); i++)
            {
                // add the seconds, we will need to define the 1st digit
                var len = iBitVal.ToString().Length;
                // SecondsPerNumberOfDecimalDigits is indexed by decimal digit count minus one. Its
                // ten entries cover every uint, since the largest uint has ten digits.
                TargetSecondsToSolve += SecondsPerNumberOfDecimalDigits[len - 1];

                var bitFound = false;
                var pure4bits = false;

                if (_guessValue.GetBinDigitValue(i) != 0)
                    bitFound = true;

                // In Insane mode, bits 3, 7, 11 and so on add seconds even when clear, and add
                // double when set.
                if (insane == true && (i > 0) && ((i + 1) % 4 == 0))
                {
                    pure4bits = true;
                }


                // now it is only important if there is an additional 1, therefore we add the seconds only if this is true
                if (bitFound | pure4bits)
                {

                    int numDigitsPerMissedDownwardBit = 1;

                    if (pure4bits && bitFound)
                        numDigitsPerMissedDownwardBit = 2;

                    // The seconds charged grow with the decimal length of countedBits, which is
                    // the sum of the set bits below this one.
                    var len2 = countedBits.ToString().Length;
                    TargetSecondsToSolve += numDigitsPerMissedDownwardBit * SecondsPerNumberOfDecimalDigits[len2 - 1];

                    if (bitFound)
                    {
                        // update the countedBits for the next round
                        countedBits += iBitVal;
                    }
                }

                // Reaches at most 2^31, after bit 30, which still fits in a uint.
                iBitVal *= 2;
            }
        }


        /// <summary>
        /// Starts at bit 31 whatever the digit count. For each run of consecutive set bits, it adds
        /// the run's top index plus one, adds one more if the run has two or more bits, and then
        /// skips the rest of the run. Example for 1011: bit 3 adds 4 (total 6); bit 1 adds 2, plus
        /// 1 because bit 0 is set (total 9); bit 0 is then skipped, giving 9.
        /// </summary>
        private void CalculateScoreDifficultyForSuggestionsMode()
        {
            TargetSecondsToSolve = 2;    // the smallest result

            for (var i = 31; i >= 0; i--)
            {
                // now it is only important if there is an additional 1, therefore we add the seconds only if this is true
                if (_guessValue.GetBinDigitValue(i) != 0)
                {
                    TargetSecondsToSolve += (i + 1);

                    // one more second if the next lower digit is also set
                    if (i > 0 && _guessValue.GetBinDigitValue(i - 1) != 0)
                    {
                        TargetSecondsToSolve++;
                    }

                    // skip the following set digits
                    while (i > 0 && _guessValue.GetBinDigitValue(i - 1) != 0)
                    {
                        i--;
                    }
                }
            }
        }

        /// <summary>
        /// y maps elapsed time so that the target time lands at pi/2. Past that point y grows three
        /// times slower, so it reaches pi at four times the target. Below pi/2, -1 / cos(y + pi/2)
        /// equals 1 / sin(y), and beyond pi cs stays 0. Example with a 10 s target and base 1000: 5
        /// s gives 1414 and 10 s gives 1000. 25 s gives y = 0.75 pi and 707, and 40 s or more gives
        /// 0.
        /// </summary>
        private long _calcScore(TimeSpan timeSpan)
        {
            var y = Math.PI / 2 * (timeSpan.TotalSeconds / (double)TargetSecondsToSolve);

            // do not allow a grow till infinity
            if (y > Math.PI / 2)
            {
                y = ((y - (Math.PI / 2)) / FactorTillZero) + Math.PI / 2;
            }

            double cs = 0;

            if (y <= Math.PI / 2)
            {
                cs = -1 / Math.Cos(y + Math.PI / 2) * _baseScore;
            }
            else if (y <= Math.PI)
            {
                cs = Math.Sin(y) * _baseScore;
            }

            cs = Math.Round(cs);
            
            return (long)cs;
        }

        public void UpdateScore(TimeSpan timeSpan, bool shouldUpdateView)
        {
            // The one-second floor keeps y above zero, where 1/sin(y) would grow without bound.
            if (timeSpan.TotalSeconds < 1)
            {
                timeSpan = new TimeSpan(0, 0, 0, 1);
            }

            var score = _calcScore(timeSpan);

            // Only a change in the rounded score is stored and reported.
            if (_currentScore != score)
            {
                _currentScore = score;

                if (shouldUpdateView)
                    UpdateView();
            }
        }

        // the largest numbers MUST BE AT THE END!
            private static readonly int[] SecondsPerNumberOfDecimalDigits = new int[] { 1, 1, 2, 4, 6, 8, 11, 15, 20, 26 };

        protected virtual void UpdateView()
        {

        }
    }
}

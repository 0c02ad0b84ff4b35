/*
 * Holds one round of a number-guessing game: a secret unsigned 32-bit value drawn from a
 * GuessValueSetup, the player's guess, and the time and score read from a PreciseTimer. Setting
 * Status to Guess starts the timer and Cancel stops it. CheckGuess then stops the timer and copies
 * its elapsed time and score into the instance, and SubmitGuess reports a correct guess to the
 * local profile and an online score service and plays the matching sound. Bit helpers split
 * TheValue into base-2 digits, base-4 digits and 4-bit segments, and GetSuggestions builds answer
 * choices for one segment. FullStatus round-trips the data members through DataContractSerializer
 * XML.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using GuessBinaryPCL.Helper;
using GuessBinaryPCL.Model;
using GuessBinaryPCL.ViewController;
using GuessBinarySharedLib.ViewController;

namespace GuessBinarySharedLib.Model
{
    [DataContract]
    public class GuessValueBase
    {
        /// <summary>
        /// Stored as a field, so the serializer writes and restores it directly and sets the status
        /// on load without running the Status setter: no timer start and no event.
        /// </summary>
        [DataMember]
        GuessBinaryPCL.Model.BcEventHelper.GuessStatus _status;

        public GuessBinaryPCL.Model.BcEventHelper.GuessStatus Status
        {
            get
            {
                return this._status;
            }
            // Assigning Guess or Cancel needs BcTimer set beforehand, because the timer is called
            // without a null check; other states only store the value. Every assignment, even one
            // repeating the current status, is then reported to the BcEventHelper singleton.
            set
            {
                this._status = value;

                switch (this._status)
                {
                    case GuessBinaryPCL.Model.BcEventHelper.GuessStatus.Guess:
                        this.BcTimer.StartTimer();
                        break;
                    case GuessBinaryPCL.Model.BcEventHelper.GuessStatus.Cancel:
                        this.BcTimer.StopTimer();
                        break;
                    default:
                        break;
                }

                GuessBinaryPCL.Model.BcEventHelper.GetInstance().UpdateStatus(this._status);
            }
        }

        [DataMember]
        public GuessValueSetup Setup { get; set; }
        [DataMember]
        public uint TheValue { get; set; }
        [DataMember]
        public TimeSpan? GuessingTimeSpan { get; set; }
        [DataMember]
        public long GuessingScore { get; set; }
        [DataMember]
        public ulong? GuessedValue { get; set; }

        /// <summary>
        /// Not a data member, so it is null after deserialization or after the string constructor
        /// until a caller assigns one.
        /// </summary>
        public PreciseTimer BcTimer { get; set; }

        /// <summary>
        /// The lifted comparison of ulong? with uint yields false, not null, when no guess is
        /// stored, so HasValue is always true here; a guess of 11 against TheValue 11 gives true.
        /// </summary>
        public bool? GuessedRight
        {
            get
            {
                return GuessedValue == TheValue;
            }
        }

        /// <summary>
        /// Draws a random secret through GenerateNewValue; setup must be non-null because the
        /// generator reads its NumberOfDigits.
        /// </summary>
        public GuessValueBase(GuessValueSetup setup)
        {
            this.Setup = setup;
            this.GenerateNewValue();
        }

        /// <summary>
        /// Takes the given value as the secret without range checks, so it may be zero or exceed
        /// what the setup's digit count can express.
        /// </summary>
        public GuessValueBase(GuessValueSetup setup, uint forcedValue)
        {
            this.Setup = setup;
            this.TheValue = forcedValue;
        }

        /// <summary>
        /// Rebuilds the data members from FullStatus XML; since CopyFrom skips status and timer,
        /// both stay at their defaults.
        /// </summary>
        public GuessValueBase(string fullStatus)
        {
            this.FullStatus = fullStatus;
        }

        /// <summary>
        /// Freezes the timer before reading it so the stored time span and score describe the same
        /// moment; without a timer they fall back to null and 0.
        /// </summary>
        public void CheckGuess()
        {
            if (this.BcTimer != null)
            {
                this.BcTimer.StopTimer();
            }
            this.RetrieveGuessingTimeSpan();
            this.RetrieveGuessingScore();
        }

        /// <summary>
        /// Submits only when the guess is right or the TestAlwaysSucceed preference is on; the
        /// TestEasyAchievement preference swaps the real score for a fake full-achievement
        /// submission. On the real path BcTimer must be non-null, and Convert.ToInt32 throws
        /// OverflowException for a score outside the int range. Any null result, whether from a
        /// wrong guess or from the profile manager, plays the wrong-guess sound.
        /// </summary>
        public SubmitResult SubmitGuess(IOnlineScoreService scoreService)
        {
            SubmitResult submitResult = null;
            if ((this.GuessedRight.HasValue && this.GuessedRight.Value) || PreferenceHelper.Prefs.GetBool(PreferenceHelper.TestAlwaysSucceed, false))
            {
                if (PreferenceHelper.Prefs.GetBool(PreferenceHelper.TestEasyAchievement, false))
                {
                    submitResult = ProfileManagerBase.Instance.SubmitFakeFullAchievementScore(this.Setup);
                }
                else
                {
                    submitResult = ProfileManagerBase.Instance.SubmitScore(this.Setup, Convert.ToInt32(this.BcTimer.TimerScoreManager.CurrentScore));
                    scoreService.SubmitScore(this.Setup, Convert.ToInt32(this.BcTimer.TimerScoreManager.CurrentScore));
                }
            }
            if (submitResult != null)
            {
                if (submitResult.AchievementUnlocked)
                {
                    // On an unlocked achievement the next setup, derived from the current one and
                    // the result, is saved before the sound plays.
                    SetupHelper.SaveSetup(ProfileManagerBase.GetNextSetup(Setup, submitResult));
                    AudioManager.MyAudioManager.PlayAchievementUnlocked();
                }
                else
                {
                    AudioManager.MyAudioManager.PlayCorrectGuess();
                }
            }
            else
            {
                AudioManager.MyAudioManager.PlayWrongGuess();
            }
            return submitResult;
        }

        private void RetrieveGuessingTimeSpan()
        {
            this.GuessingTimeSpan = null;
            if (this.BcTimer != null)
            {
                this.GuessingTimeSpan = this.BcTimer.PreciseTimeSpan;
            }
        }
        private void RetrieveGuessingScore()
        {
            this.GuessingScore = 0;
            if (this.BcTimer != null)
            {
                this.GuessingScore = this.BcTimer.TimerScoreManager.CurrentScore;
            }
        }
        
        /// <summary>
        /// Treats Setup.NumberOfDigits as a bit width. Below 32 the range is 1 to 2^n-1: for 4
        /// digits 1 &lt;&lt; 4 = 16, random.Next(15) gives 0..14 and adding 1 gives 1..15. At 32 or
        /// more, Next() supplies 31 random bits and a coin toss sets the top bit; the final check
        /// turns a zero from that branch into 1, so the secret is never zero.
        /// </summary>
        public void GenerateNewValue()
        {
            Random random = new Random();
            if (this.Setup.NumberOfDigits < 32)
            {

            int numberOfPossibleValues = 1 << this.Setup.NumberOfDigits;
            this.TheValue = (uint)(random.Next(numberOfPossibleValues - 1) + 1);                
            }
            else
            {
                this.TheValue = (uint)random.Next();
                // Only 31 Bits can be generated at once
                if (random.Next(2) == 1)
                {
                    this.TheValue = this.TheValue | 0x80000000;
                }
            }
            if (this.TheValue == 0)
            {
                this.TheValue = 1;
            }
        }

        /// <summary>
        /// Returns bit number digit (0 is least significant) as 0 or 1; TheValue 11 (1011) with
        /// digit 2 gives 0.
        /// </summary>
        public ushort GetBinDigitValue(int digit)
        {
            return (ushort)((this.TheValue >> digit) & 1);
        }

        /// <summary>
        /// Keeps the bit in its place instead of moving it to position 0: TheValue 11 with digit 3
        /// gives 8.
        /// </summary>
        public uint GetBinDigitResult(int digit)
        {
            return ((this.TheValue >> (digit)) & 1) << (digit);
        }

        /// <summary>
        /// Base-4 digit number digit spans bits 2*digit and 2*digit+1 and the masked pair stays in
        /// place, so TheValue 45 (10 11 01) with digit 1 gives 3 &lt;&lt; 2 = 12, where
        /// GetQatDigitValue gives 3.
        /// </summary>
        public uint GetQatDigitResult(int digit)
        {
            return ((this.TheValue >> (digit * 2)) & 3) << (digit * 2);
        }

        public ushort GetQatDigitValue(int digit)
        {
            return (ushort)((this.TheValue >> (digit * 2)) & 3);
        }

        /// <summary>
        /// Segments are 4-bit groups counted from the low end, and the multiplication binds tighter
        /// than the shift; TheValue 0x2D with segment 1 gives value 2 and result 2 &lt;&lt; 4 = 32.
        /// </summary>
        public long GetSegmentResult(int segmentPosition)
        {
            return (this.GetSegmentValue(segmentPosition) << segmentPosition * 4);
        }

        public long GetSegmentValue(int segmentPosition)
        {
            return ((this.TheValue >> (segmentPosition * 4)) & 15);
        }

        /// <summary>
        /// Index 0 of the array is the segment's lowest bit: segment value 13 (1101) gives [1, 0,
        /// 1, 1].
        /// </summary>
        public int[] GetSegmentBinaryDigits(int segmentPosition)
        {
            int pos = segmentPosition * 4;
            return new int[] { this.GetBinDigitValue(pos), this.GetBinDigitValue(pos + 1), this.GetBinDigitValue(pos + 2), this.GetBinDigitValue(pos + 3) };
        }

        /// <summary>
        /// Pairs the segment's bits into its two base-4 digits, low pair first: value 13 has bits
        /// 01 then 11, giving [1, 3].
        /// </summary>
        public int[] GetSegmentQuaternaryDigits(int segmentPosition)
        {
            int pos = segmentPosition * 4;
            return new int[] { this.GetBinDigitValue(pos + 1) * 2 + this.GetBinDigitValue(pos), this.GetBinDigitValue(pos + 3) * 2 + this.GetBinDigitValue(pos + 2) };
        }

        /// <summary>
        /// True when the segment holds at least three adjacent ones; a zero clears the run only
        /// while it is below three, so a finished run of three is kept. Value 14 ([0,1,1,1]) counts
        /// 0,1,2,3 and returns true; value 11 ([1,1,0,1]) counts 1,2, resets, then 1 and returns
        /// false.
        /// </summary>
        public bool IsBinOptimizationPossible(int segmentPosition)
        {
            int[] bitPattern = this.GetSegmentBinaryDigits(segmentPosition);

            int overallBits = 0;
            for (int index = 0; index < bitPattern.Length; index++)
            {
                if (bitPattern[index] == 1)
                {
                    overallBits += 1;
                }
                else if (overallBits < 3)
                {
                    overallBits = 0;
                }
            }

            return overallBits >= 3;
        }

        /// <summary>
        /// Returns the position 0 to 3 of the segment's most significant one, or 99 when the
        /// segment is zero; value 6 gives 2 here and 1 from GetLowestOneInBinSegment.
        /// </summary>
        public int GetHighestOneInBinSegment(int segmentPosition)
        {
            int[] bitPattern = this.GetSegmentBinaryDigits(segmentPosition);
            for (int index = bitPattern.Length - 1; index >= 0; index--)
            {
                if (bitPattern[index] == 1)
                {
                    return index;
                }
            }
            return 99;
        }

        public int GetLowestOneInBinSegment(int segmentPosition)
        {
            int[] bitPattern = this.GetSegmentBinaryDigits(segmentPosition);
            for (int index = 0; index < bitPattern.Length; index++)
            {
                if (bitPattern[index] == 1)
                {
                    return index;
                }
            }
            return 99;
        }

        /// <summary>
        /// Builds numberOfSuggestions candidates for one segment, each kept at the segment's bit
        /// offset, with the correct one in slot 0, so numberOfSuggestions must be at least 1. The
        /// 19 rules shift the correct value left or right by one or two bits, or XOR the segment
        /// with each of the 15 non-zero 4-bit masks.
        /// </summary>
        public long[] GetSuggestions(int segmentNumber, int numberOfSuggestions)
        {
            long segmentValue = this.GetSegmentValue(segmentNumber);
            int segmentStart = segmentNumber * 4;
            Random random = new Random();

            long[] results = new long[numberOfSuggestions];

            long baseSuggestion = segmentValue << segmentStart;
            results[0] = baseSuggestion;

            int currentNumberOfSuggestions = 1;
            int caseNumber = random.Next(19);

            long suggestion = 0;
            // Ends only once enough distinct candidates are accepted, so the request must not
            // exceed what the rules can produce for this value. A rejected rule moves cyclically
            // to the next one, while an accepted one draws a fresh random rule. For segment 0 with
            // value 5: rule 0 gives 10, rule 4 gives 4, rule 2 gives 2.
            while (currentNumberOfSuggestions < numberOfSuggestions)
            {
                switch (caseNumber)
                {
                    case 0:
                        suggestion = baseSuggestion << 1;
                        break;
                    case 1:
                        suggestion = baseSuggestion << 2;
                        break;
                    case 2:
                        suggestion = baseSuggestion >> 1;
                        break;
                    case 3:
                        suggestion = baseSuggestion >> 2;
                        break;
                    case 4:
                        suggestion = (segmentValue ^ 1) << segmentStart;
                        break;
                    case 5:
                        suggestion = (segmentValue ^ 2) << segmentStart;
                        break;
                    case 6:
                        suggestion = (segmentValue ^ 4) << segmentStart;
                        break;
                    case 7:
                        suggestion = (segmentValue ^ 8) << segmentStart;
                        break;
                    case 8:
                        suggestion = (segmentValue ^ 3) << segmentStart;
                        break;
                    case 9:
                        suggestion = (segmentValue ^ 5) << segmentStart;
                        break;
                    case 10:
                        suggestion = (segmentValue ^ 9) << segmentStart;
                        break;
                    case 11:
                        suggestion = (segmentValue ^ 6) << segmentStart;
                        break;
                    case 12:
                        suggestion = (segmentValue ^ 10) << segmentStart;
                        break;
                    case 13:
                        suggestion = (segmentValue ^ 12) << segmentStart;
                        break;
                    case 14:
                        suggestion = (segmentValue ^ 7) << segmentStart;
                        break;
                    case 15:
                        suggestion = (segmentValue ^ 11) << segmentStart;
                        break;
                    case 16:
                        suggestion = (segmentValue ^ 13) << segmentStart;
                        break;
                    case 17:
                        suggestion = (segmentValue ^ 14) << segmentStart;
                        break;
                    case 18:
                        suggestion = (segmentValue ^ 15) << segmentStart;
                        break;
                }

                // The array starts filled with zeros, which Contains also sees; zero fails the
                // range check anyway, so a zero segment keeps 0 in slot 0 and only non-zero
                // candidates join it.
                if (!results.Contains<long>(suggestion))
                {
                    // Shifts of a high segment can leave 32 bits: segment 7 with value 15 shifted
                    // left once is 0x1E0000000 and is skipped.
                    if ((suggestion < 4294967295) && (suggestion > 0)) // only generate suggestions that fit into 32 bits
                    {
                        results[currentNumberOfSuggestions] = suggestion;
                        currentNumberOfSuggestions++;
                        caseNumber = random.Next(19);
                    }
                    else
                    {
                        caseNumber = (caseNumber < 18) ? (caseNumber + 1) : 0;
                    }
                }
                else
                {
                    caseNumber = (caseNumber < 18) ? (caseNumber + 1) : 0;
                }

            }

            // Sorting ascending moves the correct candidate out of slot 0, so its position depends
            // on the values around it.
            Array.Sort<long>(results);

            return results;
        }

        /// <summary>
        /// Writes the data members as DataContractSerializer XML to memory, rewinds, and reads the
        /// stream back as text. The setter parses such text with Load and copies it in; malformed
        /// XML throws from the serializer.
        /// </summary>
        public virtual string FullStatus
        {
            get
            {
                DataContractSerializer dataContractSerializer = new DataContractSerializer(typeof(GuessValueBase));

                MemoryStream memoryStream = new MemoryStream();

                dataContractSerializer.WriteObject(memoryStream, this);
                memoryStream.Flush();
                memoryStream.Seek(0, SeekOrigin.Begin);

                return new StreamReader(memoryStream).ReadToEnd();
            }
            set
            {
                GuessValueBase source = Load(value);
                if (source != null)
                {
                    CopyFrom(source);
                }
            }
        }

        /// <summary>
        /// Copies every data member except status into a fresh Setup, so the two instances share no
        /// setup object; other.Setup must be non-null, and BcTimer is left untouched.
        /// </summary>
        public void CopyFrom(GuessValueBase other)
        {
            this.Setup = new GuessValueSetup();
            this.Setup.CopyFrom(other.Setup);
            this.TheValue = other.TheValue;
            this.GuessingTimeSpan = other.GuessingTimeSpan;
            this.GuessingScore = other.GuessingScore;
            this.GuessedValue = other.GuessedValue;
        }

        /// <summary>
        /// Encodes the text as UTF-8 and deserializes it; the serializer runs no constructor, so no
        /// new secret is drawn and BcTimer stays null. Returns null when the root object is not a
        /// GuessValueBase.
        /// </summary>
        public static GuessValueBase Load(string status)
        {
            DataContractSerializer dataContractSerializer = new DataContractSerializer(typeof(GuessValueBase));

            UTF8Encoding encoding = new UTF8Encoding();
            MemoryStream memoryStream = new MemoryStream(encoding.GetBytes(status));

            object deserializeFile = dataContractSerializer.ReadObject(memoryStream);

            if (!(deserializeFile is GuessValueBase))
            {
                return null;
            }

            return (GuessValueBase)deserializeFile;
        }

        /// <summary>
        /// Compares secret, guess, time span, score and setup between instances of the same runtime
        /// type; status and timer play no part.
        /// </summary>
        public override bool Equals(Object obj)
        {
            // If parameter is null or of another type return false.
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }

            GuessValueBase p = (GuessValueBase)obj;

            // Return true if the fields match:
            if (this.GuessedValue != p.GuessedValue)
            {
                return false;
            }

            if (this.GuessingTimeSpan != p.GuessingTimeSpan)
            {
                return false;
            }
            if (this.GuessingScore != p.GuessingScore)
            {
                return false;
            }
            if (this.GuessedValue != p.GuessedValue)
            {
                return false;
            }

            if (this.TheValue != p.TheValue)
            {
                return false;
            }

            if (!this.Setup.Equals(p.Setup))
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            // Built from the fields Equals compares, so equal instances hash alike.
            return this.GuessedValue.GetHashCode() ^ this.GuessingTimeSpan.GetHashCode() ^ this.GuessingScore.GetHashCode() ^
                   this.TheValue.GetHashCode() ^ this.Setup.GetHashCode();
        }
    }
}

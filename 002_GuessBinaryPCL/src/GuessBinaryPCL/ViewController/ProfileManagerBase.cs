/*
 * Tracks a player's progress per game type and input method as achievement points capped at
 * MaxAchievementPoints, plus best raw scores per time frame, and works out from them which input
 * methods, digit sizes and number bases are unlocked. Storage is left to a subclass through the
 * abstract UpdateOrInsert overloads and the AchievementItems and BestScoreItems sequences. Lookups
 * scan those sequences and take the first matching item. SubmitScore is the main write path: it
 * converts a raw score to points, stores the capped total, records new best scores, and compares
 * unlock checks taken before and after to build a SubmitResult. Static helpers compute the next
 * setup, the next digit step and the raw score each setup needs.
 */
using System;
using System.Collections.Generic;
using GuessBinaryPCL.Model;
using GuessBinarySharedLib.Model;

namespace GuessBinaryPCL.ViewController
{
    public abstract class ProfileManagerBase 
    {
        /// <summary>
        /// Points for one full achievement. Every stored achievement total is clamped to this
        /// value, an achievement counts as complete when its score reaches the item's MaxScore, and
        /// percentages divide by it.
        /// </summary>
        public const int MaxAchievementPoints = 10000;
        
        /// <summary>
        /// Enum.GetValues returns these in declared numeric order, so loops here visit the 4-digit
        /// types last. The unlock order in IsGameTypeUnlockedThroughAchievements is a separate
        /// chain and does not follow this order.
        /// </summary>
        public enum GameType
        {
            Binary8,
            Binary12,
            Binary16,
            Binary24,
            Binary32,
            Hex8,
            Hex12,
            Hex16,
            Hex24,
            Hex32,
            Quat8,
            Quat12,
            Quat16,
            Quat24,
            Quat32,
            Binary4,
            Hex4,
            Quat4
        }

        /// <summary>
        /// Static and null until a subclass assigns it; TimingsHelper.ShouldShowAd reads Instance
        /// without a null check.
        /// </summary>
        protected static ProfileManagerBase _instance;
        public static ProfileManagerBase Instance => _instance;

        /// <summary>
        /// Points the latest SubmitScore actually added after clamping. GetAchievementPercent
        /// subtracts this value to show progress as it was before that guess.
        /// </summary>
        public int LastSubmittedScoreToAchievement { get; set; }

        protected abstract void UpdateOrInsert(AchievementItem achievementItem);
        protected abstract void UpdateOrInsert(BestScoreItem bestScoreItem);

        protected abstract IEnumerable<AchievementItem> AchievementItems { get; }

        protected abstract IEnumerable<BestScoreItem> BestScoreItems { get; }

        public SubmitResult LastSubmitResult { get; set; }

        /// <summary>
        /// Submits the raw score this setup needs for an achievement, which
        /// ConvertScoreToAchievementPoints scales to about MaxAchievementPoints, so one call fills
        /// the achievement.
        /// </summary>
        public SubmitResult SubmitFakeFullAchievementScore(GuessValueSetup setup)
        {
            return SubmitScore(setup, GetScorePointsNeededForAchievement(setup));
        }

        public SubmitResult SubmitScore(GuessValueSetup setup, int rawScore)
        {
            // Example: 4 digits Assisted needs 7000, so a raw score of 3500 becomes 3500 * 10000 /
            // 7000 = 5000 points.
            int achievementPoints = ConvertScoreToAchievementPoints(setup, rawScore);

            // These snapshots must be taken before UpdateOrInsert; the flags below are set only
            // when a check flips between before and after.
            bool higherInputMethodUnlockedBefore = IsHigherInputMethodUnlocked(setup);
            bool nextDigitSizeUnlockedBefore = IsNextDigitSizeUnlocked(setup);

            int oldAchievementScore = GetAchievementScore(setup);

            // Clamping example: with 9000 stored and 2500 earned, the new total is 10000 and
            // LastSubmittedScoreToAchievement becomes 1000, not 2500.
            int newAchievementScore = Math.Min(
                achievementPoints + oldAchievementScore, MaxAchievementPoints);

            LastSubmittedScoreToAchievement = newAchievementScore - oldAchievementScore;

            // Stored before the "now" checks below, which read AchievementItems and must already
            // see the new total.
            AchievementItem achievementItem = new AchievementItem(setup, newAchievementScore, MaxAchievementPoints);
            UpdateOrInsert(achievementItem);

            SubmitResult submitResult = new SubmitResult();

            // Uses the raw score, not the achievement points, and adds one BestScoreItem to the
            // result for each time frame it beats.
            SubmitBestScoreForAllTimeFramesIfHigher(setup, rawScore, submitResult);

            bool higherInputMethodUnlockedNow = IsHigherInputMethodUnlocked(setup);
            bool nextDigitSizeUnlockedNow = IsNextDigitSizeUnlocked(setup);

            // True only on the submission that crosses the cap; later submissions to an already
            // full achievement leave this flag false.
            submitResult.AchievementUnlocked = oldAchievementScore < MaxAchievementPoints && newAchievementScore >= MaxAchievementPoints;
            submitResult.DigitsUnlocked = !nextDigitSizeUnlockedBefore.Equals(nextDigitSizeUnlockedNow);
            submitResult.InputMethodUnlocked = !higherInputMethodUnlockedBefore.Equals(higherInputMethodUnlockedNow);

            LastSubmitResult = submitResult;
            return submitResult;
        }

        /// <summary>
        /// Adds score straight to the stored total as achievement points, without conversion. It
        /// writes no best scores and leaves LastSubmittedScoreToAchievement and LastSubmitResult
        /// alone.
        /// </summary>
        public void SubmitScoreForSync(GuessValueSetup setup, int score)
        {
            int oldAchievementScore = GetAchievementScore(setup);

            int newAchievementScore = Math.Min(
                score + oldAchievementScore, MaxAchievementPoints);

            AchievementItem achievementItem = new AchievementItem(setup, newAchievementScore, MaxAchievementPoints);
            UpdateOrInsert(achievementItem);
        }

        void SubmitBestScoreForAllTimeFramesIfHigher(GuessValueSetup setup, int score, SubmitResult submitResult)
        {
            // Each time frame is compared on its own, so a score can be a new best for one frame
            // but not for another.
            foreach (BestScoreItem.TimeFrame timeFrame in Enum.GetValues(typeof(BestScoreItem.TimeFrame)))
            {
                if (score > GetBestScore(setup, timeFrame))
                {
                    BestScoreItem bestScoreItem = SubmitBestScore(setup, score, timeFrame);
                    submitResult.NewBestScores.Add(bestScoreItem);
                }
            }
        }

        public BestScoreItem SubmitBestScore(GuessValueSetup setup, int score, BestScoreItem.TimeFrame timeFrame)
        {
            BestScoreItem bestScoreItem = new BestScoreItem(setup, score, timeFrame);
            UpdateOrInsert(bestScoreItem);
            return bestScoreItem;
        }

        public float GetAchievementPercent(GuessValueSetup setup, bool ignoreLastGuess = false)
        {
            if (ignoreLastGuess)
            {
                // Example: with 6000 stored and 1000 added by the last submit, this returns (6000
                // - 1000) / 10000 * 100 = 50.
                return ((GetAchievementScore(setup) - LastSubmittedScoreToAchievement) / (float)MaxAchievementPoints) * 100;
            }
            else
            {
                return GetAchievementScore(setup) / (float)MaxAchievementPoints * 100;
            }
        }

        /// <summary>
        /// Matches on value base, input method and time frame only, not on digit count. A null
        /// sequence or no match gives 0, so any positive score beats it.
        /// </summary>
        public int GetBestScore(GuessValueSetup setup, BestScoreItem.TimeFrame timeFrame)
        {
            if (BestScoreItems == null)
            {
                return 0; // none of them
            }
            foreach (BestScoreItem bestScoreItem in BestScoreItems)
            {
                if (bestScoreItem.ValueBase == setup.ValueBase)
                {
                    if (bestScoreItem.InputMethod.Equals(setup.SelectedInputMethod))
                    {
                        if (bestScoreItem.ScoreTimeFrame.Equals(timeFrame))
                        {
                            return bestScoreItem.BestScore;
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// The first item with the setup's game type and input method wins; no match gives 0.
        /// </summary>
        public int GetAchievementScore(GuessValueSetup setup)
        {
            foreach (AchievementItem achievementItem in AchievementItems)
            {
                if (achievementItem.GameType.Equals(setup.GameType))
                {
                    if (achievementItem.InputMethod.Equals(setup.SelectedInputMethod))
                    {
                        return achievementItem.Score;
                    }
                }
            }
            return 0;
        }

        public bool IsAchievementUnlocked(GameType gameType, GuessValueSetup.InputMethod inputMethod)
        {
            foreach (AchievementItem achievementItem in AchievementItems)
            {
                if (achievementItem.GameType.Equals(gameType))
                {
                    if (achievementItem.InputMethod.Equals(inputMethod) && achievementItem.Score >= achievementItem.MaxScore)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Like IsAchievementUnlocked but with any input method, so completing a game type in any
        /// one method is enough.
        /// </summary>
        public bool IsAnAchievementUnlocked(GameType gameType)
        {
            foreach (AchievementItem achievementItem in AchievementItems)
            {
                if (achievementItem.GameType.Equals(gameType))
                {
                    if (achievementItem.Score >= achievementItem.MaxScore)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Counts each completed (game type, input method) pair. GetNumberOfAchievements gives the
        /// total these are counted out of.
        /// </summary>
        public long GetNumberOfUnlockedAchievements()
        {
            long result = 0;
            foreach (GameType gameType in Enum.GetValues(typeof(GameType)))
            {
                foreach (GuessValueSetup.InputMethod inputMethod in Enum.GetValues(typeof(GuessValueSetup.InputMethod)))
                {
                    if (IsAchievementUnlocked(gameType, inputMethod))
                    {
                        result++;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Insane has no higher method, so it reports true. Otherwise the next method counts as
        /// unlocked once any game type is completed with the current one.
        /// </summary>
        public bool IsHigherInputMethodUnlocked(GuessValueSetup setup)
        {
            if (setup.SelectedInputMethod.Equals(GuessValueSetup.InputMethod.Insane))
                return true;

            return IsAnAchievementOfInputMethodUnlocked(setup.SelectedInputMethod);
        }

        /// <summary>
        /// Assisted is always open. Pure needs a completed achievement in Assisted, and Insane
        /// needs one in Pure, each in any game type, via GetRequiredInputMethod.
        /// </summary>
        public bool IsInputMethodUnlocked(GuessValueSetup.InputMethod inputMethod)
        {
            if (inputMethod.Equals(GuessValueSetup.InputMethod.Assisted))
                return true;

            GuessValueSetup.InputMethod requiredInputMethod = GetRequiredInputMethod(inputMethod);

            return IsAnAchievementOfInputMethodUnlocked(requiredInputMethod);
        }

        bool IsAnAchievementOfInputMethodUnlocked(GuessValueSetup.InputMethod inputMethod)
        {
            foreach (GameType gameType in Enum.GetValues(typeof(GameType)))
            {
                if (IsAchievementUnlocked(gameType, inputMethod))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// True once the setup's game type is completed with any input method. Base 16 at 32 digits
        /// also reports true, because that setup has no next size to unlock.
        /// </summary>
        public bool IsNextDigitSizeUnlocked(GuessValueSetup setup)
        {
            foreach (GuessValueSetup.InputMethod inputMethod in Enum.GetValues(typeof(GuessValueSetup.InputMethod)))
            {
                if (IsAnAchievementUnlocked(setup.GameType))
                    return true;
            }
            if (setup.ValueBase.Equals(16u))
            {
                if (setup.NumberOfDigits.Equals((ushort) 32))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds a copy of the setup set to 32 digits, the last digit step of the same base. The
        /// higher base opens once that game type is completed.
        /// </summary>
        public bool IsHigherNumericalSystemUnlocked(GuessValueSetup setup)
        {
            GuessValueSetup tempSetup = new GuessValueSetup(setup) {NumberOfDigits = 32};
            return IsAnAchievementUnlocked(tempSetup.GameType);
        }

        /// <summary>
        /// Maps each method to the one that must be completed first. Unknown values fall back to
        /// Assisted, which IsInputMethodUnlocked would then require.
        /// </summary>
        GuessValueSetup.InputMethod GetRequiredInputMethod(GuessValueSetup.InputMethod currentInputMethod)
        {
            switch (currentInputMethod)
            {
                case GuessValueSetup.InputMethod.Assisted:
                    return GuessValueSetup.InputMethod.Assisted;
                case GuessValueSetup.InputMethod.Pure:
                    return GuessValueSetup.InputMethod.Assisted;
                case GuessValueSetup.InputMethod.Insane:
                    return GuessValueSetup.InputMethod.Pure;
                default:
                    return GuessValueSetup.InputMethod.Assisted;
            }
        }

        /// <summary>
        /// A single chain: Binary 4 through 32, then Quat 4 through 32, then Hex 4 through 32. Each
        /// type opens when the previous one is completed with any input method, and only Binary4 is
        /// open from the start.
        /// </summary>
        public bool IsGameTypeUnlockedThroughAchievements(GameType gameType)
        {
            switch (gameType)
            {
                case GameType.Binary4:
                    return true;
                case GameType.Binary8:
                    return IsAnAchievementUnlocked(GameType.Binary4);
                case GameType.Binary12:
                    return IsAnAchievementUnlocked(GameType.Binary8);
                case GameType.Binary16:
                    return IsAnAchievementUnlocked(GameType.Binary12);
                case GameType.Binary24:
                    return IsAnAchievementUnlocked(GameType.Binary16);
                case GameType.Binary32:
                    return IsAnAchievementUnlocked(GameType.Binary24);
                case GameType.Quat4:
                    return IsAnAchievementUnlocked(GameType.Binary32);
                case GameType.Quat8:
                    return IsAnAchievementUnlocked(GameType.Quat4);
                case GameType.Quat12:
                    return IsAnAchievementUnlocked(GameType.Quat8);
                case GameType.Quat16:
                    return IsAnAchievementUnlocked(GameType.Quat12);
                case GameType.Quat24:
                    return IsAnAchievementUnlocked(GameType.Quat16);
                case GameType.Quat32:
                    return IsAnAchievementUnlocked(GameType.Quat24);
                case GameType.Hex4:
                    return IsAnAchievementUnlocked(GameType.Quat32);
                case GameType.Hex8:
                    return IsAnAchievementUnlocked(GameType.Hex4);
                case GameType.Hex12:
                    return IsAnAchievementUnlocked(GameType.Hex8);
                case GameType.Hex16:
                    return IsAnAchievementUnlocked(GameType.Hex12);
                case GameType.Hex24:
                    return IsAnAchievementUnlocked(GameType.Hex16);
                case GameType.Hex32:
                    return IsAnAchievementUnlocked(GameType.Hex24);
                default:
                    return false;
            }
        }

        /// <summary>
        /// Assisted goes to Pure and Pure goes to Insane. Insane and any other value fall back to
        /// Assisted.
        /// </summary>
        public static GuessValueSetup.InputMethod GetNextInputMethod(GuessValueSetup.InputMethod oldInputMethod)
        {
            GuessValueSetup.InputMethod answer = GuessValueSetup.InputMethod.Assisted;
            switch (oldInputMethod)
            {
                case GuessValueSetup.InputMethod.Assisted:
                    answer = GuessValueSetup.InputMethod.Pure;
                    break;
                case GuessValueSetup.InputMethod.Pure:
                    answer = GuessValueSetup.InputMethod.Insane;
                    break;
            }
            return answer;
        }

        /// <summary>
        /// Advances the input method only when the input method unlocked and the digit size didn't.
        /// Otherwise it moves to the next digit size. Example: Binary at 32 digits wraps to 4
        /// digits and switches to base 4, giving Quat4.
        /// </summary>
        public static GuessValueSetup GetNextSetup(GuessValueSetup oldSetup, SubmitResult submitResult)
        {
            GuessValueSetup answer = new GuessValueSetup
            {
                NumberOfDigits = oldSetup.NumberOfDigits,
                SelectedInputMethod = oldSetup.SelectedInputMethod,
                ValueBase = oldSetup.ValueBase
            };
            if (!submitResult.DigitsUnlocked&&submitResult.InputMethodUnlocked)
            {
                answer.SelectedInputMethod = GetNextInputMethod(oldSetup.SelectedInputMethod);
            }
            else
            {
                answer.NumberOfDigits = GetNextDigitStep(oldSetup.NumberOfDigits);
                if (answer.NumberOfDigits == 4)
                {
                    // set the next game type!
                    if (oldSetup.ValueBase.Equals(2u))
                    {
                        answer.ValueBase = 4;
                    }
                    // Tests oldSetup, not answer, so a base just raised from 2 to 4 above isn't
                    // raised again to 16.
                    if (oldSetup.ValueBase.Equals(4u))
                    {
                        answer.ValueBase = 16;
                    }
                    if (oldSetup.ValueBase.Equals(16u))
                    {
                        answer.ValueBase = 16; // actually repeat, no way to proceed...
                        // Undoes the wrap to 4 from GetNextDigitStep, so the player stays on hex
                        // at 32 digits.
                        answer.NumberOfDigits = 32;
                    }
                }
            }
            return answer;
        }

        /// <summary>
        /// The cycle is 4, 8, 12, 16, 24, 32 and back to 4; any value not in it also yields 4,
        /// which GetNextSetup treats as a change of base.
        /// </summary>
        static ushort GetNextDigitStep(ushort oldDigits)
        {
            ushort result = 4;
            switch (oldDigits)
            {
                case 4:
                    result = 8;
                    break;
                case 8:
                    result = 12;
                    break;
                case 12:
                    result = 16;
                    break;
                case 16:
                    result = 24;
                    break;
                case 24:
                    result = 32;
                    break;
                case 32:
                    result = 4;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Adds MaxAchievementPoints once per (game type, input method) pair, so it equals
        /// GetNumberOfAchievements() times 10000.
        /// </summary>
        public static long GetOverallAchievementPoints()
        {
            GuessValueSetup tempSetup = new GuessValueSetup();
            long result = 0;
            foreach (GameType gameType in Enum.GetValues(typeof(GameType)))
            {
                foreach (GuessValueSetup.InputMethod inputMethod in Enum.GetValues(typeof(GuessValueSetup.InputMethod)))
                {
                    result += MaxAchievementPoints;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns a new list on each call, in ascending order 2, 4, 16, matching the base order of
        /// the unlock chain.
        /// </summary>
        public static List<uint> GetValueBases()
        {
            List<uint> valueBases = new List<uint>();
            valueBases.Add(2u);
            valueBases.Add(4u);
            valueBases.Add(16u);

            return valueBases;
        }

        /// <summary>
        /// Scales the raw score so that the setup's required score maps to MaxAchievementPoints.
        /// The float division truncates toward zero when cast back to int.
        /// </summary>
        public static int ConvertScoreToAchievementPoints(GuessValueSetup setup, int score)
        {
            int scorePointsNeededForAchievement = GetScorePointsNeededForAchievement(setup);
            return (int) (score * (float) MaxAchievementPoints / scorePointsNeededForAchievement);
        }

        /// <summary>
        /// Depends only on digit count and input method, not on value base. Any digit count outside
        /// the six cases keeps the divisor 1, so conversion then yields score * 10000 before
        /// SubmitScore's clamp.
        /// </summary>
        public static int GetScorePointsNeededForAchievement(GuessValueSetup setup)
        {
            int result = 1; // that is - invalid...
            switch (setup.NumberOfDigits)
            {
                case 4:
                    if (setup.SelectedInputMethod.Equals(GuessValueSetup.InputMethod.Assisted))
                    {
                        result = 7000;
                    }
                    else if (setup.SelectedInputMethod.Equals(GuessValueSetup.InputMethod.Pure))
                    {
                        result = 13300;
                    }
                    else
                    {
                        result = 25300;
                    }
                    break;
                case 8:
                    if (setup.SelectedInputMethod.Equals(GuessValueSetup.InputMethod.Assisted))
                    {
                        result = 12000;
                    }
                    else if (setup.SelectedInputMethod.Equals(GuessValueSetup.InputMethod.Pure))
                    {
                        result = 22800;
                    }
                    else
                    {
                        result = 43300;
                    }
                    break;
                case 12:
                    if (setup.SelectedInputMethod.Equals(GuessValueSetup.InputMethod.Assisted))
                    {
                        result = 21000;
                    }
                    else if (setup.SelectedInputMethod.Equals(GuessValueSetup.InputMethod.Pure))
                    {
                        result = 42000;
                    }
                    else
                    {
                        result = 84000;
                    }
                    break;
                case 16:
                    if (setup.SelectedInputMethod.Equals(GuessValueSetup.InputMethod.Assisted))
                    {
                        result = 54000;
                    }
                    else if (setup.SelectedInputMethod.Equals(GuessValueSetup.InputMethod.Pure))
                    {
                        result = 113600;
                    }
                    else
                    {
                        result = 237200;
                    }
                    break;
                case 24:
                    if (setup.SelectedInputMethod.Equals(GuessValueSetup.InputMethod.Assisted))
                    {
                        result = 129200;
                    }
                    else if (setup.SelectedInputMethod.Equals(GuessValueSetup.InputMethod.Pure))
                    {
                        result = 422000;
                    }
                    else
                    {
                        result = 1378400;
                    }
                    break;
                case 32:
                    if (setup.SelectedInputMethod.Equals(GuessValueSetup.InputMethod.Assisted))
                    {
                        result = 286000;
                    }
                    else if (setup.SelectedInputMethod.Equals(GuessValueSetup.InputMethod.Pure))
                    {
                        result = 1264000;
                    }
                    else
                    {
                        result = 5586300;
                    }
                    break;
            }
            return result;
        }
        /// <summary>
        /// Product of the two enum sizes, so adding a GameType or InputMethod value changes this
        /// count and GetOverallAchievementPoints.
        /// </summary>
        public static long GetNumberOfAchievements()
        {
            return Enum.GetValues(typeof (GameType)).Length*Enum.GetValues(typeof (GuessValueSetup.InputMethod)).Length;
        }

        /// <summary>
        /// Implemented by the subclass that owns the storage behind AchievementItems and
        /// BestScoreItems.
        /// </summary>
        public abstract void DeleteProfileData();
}
}

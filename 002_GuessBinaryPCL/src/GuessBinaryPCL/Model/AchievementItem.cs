/*
 * Maps one row of the SQLite table "AchievementsTable", holding a score and its maximum for a pair
 * of game type and input method. The parameterless constructor lets the SQLite library create
 * instances when reading rows.
 */
using GuessBinarySharedLib.Model;
using GuessBinaryPCL.ViewController;
using SQLite;

namespace GuessBinaryPCL.Model
{

    /**
	 * Achievements keep track of user's performance. Achievements are bridges for unlocking game modes.
	 *
	 * Not every unlocking model has an <see cref="AchievementItem"/>
	 */
    [Table("AchievementsTable")]
    public class AchievementItem
    {
        public AchievementItem() { }


        /// <summary>
        /// Generates a suitable profile id if given a game or input preferences
        /// </summary>
        /// <param name="setup"></param>
        /// <param name="score"></param>
        /// <param name="maxScore"></param>
        public AchievementItem(GuessValueSetup setup, int score, int maxScore)
        {
            GameType = setup.GameType;
            InputMethod = setup.SelectedInputMethod;
            Score = score;
            MaxScore = maxScore;
            // The key packs both enums into one number: game type 3 with input method 1 gives 301.
            // Pairs stay distinct only while input method values are below 100.
            Id = ((int)GameType * 100) + (int)InputMethod;
        }

        [PrimaryKey, Column("ID")]
        public int Id { get; set; }

        [Column("Type")]
        public ProfileManagerBase.GameType GameType { get; set; }

        [Column("InputMethod")]
        public GuessValueSetup.InputMethod InputMethod { get; set; }

        [Column("Score")]
        public int Score { get; set; }

        [Column("MaxScore")]
        public int MaxScore { get; set; }
    }
}

/*
 * Maps one row of the SQLite table "BestScore", keyed by base, input method and time frame. Unlike
 * achievements it stores the base rather than the game type, so the digit count is not part of the
 * key.
 */
using GuessBinarySharedLib.Model;
using SQLite;
namespace GuessBinaryPCL.Model
{
    /**
	 * Stores a best score for a game setup. stores their time period as well.
	 * 
	 * Is not affected by the changes in Game and Guess Setup classes. Is crucial for online features.
	 */
    [Table("BestScore")]
    public class BestScoreItem
    {
        public BestScoreItem() { }

        public BestScoreItem(GuessValueSetup setup, int bestScore, TimeFrame scoreTimeFrame)
        {
            BestScore = bestScore;
            ValueBase = System.Convert.ToInt32(setup.ValueBase);
            InputMethod = setup.SelectedInputMethod;
            BestScore = bestScore;
            ScoreTimeFrame = scoreTimeFrame;
            // Base 16, input method 2 and AllTime (value 2) give 1600 + 20 + 2 = 1622. Keys stay
            // distinct only while input method values are below 10.
            Id = (ValueBase * 100) + ((int)InputMethod * 10) + (int)scoreTimeFrame;
        }

        [Column("ID"), PrimaryKey]
        public int Id { get; set; }

        [Column("ValueBase")]
        public int ValueBase { get; set; }

        [Column("InputMethod")]
        public GuessValueSetup.InputMethod InputMethod { get; set; }

        [Column("BestScore")]
        public int BestScore { get; set; }

        public enum TimeFrame
        {
            Today,
            ThisWeek,
            AllTime
        }

        [Column("TimeFrame")]
        public TimeFrame ScoreTimeFrame { get; set; }

    }
}

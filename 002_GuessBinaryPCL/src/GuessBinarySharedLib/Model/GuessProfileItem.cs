/*
 * One row of the "ProfileItem" SQLite table, holding a finished guess's points, date, ticks, game
 * type and input method. ProfileManager reads these rows only to fold them into achievements
 * before dropping the table.
 */
using GuessBinaryPCL.ViewController;
using SQLite;

namespace GuessBinarySharedLib.Model
{
    [Table("ProfileItem")]
    
    public class GuessProfileItem
    {
        /// <summary>
        /// sqlite-net needs a parameterless constructor to build instances from rows. The defaults
        /// here are zero values, Binary8 and Assisted.
        /// </summary>
        public GuessProfileItem()
        {
            this.Points = 0;
            this.Date = 0;
            this.Type = ProfileManagerBase.GameType.Binary8;
            this.InputMethod = GuessValueSetup.InputMethod.Assisted;
            this.Ticks = 0;
        }

        public GuessProfileItem(long points, long date, ProfileManagerBase.GameType type, GuessValueSetup.InputMethod inputMethod, long ticks)
        {
            this.Points = points;
            this.Date = date;
            this.Type = type;
            this.InputMethod = inputMethod;
            this.Ticks = ticks;
        }

        /// <summary>
        /// Zero until the row is inserted, when SQLite assigns the next key.
        /// </summary>
        [PrimaryKey, AutoIncrement, Column("_Id")]
        public int Id { get; set; }

        [Column("Points")]
        public long Points { get; set; }

        [Column("Ticks")]
        public long Ticks { get; set; }

        [Indexed]
        [Column("Date")]
        
        public long Date { get; set; }

        [Indexed]
        [Column("GameType")]
        public ProfileManagerBase.GameType Type { get; set; }

        [Indexed]
        [Column("InputMethod")]
        public GuessValueSetup.InputMethod InputMethod { get; set; }
    }
}

/*
 * SQLite-backed ProfileManagerBase that keeps achievements and best scores in two tables.
 * InitProfileManager must run first: it stores the database path and creates the singleton, whose
 * constructor opens the connection and creates any missing tables. Two one-off migrations build on
 * the base class's scoring. Old GuessProfileItem rows are replayed as submitted scores before that
 * table is dropped. A 4-digit achievement is fully granted wherever the matching 8-digit one is
 * unlocked.
 */
using System.Collections.Generic;
using SQLite;
using System;
using GuessBinarySharedLib.Model;
using GuessBinaryPCL.Model;
using GuessBinaryPCL.ViewController;
using SQLitePCL;

namespace GuessBinarySharedLib.ViewController
{
    public class ProfileManager : GuessBinaryPCL.ViewController.ProfileManagerBase
    {
        private SQLiteConnection _dbConn;
        private static ISQLite3Provider _sqlPlatform;
        private static string _sqlPath;

        /// <summary>
        /// Creates the instance only once. A later InitProfileManager call with another path keeps
        /// the existing instance and its connection.
        /// </summary>
        private static void EnsureInstance()
        {
            if (_instance == null)
            {
                _instance = new ProfileManager();
            }
        }

        public static void InitProfileManager(ISQLite3Provider platform, string path)
        {
            _sqlPlatform = platform;
            _sqlPath = path;
            EnsureInstance();
        }

        /// <summary>
        /// Reads the static _sqlPath, so the path must be stored before EnsureInstance runs.
        /// </summary>
        protected ProfileManager() : base()
        {
            _dbConn = new SQLiteConnection(_sqlPath);

            _dbConn.CreateTable<AchievementItem>();
            _dbConn.CreateTable<BestScoreItem>();
        }

        /// <summary>
        /// Update matches by primary key and returns the number of affected rows. Zero means no
        /// such row exists yet, so the item is inserted.
        /// </summary>
        protected override void UpdateOrInsert(AchievementItem achievementItem)
        {
            if (_dbConn.Update(achievementItem) <= 0)
            {
                _dbConn.Insert(achievementItem);
            }
        }

        protected override void UpdateOrInsert(BestScoreItem bestScoreItem)
        {
            if (_dbConn.Update(bestScoreItem) <= 0)
            {
                _dbConn.Insert(bestScoreItem);
            }
        }

        /// <summary>
        /// Null if there is no connection; otherwise a table query that runs when enumerated.
        /// </summary>
        protected override IEnumerable<AchievementItem> AchievementItems
        {
            get 
            {
                return _dbConn?.Table<AchievementItem>();
            }
        }

        protected override IEnumerable<BestScoreItem> BestScoreItems
        {
            get
            {
                return _dbConn?.Table<BestScoreItem>();
            }
        }
        

        /// <summary>
        /// The Count probe fails when the old table is absent, and then nothing is done. Each saved
        /// row is replayed through SubmitScore with its game type and input method, reusing one
        /// setup object. Deleting and dropping the table afterwards makes a second call a no-op.
        /// Convert.ToInt32 throws OverflowException for points beyond int range.
        /// </summary>
        public void MigrateAchievementTableFromSavedGuesses()
        {
            // test if we even have to migrate
            try
            {
                _dbConn.Table<GuessProfileItem>().Count();
            }
            catch (Exception)
            {
                // no table with GuessProfileItems (or other exceptions), do nothing
                return;                
            }
            
            var profileItems = _dbConn.Table<GuessProfileItem>();
            GuessValueSetup setupToUpgrade = new GuessValueSetup();

            foreach( GuessProfileItem savedGuess in profileItems)
            {
                setupToUpgrade.GameType = savedGuess.Type;
                setupToUpgrade.SelectedInputMethod = savedGuess.InputMethod;

                SubmitScore(setupToUpgrade, Convert.ToInt32(savedGuess.Points));
            }

            _dbConn.DeleteAll<GuessProfileItem>();
            _dbConn.DropTable<GuessProfileItem>();
        }

        /// <summary>
        /// For each base, an unlocked 8-digit achievement grants the 4-digit one, but only if the
        /// 4-digit one is not unlocked already.
        /// </summary>
        public void Migrate4BitAchievementFrom8BitAchievement()
        {
            // 8 bit -> 4 bit
            if (IsAnAchievementUnlocked(ProfileManagerBase.GameType.Binary8) &&
                !IsAnAchievementUnlocked(ProfileManagerBase.GameType.Binary4))
            {
                FullyUnlockAchievementForMigration(ProfileManagerBase.GameType.Binary4);
            }

            // quat 8 bit -> 4 bit
            if (IsAnAchievementUnlocked(ProfileManagerBase.GameType.Quat8) &&
                !IsAnAchievementUnlocked(ProfileManagerBase.GameType.Quat4))
            {
                FullyUnlockAchievementForMigration(ProfileManagerBase.GameType.Quat4);
            }

            // hex 8 bit -> 4 bit
            if (IsAnAchievementUnlocked(ProfileManagerBase.GameType.Hex8) &&
                !IsAnAchievementUnlocked(ProfileManagerBase.GameType.Hex4))
            {
                FullyUnlockAchievementForMigration(ProfileManagerBase.GameType.Hex4);
            }
        }

        /// <summary>
        /// Grants the maximum points for the game type's Assisted setup through SubmitScoreForSync.
        /// </summary>
        private void FullyUnlockAchievementForMigration(GameType gameType)
        {
            var setupToUpgrade = 
                new GuessValueSetup { 
                    SelectedInputMethod = GuessValueSetup.InputMethod.Assisted,
                    GameType = gameType };

            SubmitScoreForSync(setupToUpgrade, MaxAchievementPoints);
        }

        /// <summary>
        /// Empties both tables but keeps them in place.
        /// </summary>
        public override void DeleteProfileData()
        {
            _dbConn.DeleteAll<BestScoreItem>();
            _dbConn.DeleteAll<AchievementItem>();            
        }
    }
}

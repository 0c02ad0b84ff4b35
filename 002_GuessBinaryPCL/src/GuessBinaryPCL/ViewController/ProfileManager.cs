/*
 * Stores achievements and best scores in a SQLite database, as the concrete backend behind
 * ProfileManagerBase. InitProfileManager must run first, because the constructor opens the path it
 * records. The shared instance is created only once, so later calls change only the stored path.
 * Saving tries an update by primary key and inserts when no row changed.
 */
using System.Collections.Generic;
using GuessBinaryPCL.Model;
using SQLite;

namespace GuessBinaryPCL.ViewController
{
    public class ProfileManager : ProfileManagerBase
    {
        private static string _sqlPath;
        private readonly SQLiteConnection _dbConn;

        /// <summary>
        /// Sets the base class's shared instance only while it is null, so only the first call
        /// opens a connection.
        /// </summary>
        private static void EnsureInstance()
        {
            if (_instance == null)
                _instance = new ProfileManager();
        }

        public static void InitProfileManager(string path)
        {
            _sqlPath = path;
            EnsureInstance();
        }

        protected ProfileManager()
        {
            _dbConn = new SQLiteConnection(_sqlPath, true);

            // CreateTable leaves existing tables and their rows in place, so each start reuses
            // saved data.
            _dbConn.CreateTable<AchievementItem>();
            _dbConn.CreateTable<BestScoreItem>();
        }

        protected override void UpdateOrInsert(AchievementItem achievementItem)
        {
            var updatedRows = _dbConn.Update(achievementItem);
            if (updatedRows <= 0)
                _dbConn.Insert(achievementItem);
        }

        protected override void UpdateOrInsert(BestScoreItem bestScoreItem)
        {
            var updatedRows = _dbConn.Update(bestScoreItem);
            if (updatedRows <= 0)
                _dbConn.Insert(bestScoreItem);
        }

        protected override IEnumerable<AchievementItem> AchievementItems
        {
            get { return _dbConn?.Table<AchievementItem>(); }
        }

        protected override IEnumerable<BestScoreItem> BestScoreItems
        {
            get { return _dbConn?.Table<BestScoreItem>(); }
        }

        /// <summary>
        /// Empties both tables but keeps them, so the connection stays usable for later saves.
        /// </summary>
        public override void DeleteProfileData()
        {
            _dbConn.DeleteAll<BestScoreItem>();
            _dbConn.DeleteAll<AchievementItem>();
        }
    }
}

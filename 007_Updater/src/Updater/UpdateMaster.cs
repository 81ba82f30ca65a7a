/*
 * Brings a database up to a target version by running, in list order, each registered updater
 * whose version is above the current one, then writes the target version and an install event.
 * Update reads the version from the database and stops, with only a log line, when the database is
 * already newer than the target. In full mode it requires the version passed in to equal the
 * database version. The current version starts there and moves up after each applied updater, so
 * the list must ascend. Updater exceptions propagate to the caller; only the install event
 * swallows its own failure.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Updater.Updates;

namespace Updater
{
    internal class UpdateMaster
    {
        private readonly string _actualVersion;
        private string _versionFromUpdate;
        private readonly string _installPath;
        private readonly string _dbName;
        private readonly StreamWriter _log;
        private bool _updateDbOnly;
        private DbComponent dbComponent;

        public UpdateMaster(string actualVersion, string versionFromUpdate, string pathToDb, StreamWriter log)
        {
            // This constructor sets versionFromUpdate and so selects full mode. The other
            // constructor leaves it null, which Update treats as database-only mode.
            dbComponent = new DbComponent(pathToDb);
            _actualVersion = actualVersion;
            _versionFromUpdate = versionFromUpdate;
            _log = log;
        }

        public UpdateMaster(string actualVersion, string pathToDb, StreamWriter log)
        {
            dbComponent = new DbComponent(pathToDb);
            _actualVersion = actualVersion;
            _log = log;
        }

        public void Update()
        {
            _updateDbOnly = String.IsNullOrEmpty(_versionFromUpdate);
            string dbVersion = dbComponent.GetVersionFromDb();

            if (!IsUpdateActual(dbVersion))
            {
                _log.WriteLine("Requested version is: {0}, but database has later version: {1}. Update will be stoped without any actions."
                    , _actualVersion, dbVersion);
                return;
            }

            if (_updateDbOnly)
            {
                _log.WriteLine("Update only database. Database version: {0}", dbVersion);
                // In database-only mode, the database's own version is the starting point of the
                // chain.
                _versionFromUpdate = dbVersion;
            }
            else
            {
                _log.WriteLine("Need full update. Updated version from registry: {0}. Version from database is: {1}", _versionFromUpdate, dbVersion);
                if (!dbVersion.Equals(_versionFromUpdate))
                    throw new Exception("Version number from Db and from registry must have equal values.");
            }

            List<IUpdaterInterface> updates = new List<IUpdaterInterface>();
            AddUpdates(updates);
            int updatesDone = 0;

            /*
             * Перебираем в порядке добавления
             * Добавлять обновления в порядке возрастания версий 
             * от меньшей к большей.
             */
            foreach (IUpdaterInterface update in updates)
            {
                int result = CompareVersion(update.GetVersion(), _versionFromUpdate);

                if (result > 0)
                {
                    _log.WriteLine("{0}. Update found. Try to update to version: {1}", updatesDone + 1, update.GetVersion());
                    update.UpdateDatabase(dbComponent, _log);
                    updatesDone++;
                    // Because the starting point advances, an entry placed after a higher one in
                    // the list would compare lower and be skipped.
                    _versionFromUpdate = update.GetVersion();
                }
            }

            // Written whatever the number of updaters that ran, so the database ends at
            // _actualVersion even when that is above the last list entry.
            dbComponent.UpdateDbVersion(_actualVersion);
            AddInstallEvent(dbVersion);

            _log.WriteLine("");
            _log.WriteLine("{0} updates performed. Set {1} version to database", updatesDone, _actualVersion);
        }

        /// <summary>
        /// Проверить актуальность версии на основе данных из базы
        /// </summary>
        /// <param name="dbVersion">версия, вычитанная из базы</param>
        /// <returns>
        /// true, если dbVersion <= _actualVersion
        /// В остальных случаях, возвращается false.
        /// Методу обновления следует прервать обновление.
        /// </returns>
        private bool IsUpdateActual(string dbVersion)
        {
            bool isActual = true;

            int dbVersionComparision = CompareVersion(dbVersion, _actualVersion);

            if (dbVersionComparision > 0)
                isActual = false;

            return isActual;
        }

        /// <summary>
        /// new Version throws on null or malformed text and needs two to four numeric parts. A
        /// missing part counts lower than zero, so 1.9 compares below 1.9.0.0.
        /// </summary>
        private int CompareVersion(string v1, string v2)
        {
            /*
             * -1 -- if v1 < v2
             * 0 -- if equal
             * 1 -- if v1 > v2
             */
            Version ver1 = new Version(v1);
            Version ver2 = new Version(v2);

            int result = ver1.CompareTo(ver2);
            return result;
        }

        private void AddInstallEvent(string fromVersion)
        {
            try
            {
                string data = string.Format("{{\"k\":\"{0}\",\"n\":\"Y\",\"m\":\"from={1}\"}}",
                    _actualVersion, fromVersion);
                // Single quotes in the data are doubled so the text stays inside the SQL string
                // literal. Created is local time written in the invariant yyyy-MM-dd HH:mm:ss
                // form.
                string cmd = string.Format(
                    "INSERT INTO [EventsReports] ([Created],[Event],[Data]) VALUES ('{0}',1,'{1}')",
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
                    data.Replace("'", "''"));
                dbComponent.ExecuteCommand(cmd, false);
                _log.WriteLine("Install event added to EventsReports: {0}", data);
            }
            catch (Exception ex)
            {
                // A failure here is only logged, so it does not fail an update whose scripts have
                // already run.
                _log.WriteLine("Cannot add install event to EventsReports: {0}", ex);
            }
        }

        /// <summary>
        /// Keep this list in ascending version order, and the last entry should not exceed
        /// SelnorenVersion.VERSION.
        /// </summary>
        private void AddUpdates(List<IUpdaterInterface> updates)
        {
            /*
             * Добавлять обновления в порядке возрастания версий 
             * от меньшей к большей.
             */
            updates.Add(new BaseUpdater("1.1.1.0", Properties.Resources.UpdateScripts_1_1_1_0));
            updates.Add(new Updates.Updaters.UpdaterTo1_3_1_0("1.2.1.0", Properties.Resources.UpdateScripts_1_2_1_0));
            updates.Add(new BaseUpdater("1.3.0.0", Properties.Resources.UpdateScripts_1_3_0_0));
            updates.Add(new BaseUpdater("1.4.2.0", Properties.Resources.UpdateScripts_1_4_2_0));
            updates.Add(new BaseUpdater("1.5.0.0", Properties.Resources.UpdateScripts_1_5_0_0));
            updates.Add(new BaseUpdater("1.6.3.0", Properties.Resources.UpdateScripts_1_6_3_0));
            updates.Add(new BaseUpdater("1.7.4.0", Properties.Resources.UpdateScripts_1_7_4_0));
            updates.Add(new BaseUpdater("1.8.0.0", Properties.Resources.UpdateScripts_1_8_0_0));
            updates.Add(new BaseUpdater("1.8.4.0", Properties.Resources.UpdateScripts_1_8_4_0));
            updates.Add(new Updates.Updaters.UpdaterTo1_9_0_0("1.9.0.0", Properties.Resources.UpdateScripts_1_9_0_0));
            updates.Add(new BaseUpdater("1.9.1.0", Properties.Resources.UpdateScripts_1_9_1_0));
            updates.Add(new BaseUpdater("1.9.2.0", Properties.Resources.UpdateScripts_1_9_2_0));
            updates.Add(new Updates.Updaters.UpdaterTo1_9_5_0("1.9.5.0", Properties.Resources.UpdateScripts_1_9_5_0));
            updates.Add(new Updates.Updaters.UpdaterTo1_9_6_0("1.9.6.0", Properties.Resources.UpdateScripts_1_9_6_0));
            updates.Add(new Updates.Updaters.UpdaterTo2_0_1_0("2.0.1.0",""));
            updates.Add(new BaseUpdater("2.0.4.0", Properties.Resources.UpdateScripts_2_0_4_0)); 
            updates.Add(new BaseUpdater("2.0.8.0", Properties.Resources.UpdateScripts_2_0_8_0)); 
            updates.Add(new BaseUpdater("2.1.0.0", Properties.Resources.UpdateScripts_2_1_0_0)); 
            updates.Add(new BaseUpdater("2.1.0.4", Properties.Resources.UpdateScripts_2_1_0_4)); 
            updates.Add(new BaseUpdater("3.0.0.1", Properties.Resources.UpdateScripts_3_0_0_1)); 
            updates.Add(new BaseUpdater("3.1.0.0", Properties.Resources.UpdateScripts_3_1_0_0));
            updates.Add(new BaseUpdater("3.1.0.2", Properties.Resources.UpdateScripts_3_1_0_2));
            updates.Add(new BaseUpdater("3.1.0.4", Properties.Resources.UpdateScripts_3_1_0_4));
        }
    }
}

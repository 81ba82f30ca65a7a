/*
 * Works out which one-time steps a maintenance policy needs on a server: installing the Ola
 * procedures, changing database recovery models, resetting the auto-close property, and taking
 * fresh full backups. NeedPerform gathers the online user databases from DatabasesServerInfo and
 * runs each check over them. It returns the findings in a PerformOneTimeProceduresInfo, or null
 * when no check asks for anything.
 */
using System.Collections.Generic;
using System.Linq;
using ScriptManagerServer.Core.ScriptManagerServerCore.OlaScriptsManager;
using ScriptManagerServer.Core.SQLServerHelper;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.ScriptManagerServerCore
{
    public class PerformOneTimeProceduresInfo
    {
        /// <summary>
        /// NeedPerform sets only the first five fields; the three under the info comment keep their
        /// default of false.
        /// </summary>
        public bool NeedInstallOlaProcdures;
        /// <summary>
        /// Null when no database needs a backup, never an empty list.
        /// </summary>
        public List<string> DatabasesForBackup;
        public List<DbServerSizeInfo> DatabasesInfo;
        public bool NeedChangeRecoveryModel;
        public bool NeedResetAutoCloseProperty;

        //info field
        public bool OlaProceduresAlreadyInstalled;
        public bool RecoveryModelAlreadyChanged;
        public bool AutoClosePropAlreadyReseted;
    }



    class SelnorenNeedPerformOneTimeProcedures
    {
        public static PerformOneTimeProceduresInfo NeedPerform(ServerInfo serverInfo, List<string> dbNameList, SelnorenRecoveryModel mpRecoveryModel, bool needCheckOlaProcedures)
        {
            // Stays null unless at least one online user database is found and at least one check
            // asks for work.
            PerformOneTimeProceduresInfo neededRet = null;
            bool needInstallOlaProcedures = false;

            // The Ola check runs only on request; otherwise installation is reported as not
            // needed.
            if (needCheckOlaProcedures)                              
                needInstallOlaProcedures = NeedInstallOlaScrips(serverInfo);


            var lstPolicyDatabasesInfo = ScriptManager.Helpers.Singleton<DatabasesServerInfo>.Instance
                .GetOnlineUserDatabaseList(serverInfo, dbNameList);

            if (lstPolicyDatabasesInfo != null && lstPolicyDatabasesInfo.Count > 0)
            {
                var needChangeRecoveryModel = NeedChangeRecoveryModel(lstPolicyDatabasesInfo, mpRecoveryModel);
                // Also records, on each database that needs a backup, the reason why. The caller
                // sees these reasons through DatabasesInfo.
                var lstDatabasesForBackup = GetDatabasesForBackup(serverInfo, lstPolicyDatabasesInfo, mpRecoveryModel);
                var needResetAutoCloseProperty = NeedResetAutoCloseProperty(lstPolicyDatabasesInfo);

                if (needInstallOlaProcedures || needChangeRecoveryModel || needResetAutoCloseProperty || lstDatabasesForBackup != null)
                {
                    neededRet = new PerformOneTimeProceduresInfo
                    {
                        NeedInstallOlaProcdures = needInstallOlaProcedures,
                        NeedChangeRecoveryModel = needChangeRecoveryModel,
                        DatabasesForBackup = lstDatabasesForBackup,
                        DatabasesInfo = lstPolicyDatabasesInfo,
                        NeedResetAutoCloseProperty = needResetAutoCloseProperty
                    };
                }
            }

            return neededRet;
        }

        private static bool NeedInstallOlaScrips(ServerInfo serverInfo)
        {
            var needInstallScripts = false;


            var olaScriptsManager = new OlaScriptManager(serverInfo);

            needInstallScripts = olaScriptsManager.NeedInstallScripts();

            return needInstallScripts;               
        }

        private static List<string> GetDatabasesForBackup(ServerInfo serverInfo, IEnumerable<DbServerSizeInfo> dbInfoList, SelnorenRecoveryModel mpRecoveryModel)
        {
            var retDatabasesForBackup = new List<string>();

            foreach (var dbInfo in dbInfoList)
            {
                if (NeedBackupDatabase(serverInfo, dbInfo, mpRecoveryModel))
                    retDatabasesForBackup.Add(dbInfo.DbName);
            }

            if (retDatabasesForBackup.Count == 0)
                retDatabasesForBackup = null;

            return retDatabasesForBackup;
        }

        /// <summary>
        /// Runs the checks in a fixed order and stores the first matching reason in
        /// dbInfo.LastFullBackupInfo.ReasonType, changing the caller's object. A database that
        /// passes every check keeps its previous reason value.
        /// </summary>
        private static bool NeedBackupDatabase(ServerInfo serverInfo, DbServerSizeInfo dbInfo, SelnorenRecoveryModel mpRecoveryModel)
        {
            var needBackup = true;

            

            if (dbInfo.LastFullBackupInfo.Time == null ||
                string.IsNullOrEmpty(dbInfo.LastFullBackupInfo.FullFileName))
            {
                dbInfo.LastFullBackupInfo.ReasonType = NeedBackupReason.NoFullBackupCopy;
            }

            else if (!dbInfo.LastFullBackupInfo.BackupFileExists)
            {
                dbInfo.LastFullBackupInfo.ReasonType = NeedBackupReason.CannotFoundLastBackupCopyFile;
            }

            else if (mpRecoveryModel != dbInfo.RecoveryModel)
            {
                dbInfo.LastFullBackupInfo.ReasonType = NeedBackupReason.RecoveryModelChanged;
            }
            else if (dbInfo.RecoveryModel == SelnorenRecoveryModel.Full && string.IsNullOrEmpty(dbInfo.LastFullBackupInfo.LastLogBackupLsn) && serverInfo.Version > 8)
            {
                // Applies only to Full recovery databases that have no last log backup LSN, on
                // servers whose Version is above 8.
                dbInfo.LastFullBackupInfo.ReasonType = NeedBackupReason.NoBackupAfterRecoveryModelChanging;
            }
            else
            {
                // Time is non-null here because the first branch caught null. Example: a full
                // backup taken 10 days ago gives TotalDays 10 > 7 and needs a backup; one taken 3
                // days ago does not.
                var dtNow = System.DateTime.Now;
                var diffDate = dtNow.Subtract(dbInfo.LastFullBackupInfo.Time.Value);
                var totalDays = diffDate.TotalDays;

                if (totalDays > 7)
                {
                    dbInfo.LastFullBackupInfo.ReasonType = NeedBackupReason.FullBackupIsTooOld;
                }
                else
                    needBackup = false;
            }

            return needBackup;
        }

        private static bool NeedChangeRecoveryModel(IEnumerable<DbServerSizeInfo> lstPolicyDatabasesInfo, SelnorenRecoveryModel mpRecoveryModel)
        {
            // A single database whose model differs from the policy is enough to report a change
            // for the whole list.
            var needChangeRecoveryModel = lstPolicyDatabasesInfo.Any(dbServerSizeInfo => NeedChangeRecoveryModel(dbServerSizeInfo, mpRecoveryModel));
            return needChangeRecoveryModel;
        }

        private static bool NeedChangeRecoveryModel(DbServerSizeInfo dbInfo, SelnorenRecoveryModel mpRecoveryModel)
        {
            return dbInfo.RecoveryModel != mpRecoveryModel;
        }
        

        private static bool NeedResetAutoCloseProperty(IEnumerable<DbServerSizeInfo> dbInfoList)
        {
            // Only an IsAutoClose value of exactly 1 counts as on.
            var needResetAutoCloseProperty = dbInfoList.Any(dbInfo => dbInfo.IsAutoClose == 1);
            return needResetAutoCloseProperty;
        }
    }
}

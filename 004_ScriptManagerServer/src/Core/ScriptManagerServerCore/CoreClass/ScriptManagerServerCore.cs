/*
 * Serves as the process-wide core behind the service's operations. Most methods forward to the
 * configuration database component, a singleton helper, the licence manager or a SQL Server
 * executor, and many of them turn exceptions into an SmError with their outputs left at defaults.
 * Backup restores and SQL Server tasks are registered under the caller's WCF session id, in two
 * dictionaries that each have their own lock, so a stop or cancel call from that session can reach
 * the running object. Scenarios run through ScriptExecutor objects held in a map keyed by scenario
 * id; that map blocks a second start of a scenario and lets cancel and shutdown reach it. The
 * private constructor is reached through Instance; it prepares logging and the config database,
 * runs startup recovery and update steps, and starts the scheduler before callbacks become
 * available.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Dynamic;
using System.Linq;
using System.Security.Principal;
using System.ServiceModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

using DbFieldsEncryptor;
using NLog;
using ScriptManager.Helpers;
using ScriptManagerServer.Core.DBComponent;
using ScriptManagerServer.Core.ScriptManagerServerCore.SelnorenAnalytics;
using ScriptManagerServer.Core.ScriptManagerServerCore.ScriptExecutor;
using ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying.RemoteStorage;
using ScriptManagerServer.Core.SQLServerHelper;
using ScriptManagerServer.Core.Types;
using System.Diagnostics;
using Connections = ScriptManagerServer.Core.Types.Connections;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.CoreClass
{
    /// <summary>
    /// There is one instance per process, obtained through Instance because the constructor is
    /// private. Other types can see it as IScenarioLauncher, whose explicit StartScenario always
    /// launches the run on a new task. State shared across calls lives in three dictionaries:
    /// restores and SQL Server tasks keyed by session id, and running scenarios keyed by scenario
    /// id.
    /// </summary>
    class ScriptManagerServerCore : IScenarioLauncher
    {
        #region IScriptManagerServerCore Members
        #region Backups and restore

        /// <summary>
        /// Проводит восстановление бэкапа
        /// </summary>
        /// <param name="serverInfo"></param>
        /// <param name="dbSource">База данных из которой будут взяты бэкапы</param>
        /// <param name="dbDestination">База данных которая станет копией dbSource на момент restoreDate </param>
        /// <param name="restoreDate">Дата, на момент которой требуется иметь копию базы</param>
        /// <param name="checkRestoredDb">Проверить восстановленную БД - делать ли консистенси-чек</param>
        /// <returns></returns>
        public SmError RestoreBackup(
            ServerInfo serverInfo,
            string dbSource,
            string dbDestination,
            DateTime? restoreDate,
            bool checkRestoredDb,
            SQLServerHelper.BackupFileInfo fullBackupFileInfo)
        {
            // The callback is taken with forSchedule false, because a restore is started by a
            // client call and not by the scheduler; BackupRestore reports its progress through it.
            IScriptManagerServerCallback callback = GetCallBack(false);
            var br = new BackupRestore.BackupRestore(callback);
            // Registration happens before Restore starts, so StopBackupRestore, called from the
            // same session, can find this instance and stop it while Restore is still running. A
            // second registration under the same session id makes Dictionary.Add throw
            // ArgumentException, so one session holds at most one restore at a time.
            AddBackupRestore(br);

            SmError error = br.Restore(
                serverInfo,
                dbSource,
                dbDestination,
                restoreDate,
                checkRestoredDb,
                fullBackupFileInfo);

            // Passing false removes the entry without stopping it. If StopBackupRestore already
            // removed the entry, TryGetValue finds nothing and this call does nothing.
            RemoveBackupRestore(false);

            return error;
        }

        /// <summary>
        /// Stops the restore registered under the caller's session id and removes it from the map.
        /// If that session has no registered restore, nothing happens.
        /// </summary>
        public void StopBackupRestore()
        {
            RemoveBackupRestore(true);
        }

        private void AddBackupRestore(BackupRestore.BackupRestore br)
        {
            // OperationContext.Current is null outside a WCF operation, and reading SessionId from
            // it then throws NullReferenceException, so these helpers must run on a service call
            // thread. Without a session id no entry is stored; the restore still runs but cannot
            // be stopped.
            string key = OperationContext.Current.SessionId;
            if (!string.IsNullOrWhiteSpace(key))
            {
                lock (_syncRestore)
                {
                    _backupRestoreMap.Add(key, br);
                }
            }
            else
            {
                _log.Warn("ScriptManagerServerCore::AddBackupRestore sessionId is null, but it cannot be null");
            }
        }

        /// <summary>
        /// Used both by the normal end of RestoreBackup (stop false) and by StopBackupRestore (stop
        /// true). The lookup and the removal happen under _syncRestore, so when a stop and a
        /// completion race, only the first finds the entry.
        /// </summary>
        private void RemoveBackupRestore(bool stop)
        {
            string key = OperationContext.Current.SessionId;
            if (!string.IsNullOrWhiteSpace(key))
            {
                lock (_syncRestore)
                {
                    BackupRestore.BackupRestore br;
                    if (_backupRestoreMap.TryGetValue(key, out br))
                    {
                        if (stop)
                        {
                            // StopRestoring is called while _syncRestore is held, so any other add
                            // or remove on the restore map waits until it returns.
                            br.StopRestoring();
                        }
                        _backupRestoreMap.Remove(key);
                    }
                }
            }
            else
            {
                _log.Warn("ScriptManagerServerCore::RemoveBackupRestore sessionId is null, but it cannot be null");
            }
        }

        public SmError ApplyRecoveryModel(ServerInfo serverInfo, bool fullModel, string dbName, out List<OutputMessageInfo> allOutputMessages)
        {
            List<OutputMessageInfo> output = new List<OutputMessageInfo>();
            // Out parameters cannot be used inside a lambda. A local list is therefore captured,
            // filled by the executor, and copied to allOutputMessages once the task has finished.
            SmError err = ExecuteServerTask(taskExecutor => taskExecutor.ApplyRecoveryModel(serverInfo, fullModel, dbName, output));
            allOutputMessages = output;
            return err;
        }

        public SmError ResetAutoCloseProperty(ServerInfo serverInfo, string dbName, out List<OutputMessageInfo> allOutputMessages)
        {
            List<OutputMessageInfo> output = new List<OutputMessageInfo>();
            SmError err = ExecuteServerTask(taskExecutor => taskExecutor.ResetAutoCloseProperty(serverInfo, dbName, output));
            allOutputMessages = output;
            return err;
        }

        public SmError CreateFullDatabaseBackup(ServerInfo serverInfo, string dbName, MaintenancePolicyInfo maintenancePolicyInfo, string fileNameTemplate, out List<OutputMessageInfo> allOutputMessages, BackupCompressionFlag backupCompressionFlag)
        {
            List<OutputMessageInfo> output = new List<OutputMessageInfo>();
            // Uses the same captured-list pattern as ApplyRecoveryModel; this overload collects
            // messages instead of reporting through a callback.
            SmError err = ExecuteServerTask(taskExecutor => taskExecutor.CreateFullBackupDatabase(serverInfo, dbName, maintenancePolicyInfo, fileNameTemplate, output, backupCompressionFlag));
            allOutputMessages = output;
            return err;
        }

        /// <summary>
        /// This overload reports through a client callback instead of returning a message list;
        /// copyOnlyBackup and checkBackup are passed through unchanged.
        /// </summary>
        public SmError CreateFullDatabaseBackup(ServerInfo serverInfo, string dbName, MaintenancePolicyInfo maintenancePolicyInfo, string fileNameTemplate, bool copyOnlyBackup, bool checkBackup, BackupCompressionFlag backupCompressionFlag)
        {
            SmError err = ExecuteServerTask
            (
                taskExecutor =>
                {
                    // The callback is fetched inside the lambda, at a point where
                    // ExecuteServerTask has already registered the executor under the session id.
                    IScriptManagerServerCallback callback = GetCallBack(false);
                    return taskExecutor.CreateFullBackupDatabase(serverInfo, dbName, maintenancePolicyInfo, fileNameTemplate, copyOnlyBackup, checkBackup, callback, backupCompressionFlag);
                }
            );
            return err;
        }

        public SmError ExecuteSqlServerTask(
            ServerInfo serverInfo
            , MaintenancePolicyInfo policyInfo
            , TaskInfo taskInfo
            , string dbName)
        {
            // Runs one TaskInfo through the executor registered for this session, so a
            // CancelSqlServerTask call from the same session can stop it.
            SmError err = ExecuteServerTask(
                taskExecutor =>
                {
                    IScriptManagerServerCallback callback = GetCallBack(false);
                    return taskExecutor.ExecuteTask(serverInfo, policyInfo, taskInfo, dbName, callback);
                }
            );
            return err;
        }

        public SmError GetRestoreScriptUsingRestorationPlan(
            ServerInfo serverInfo
            , TaskInfo taskInfo
            , out string script
            , out string errorMessage)
        {
            string resScript = null;
            string resErrorMessage = null;
            SmError sError = ExecuteServerTask(
                taskExecutor =>
                {
                    // The executor returns a tuple: Item1 is the status, Item2 the script and
                    // Item3 the error text. The two strings go through captured locals because out
                    // parameters cannot be assigned from a lambda.
                    Tuple<SmError, string, string> sqlExecutorResult = taskExecutor.GetRestoreScriptUsingRestorationPlan(serverInfo, taskInfo);
                    resScript = sqlExecutorResult.Item2;
                    resErrorMessage = sqlExecutorResult.Item3;
                    return sqlExecutorResult.Item1;
                }
            );
            script = resScript;
            errorMessage = resErrorMessage;

            return sError;
        }

        /// <summary>
        /// Cancels the SQL Server task registered under the caller's session id and then removes it
        /// from the map; a session with nothing registered is left unchanged.
        /// </summary>
        public void CancelSqlServerTask()
        {
            RemoveServerTask(true);
        }
        #endregion

        /// <summary>
        /// Every SQL Server task method goes through here. Each call gets a fresh executor,
        /// registered under the session id for as long as taskAction runs and then unregistered
        /// without being cancelled. The SmError from taskAction is returned as it is.
        /// </summary>
        private SmError ExecuteServerTask(Func<SQLServerTaskExecutor, SmError> taskAction)
        {
            SQLServerTaskExecutor taskExecutor = new SQLServerTaskExecutor();
            AddServerTask(taskExecutor);

            // taskAction runs synchronously on the caller's thread. The executor stays in _taskMap
            // for the whole run, and that is the window in which CancelSqlServerTask can reach it.
            SmError error = taskAction(taskExecutor);

            RemoveServerTask(false);

            return error;
        }

        /// <summary>
        /// Registers the executor the same way AddBackupRestore does, but in its own map under its
        /// own lock, so one session can hold a restore and a SQL Server task at the same time. A
        /// second task in the same session makes Add throw.
        /// </summary>
        private void AddServerTask(SQLServerTaskExecutor taskExecutor)
        {
            string key = OperationContext.Current.SessionId;
            if (!string.IsNullOrWhiteSpace(key))
            {
                lock (_syncServerTasks)
                {
                    _taskMap.Add(key, taskExecutor);
                }
            }
            else
            {
                _log.Warn("ScriptManagerServerCore::AddServerTask sessionId is null, but it cannot be null");
            }
        }

        /// <summary>
        /// Only CancelSqlServerTask passes cancelTask true. CancelTask runs under _syncServerTasks,
        /// before the entry is removed.
        /// </summary>
        private void RemoveServerTask(bool cancelTask)
        {
            string key = OperationContext.Current.SessionId;
            if (!string.IsNullOrWhiteSpace(key))
            {
                lock (_syncServerTasks)
                {
                    SQLServerTaskExecutor sqlTask;
                    if (_taskMap.TryGetValue(key, out sqlTask))
                    {
                        if (cancelTask)
                        {
                            sqlTask.CancelTask();
                        }
                        _taskMap.Remove(key);
                    }
                }
            }
            else
            {
                _log.Warn("ScriptManagerServerCore::RemoveServerTask sessionId is null, but it cannot be null");
            }
        }

        #region PerformProcedures
        /// <summary>
        /// getLastMessagesCount is passed straight to the config DB. Any exception becomes
        /// SmError.Error and leaves lstMessages null.
        /// </summary>
        internal SmError GetChatMessages(int getLastMessagesCount, out List<ChatMessage> lstMessages)
        {
            SmError err = SmError.Success;
            lstMessages = null;

            try
            {
                lstMessages = DBComponent.DBComponent.Instance.GetChatMessages(getLastMessagesCount);
            }
            catch (Exception)
            {
                err = SmError.Error;
            }
            return err;
        }

        /// <summary>
        /// Every exception is reduced to SmError.Error; the exception itself is neither logged nor
        /// returned.
        /// </summary>
        internal SmError AddChatHistoryMessage(ChatMessage chatMessage)
        {
            SmError err = SmError.Success;
            try
            {
                DBComponent.DBComponent.Instance.AddChatHistoryMessage(chatMessage);
            }
            catch (Exception)
            {
                err = SmError.Error;
            }
            return err;
        }

        internal SmError MarkAllMessagesAsRead()
        {
            SmError err = SmError.Success;
            try
            {
                DBComponent.DBComponent.Instance.MarkAllMessagesAsRead();
            }
            catch (Exception)
            {
                err = SmError.Error;
            }
            return err;
        }

        /// <summary>
        /// Returns null both when the check throws and when NeedPerform itself returns null, so a
        /// caller cannot tell these two cases apart.
        /// </summary>
        internal PerformOneTimeProceduresInfo NeedPerformOneTimeProcedures(ServerInfo serverInfo, List<string> dbNameList, SelnorenRecoveryModel mpRecoveryModel, bool needCheckOlaProcedures)
        {
            PerformOneTimeProceduresInfo res = null;
            try
            {
                res = SelnorenNeedPerformOneTimeProcedures.NeedPerform(serverInfo, dbNameList, mpRecoveryModel, needCheckOlaProcedures);

            }
            catch
            {
                res = null;
            }
            return res;
        }

        #endregion

        #region Server databases

        /// <summary>
        /// Measures wall-clock time around the config DB query with DateTime.Now and logs it
        /// together with the row count. A failed query logs a count of 0 and returns SmError.Error.
        /// </summary>
        public SmError GetDatabaseSizeHistoryChanges(int serverId, string dbName, DateTime dateFrom, out List<DbSizeInfo> dbSizeHistory)
        {
            DateTime dtStart = DateTime.Now;

            SmError err = SmError.Success;
            dbSizeHistory = null;

            try
            {
                dbSizeHistory = DBComponent.DBComponent.Instance.GetDatabaseSizeHistoryChanges(serverId, dbName, dateFrom);
            }
            catch (Exception)
            {
                err = SmError.Error;
            }

            int dataCount = 0;
            if (dbSizeHistory != null)
            {
                dataCount = dbSizeHistory.Count;
            }

            DateTime dtEnd = DateTime.Now;
            _log.Info("PERF:  Получение статистики по размерам базы '{0}' даных. Данных возвращено: {1}, Длительность: {2}", dbName, dataCount, (dtEnd - dtStart));

            return err;
        }

        /// <summary>
        /// Only ConfigDBException is caught, and its ErrorCode is returned; any other exception
        /// reaches the caller. statsSizeChangesInfo stays null when the call fails.
        /// </summary>
        public SmError GetDatabaseChangeSizeStats(int serverId, string dbName, out DbSizeInfo statsSizeChangesInfo)
        {
            DateTime dtStart = DateTime.Now;

            SmError err = SmError.Success;
            statsSizeChangesInfo = null;

            try
            {
                statsSizeChangesInfo = DBComponent.DBComponent.Instance.GetDatabaseChangeSizeStats(serverId, dbName);
            }
            catch (ConfigDBException cfgEx)
            {
                err = cfgEx.ErrorCode;
            }

            DateTime dtEnd = DateTime.Now;
            _log.Info("PERF:  Получение данных по средним изменениям базы '{0}'. Длительность: {1}", dbName, (dtEnd - dtStart));

            return err;
        }

        /// <summary>
        /// Delegates to the DatabasesServerInfo singleton, which supplies both the status and the
        /// list.
        /// </summary>
        public SmError RefresfDatabasesSizeInfoForServer(ServerInfo serverInfo, out List<DbSizeInfo> lstRes)
        {
            return Singleton<DatabasesServerInfo>.Instance.RefreshDatabasesInfoForServer(serverInfo, out lstRes);
        }

        /// <summary>
        /// The exception message goes to errorMessage and dbNames stays null. On success
        /// errorMessage stays null.
        /// </summary>
        public SmError GetDbNamesFromServer(ServerInfo serverInfo, DatabaseStatusQuery dbStatusQuery, out List<string> dbNames, out string errorMessage)
        {
            SmError sError = SmError.Success;
            errorMessage = null;
            dbNames = null;

            try
            {
                dbNames = Singleton<DatabasesServerInfo>.Instance.GetDbNamesFromServer(serverInfo, dbStatusQuery);
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                sError = SmError.Error;
            }

            return sError;
        }

        public SmError GetOnlineUserDatabaseList(ServerInfo serverInfo, out List<DbServerSizeInfo> databases, out string errMsg)
        {
            databases = null;
            errMsg = null;
            SmError err = SmError.Success;

            try
            {
                databases = Singleton<DatabasesServerInfo>.Instance.GetOnlineUserDatabaseList(serverInfo);
            }
            catch (Exception ex)
            {
                err = SmError.Error;
                errMsg = ex.Message;
            }

            return err;
        }

        /// <summary>
        /// Unlike GetOnlineUserDatabaseList, errMsg starts as an empty string, so on success it is
        /// "" rather than null.
        /// </summary>
        public SmError GetDbList(ServerInfo serverInfo, DatabaseStatusQuery dbStatusQuery, out List<DbServerSizeInfo> lstRes, out string errMsg)
        {
            lstRes = null;
            errMsg = "";

            SmError err = SmError.Success;
            try
            {
                lstRes = Singleton<DatabasesServerInfo>.Instance.GetServerDatabasesInfo(serverInfo, dbStatusQuery);
            }
            catch (Exception ex)
            {
                err = SmError.Error;
                errMsg = ex.Message;
            }

            return err;
        }

        public SmError GetFullDbInfo(ServerInfo serverInfo, string dbName, bool saveSizeInfoToConfigDb,
                out DbServerFullInfo dbFullInfo, out string errDescription)
        {
            // The singleton fills both out values and produces the status; nothing is caught here.
            var err = Singleton<DatabasesServerInfo>.Instance.GetFullDbInfo(serverInfo, dbName, saveSizeInfoToConfigDb, out dbFullInfo, out errDescription);
            return err;
        }

        public SmError GetDatabasesStatusesList(ServerInfo serverInfo, out List<DbServerStatusInfo> databasesInfo)
        {
            var err = Singleton<DatabasesServerInfo>.Instance.GetDatabasesStatusesList(serverInfo, out databasesInfo);
            return err;
        }

        #endregion

        #region Disks
        /// <summary>
        /// Each Disks method forwards to the DisksInfo singleton, which fills the out values
        /// itself; exceptions are not caught at this level.
        /// </summary>
        public SmError RefreshDisksInfoForServer(ServerInfo serverInfo, out List<LogicalDisksInfo> lstRes, out string errMsg)
        {
            return Singleton<DisksInfo>.Instance.RefreshDisksInfoForServer(serverInfo, out lstRes, out errMsg);
        }

        public SmError GetDisksInformationFromConfigDbOnly(ServerInfo serverInfo, out List<LogicalDisksInfo> resList)
        {
            return Singleton<DisksInfo>.Instance.GetDisksInformationFromConfigDbOnly(serverInfo, out resList);
        }

        public SmError GetDisksInformation(ServerInfo serverInfo, out List<LogicalDisksInfo> resList, out string errMsg)
        {
            return Singleton<DisksInfo>.Instance.GetDisksInformation(serverInfo, out resList, out errMsg);
        }

        public SmError UpdateDisksInformation(ServerInfo serverInfo, List<LogicalDisksInfo> disksInfo)
        {
            return Singleton<DisksInfo>.Instance.UpdateDisksInformation(serverInfo, disksInfo);
        }
        #endregion
        #region MaintenancePolicy

        /// <summary>
        /// count is passed by ref but is reset to 0 before the query, so its incoming value is
        /// ignored. A ConfigDBException keeps it at 0 and returns the exception's ErrorCode.
        /// </summary>
        public SmError GetActivatedMaintenancePolicies(int serverId, ref int count)
        {
            SmError err = SmError.Success;
            count = 0;
            try
            {
                count = DBComponent.DBComponent.Instance.GetActivatedMaintenancePolicies(serverId);
            }
            catch (ConfigDBException cfgEx)
            {
                err = cfgEx.ErrorCode;
            }
            return err;
        }

        /// <summary>
        /// Only ConfigDBException is converted; lstRes stays null in that case, and other
        /// exceptions propagate.
        /// </summary>
        public SmError GetMaintenancePolicyList(int serverId, out List<MaintenancePolicyInfo> lstRes)
        {
            SmError err = SmError.Success;
            lstRes = null;
            try
            {
                lstRes = DBComponent.DBComponent.Instance.GetMaintenancePolicyList(serverId);
            }
            catch (ConfigDBException cfgEx)
            {
                err = cfgEx.ErrorCode;
            }

            return err;
        }

        /// <summary>
        /// mpiId stays 0 when the insert throws. AddNewServer passes this out value on to
        /// AddCreateBackupOfSysDbsScenario.
        /// </summary>
        public SmError AddMaintenancePolicy(MaintenancePolicyInfo mpi, out int mpiId)
        {
            SmError err = SmError.Success;
            mpiId = 0;
            try
            {
                mpiId = DBComponent.DBComponent.Instance.AddMaintenancePolicy(mpi);
            }
            catch (Exception)
            {
                err = SmError.Error;
            }
            return err;
        }

        public SmError UpdateMaintenancePolicy(MaintenancePolicyInfo mpi)
        {
            SmError err = SmError.Success;
            try
            {
                DBComponent.DBComponent.Instance.UpdateMaintenancePolicy(mpi);
            }
            catch (Exception)
            {
                err = SmError.Error;
            }
            return err;
        }

        /// <summary>
        /// Deletes the policy's schedule before the policy row, then reloads all schedules so the
        /// scheduler works from the stored schedules. A throw at any of the three steps returns
        /// Error.
        /// </summary>
        public SmError DeleteMaintenancePolicy(int mpId)
        {
            SmError err = SmError.Success;
            try
            {
                DBComponent.DBComponent.Instance.SchedulerDB.DeleteScheduleForMaintenancePolicy(mpId);
                DBComponent.DBComponent.Instance.DeleteMaintenancePolicy(mpId);
                TaskScheduler.Instance.ReloadAllSchedules();
            }
            catch (Exception)
            {
                err = SmError.Error;
            }
            return err;
        }


        /// <summary>
        /// mpInfo is reset to null in the catch as well, so a failed lookup never returns a partial
        /// object.
        /// </summary>
        public SmError GetMaintenancePolicyInfoByScenarioId(int scenarioId, out MaintenancePolicyInfo mpInfo)
        {
            SmError sError = SmError.Success;
            mpInfo = null;
            try
            {
                mpInfo = DBComponent.DBComponent.Instance.GetMaintenancePolicyByScenarioId(scenarioId);
            }
            catch (Exception)
            {
                sError = SmError.Error;
                mpInfo = null;
            }

            return sError;
        }

        /// <summary>
        /// A new EntityCopier does the copy on each call; newPolicy and message come straight from
        /// it.
        /// </summary>
        public SmError CopyMaintenancePolicyToOtherServer(MaintenancePolicyInfo scrPolicy, ServerInfo destServer, out MaintenancePolicyInfo newPolicy, out string message)
        {
            EntityCopier ec = new EntityCopier();
            return ec.CopyMaintenancePolicyToOtherServer(scrPolicy, destServer, out newPolicy, out message);
        }


        /// <summary>
        /// A null argument gives null back; otherwise the policy's own Clone decides how deep the
        /// copy goes.
        /// </summary>
        public MaintenancePolicyInfo CloneMaintenancePolicyInfo(MaintenancePolicyInfo mpInfo)
        {
            MaintenancePolicyInfo res = null;
            if (mpInfo != null)
            {
                res = mpInfo.Clone();
            }
            return res;
        }
        #endregion

        #region Connections

        public SmError GetConnectionsList(out List<Connections.ConnectionInfo> connections)
        {
            SmError err = SmError.Success;
            connections = null;
            try
            {
                connections = DBComponent.DBComponent.Instance.GetConnectionsList();
            }
            catch (Exception)
            {
                err = SmError.Error;
            }
            return err;
        }

        /// <summary>
        /// connectionId is reset to 0 first and stays 0 if the insert throws.
        /// </summary>
        public SmError AddNewConnection(Connections.ConnectionInfo connectionInfo, ref int connectionId)
        {
            SmError err = SmError.Success;
            connectionId = 0;
            try
            {
                connectionId = DBComponent.DBComponent.Instance.AddNewConnection(connectionInfo);
            }
            catch (Exception)
            {
                err = SmError.Error;
            }
            return err;
        }

        public SmError UpdateConnectionInfo(Connections.ConnectionInfo connectionInfo)
        {
            SmError err = SmError.Success;
            try
            {
                // Takes the row lock for this connection id, which DeleteConnectionInfo also takes
                // around its delete, so an update and a delete of the same row do not overlap.
                // ProtectLoginOnSave processes connectionInfo before it is written, inside that
                // same lock.
                lock (RemoteStorageLocks.Row(connectionInfo.Id))
                {
                    RemoteStorageAccess.ProtectLoginOnSave(connectionInfo);
                    DBComponent.DBComponent.Instance.UpdateConnectionInfo(connectionInfo);
                }
            }
            catch (Exception)
            {
                err = SmError.Error;
            }
            return err;
        }

        /// <summary>
        /// The connection is deleted only when no task and no maintenance policy refers to it.
        /// Otherwise Error is returned with usedTaskNames and maintenancePoliciesInfo filled, so
        /// the caller can see what blocks the delete; revokeResult then stays None.
        /// </summary>
        public SmError DeleteConnectionInfo(int connectionId, out List<string> usedTaskNames, out List<MaintenancePolicyServerNameInfo> maintenancePoliciesInfo, out Connections.RemoteStorageRevokeResult revokeResult)
        {
            usedTaskNames = null;
            maintenancePoliciesInfo = null;
            revokeResult = Connections.RemoteStorageRevokeResult.None;
            SmError err = SmError.Success;
            try
            {
                usedTaskNames = DBComponent.DBComponent.Instance.GetTasksNameForConnection(connectionId);
                maintenancePoliciesInfo = DBComponent.DBComponent.Instance.GetMaintenancePolicyListForCOnnection(connectionId);
                if (usedTaskNames == null || usedTaskNames.Count == 0)
                {
                    if (maintenancePoliciesInfo == null || maintenancePoliciesInfo.Count == 0)
                    {
                        string dummy;
                        // Locks are taken token first, then row. UpdateConnectionInfo takes only
                        // the row lock, so the two methods cannot wait on each other in opposite
                        // orders. The revoke result is returned, while its detail text is
                        // discarded into dummy.
                        lock (RemoteStorageLocks.Token(connectionId))
                        {
                            revokeResult = RemoteStorageAccess.RevokeBeforeDelete(connectionId, out dummy);
                            lock (RemoteStorageLocks.Row(connectionId))
                            {
                                DBComponent.DBComponent.Instance.DeleteConnection(connectionId);
                            }
                        }
                    }
                    else
                        err = SmError.Error;
                }
                else
                    err = SmError.Error;
            }
            catch (Exception)
            {
                err = SmError.Error;
            }
            return err;
        }

        /// <summary>
        /// Tests a remote storage connection by opening it once and always disposing it. Any
        /// exception becomes Error, with the exception's message in message.
        /// </summary>
        public SmError TestRemoteStorageConnection(ref Connections.ConnectionInfo connectionInfo, out string message)
        {
            message = null;
            try
            {
                // A null connection, or one that does not yield a remote storage connection,
                // returns the "not supported" text without contacting anything.
                if (connectionInfo == null || connectionInfo.GetAsRemoteStorageConnection() == null)
                {
                    message = GetStringOrDefault("REMOTE_STORAGE_ERR_NOT_SUPPORTED", "Копирование в хранилища этого вида в текущей версии не поддерживается.");
                    return SmError.Error;
                }

                string dummyHint;
                string dummyEffective;
                // The two token values are read before Open and are handed to
                // ForgetDisconnectedLogin only after Open returns. If Open throws, that call is
                // skipped.
                RemoteStorageAccess.GetTokens(connectionInfo, out dummyHint, out dummyEffective);

                IRemoteStorage storage = RemoteStorageFactory.Create(connectionInfo);
                try
                {
                    if (storage == null)
                    {
                        message = GetStringOrDefault("REMOTE_STORAGE_ERR_NOT_SUPPORTED", "Копирование в хранилища этого вида в текущей версии не поддерживается.");
                        return SmError.Error;
                    }

                    RemoteStorageInfo info = storage.Open(false);

                    RemoteStorageAccess.ForgetDisconnectedLogin(connectionInfo.Id, dummyHint, dummyEffective);

                    // The message is chosen by TotalSpace. With TotalSpace 2147483648 and
                    // FreeSpace 1073741824, the text names the login and both sizes as formatted
                    // by GetBytesAsString; with TotalSpace 0, only the login is shown.
                    if (info.TotalSpace > 0)
                    {
                        message = string.Format(
                            GetStringOrDefault("REMOTE_STORAGE_TEST_OK", "Подключено: {0}. Свободно {1} из {2}."),
                            info.Login,
                            HelpersFunc.GetBytesAsString(info.FreeSpace),
                            HelpersFunc.GetBytesAsString(info.TotalSpace));
                    }
                    else
                    {
                        message = string.Format(
                            GetStringOrDefault("REMOTE_STORAGE_TEST_OK_NOSPACE", "Подключено: {0}."),
                            info.Login);
                    }

                    // A non-empty warning from Open is appended after one blank line.
                    if (!string.IsNullOrEmpty(info.Warning))
                        message += Environment.NewLine + Environment.NewLine + info.Warning;
                    return SmError.Success;
                }
                finally
                {
                    // The finally block disposes the storage on every path that reaches it. On the
                    // early "not supported" return the storage is null, and the check skips the
                    // dispose.
                    if (storage != null)
                        storage.Dispose();
                }
            }
            catch (RemoteStorageException rsEx)
            {
                message = rsEx.Message;
                return SmError.Error;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return SmError.Error;
            }
        }

        /// <summary>
        /// Only connections for which IsRevocable returns true are passed on. Disconnect fills
        /// result and detail itself, and its true return maps to Success.
        /// </summary>
        public SmError DisconnectRemoteStorage(ref Connections.ConnectionInfo connectionInfo, bool localOnly, out Connections.RemoteStorageRevokeResult result, out string detail)
        {
            result = Connections.RemoteStorageRevokeResult.None;
            detail = null;
            try
            {
                if (!RemoteStorageAccess.IsRevocable(connectionInfo))
                {
                    detail = GetStringOrDefault("REMOTE_STORAGE_ERR_NOT_SUPPORTED", "Копирование в хранилища этого вида в текущей версии не поддерживается.");
                    return SmError.Error;
                }
                return RemoteStorageAccess.Disconnect(connectionInfo, localOnly, out result, out detail) ? SmError.Success : SmError.Error;
            }
            catch (Exception ex)
            {
                // _log is checked for null here because CreateLog can leave it null.
                if (_log != null)
                    _log.Error("DisconnectRemoteStorage: {0}", ex);
                detail = ex.Message;
                return SmError.Error;
            }
        }

        /// <summary>
        /// Looks up a localised string and falls back when the lookup throws, returns null or
        /// empty, or returns the key itself. For example, if GetString hands back
        /// "REMOTE_STORAGE_TEST_OK" for that same name, the fallback text is used.
        /// </summary>
        private static string GetStringOrDefault(string name, string fallback)
        {
            string value = null;
            try
            {
                value = HelpersFunc.GetString(name);
            }
            catch (Exception)
            {
                value = null;
            }

            if (!string.IsNullOrEmpty(value) && value != name)
            {
                return value;
            }
            return fallback;
        }

        public SmError GetMPBackupCopyingParams(int maintenancePolicyId, out List<MPBackupCopyingParamsInfo> mpCopyingParamsList)
        {
            SmError err = SmError.Success;
            mpCopyingParamsList = null;

            try
            {
                mpCopyingParamsList = DBComponent.DBComponent.Instance.GetMPBackupCopyingParams(maintenancePolicyId);
            }
            catch (Exception)
            {
                err = SmError.Error;
            }

            return err;
        }

        /// <summary>
        /// The bare catch handles any thrown object; newObjId was reset to 0 beforehand, so it
        /// stays 0 on failure.
        /// </summary>
        public SmError AddNewBackupCopyingParamInfo(MPBackupCopyingParamsInfo pramsInfo, ref int newObjId)
        {
            SmError err = SmError.Success;
            newObjId = 0;
            try
            {
                newObjId = DBComponent.DBComponent.Instance.AddNewBackupCopyingParamInfo(pramsInfo);
            }
            catch
            {
                err = SmError.Error;
            }

            return err;
        }

        public SmError UpdateBackupCopyingParamInfo(MPBackupCopyingParamsInfo pramsInfo)
        {
            SmError err = SmError.Success;
            try
            {
                DBComponent.DBComponent.Instance.UpdateBackupCopyingParamInfo(pramsInfo);
            }
            catch (Exception)
            {
                err = SmError.Error;
            }
            return err;
        }

        public SmError DeleteBackupCopyingParamInfo(int paramsId)
        {
            SmError err = SmError.Success;
            try
            {
                DBComponent.DBComponent.Instance.DeleteBackupCopyingParamInfo(paramsId);
            }
            catch (Exception)
            {
                err = SmError.Error;
            }
            return err;
        }

        /// <summary>
        /// When the access info cannot be obtained, its SmError and errorMessage are returned with
        /// isLocal false and no suggested path. For a local source the given backupPath is
        /// suggested unchanged; otherwise SuggestServiceSidePath derives a path from the access
        /// info.
        /// </summary>
        public SmError GetBackupFolderAccessInfo(
            ServerInfo serverInfo,
            string backupPath,
            out bool isLocal,
            out string suggestedServiceSidePath,
            out string errorMessage)
        {
            isLocal = false;
            suggestedServiceSidePath = null;
            errorMessage = null;

            BackupCopying.SourceFolderAccess.AccessInfo access;
            SmError err = BackupCopying.SourceFolderAccess.GetAccessInfo(
                serverInfo,
                out access,
                out errorMessage);
            if (err != SmError.Success)
                return err;

            isLocal = access.IsLocal;
            suggestedServiceSidePath = access.IsLocal
                ? backupPath
                : BackupCopying.SourceFolderAccess.SuggestServiceSidePath(access, backupPath);

            return err;
        }

        public SmError CheckBackupFolderAccess(
            ServerInfo serverInfo,
            MaintenancePolicyInfo mpInfo,
            out string message)
        {
            message = null;
            try
            {
                // CheckAccess fills message itself; only an exception thrown by it is converted
                // here, into Error with the exception's text.
                return BackupCopying.SourceFolderAccess.CheckAccess(serverInfo, mpInfo, out message);
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return SmError.Error;
            }
        }

        /// <summary>
        /// Both path getters read from RegistryConfigReader and do not catch anything.
        /// </summary>
        public string GetInstallationPath()
        {
            return RegistryConfigReader.GetInstallationPath();
        }

        public string GetServerSideFolder()
        {
            string res = RegistryConfigReader.GetFullPathToSqlServerFilesFolder();
            return res;
        }

        #endregion

        #region 1C

        public SmError Get1CPlatforms(out List<OneCPlatformInfo> platforms)
        {
            // platforms is set to an empty list first, so a throw in GetPlatforms leaves an empty
            // list rather than null.
            platforms = new List<OneCPlatformInfo>();
            try
            {
                platforms = OneC.OneCPlatformLocator.GetPlatforms();
                _log.Info("1C platforms found: {0}", platforms.Count);
                return SmError.Success;
            }
            catch (Exception exc)
            {
                _log.Error("Cannot get 1C platforms: {0}", exc);
                return SmError.Error;
            }
        }

        public SmError Test1CUploadTask(TaskInfo taskInfo, out List<OutputMessageInfo> messages)
        {
            messages = new List<OutputMessageInfo>();
            try
            {
                // A null taskInfo passes null upload parameters to the checker. The result is
                // Error as soon as any returned message has IsError set.
                Task1CDtUploadParams up = taskInfo != null ? taskInfo.Upload1CParams : null;
                messages = OneC.Upload1CTaskChecker.Check(up);
                foreach (OutputMessageInfo m in messages)
                {
                    if (m.IsError)
                        return SmError.Error;
                }
                return SmError.Success;
            }
            catch (Exception exc)
            {
                _log.Error("Cannot check 1C upload task: {0}", exc);
                // If Check threw, messages is still the empty initial list, so it ends up holding
                // only the exception's text.
                messages.Add(new OutputMessageInfo(true, exc.Message));
                return SmError.Error;
            }
        }

        #endregion
        #region Scenarios

        /// <summary>
        /// Each scenario's IsInWork is set from the running-scenario map as it stands at the time
        /// of the call. ConfigDBException becomes its ErrorCode; other exceptions propagate.
        /// </summary>
        internal SmError GetScenarioList(int maintenancePolicyId, out List<ScenarioInfo> lstRes)
        {
            SmError err = SmError.Success;
            lstRes = null;
            try
            {
                lstRes = DBComponent.DBComponent.Instance.GetScenarioList(maintenancePolicyId);
                if (lstRes != null)
                    FillScenarioListWithExecStatus(lstRes);
            }
            catch (ConfigDBException cfgEx)
            {
                err = cfgEx.ErrorCode;
            }

            return err;
        }

        /// <summary>
        /// Holds the _dictRunningScenarios lock while logging the running ids and testing
        /// membership. For example, with scenarios 3 and 7 running, the debug line lists them
        /// comma-separated and a call for 7 returns true.
        /// </summary>
        internal bool IsScenarioInWork(int scenarioId)
        {
            _log.Info("Check scenarioId: {0} for starting", scenarioId);

            bool res;
            string str;
            lock (_dictRunningScenarios)
            {
                str = string.Join(",", _dictRunningScenarios.Keys);
                if (str.Length == 0)
                {
                    _log.Debug("Started scenarios: No started scenarios ", str);
                }
                else
                {
                    _log.Debug("Started scenarios: {0} ", str);
                }
                res = _dictRunningScenarios.ContainsKey(scenarioId);
            }

            _log.Info("ScenarioId: {0}. Starter status: {1}", scenarioId, res);
            return res;
        }

        /// <summary>
        /// Returns false only when the scenario is already in the map. True means the run was
        /// started or queued, not that it succeeded. With startInNewThread the method may return
        /// before the executor has been added to the map.
        /// </summary>
        internal bool StartScenario(int scenarioId, bool startBySchedule, bool startInNewThread, out string errorMessage)
        {
            _log.Info("Scenario: {0} would like to start. startBySchedule:{1}", scenarioId, startBySchedule);
            bool isCompleted = true;
            errorMessage = "";

            // На стороне GUI логика такая: Мы проверяем запущен ли сценарий и только потом запускаем его.
            // Это неправильно, но возможно еке возможно есть другие места, где также неправильно.
            // Дело в том, что между проверкой и запуском может пройти довольно много время.
            // У меня на Win7 в работе сценарий в 30 сек прошло до 45 сек, прежде чем я увидел ошибки бэкапа при выполнении
            // В общем, защищаем себя сами.
            if (IsScenarioInWork(scenarioId))
            {
                _log.Info("Scenario: {0} cannot be started because it is alreay started.", scenarioId);
                // GetScenarionName returns "" if the lookup fails, so the message may carry an
                // empty name.
                errorMessage = HelpersFunc.GetString("ERR_SCENARIO_ALREADY_STARTED", GetScenarionName(scenarioId));
                isCompleted = false;
            }
            else
            {
                if (startInNewThread)
                {
                    // Task.Factory.StartNew runs the private StartScenario on a thread-pool
                    // thread. Exceptions from the run are caught and logged inside that method.
                    Task.Factory.StartNew(() => StartScenario(scenarioId, startBySchedule));
                }
                else
                {
                    StartScenario(scenarioId, startBySchedule);
                }
            }
            return isCompleted;
        }

        /// <summary>
        /// Stopping does not remove the map entry; the StartScenario that owns the executor removes
        /// it once ExecuteScenario returns. An unknown id logs a warning and returns false.
        /// </summary>
        internal bool CancelScenario(int scenarioId)
        {
            _log.Info("ScenarioId: {0} must be canceled", scenarioId);

            bool isCompleted = true;

            lock (_dictRunningScenarios)
            {
                try
                {
                    // The indexer throws KeyNotFoundException for an id that is not running; the
                    // catch below turns that into false.
                    var scenarioExecutor = _dictRunningScenarios[scenarioId];
                    scenarioExecutor.StopExecution(false);
                }
                catch (KeyNotFoundException)
                {
                    isCompleted = false;
                    _log.Warn("Cannot cancel scenario with id={0} because there is no this scenario.", scenarioId);
                }
            }
            return isCompleted;
        }

        internal SmError GetScenarioTasks(int scenarioId, bool addCreateXmlPlanTasksIfNeeded, out List<ScenarioTasksInfo> lstRes)
        {
            SmError err = SmError.Success;
            lstRes = null;
            try
            {
                // A new ScenarioTasksProcessor is made for each call. Any throw becomes Error with
                // lstRes left null.
                ScenarioTasksProcessor tasksProcessor = new ScenarioTasksProcessor(scenarioId);
                lstRes = tasksProcessor.GetScenarioTasks(addCreateXmlPlanTasksIfNeeded);
            }
            catch
            {
                err = SmError.Error;
            }
            return err;
        }

        internal SmError GetActivatedBackupCopyingTaskCount(int mpId, out int tasksCount)
        {
            SmError err = SmError.Success;
            tasksCount = 0;

            try
            {
                tasksCount = DBComponent.DBComponent.Instance.GetActivatedBackupCopyingTaskCount(mpId);
            }
            catch (Exception)
            {
                err = SmError.Error;
            }

            return err;
        }

        /// <summary>
        /// Saves the scenario, then replaces its whole task list and, when one is given, its
        /// schedule. Through the ref parameter the caller receives the id of a newly created
        /// scenario.
        /// </summary>
        internal SmError UpdateScenarioInfo(ref ScenarioInfo scenarioInfo, List<ScenarioTasksInfo> lstScenarioTasks, ScheduleInfo scheduleInfo)
        {
            SmError err = SmError.Success;
            try
            {
                int scenarioId = DBComponent.DBComponent.Instance.UpdateScenario(scenarioInfo);
                // An Id below 1 marks a new scenario. The id returned by UpdateScenario is copied
                // into scenarioInfo and into every task, so the inserted tasks point at the new
                // row.
                if (scenarioInfo.Id < 1)
                {
                    scenarioInfo.Id = scenarioId;

                    if (lstScenarioTasks != null)
                    {
                        foreach (ScenarioTasksInfo sti in lstScenarioTasks)
                        {
                            sti.ScenarioID = scenarioId;
                        }
                    }
                }

                // Existing tasks are deleted and the passed list is inserted, so the stored tasks
                // end up equal to lstScenarioTasks. Delete must come before insert; in the other
                // order the delete by scenario id would also wipe the new rows.
                DBComponent.DBComponent.Instance.DeleteScenariosTasks(scenarioInfo.Id);
                DBComponent.DBComponent.Instance.InsertScenariosTasks(lstScenarioTasks);

                if (scheduleInfo != null)
                {
                    // The schedule is tied to the scenario id only now, so for a new scenario it
                    // gets the id assigned above.
                    scheduleInfo.ObjectId = scenarioInfo.Id;
                    err = ReplaceSchedule(scheduleInfo);
                }
            }
            catch (ConfigDBException)
            {
                // ConfigDBException maps to Error without logging. Other exceptions are written to
                // the Windows event log as a warning first.
                err = SmError.Error;
            }
            catch (Exception ex)
            {
                string msg = WinEventLogWriter.WINLOG_ERR_SQLSCRIPT_EXECUTION;
                WinEventLogWriter.Instance.WriteEvent(SmError.Error, ex, msg, EventLogEntryType.Warning);
                err = SmError.Error;
            }

            return err;
        }

        internal SmError DeleteScenario(int scenarioId, out string taskName)
        {
            SmError err = SmError.Success;
            taskName = null;

            // Ids below 1 are treated as nothing to delete and return Success.
            if (scenarioId < 1)
            {
                return SmError.Success;
            }

            try
            {
                taskName = DBComponent.DBComponent.Instance.GetExecuteScenarioTaskName(scenarioId, 0);
                if (!String.IsNullOrEmpty(taskName))
                {
                    // A scenario named by an execute-scenario task is not deleted. The result is
                    // ScenarioIsInTaskExecuteScenario, and taskName carries that task's name;
                    // DeleteScenario passes 0 as the current task id.
                    err = SmError.ScenarioIsInTaskExecuteScenario;
                }
                else
                {
                    // Schedule rows are deleted first, then the scenario, and then schedules are
                    // reloaded so the scheduler works from what remains.
                    DBComponent.DBComponent.Instance.SchedulerDB.DeleteScheduleForScenario(scenarioId);
                    DBComponent.DBComponent.Instance.DeleteScenario(scenarioId);
                    TaskScheduler.Instance.ReloadAllSchedules();
                }
            }
            catch (ConfigDBException cfgEx)
            {
                err = cfgEx.ErrorCode;
            }
            catch (Exception ex)
            {
                string msg = WinEventLogWriter.WINLOG_ERR_DELETE_SCENARIO;
                WinEventLogWriter.Instance.WriteEvent(SmError.Error, ex, msg, EventLogEntryType.Warning);
                err = SmError.Error;
            }
            return err;
        }

        /// <summary>
        /// The script arrives encrypted and is decrypted with SELNORENEncryptor before it runs as a
        /// shell script on the SQL Server host, with codePage and extention passed through. err
        /// starts as Error, so a null result returns Error with outputMessages null.
        /// </summary>
        internal SmError ExecuteNonTScript(ServerInfo serverInfo, int codePage, string encryptedScript, string extention, out List<OutputMessageInfo> outputMessages)
        {
            outputMessages = null;
            SmError err = SmError.Error;
            try
            {
                string decryptedScrpt = DbFieldsEncryptor.SELNORENEncryptor.Decrypt(encryptedScript);
                SqlScriptResult res = ScriptExecutor.BaseScriptExecutor.BaseScriptExecutor.ExecuteShellScriptOnSQLServer(serverInfo, codePage, decryptedScrpt, int.MaxValue, extention, true);
                if (res != null)
                {
                    // IsShellScriptFinishedWithError decides the status; the output messages are
                    // returned either way.
                    err = res.IsShellScriptFinishedWithError ? SmError.Error : SmError.Success;
                    outputMessages = res.AllOutputMessages;
                }
            }
            catch (Exception exc)
            {

                // An exception yields Error with a single error message that holds the exception's
                // text.
                outputMessages = new List<OutputMessageInfo>()
                    {
                        new OutputMessageInfo(true, exc.Message)
                    };
                err = SmError.Error;
            }

            return err;
        }

        /// <summary>
        /// Performs the actual run on the calling thread. It creates a ScriptExecutor bound to this
        /// core and to the callback chosen by startBySchedule, lists it under scenarioId, executes
        /// it and unlists it. Any exception is written to the Windows event log and to NLog instead
        /// of propagating.
        /// </summary>
        private void StartScenario(int scenarioId, bool startBySchedule)
        {
            IScriptManagerServerCallback callback = GetCallBack(startBySchedule);
            bool added = false;

            try
            {
                var executor = new ScriptExecutor.ScriptExecutor(this, callback, scenarioId, startBySchedule);
                // If the id is already listed, Dictionary.Add throws, the catch logs it and added
                // stays false, so the entry of the other run is left in place.
                AddScenarionToList(scenarioId, executor);
                added = true;
                _log.Info("Try to start Scenario: {0}.", scenarioId);
                executor.ExecuteScenario();
                _log.Info("Scenario: {0} finished.", scenarioId);
            }
            catch (Exception ex)
            {
                string msg = string.Format(WinEventLogWriter.WINLOG_ERR_SCENARIO_EXECUTION_EXCEPTION, scenarioId, ex);
                WinEventLogWriter.Instance.WriteEvent(SmError.Error, ex, msg, EventLogEntryType.Warning);
                _log.Warn(msg);
            }

            // This runs after both success and a logged exception, so a scenario added here is
            // never left listed as running after this method ends.
            if (added)
            {
                RemoveScenarioFromList(scenarioId);
            }
        }
        #endregion

        #region Tasks
        internal SmError GetExecuteScenarioTaskName(int scenarioId, int curTaskId, out string taskName)
        {
            taskName = null;
            // Ids below 1 return Success with taskName null, without a query. ConfigDBException
            // gives its ErrorCode; other exceptions are written to the event log and give Error.
            if (scenarioId < 1)
            {
                return SmError.Success;
            }

            SmError err = SmError.Success;
            try
            {
                taskName = DBComponent.DBComponent.Instance.GetExecuteScenarioTaskName(scenarioId, curTaskId);
            }
            catch (ConfigDBException cfgEx)
            {
                err = cfgEx.ErrorCode;
            }
            catch (Exception ex)
            {
                string msg = WinEventLogWriter.WINLOG_ERR_DELETE_SCENARIO;
                WinEventLogWriter.Instance.WriteEvent(SmError.Error, ex, msg, EventLogEntryType.Warning);
                err = SmError.Error;
            }

            return err;
        }
        #endregion

        /// <summary>
        /// Each executor is told to stop while the lock is held, and then the map is cleared. A
        /// later RemoveScenarioFromList for a cleared id does no harm, because Dictionary.Remove
        /// returns false for a missing key.
        /// </summary>
        private void StopAllScenarios()
        {
            _log.Info("Stop all scenarios.");

            lock (_dictRunningScenarios)
            {
                foreach (KeyValuePair<int, ScriptExecutor.ScriptExecutor> pair in _dictRunningScenarios)
                {
                    pair.Value.StopExecution(false);
                }
                _dictRunningScenarios.Clear();
            }
        }

        /// <summary>
        /// IsScenarioInWork is called for each scenario, so the lock is taken once per entry and
        /// each check is logged.
        /// </summary>
        private void FillScenarioListWithExecStatus(List<ScenarioInfo> scenarios)
        {
            foreach (ScenarioInfo si in scenarios)
            {
                si.IsInWork = IsScenarioInWork(si.Id);
            }
        }

        /// <summary>
        /// The map object itself serves as the lock for every reader and writer of it.
        /// </summary>
        private void AddScenarionToList(int scenarioId, ScriptExecutor.ScriptExecutor se)
        {
            _log.Info("Add Scenario: {0} to list of executed scenarios.", scenarioId);

            lock (_dictRunningScenarios)
            {
                _dictRunningScenarios.Add(scenarioId, se);
            }
        }

        private void RemoveScenarioFromList(int scenarioId)
        {
            _log.Info("Remove Scenario: {0} from list of executed scenarios.", scenarioId);

            lock (_dictRunningScenarios)
            {
                _dictRunningScenarios.Remove(scenarioId);
            }
        }

        /// <summary>
        /// Returns "" when the scenario is missing or the lookup throws; this name is used only to
        /// build the already-started message.
        /// </summary>
        private string GetScenarionName(int scenarioId)
        {
            string res = "";
            try
            {
                ScenarioInfo scenariInfo = DBComponent.DBComponent.Instance.GetScenarioInfo(scenarioId);
                if (scenariInfo != null)
                {
                    res = scenariInfo.Name;
                }
            }
            catch (Exception)
            { }

            return res;
        }

        /// <summary>
        /// Copies the scenario stored under id 52, together with its schedule and tasks, into the
        /// policy mpId. Setting Id to 0 makes UpdateScenarioInfo insert a new scenario, the copied
        /// schedule is switched on, and the copied tasks are marked as not predefined. The
        /// constructor also hands this method to ConfigDbUpdater as a delegate.
        /// </summary>
        internal void AddCreateBackupOfSysDbsScenario(int mpId)
        {
            ScenarioInfo createBackupScenario = DBComponent.DBComponent.Instance.GetScenarioInfo(52);
            ScheduleInfo createBackupScenarioSchedule = TaskScheduler.Instance.GetScheduleInfo(52, ScheduleObjectType.Scenario);
            if (createBackupScenarioSchedule != null)
            {
                createBackupScenarioSchedule.Enabled = true;
            }
            List<ScenarioTasksInfo> scenarioTasksForCreateBackup = DBComponent.DBComponent.Instance.GetScenarioTasks(52);
            createBackupScenario.Id = 0;
            createBackupScenario.MaintenancePolicyId = mpId;
            scenarioTasksForCreateBackup.ForEach(task => { task.IsPredefined = false; });
            UpdateScenarioInfo(ref createBackupScenario, scenarioTasksForCreateBackup, createBackupScenarioSchedule);
        }

        /// <summary>
        /// Always starts the run on a new task, so the caller returns without waiting for the
        /// scenario to finish.
        /// </summary>
        bool IScenarioLauncher.StartScenario(int scenarioId, bool startBySchedule, out string errorMessage)
        {
            return StartScenario(scenarioId, startBySchedule, true, out errorMessage);
        }
        #endregion
        #region ISchedulerService Members

        /// <summary>
        /// The schedule methods catch only ConfigDBException and return its ErrorCode; other
        /// exceptions propagate.
        /// </summary>
        public SmError GetScheduleInfo(int objectId, ScheduleObjectType objectType, out ScheduleInfo scheduleInfo)
        {
            scheduleInfo = null;
            SmError err = SmError.Success;
            try
            {
                scheduleInfo = TaskScheduler.Instance.GetScheduleInfo(objectId, objectType);
            }
            catch (ConfigDBException cfgEx)
            {
                err = cfgEx.ErrorCode;
            }

            return err;
        }

        /// <summary>
        /// Called by UpdateScenarioInfo as well as directly; a ConfigDBException becomes its
        /// ErrorCode.
        /// </summary>
        public SmError ReplaceSchedule(ScheduleInfo scheduleInfo)
        {
            SmError err = SmError.Success;
            try
            {
                TaskScheduler.Instance.ReplaceSchedule(scheduleInfo);
            }
            catch (ConfigDBException cfgEx)
            {
                err = cfgEx.ErrorCode;
            }
            return err;
        }

        public SmError ReloadAllSchedules()
        {
            SmError err = SmError.Success;
            try
            {
                TaskScheduler.Instance.ReloadAllSchedules();
            }
            catch (ConfigDBException cfgEx)
            {
                err = cfgEx.ErrorCode;
            }
            return err;
        }
        #endregion
        #region Servers
        internal SmError GetServerList(out List<ServerInfo> res)
        {
            SmError err = SmError.Success;
            res = null;

            try
            {
                res = DBComponent.DBComponent.Instance.GetServerList();
            }
            catch (ConfigDBException cfgEx)
            {
                err = cfgEx.ErrorCode;
            }
            return err;
        }

        /// <summary>
        /// Registers the server and creates an active empty policy flagged for standalone jobs,
        /// named by the key STANDALONE_QMBJOBS_POLICY_NAME. When the server asks for it, the
        /// system-database backup scenario is copied into that policy, and then ServerRegistered is
        /// reported to analytics. A throw after the insert returns Error, while serverId already
        /// holds the new id.
        /// </summary>
        internal SmError AddNewServer(ServerInfo serverInfo, ref int serverId)
        {
            SmError err = SmError.Success;
            try
            {
                serverId = DBComponent.DBComponent.Instance.AddNewServer(serverInfo);
                string mpName = "STANDALONE_QMBJOBS_POLICY_NAME";
                MaintenancePolicyInfo mpInfo = MaintenancePolicyInfo.CreateActiveEmptyPolicy(serverId, mpName);
                mpInfo.ForStandaloneSelnorenJobs = true;
                int mpiId;
                // mpiId is the new policy's id, or 0 if that insert failed.
                AddMaintenancePolicy(mpInfo, out mpiId);
                if (serverInfo.NeedCreateSystemDbBackup)
                {
                    AddCreateBackupOfSysDbsScenario(mpiId);
                }
                SelnorenAnalytics.SelnorenAnalytics selnorenAnalytics = new SelnorenAnalytics.SelnorenAnalytics();
                selnorenAnalytics.ReportEvent(SelnorenAnalytics.EventType.ServerRegistered, serverInfo);
            }
            catch (Exception)
            {
                err = SmError.Error;
            }
            return err;
        }

        internal SmError GetServerInfo(int serverId, out ServerInfo serverInfo)
        {
            serverInfo = null;
            SmError err = SmError.Success;
            try
            {
                serverInfo = DBComponent.DBComponent.Instance.GetServerInfo(serverId);
            }
            catch (Exception)
            {
                err = SmError.Error;
            }
            return err;
        }

        internal SmError UpdateServer(ServerInfo serverInfo)
        {
            SmError err = SmError.Success;
            try
            {
                DBComponent.DBComponent.Instance.UpdateServerInfo(serverInfo);
            }
            catch (Exception)
            {
                err = SmError.Error;
            }
            return err;
        }

        internal SmError UpdateSqlExtensionFiles(ServerInfo serverInfo)
        {
            // Uses a client (non-schedule) callback and returns the injector's result unchanged.
            SmError err = SqlExtensionInjector.EnsureSqlExtensionIsActual(serverInfo, GetCallBack(false), true);
            return err;
        }

        /// <summary>
        /// The licence manager works on a shallow copy, which then replaces the caller's reference.
        /// The method returns true whatever licence was found.
        /// </summary>
        public bool GetLicence(ref ServerInfo serverInfo)
        {
            ServerInfo tmpServerInfo = serverInfo.ShallowCopy();
            ScriptManager.Helpers.Singleton<SelnorenLicenceManager>.Instance.GetLicenceType(tmpServerInfo,null,true);
            serverInfo = tmpServerInfo;
            return true;
        }
        /// <summary>
        /// The licence methods forward to the SelnorenLicenceManager singleton and return its
        /// integer licence error code and messages unchanged.
        /// </summary>
        internal int IsSerialValid(ServerInfo serverInfo, string key, out List<OutputMessageInfo> messages)
        {
            int licenceError = ScriptManager.Helpers.Singleton<SelnorenLicenceManager>.Instance.IsSerialValid(serverInfo, key, out messages);
            return licenceError;
        }


        internal int Activate(ServerInfo serverInfo, bool online, string key, string proxy, string reponseFromServer, out List<OutputMessageInfo> allOutputMessages)
        {
            int licenceError = ScriptManager.Helpers.Singleton<SelnorenLicenceManager>.Instance.Activate(serverInfo, online, key, proxy, reponseFromServer, out allOutputMessages);
            return licenceError;
        }

        internal int ExtendTrial(ServerInfo serverInfo, string extendTrial)
        {
            int licenceError = ScriptManager.Helpers.Singleton<SelnorenLicenceManager>.Instance.ExtendTrial(serverInfo, extendTrial);
            return licenceError;
        }

        internal SmError RefreshSelnorenLicence(ServerInfo serverInfo, string proxy, out int licenceError, out List<OutputMessageInfo> allOutputMessages)
        {
            SmError sError = ScriptManager.Helpers.Singleton<SelnorenLicenceManager>.Instance.RefreshSelnorenLicence(serverInfo, proxy, out licenceError, out allOutputMessages);
            return sError;
        }

        internal int GetServerRequestString(ServerInfo serverInfo, string key, out string request, out List<OutputMessageInfo> allOutputMessages)
        {
            int licenceError = ScriptManager.Helpers.Singleton<SelnorenLicenceManager>.Instance.GetServerRequestString(serverInfo, key, out request, out allOutputMessages);
            return licenceError;
        }

        internal int Deactivate(ServerInfo serverInfo, bool isOnline, string proxy, out string deactivationRespond, out List<OutputMessageInfo> allOutputMessages)
        {
            int licenceError = ScriptManager.Helpers.Singleton<SelnorenLicenceManager>.Instance.Deactivate(serverInfo, isOnline, proxy, out deactivationRespond, out allOutputMessages);
            return licenceError;
        }

        /// <summary>
        /// Deletes in the same order as DeleteMaintenancePolicy: schedules, then the row, then a
        /// schedule reload.
        /// </summary>
        internal SmError DeleteServer(int serverId)
        {
            SmError err = SmError.Success;
            try
            {
                DBComponent.DBComponent.Instance.SchedulerDB.DeleteScheduleForServer(serverId);
                DBComponent.DBComponent.Instance.DeleteServer(serverId);
                TaskScheduler.Instance.ReloadAllSchedules();
            }
            catch (Exception)
            {
                err = SmError.Error;
            }
            return err;
        }
        /// <summary>
        /// errDescription is whatever text the check appended, or an empty string if it appended
        /// nothing. The initial Unknown status is always overwritten by the check's result.
        /// </summary>
        internal ConnectionStatus GetServerConnectionStatus(ServerInfo serverInfo, out string errDescription)
        {
            ConnectionStatus connStatus = ConnectionStatus.Unknown;
            StringBuilder errMsg = new StringBuilder();
            connStatus = SQLExecutor.CheckServerConnection(serverInfo, errMsg);
            errDescription = errMsg.ToString();
            return connStatus;
        }
        #endregion
        #region Service log

        /// <summary>
        /// Server, scenario and optional date bounds are passed straight to the service-log query;
        /// only ConfigDBException is converted.
        /// </summary>
        public SmError GetServiceLogHistory(int serverId, int scenarioId, DateTime? dtFrom, DateTime? dtTo, out List<ScenarioServiceLogItem> lstRes)
        {
            SmError err = SmError.Success;
            lstRes = null;

            try
            {
                lstRes = DBComponent.DBComponent.Instance.ServiceLog.GetScenarioServiceLogItems(serverId, scenarioId, dtFrom, dtTo);
            }
            catch (ConfigDBException cfgEx)
            {
                err = cfgEx.ErrorCode;
            }

            return err;
        }

        /// <summary>
        /// Counts today's runs for a server from the service log, queried from DateTime.Today with
        /// no upper bound and 0 as the scenario id. Items whose Result is null are removed from the
        /// total and skipped. Every other non-Success result counts as an error, and the first such
        /// item in the returned order becomes lastErrorScenarioForToday. For example, five items,
        /// one without a result and two failed, give totals of 4 and 2.
        /// </summary>
        public SmError GetServiceLogHistoryForServer(int serverId, out int todayScenariosCount, out int todayErrorScenariosCount, out ScenarioServiceLogItem lastErrorScenarioForToday)
        {
            SmError err = SmError.Success;
            lastErrorScenarioForToday = null;

            todayScenariosCount = 0;
            todayErrorScenariosCount = 0;

            try
            {
                List<ScenarioServiceLogItem> res = DBComponent.DBComponent.Instance.ServiceLog.GetScenarioServiceLogItems(serverId, 0, DateTime.Today, null);
                if (res != null && res.Count > 0)
                {
                    todayScenariosCount = res.Count;
                    for (int x = 0; x < res.Count; x++)
                    {
                        ScenarioServiceLogItem it = res[x];
                        if (!it.Result.HasValue)
                        {
                            todayScenariosCount--;
                            continue;
                        }
                        if (it.Result.Value != ServiceLogScenarioError.Success)
                        {
                            todayErrorScenariosCount++;
                            if (lastErrorScenarioForToday == null)
                            {
                                lastErrorScenarioForToday = it;
                            }
                        }
                    }
                }
            }
            catch (ConfigDBException cfgEx)
            {
                err = cfgEx.ErrorCode;
            }

            return err;
        }

        public SmError GetScenarioServiceLogItem(int execRowId, out ScenarioServiceLogItem serviceLogItem)
        {
            SmError err = SmError.Success;
            serviceLogItem = null;

            try
            {
                serviceLogItem = DBComponent.DBComponent.Instance.ServiceLog.GetScenarioServiceLogItem(execRowId);
            }
            catch (ConfigDBException cfgEx)
            {
                err = cfgEx.ErrorCode;
            }

            return err;
        }

        public SmError GetTaskServiceLogItems(int execRowId, out List<TaskServiceLogItem> lstRes)
        {
            SmError err = SmError.Success;

            lstRes = null;
            try
            {
                lstRes = DBComponent.DBComponent.Instance.ServiceLog.GetTaskServiceLogItems(execRowId, false);
            }
            catch (ConfigDBException cfgEx)
            {
                err = cfgEx.ErrorCode;
            }

            return err;
        }


        public SmError GetTaskServiceLogItem(int execTaskRowId, out TaskServiceLogItem res)
        {
            SmError err = SmError.Success;

            res = null;
            try
            {
                res = DBComponent.DBComponent.Instance.ServiceLog.GetTaskServiceLogItem(execTaskRowId);
            }
            catch (ConfigDBException cfgEx)
            {
                err = cfgEx.ErrorCode;
            }

            return err;
        }

        public SmError GetTaskOutput(int execRowId, int taskLineNumber, string dbName, out TaskOutputInfo res)
        {
            SmError err = SmError.Success;

            res = null;
            try
            {
                res = DBComponent.DBComponent.Instance.ServiceLog.GetTaskOutput(execRowId, taskLineNumber, dbName);
            }
            catch (ConfigDBException cfgEx)
            {
                err = cfgEx.ErrorCode;
            }

            return err;
        }

        public SmError GetLastServiceLogItemForScenario(int scenarioId, out ScenarioServiceLogItem lastItem)
        {
            SmError err = SmError.Success;
            lastItem = null;

            try
            {
                lastItem = DBComponent.DBComponent.Instance.ServiceLog.GetLastServiceLogItemForScenario(scenarioId);
            }
            catch (ConfigDBException cfgEx)
            {
                err = cfgEx.ErrorCode;
            }

            return err;
        }

        /// <summary>
        /// Times the query the same way as GetDatabaseSizeHistoryChanges, logging 0 rows when res
        /// is null; only ConfigDBException is converted.
        /// </summary>
        public SmError GetDatabaseServiceLogItems(int mpId, string dbName, DateTime? dtFrom, DateTime? dtTo, out List<DatabaseServiceLogItem> res)
        {
            DateTime dtStart = DateTime.Now;

            SmError err = SmError.Success;
            res = null;

            try
            {
                res = DBComponent.DBComponent.Instance.ServiceLog.GetDatabaseServiceLogItems(mpId, dbName, dtFrom, dtTo);
            }
            catch (ConfigDBException cfgEx)
            {
                err = cfgEx.ErrorCode;
            }

            int dataCount = 0;
            if (res != null)
            {
                dataCount = res.Count;
            }

            DateTime dtEnd = DateTime.Now;
            _log.Info("PERF:  Получение журнала обслуживания для базы '{0}'. Данных: {1}, Длительность: {2}", dbName, dataCount, (dtEnd - dtStart));

            return err;
        }
        #endregion

        public SmError GetAllTasks(List<int> ids, out List<TaskInfo> lstRes)
        {
            SmError err = SmError.Success;
            lstRes = null;
            try
            {
                lstRes = DBComponent.DBComponent.Instance.GetTasks(ids);
                // Hidden tasks are filtered out after loading, so lstRes can hold fewer tasks than
                // the ids requested.
                lstRes = ExcludeHiddenTasks(lstRes);
            }
            catch (Exception)
            {
                err = SmError.Error;
            }

            return err;
        }

        public SmError GetBackupTask(BackupType bt, out TaskInfo resTaskInfo)
        {
            SmError err = SmError.Success;
            resTaskInfo = null;

            try
            {
                resTaskInfo = DBComponent.DBComponent.Instance.GetBackupTask(bt);
            }
            catch (Exception)
            {
                err = SmError.Error;
            }
            return err;
        }

        public SmError GetScenariosCountForTask(int taskId, bool checkStandaloneOnly, out int count)
        {
            SmError err = SmError.Success;
            // count starts at -1 and stays there on failure, which marks an unknown count
            // separately from a real 0.
            count = -1;
            try
            {
                count = DBComponent.DBComponent.Instance.GetScenariosCountForTask(taskId, checkStandaloneOnly);
            }
            catch (Exception)
            {
                err = SmError.Error;
            }
            return err;
        }

        public SmError AddTask(ref TaskInfo taskInfo)
        {
            SmError err = SmError.Success;
            try
            {
                // The flag is normalised before insert, so the stored row already has the
                // corrected MayUsedInStandaloneSelnorenJobs and UseDatabase.
                ChangeStandaloneFagIfNeeded(taskInfo);
                taskInfo.Id = DBComponent.DBComponent.Instance.AddTask(taskInfo);
            }
            catch (Exception)
            {
                err = SmError.Error;
            }
            return err;
        }

        public SmError DeleteTask(int taskId)
        {
            SmError err = SmError.Success;
            try
            {
                DBComponent.DBComponent.Instance.DeleteTask(taskId);
            }
            catch (Exception)
            {
                err = SmError.Error;
            }
            return err;
        }

        /// <summary>
        /// Before the update, the flags are normalised and, for predefined copy tasks, CopyKind is
        /// restored from the stored row. The row written therefore never carries a client-changed
        /// CopyKind for such a task.
        /// </summary>
        public SmError UpdateTask(ref TaskInfo taskInfo)
        {
            SmError err = SmError.Success;
            try
            {
                ChangeStandaloneFagIfNeeded(taskInfo);
                KeepCopyKindOfPredefinedTask(taskInfo);
                DBComponent.DBComponent.Instance.UpdateTask(taskInfo);
            }
            catch (Exception)
            {
                err = SmError.Error;
            }
            return err;
        }

        public SmError UpdateTasksFolderName(string prevName, string newName)
        {
            SmError err = SmError.Success;
            try
            {
                DBComponent.DBComponent.Instance.UpdateTasksFolderName(prevName, newName);
            }
            catch (Exception)
            {
                err = SmError.Error;
            }
            return err;
        }

        public SmError GetTaskHierarchyInfo(int taskId, out List<TaskHierarchyInfo> lstRes)
        {
            SmError err = SmError.Success;
            lstRes = null;
            try
            {
                lstRes = DBComponent.DBComponent.Instance.GetTaskHierarchyInfo(taskId);
            }
            catch (Exception)
            {
                err = SmError.Error;
            }

            return err;
        }

        /// <summary>
        /// Returns "" when the string TASK_SYSTEM_FOLDER_NAME is missing or the lookup throws.
        /// </summary>
        public string GetTasksSystemFolderName()
        {
            string res = "";

            try
            {
                StringInfo strInfo = DBComponent.DBComponent.Instance.GetStringValue("TASK_SYSTEM_FOLDER_NAME");
                if (strInfo != null)
                {
                    res = strInfo.Value;
                }
            }
            catch (Exception)
            {
                res = "";
            }

            return res;
        }

        /// <summary>
        /// Applies only to a predefined BackupCopingTo task that already has a positive id; any
        /// other task is left as it is. The stored CopyKind overwrites the incoming one, and if no
        /// stored row is found, the incoming value stays.
        /// </summary>
        private void KeepCopyKindOfPredefinedTask(TaskInfo taskInfo)
        {
            if (taskInfo == null || !taskInfo.IsPredefined || taskInfo.Type != TaskTypeEnum.BackupCopingTo || taskInfo.Id <= 0)
                return;

            List<TaskInfo> saved = DBComponent.DBComponent.Instance.GetTasks(new List<int> { taskInfo.Id });
            if (saved != null && saved.Count > 0)
                taskInfo.CopyKind = saved[0].CopyKind;
        }

        /// <summary>
        /// Three task types are forced to allow standalone jobs and three are forced not to; all
        /// other types keep the flag they arrived with. Whenever the flag ends up true, UseDatabase
        /// is cleared. For example, an ExecuteSelnorenJob task sent with UseDatabase true is saved
        /// with the flag true and UseDatabase false.
        /// </summary>
        private void ChangeStandaloneFagIfNeeded(BaseTaskInfo taskInfo)
        {
            if (taskInfo.Type == TaskTypeEnum.ApplyBackupRestorationPlan
                || taskInfo.Type == TaskTypeEnum.CreateBackupRestorationPlan
                || taskInfo.Type == TaskTypeEnum.ExecuteSelnorenJob)
            {
                taskInfo.MayUsedInStandaloneSelnorenJobs = true;
            }
            else
            if (taskInfo.Type == TaskTypeEnum.BackupCopingTo
                || taskInfo.Type == TaskTypeEnum.RestoreBackup
                || taskInfo.Type == TaskTypeEnum.CreateBackup)
            {
                taskInfo.MayUsedInStandaloneSelnorenJobs = false;
            }

            if (taskInfo.MayUsedInStandaloneSelnorenJobs)
            {
                taskInfo.UseDatabase = false;
            }
        }

        /// <summary>
        /// Drops only tasks that are both CreateBackupRestorationPlan and predefined; a
        /// user-created task of that type stays in the list.
        /// </summary>
        private List<TaskInfo> ExcludeHiddenTasks(IEnumerable<TaskInfo> tasks)
        {
            var res = tasks
                .Where(taskInfo => taskInfo.Type != TaskTypeEnum.CreateBackupRestorationPlan || !taskInfo.IsPredefined)
                .ToList();
            return res;
        }

        #region Singleton
        /// <summary>
        /// Uses double-checked locking. The unlocked test avoids taking _syncRoot once the instance
        /// exists, and the second test inside the lock stops two first callers from both
        /// constructing. The constructor performs the whole startup, so the first access to
        /// Instance bears that cost.
        /// </summary>
        public static ScriptManagerServerCore Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_instance == null)
                        {
                            _instance = new ScriptManagerServerCore();
                        }
                    }
                }
                return _instance;
            }
        }
        #endregion

        #region ReplaceStrings
        /// <summary>
        /// Replaces every #gs{NAME}# macro with the config DB string named NAME; for example, "a
        /// #gs{X}# b" with X stored as "1" gives "a 1 b". An unknown name stops the scan at once
        /// with false, resText null and errMsg naming the macro.
        /// </summary>
        public static bool ReplaceStrings(string srcText, out string resText, out string errMsg)
        {
            bool isCompleted = true;

            resText = null;
            errMsg = null;

            //У нас есть макросы типа 'SVP_MODULE_01', они записаны как #gs{SVP_MODULE_01}#
            //Необходимо заменить их на соответствующие значения. Это нужно делать хоть и не успешно, на дотом в client нет доступа к string-ам.

            if (String.IsNullOrEmpty(srcText))
            {
                // Null or empty input is returned unchanged with true, and no lookup is made.
                resText = srcText;
                return true;
            }

            StringBuilder sbSrc = new StringBuilder(srcText);
            // Matches are found in the original text, so a value that itself contains a macro
            // pattern is not expanded again.
            MatchCollection matches = Regex.Matches(sbSrc.ToString(), @"#gs{\w+}#");
            foreach (Match match in matches)
            {
                // Removing the first four characters drops "#gs{" and removing the last two drops
                // "}#", so "#gs{X}#" becomes "X".
                string strMacroName = match.ToString().Remove(0, 4);
                strMacroName = strMacroName.Remove(strMacroName.Length - 2, 2);

                StringInfo strInfo = DBComponent.DBComponent.Instance.GetStringValue(strMacroName);
                if (strInfo == null)
                {
                    isCompleted = false;
                    errMsg = HelpersFunc.GetString("ERR_CANNOT_FOUND_STRING_MACROS_IN_SCRIPT", (strMacroName));
                    break;
                }

                string value = strInfo.Value;
                // StringBuilder.Replace changes every occurrence of the match at once. When a
                // repeated macro's later match comes up, it is already replaced and that pass
                // changes nothing, though it still looks the string up.
                sbSrc.Replace(match.ToString(), value);
            }

            if (isCompleted)
            {
                resText = sbSrc.ToString();
            }
            else
            {
                resText = null;
            }

            return isCompleted;
        }
        #endregion

        #region CallBack Manager
        /// <summary>
        /// Assigned at the end of the constructor; GetCallBack reads it for every callback it hands
        /// out.
        /// </summary>
        public CallbackManager CallbackManager { get; set; }
        #endregion

        /// <summary>
        /// Running scenarios are told to stop and the map is cleared before the scheduler shuts
        /// down.
        /// </summary>
        public void Shutdown()
        {
            _log.Info("Stoping ...");
            StopAllScenarios();
            TaskScheduler.Instance.Shutdown();
        }

        public SmError CheckUpdate(out string newVer, out string changeList, out string urlToSetup)
        {
            SmError res = Singleton<UpdateChecker>.Instance.CheckUpdate(out newVer, out changeList, out urlToSetup);
            return res;
        }

        public SmError GetCommonStats(out int serversCount, out int policiesCount, out int scenariosCount)
        {
            SmError err = SmError.Success;
            // All three counts start at 0; if the query throws, Error is returned.
            serversCount = policiesCount = scenariosCount = 0;
            try
            {
                DBComponent.DBComponent.Instance.GetCommonStats(out serversCount, out policiesCount, out scenariosCount);
            }
            catch (Exception)
            {
                err = SmError.Error;
            }
            return err;
        }

        #region Settings
        public SmError TestSmtpAccount(SettingsInfo settings, string message, string subject, out string errMessage)
        {
            errMessage = "";
            StringBuilder exception = new StringBuilder();
            // SendEmail writes any failure text into the StringBuilder. That text is copied to
            // errMessage only when the result is Error; otherwise errMessage stays "".
            SmError error = Singleton<EmailNotifier.EMailNotifier>.Instance.SendEmail(message, subject, false, settings, exception);
            if (error == SmError.Error)
            {
                errMessage = exception.ToString();
            }
            return error;
        }

        public SmError GetSettings(out SettingsInfo settings)
        {
            SmError err = SmError.Success;
            // A null settings object from the helper is the only failure signal here.
            settings = Singleton<SettingsHelper>.Instance.GetSettings();
            if (settings == null)
            {
                err = SmError.Error;
            }
            return err;
        }

        public SmError UpdateSettings(SettingsInfo settings)
        {
            SmError err = SmError.Success;
            bool completed = Singleton<SettingsHelper>.Instance.UpdateSettings(settings);
            if (!completed)
            {
                err = SmError.Error;
            }
            return err;
        }

        public bool SetGuiLanguage(LanguageCode languageCode)
        {
            bool res = Singleton<SettingsHelper>.Instance.SetGuiLanguage(languageCode);
            return res;
        }

        public LanguageCode GetGuiLanguage()
        {
            LanguageCode res = Singleton<SettingsHelper>.Instance.GetGuiLanguage();
            return res;
        }

        #endregion

        #region SMServer
        /// <summary>
        /// Resolves the process identity's SID to an NT account name. Any failure, such as a SID
        /// that cannot be translated, leaves an empty string.
        /// </summary>
        public string GetSeriveUsername()
        {
            String userName = String.Empty;
            try
            {
                String sid = WindowsIdentity.GetCurrent().User.Value;
                userName = new SecurityIdentifier(sid).Translate(typeof(NTAccount)).ToString();
            }
            catch (Exception)
            {
            }

            return userName;
        }

        public string GetProductVersionFromDb()
        {
            string res = null;
            try
            {
                // Returns null when the query throws.
                res = DBComponent.DBComponent.Instance.GetProductVersion();
            }
            catch (Exception)
            { }
            return res;
        }

        public SmError CheckStoredProcedures(bool checkAll)
        {
            SmError err = SmError.Success;
            // The checker's bool result is mapped onto SmError; it is not wrapped in a try.
            bool res = Singleton<StoredProceduresChecker>.Instance.StartCheck(checkAll);
            if (!res)
            {
                err = SmError.Error;
            }
            return err;
        }

        #endregion

        #region Sql Server

        public int GetServerVersion(ServerInfo serverInfo)
        {
            int res = SQLExecutor.GetMajorServerVersion(serverInfo);
            return res;
        }
        public SmError CheckSqlServerAccount(ServerInfo si, out string errMsg)
        {
            // These SQL Server calls share the single _sqlServerInfoRetriever instance field.
            return _sqlServerInfoRetriever.CheckSqlServerAccount(si, out errMsg);
        }

        public SmError GetSqlServerInfo(ref ServerInfo serverInfo, bool checkDuplicating, out string errMsg)
        {
            // The overload with checkDuplicating calls GetSqlServerInfo; the one without it calls
            // CollectSqlServerInfo.
            return _sqlServerInfoRetriever.GetSqlServerInfo(ref serverInfo, checkDuplicating, out errMsg);
        }

        public SmError GetSqlServerInfo(ref ServerInfo serverInfo, out string errMsg)
        {
            return _sqlServerInfoRetriever.CollectSqlServerInfo(ref serverInfo, out errMsg);
        }

        public SmError GetSqlServerBackupPath(ServerInfo serverInfo, out string path)
        {
            SmError err = SmError.Success;
            path = String.Empty;
            try
            {
                // Unlike the other SQL Server calls here, GetBackupPath is called as a static
                // method; path stays String.Empty when it throws.
                path = SqlServerInfoRetriever.GetBackupPath(serverInfo);
            }
            catch (Exception)
            {
                err = SmError.Error;
            }
            return err;
        }

        public SmError SetBackupCompression(ServerInfo serverInfo, bool enable, out string errMsg)
        {
            return _sqlServerInfoRetriever.SetBackupCompression(serverInfo, enable, out errMsg);
        }


        public SmError DisablePoolingOptionParameter(ServerInfo serverInfo, out string errMsg)
        {
            return _sqlServerInfoRetriever.DisablePoolingOptionParameter(serverInfo, out errMsg);
        }

        public SmError GetSqlServerFoldersInfo(ServerInfo serverInfo, string rootFolder, bool listFiles, out ServerFolderInfo serverFolderInfo)
        {
            return _sqlServerInfoRetriever.GetServerFoldersInfo(serverInfo, rootFolder, listFiles, out serverFolderInfo);
        }

        public SmError GetAllFullBackupsInfoFromFile(
            ServerInfo serverInfo,
            string fileWithBackups,
            out List<FullBackupBlockInfo> resList,
            out string errMessage)
        {
            SmError err = SmError.Success;
            errMessage = null;
            resList = null;
            try
            {
                // A failure of any kind becomes Error, with the exception's message in errMessage
                // and resList left null.
                resList = BackupRestore.BackupRestore.GetAllFullBackupsInfoFromFile(
                    serverInfo,
                    fileWithBackups);
            }
            catch (Exception ex)
            {
                errMessage = ex.Message;
                err = SmError.Error;
            }

            return err;
        }

        #endregion

        public bool InstallOlaScripts(ServerInfo serverInfo, out OlaScriptsManager.OlaScriptsExistingTable scriptExistingTable, out List<OutputMessageInfo> outputMessages)
        {
            // A new OlaScriptManager bound to serverInfo is created for each install or reinstall
            // call.
            var olaScriptManager = new OlaScriptsManager.OlaScriptManager(serverInfo);
            bool isCompleted = olaScriptManager.InstallNeededScripts(out scriptExistingTable, out outputMessages);
            return isCompleted;
        }

        public bool ReinstallOlaScripts(ServerInfo serverInfo, out List<OutputMessageInfo> outputMessages)
        {
            var olaScriptManager = new OlaScriptsManager.OlaScriptManager(serverInfo);
            bool isCompleted = olaScriptManager.ReinstallScripts(out outputMessages);
            return isCompleted;
        }

        internal SmError EnumerateFolder(ServerInfo serverInfo, Connections.ConnectionInfo connection, string mask, out List<string> files, out string errorMessage)
        {
            // The folder methods forward to FileFolderHelpers, which fills the out values and
            // produces the status.
            SmError err = FileFolderHelpers.EnumerateFolder(serverInfo, connection, mask, out files, out errorMessage);
            return err;
        }

        internal SmError GetDatabaseNamesFromXmlRestorationPlanFile(ServerInfo serverInfo, Connections.ConnectionInfo connection, string xmlRestorationPlanFilename, out List<Tuple<string, string>> dbNames, out string errorMessage)
        {
            SmError err = FileFolderHelpers.GetDatabaseNamesFromXmlRestorationPlanFile(serverInfo, connection, xmlRestorationPlanFilename, out dbNames, out errorMessage);
            return err;
        }

        internal SmError TestFolderConnection(ServerInfo serverInfo, Connections.ConnectionInfo connection, out List<OutputMessageInfo> outputMessages)
        {
            SmError err = FileFolderHelpers.TestFolderConnection(serverInfo, connection, out outputMessages);
            return err;
        }
        /// <summary>
        /// Holds the running restore for each WCF session id; it is read and written only under
        /// _syncRestore.
        /// </summary>
        readonly Dictionary<string, BackupRestore.BackupRestore> _backupRestoreMap = new Dictionary<string, BackupRestore.BackupRestore>();
        readonly object _syncRestore = new object();
        /// <summary>
        /// Holds the SQL Server task executor for each session id, under _syncServerTasks. It is
        /// separate from the restore map, so a restore and a task can coexist in one session.
        /// </summary>
        readonly Dictionary<string, SQLServerTaskExecutor> _taskMap = new Dictionary<string, SQLServerTaskExecutor>();
        readonly object _syncServerTasks = new object();
        #region Constructor/Destructor
        /// <summary>
        /// The order matters. Logging comes first, so _log exists for the startup steps that
        /// receive it. The config DB path is set before every step that follows. Unfinished
        /// scenarios and 1C recovery actions are processed, then the config DB update runs with
        /// AddCreateBackupOfSysDbsScenario as its callback. The scheduler and event sender start
        /// after that, and CallbackManager, which GetCallBack needs, is assigned last.
        /// </summary>
        private ScriptManagerServerCore()
        {
            CreateLog();
            WinEventLogWriter.Instance.WriteEvent(SmError.Success, null, "ScriptManagerServerCore  started", EventLogEntryType.Information);

            // The running-scenario map is created here, before the scheduler starts, so it exists
            // before IsScenarioInWork or StartScenario can use it.
            _dictRunningScenarios = new Dictionary<int, ScriptExecutor.ScriptExecutor>();
            DBComponent.DBComponent.PathToDb = RegistryConfigReader.GetFullPathToConfigDb();
            ScenarioFinisher.FinishUnfinishedScenarios(_log);
            OneC.OneCRecoveryProcessor.ProcessRecoveryActions(_log);
            new ConfigDbUpdater(_log, AddCreateBackupOfSysDbsScenario).StartUpdate();
            var taskScheduler = TaskScheduler.Instance; //просто обращение к Instance запустит планировщик

            SelnorenEventSender.Instance.Start();

            CallbackManager = new CallbackManager();
        }

        /// <summary>
        /// If the logger cannot be obtained, a warning goes to the Windows event log and _log stays
        /// null.
        /// </summary>
        private void CreateLog()
        {
            _log = ScriptManager.Helpers.Singleton<SMLog>.Instance.GetLogger(LogType.Core, null);
            if (_log == null)
            {
                string msg = WinEventLogWriter.WINLOG_ERR_CORE_CREATE_LOG;
                WinEventLogWriter.Instance.WriteEvent(SmError.Error, null, msg, EventLogEntryType.Warning);
            }
            else
            {
                _log.Info("Starting ...");
            }
        }

        /// <summary>
        /// Scheduled starts pass forSchedule true and client-initiated operations pass false;
        /// CallbackManager picks the implementation accordingly.
        /// </summary>
        private IScriptManagerServerCallback GetCallBack(bool forSchedule)
        {
            IScriptManagerServerCallback callback = CallbackManager.GetCallbackImpl(forSchedule);
            return callback;
        }
        #endregion

        #region Variables

        /// <summary>
        /// Keyed by scenario id, and the dictionary object itself is the lock for all access to it.
        /// </summary>
        private readonly Dictionary<int, ScriptExecutor.ScriptExecutor> _dictRunningScenarios;
        private Logger _log;

        #endregion
        #region Singleton Variables

        /// <summary>
        /// Set once inside Instance while _syncRoot is held.
        /// </summary>
        private static ScriptManagerServerCore _instance;
        private static readonly object _syncRoot = new object();
        /// <summary>
        /// As a field initializer, it runs before the constructor body; the SQL Server info methods
        /// share this single retriever.
        /// </summary>
        SqlServerInfoRetriever _sqlServerInfoRetriever = new SqlServerInfoRetriever();

        #endregion
    }
}

/*
 * Exposes the server's operations to WCF clients by handing each call to the shared core
 * singleton, or for the notification operations to the notifications manager, and returning what
 * they answer unchanged: the same SmError, int, bool or string, with out and ref values filled by
 * the callee. Apart from the notification calls, Ping and the two operations that build no result,
 * no method adds logic of its own, so rules on input, errors and state all live in the core.
 * Several client-facing names differ from the core method they reach, for example IsAval calls
 * GetLicence and ExecuteScript calls ExecuteNonTScript. Clients that want progress messages first
 * register through SetCallBack, and notification clients through SetNotificationCallback.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;

using ScriptManagerServer.Core.Notifications;
using ScriptManagerServer.Core.ScriptManagerServerCore;
using ScriptManagerServer.Core.ScriptManagerServerCore.OlaScriptsManager;
using ScriptManagerServer.Core.SQLServerHelper;
using ScriptManagerServer.Core.Types;
using ScriptManagerServer.Core.Types.Connections;
using SmCore = ScriptManagerServer.Core.ScriptManagerServerCore.CoreClass.ScriptManagerServerCore;

#endregion

namespace ScriptManagerServer
{
    /// <summary>
    /// The WCF service: one instance a client session (the core keys running work by the session id),
    /// each operation handed on to the core under the name the core uses. Calls of one session may run
    /// side by side, so that a cancel reaches a task the same session started.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession,
        ConcurrencyMode = ConcurrencyMode.Multiple,
        UseSynchronizationContext = false)]
    class ScriptManagerServerService : IScriptManagerServer, IScriptManagerNotifications
    {
        /// <summary>
        /// The only field: every session instance reads the same core object, so servers,
        /// scenarios, running tasks and callbacks are shared by all clients, and this class keeps
        /// no state of its own between calls.
        /// </summary>
        private readonly SmCore _core = SmCore.Instance;

        #region Callback Session

        /// <summary>
        /// Neither this method nor ClearCallback passes a channel or id, so which client is added
        /// or removed is settled inside the core's callback manager; the two form a pair over the
        /// same manager.
        /// </summary>
        public void SetCallBack()
        {
            _core.CallbackManager.AddCallback();
        }

        public void ClearCallback()
        {
            _core.CallbackManager.RemoveCallback();
        }

        #endregion

        #region Server and connection management

        public SmError GetServerList(out List<ServerInfo> res)
        {
            return _core.GetServerList(out res);
        }

        /// <summary>
        /// The new server's id travels back to the client through the ref parameter; the value the
        /// client sent in is also handed to the core.
        /// </summary>
        public SmError AddNewServer(ServerInfo serverInfo, ref int serverId)
        {
            return _core.AddNewServer(serverInfo, ref serverId);
        }

        /// <summary>
        /// The ref ServerInfo is passed to the core by value, so changes the core makes to fields
        /// of this object go back to the client, but the core cannot swap in another object.
        /// </summary>
        public SmError UpdateSqlExtensionFiles(ref ServerInfo serverInfo)
        {
            return _core.UpdateSqlExtensionFiles(serverInfo);
        }

        /// <summary>
        /// Unlike UpdateSqlExtensionFiles, the ServerInfo goes on by ref, so whatever object the
        /// core leaves in serverInfo is what the client receives; the bool is the core's GetLicence
        /// result.
        /// </summary>
        public bool IsAval(ref ServerInfo serverInfo)
        {
            return _core.GetLicence(ref serverInfo);
        }

        /// <summary>
        /// Returns the core's int code as it stands, not an SmError; messages gathered while the
        /// core checks str come back to the client.
        /// </summary>
        public int IsVal(ServerInfo serverInfo, string str, out List<OutputMessageInfo> messages)
        {
            return _core.IsSerialValid(serverInfo, str, out messages);
        }

        /// <summary>
        /// The online flag and the three strings reach the core's Activate unchanged and in the
        /// same order; its int result is returned as it stands.
        /// </summary>
        public int IsAct(ServerInfo serverInfo, bool online, string str, string str2, string str3, out List<OutputMessageInfo> messages)
        {
            return _core.Activate(serverInfo, online, str, str2, str3, out messages);
        }

        /// <summary>
        /// Forwards to the core's ExtendTrial; the int result is passed through without change.
        /// </summary>
        public int Et(ServerInfo serverInfo, string str)
        {
            return _core.ExtendTrial(serverInfo, str);
        }

        /// <summary>
        /// si is ref in the contract but goes to the core by value, so only changes to its fields
        /// return to the client; err and the messages come straight from the core.
        /// </summary>
        public SmError Refresh(ref ServerInfo si, string str, out int err, out List<OutputMessageInfo> messages)
        {
            return _core.RefreshSelnorenLicence(si, str, out err, out messages);
        }

        public int GetServerRequestString(ServerInfo serverInfo, string str, out string str2, out List<OutputMessageInfo> messages)
        {
            return _core.GetServerRequestString(serverInfo, str, out str2, out messages);
        }

        /// <summary>
        /// Forwards to the core's Deactivate; str2 and the messages are whatever the core sets.
        /// </summary>
        public int IsDct(ServerInfo serverInfo, bool isOnline, string str, out string str2, out List<OutputMessageInfo> messages)
        {
            return _core.Deactivate(serverInfo, isOnline, str, out str2, out messages);
        }

        public SmError UpdateServer(ServerInfo serverInfo)
        {
            return _core.UpdateServer(serverInfo);
        }

        public SmError GetServerInfo(int serverId, out ServerInfo serverInfo)
        {
            return _core.GetServerInfo(serverId, out serverInfo);
        }

        /// <summary>
        /// dateFrom is passed as given; which rows count as after it is decided by the core.
        /// </summary>
        public SmError GetDatabaseSizeHistoryChanges(int serverId, string dbName, DateTime dateFrom, out List<DbSizeInfo> dbSizeHistory)
        {
            return _core.GetDatabaseSizeHistoryChanges(serverId, dbName, dateFrom, out dbSizeHistory);
        }

        public SmError GetDatabaseChangeSizeStats(int serverId, string dbName, out DbSizeInfo statsSizeChangesInfo)
        {
            return _core.GetDatabaseChangeSizeStats(serverId, dbName, out statsSizeChangesInfo);
        }

        public SmError GetOnlineUserDatabaseList(ServerInfo serverInfo, out List<DbServerSizeInfo> databases, out string errMsg)
        {
            return _core.GetOnlineUserDatabaseList(serverInfo, out databases, out errMsg);
        }

        public SmError GetDbList(ServerInfo serverInfo, DatabaseStatusQuery dbStatusQuery, out List<DbServerSizeInfo> lstRes, out string errMsg)
        {
            return _core.GetDbList(serverInfo, dbStatusQuery, out lstRes, out errMsg);
        }

        public SmError DeleteServer(int serverId)
        {
            return _core.DeleteServer(serverId);
        }

        public ConnectionStatus GetServerConnectionStatus(ServerInfo serverInfo, out string errDescription)
        {
            return _core.GetServerConnectionStatus(serverInfo, out errDescription);
        }

        /// <summary>
        /// count is ref, so the client's starting value reaches the core and the core's final value
        /// goes back.
        /// </summary>
        public SmError GetActivatedMaintenancePolicies(int serverId, ref int count)
        {
            return _core.GetActivatedMaintenancePolicies(serverId, ref count);
        }

        public SmError GetMaintenancePolicyList(int serverId, out List<MaintenancePolicyInfo> lstPolicies)
        {
            return _core.GetMaintenancePolicyList(serverId, out lstPolicies);
        }

        public SmError GetMaintenancePolicyInfoByScenarioId(int scenarioId, out MaintenancePolicyInfo mpInfo)
        {
            return _core.GetMaintenancePolicyInfoByScenarioId(scenarioId, out mpInfo);
        }

        /// <summary>
        /// The policy is copied to destServer by the core; the new policy and any error text both
        /// return through out parameters.
        /// </summary>
        public SmError CopyMaintenancePolicyToOtherServer(MaintenancePolicyInfo scrPolicy, ServerInfo destServer, out MaintenancePolicyInfo newPolicy, out string errorMessage)
        {
            return _core.CopyMaintenancePolicyToOtherServer(scrPolicy, destServer, out newPolicy, out errorMessage);
        }

        public SmError AddMaintenancePolicy(MaintenancePolicyInfo mpi, out int mpiId)
        {
            return _core.AddMaintenancePolicy(mpi, out mpiId);
        }

        public SmError UpdateMaintenancePolicy(MaintenancePolicyInfo mpi)
        {
            return _core.UpdateMaintenancePolicy(mpi);
        }

        public SmError DeleteMaintenancePolicy(int mpId)
        {
            return _core.DeleteMaintenancePolicy(mpId);
        }

        /// <summary>
        /// Cloning is done by the core; the client receives the copy the core builds.
        /// </summary>
        public MaintenancePolicyInfo CloneMaintenancePolicyInfo(MaintenancePolicyInfo mpInfo)
        {
            return _core.CloneMaintenancePolicyInfo(mpInfo);
        }

        public SmError GetConnectionsList(out List<ConnectionInfo> connections)
        {
            return _core.GetConnectionsList(out connections);
        }

        public SmError AddNewConnection(ConnectionInfo connectionInfo, ref int connectionId)
        {
            return _core.AddNewConnection(connectionInfo, ref connectionId);
        }

        public SmError UpdateConnectionInfo(ConnectionInfo connectionInfo)
        {
            return _core.UpdateConnectionInfo(connectionInfo);
        }

        /// <summary>
        /// Besides its SmError, the core reports the task names and maintenance policies that use
        /// the connection and the outcome of revoking the remote storage.
        /// </summary>
        public SmError DeleteConnectionInfo(int connectionId, out List<String> usedTaskNames, out List<MaintenancePolicyServerNameInfo> usedMaintenancePoliciesInfo, out RemoteStorageRevokeResult revokeResult)
        {
            return _core.DeleteConnectionInfo(connectionId, out usedTaskNames, out usedMaintenancePoliciesInfo, out revokeResult);
        }

        public SmError GetMPBackupCopyingParams(int maintenancePolicyId, out List<MPBackupCopyingParamsInfo> mpCopyingParamsList)
        {
            return _core.GetMPBackupCopyingParams(maintenancePolicyId, out mpCopyingParamsList);
        }

        public SmError AddNewBackupCopyingParamInfo(MPBackupCopyingParamsInfo pramsInfo, ref int newObjId)
        {
            return _core.AddNewBackupCopyingParamInfo(pramsInfo, ref newObjId);
        }

        public SmError UpdateBackupCopyingParamInfo(MPBackupCopyingParamsInfo pramsInfo)
        {
            return _core.UpdateBackupCopyingParamInfo(pramsInfo);
        }

        public SmError DeleteBackupCopyingParamInfo(int paramsId)
        {
            return _core.DeleteBackupCopyingParamInfo(paramsId);
        }

        /// <summary>
        /// The connection is ref in both the contract and the core call, so the core may return an
        /// updated or different ConnectionInfo to the client.
        /// </summary>
        public SmError TestRemoteStorageConnection(ref ConnectionInfo connectionInfo, out string message)
        {
            return _core.TestRemoteStorageConnection(ref connectionInfo, out message);
        }

        /// <summary>
        /// localOnly is forwarded unchanged; result and detail describe what the core did.
        /// </summary>
        public SmError DisconnectRemoteStorage(ref ConnectionInfo connectionInfo, bool localOnly, out RemoteStorageRevokeResult result, out string detail)
        {
            return _core.DisconnectRemoteStorage(ref connectionInfo, localOnly, out result, out detail);
        }

        public SmError GetBackupFolderAccessInfo(ServerInfo serverInfo, string backupPath, out bool isLocal, out string suggestedServiceSidePath, out string errorMessage)
        {
            return _core.GetBackupFolderAccessInfo(serverInfo, backupPath, out isLocal, out suggestedServiceSidePath, out errorMessage);
        }

        public SmError CheckBackupFolderAccess(ServerInfo serverInfo, MaintenancePolicyInfo mpInfo, out string message)
        {
            return _core.CheckBackupFolderAccess(serverInfo, mpInfo, out message);
        }

        #endregion

        #region 1C platform management

        /// <summary>
        /// No server argument: the list comes from the core as a whole.
        /// </summary>
        public SmError Get1CPlatforms(out List<OneCPlatformInfo> platforms)
        {
            return _core.Get1CPlatforms(out platforms);
        }

        public SmError Test1CUploadTask(TaskInfo taskInfo, out List<OutputMessageInfo> messages)
        {
            return _core.Test1CUploadTask(taskInfo, out messages);
        }

        #endregion

        #region Configurations

        #region Scenario

        public SmError GetScenarioList(int maintenancePolicyId, out List<ScenarioInfo> lstScenarios)
        {
            return _core.GetScenarioList(maintenancePolicyId, out lstScenarios);
        }

        /// <summary>
        /// The client-facing name differs: the answer is the core's IsScenarioInWork for this id.
        /// </summary>
        public bool IsScenarioStarted(int scenarioId)
        {
            return _core.IsScenarioInWork(scenarioId);
        }

        /// <summary>
        /// Started by hand from a client: progress goes to the callbacks, so the call returns at once.
        /// </summary>
        public bool StartScenario(int scenarioId)
        {
            // The core's error text lands here and is not returned, so a client that gets false
            // cannot learn from this call why the start failed.
            string errorMessage;
            // The two flags are fixed for every client start; only scenarioId comes from the
            // caller.
            return _core.StartScenario(scenarioId, false, true, out errorMessage);
        }

        /// <summary>
        /// Cancelling also goes through the shared core, so a scenario started by another session
        /// can be reached by its id.
        /// </summary>
        public bool CancelScenario(int scenarioId)
        {
            return _core.CancelScenario(scenarioId);
        }

        /// <summary>
        /// addCreateXmlPlanTasksIfNeeded is passed through; whether extra tasks are added is
        /// decided in the core.
        /// </summary>
        public SmError GetScenarioTasks(int scenarioId, bool addCreateXmlPlanTasksIfNeeded, out List<ScenarioTasksInfo> lstRes)
        {
            return _core.GetScenarioTasks(scenarioId, addCreateXmlPlanTasksIfNeeded, out lstRes);
        }

        public SmError GetActivatedBackupCopyingTaskCount(int mpId, out int tasksCount)
        {
            return _core.GetActivatedBackupCopyingTaskCount(mpId, out tasksCount);
        }

        public SmError UpdateScenarioInfo(ref ScenarioInfo scenarioInfo, List<ScenarioTasksInfo> lstScenarioTasks, ScheduleInfo scheduleInfo)
        {
            return _core.UpdateScenarioInfo(ref scenarioInfo, lstScenarioTasks, scheduleInfo);
        }

        public SmError DeleteScenario(int scenarioId, out string taskName)
        {
            return _core.DeleteScenario(scenarioId, out taskName);
        }

        #endregion

        #region Tasks

        /// <summary>
        /// The contract name differs from the core's: the script, its code page and ext go to
        /// ExecuteNonTScript, whose output messages are returned.
        /// </summary>
        public SmError ExecuteScript(ServerInfo serverInfo, int codePage, string script, string ext, out List<OutputMessageInfo> outputMessages)
        {
            return _core.ExecuteNonTScript(serverInfo, codePage, script, ext, out outputMessages);
        }

        public SmError GetExecuteScenarioTaskName(int scenarioId, int curTaskId, out string taskName)
        {
            return _core.GetExecuteScenarioTaskName(scenarioId, curTaskId, out taskName);
        }

        /// <summary>
        /// The list of ids is handed over unchanged; how the core treats null or empty is its own.
        /// </summary>
        public SmError GetAllTasks(List<Int32> ids, out List<TaskInfo> lstRes)
        {
            return _core.GetAllTasks(ids, out lstRes);
        }

        public SmError GetBackupTask(BackupType bt, out TaskInfo resTaskInfo)
        {
            return _core.GetBackupTask(bt, out resTaskInfo);
        }

        public SmError GetScenariosCountForTask(int taskId, bool checkStandaloneOnly, out int count)
        {
            return _core.GetScenariosCountForTask(taskId, checkStandaloneOnly, out count);
        }

        /// <summary>
        /// taskInfo is ref, so the core can return the stored task, with whatever fields it sets,
        /// to the client.
        /// </summary>
        public SmError AddTask(ref TaskInfo taskInfo)
        {
            return _core.AddTask(ref taskInfo);
        }

        public SmError DeleteTask(int taskId)
        {
            return _core.DeleteTask(taskId);
        }

        /// <summary>
        /// As with AddTask, the updated TaskInfo comes back through the ref parameter.
        /// </summary>
        public SmError UpdateTask(ref TaskInfo taskInfo)
        {
            return _core.UpdateTask(ref taskInfo);
        }

        /// <summary>
        /// Both folder names reach the core unchanged and in the order given.
        /// </summary>
        public SmError UpdateTasksFolderName(string prevName, string newName)
        {
            return _core.UpdateTasksFolderName(prevName, newName);
        }

        public SmError GetTaskHierarchyInfo(int taskId, out List<TaskHierarchyInfo> lstRes)
        {
            return _core.GetTaskHierarchyInfo(taskId, out lstRes);
        }

        public string GetTasksSystemFolderName()
        {
            return _core.GetTasksSystemFolderName();
        }

        #endregion

        #region Schedule

        public SmError GetScheduleInfo(int objectId, ScheduleObjectType objectType, out ScheduleInfo scheduleInfo)
        {
            return _core.GetScheduleInfo(objectId, objectType, out scheduleInfo);
        }

        /// <summary>
        /// Takes no argument: every schedule the core holds is reloaded, not those of one session.
        /// </summary>
        public SmError ReloadAllSchedules()
        {
            return _core.ReloadAllSchedules();
        }

        public SmError ReplaceSchedule(ScheduleInfo scheduleInfo)
        {
            return _core.ReplaceSchedule(scheduleInfo);
        }

        #endregion

        #endregion

        #region Scenario History

        /// <summary>
        /// dtFrom and dtTo may be null; they reach the core as given, so the meaning of a missing
        /// bound is the core's.
        /// </summary>
        public SmError GetServiceLogHistory(int serverId, int scenarioId, DateTime? dtFrom, DateTime? dtTo, out List<ScenarioServiceLogItem> lstRes)
        {
            return _core.GetServiceLogHistory(serverId, scenarioId, dtFrom, dtTo, out lstRes);
        }

        /// <summary>
        /// Three results come back together from one core call: today's count, today's error count
        /// and the last failed scenario of today.
        /// </summary>
        public SmError GetServiceLogHistoryForServer(int serverId, out int todayScenariosCount, out int todayErrorScenariosCount, out ScenarioServiceLogItem lastErrorScenarioForToday)
        {
            return _core.GetServiceLogHistoryForServer(serverId, out todayScenariosCount, out todayErrorScenariosCount, out lastErrorScenarioForToday);
        }

        public SmError GetScenarioServiceLogItem(int execRowId, out ScenarioServiceLogItem serviceLogItem)
        {
            return _core.GetScenarioServiceLogItem(execRowId, out serviceLogItem);
        }

        public SmError GetTaskServiceLogItems(int execRowId, out List<TaskServiceLogItem> lstRes)
        {
            return _core.GetTaskServiceLogItems(execRowId, out lstRes);
        }

        /// <summary>
        /// execRowId, taskLineNumber and dbName together pick the output; the core resolves them.
        /// </summary>
        public SmError GetTaskOutput(int execRowId, int taskLineNumber, string dbName, out TaskOutputInfo result)
        {
            return _core.GetTaskOutput(execRowId, taskLineNumber, dbName, out result);
        }

        public SmError GetTaskServiceLogItem(int execTaskRowId, out TaskServiceLogItem taslLogItem)
        {
            return _core.GetTaskServiceLogItem(execTaskRowId, out taslLogItem);
        }

        public SmError GetLastServiceLogItemForScenario(int scenarioId, out ScenarioServiceLogItem lastItem)
        {
            return _core.GetLastServiceLogItemForScenario(scenarioId, out lastItem);
        }

        public SmError GetDatabaseServiceLogItems(int mpId, string dbName, DateTime? dtFrom, DateTime? dtTo, out List<DatabaseServiceLogItem> res)
        {
            return _core.GetDatabaseServiceLogItems(mpId, dbName, dtFrom, dtTo, out res);
        }

        #endregion

        #region Settings

        /// <summary>
        /// The language is set on the shared core, so it affects every session and, through
        /// StringInfo.Value, which texts are returned.
        /// </summary>
        public void SetGuiLanguage(LanguageCode languageCode)
        {
            _core.SetGuiLanguage(languageCode);
        }

        public LanguageCode GetGuiLanguage()
        {
            return _core.GetGuiLanguage();
        }

        /// <summary>
        /// The client-facing name differs from the core's GetInstallationPath.
        /// </summary>
        public string GetInstallPath()
        {
            return _core.GetInstallationPath();
        }

        public string GetServerSideFolder()
        {
            return _core.GetServerSideFolder();
        }

        /// <summary>
        /// The name is kept as the core spells it.
        /// </summary>
        public string GetSeriveUsername()
        {
            return _core.GetSeriveUsername();
        }

        /// <summary>
        /// Same core call as GetVersionFromDb further down.
        /// </summary>
        public string GetProductVersionFromDb()
        {
            return _core.GetProductVersionFromDb();
        }

        /// <summary>
        /// All three results are out parameters set by the core; the SmError tells whether they
        /// hold anything.
        /// </summary>
        public SmError CheckUpdate(out string newVer, out string changeList, out string urlToSetup)
        {
            return _core.CheckUpdate(out newVer, out changeList, out urlToSetup);
        }

        public SmError GetCommonStats(out int serversCount, out int policiesCount, out int scenariosCount)
        {
            return _core.GetCommonStats(out serversCount, out policiesCount, out scenariosCount);
        }

        /// <summary>
        /// The settings to test come from the client, not from those stored.
        /// </summary>
        public SmError TestSmtpAccount(SettingsInfo settings, string message, string body, out string err)
        {
            return _core.TestSmtpAccount(settings, message, body, out err);
        }

        public SmError GetSettings(out SettingsInfo settings)
        {
            return _core.GetSettings(out settings);
        }

        public SmError UpdateSettings(SettingsInfo settings)
        {
            return _core.UpdateSettings(settings);
        }

        #endregion

        #region Server Side

        #region Refreshers for Configuration settings

        /// <summary>
        /// Returns both the refreshed disk list and error text, unlike
        /// GetDisksInformationFromConfigDbOnly, which has no error text.
        /// </summary>
        public SmError RefreshDisksInfoForServer(ServerInfo serverInfo, out List<LogicalDisksInfo> lstRes, out string errMsg)
        {
            return _core.RefreshDisksInfoForServer(serverInfo, out lstRes, out errMsg);
        }

        public SmError GetDisksInformationFromConfigDbOnly(ServerInfo serverInfo, out List<LogicalDisksInfo> resList)
        {
            return _core.GetDisksInformationFromConfigDbOnly(serverInfo, out resList);
        }

        public SmError GetDisksInformation(ServerInfo serverInfo, out List<LogicalDisksInfo> resList, out string errMsg)
        {
            return _core.GetDisksInformation(serverInfo, out resList, out errMsg);
        }

        /// <summary>
        /// saveSizeInfoToConfigDb is forwarded, so one call can both read the database and record
        /// its size.
        /// </summary>
        public SmError GetFullDbInfo(ServerInfo serverInfo, string dbName, bool saveSizeInfoToConfigDb, out DbServerFullInfo dbFullInfo, out string errDescription)
        {
            return _core.GetFullDbInfo(serverInfo, dbName, saveSizeInfoToConfigDb, out dbFullInfo, out errDescription);
        }

        public SmError GetDatabasesStatusesList(ServerInfo serverInfo, out List<DbServerStatusInfo> databasesInfo)
        {
            return _core.GetDatabasesStatusesList(serverInfo, out databasesInfo);
        }

        public SmError UpdateDisksInformation(ServerInfo serverInfo, List<LogicalDisksInfo> disksInfo)
        {
            return _core.UpdateDisksInformation(serverInfo, disksInfo);
        }

        /// <summary>
        /// The core method is spelled differently; the call is the same.
        /// </summary>
        public SmError RefreshDatabasesSizeInfoForServer(ServerInfo serverInfo, out List<DbSizeInfo> lstRes)
        {
            return _core.RefresfDatabasesSizeInfoForServer(serverInfo, out lstRes);
        }

        public SmError GetDbNamesFromServer(ServerInfo serverInfo, DatabaseStatusQuery dbStatusQuery, out List<string> dbNames, out string errorMessage)
        {
            return _core.GetDbNamesFromServer(serverInfo, dbStatusQuery, out dbNames, out errorMessage);
        }

        #endregion

        /// <summary>
        /// Returns the core's int as it is; no SmError accompanies it.
        /// </summary>
        public int GetServerVersion(ServerInfo serverInfo)
        {
            return _core.GetServerVersion(serverInfo);
        }

        public SmError CheckSqlServerAccount(ServerInfo si, out string errMsg)
        {
            return _core.CheckSqlServerAccount(si, out errMsg);
        }

        public SmError GetSqlServerInfo(ref ServerInfo serverInfo, bool checkDuplicating, out string errMsg)
        {
            return _core.GetSqlServerInfo(ref serverInfo, checkDuplicating, out errMsg);
        }

        /// <summary>
        /// WCF does not allow two operations with one name, so this second contract name reaches
        /// the core overload without checkDuplicating.
        /// </summary>
        public SmError GetSqlServerInfo2(ref ServerInfo serverInfo, out string errMsg)
        {
            return _core.GetSqlServerInfo(ref serverInfo, out errMsg);
        }

        /// <summary>
        /// The path is whatever the core reports for that server.
        /// </summary>
        public SmError GetSqlServerBackupPath(ServerInfo serverInfo, out string path)
        {
            return _core.GetSqlServerBackupPath(serverInfo, out path);
        }

        public SmError SetBackupCompression(ServerInfo serverInfo, bool enable, out string errMsg)
        {
            return _core.SetBackupCompression(serverInfo, enable, out errMsg);
        }

        public SmError DisablePoolingOptionParameter(ServerInfo serverInfo, out string errMsg)
        {
            return _core.DisablePoolingOptionParameter(serverInfo, out errMsg);
        }

        /// <summary>
        /// Asked for by a client: every registered server is checked.
        /// </summary>
        public SmError CheckStoredProcedures()
        {
            // The argument true is fixed here; a client cannot pass another value.
            return _core.CheckStoredProcedures(true);
        }

        public SmError GetSqlServerFoldersInfo(ServerInfo serverInfo, string rootFolder, bool listFiles, out ServerFolderInfo serverFolderInfo)
        {
            return _core.GetSqlServerFoldersInfo(serverInfo, rootFolder, listFiles, out serverFolderInfo);
        }

        public SmError GetAllFullBackupsInfoFromFile(ServerInfo serverInfo, string fileWithBackups, out List<FullBackupBlockInfo> resList, out string errMessage)
        {
            return _core.GetAllFullBackupsInfoFromFile(serverInfo, fileWithBackups, out resList, out errMessage);
        }

        /// <summary>
        /// restoreDate may be null and fullBackupFileInfo is passed as given; both are checked, if
        /// at all, in the core.
        /// </summary>
        public SmError RestoreBackup(ServerInfo serverInfo, string dbSource, string dbDestination, DateTime? restoreDate, bool checkRestoredDb, BackupFileInfo fullBackupFileInfo)
        {
            return _core.RestoreBackup(serverInfo, dbSource, dbDestination, restoreDate, checkRestoredDb, fullBackupFileInfo);
        }

        /// <summary>
        /// No id or session is passed, so which restore stops is decided by the core.
        /// </summary>
        public void StopBackupRestore()
        {
            _core.StopBackupRestore();
        }

        public SmError ApplyRecoveryModel(ServerInfo serverInfo, bool fullModel, string dbName, out List<OutputMessageInfo> allOutputMessages)
        {
            return _core.ApplyRecoveryModel(serverInfo, fullModel, dbName, out allOutputMessages);
        }

        public SmError ResetAutoCloseProperty(ServerInfo serverInfo, string dbName, out List<OutputMessageInfo> allOutputMessages)
        {
            return _core.ResetAutoCloseProperty(serverInfo, dbName, out allOutputMessages);
        }

        public SmError CreateFullDatabaseBackup(ServerInfo serverInfo, string dbName, MaintenancePolicyInfo maintenancePolicyInfo, string fileNameTemplate, out List<OutputMessageInfo> allOutputMessages, BackupCompressionFlag backupCompressionFlag)
        {
            return _core.CreateFullDatabaseBackup(serverInfo, dbName, maintenancePolicyInfo, fileNameTemplate, out allOutputMessages, backupCompressionFlag);
        }

        /// <summary>
        /// A second contract name for the other core overload, which takes copyOnlyBackup and
        /// checkBackup instead of returning output messages.
        /// </summary>
        public SmError CreateFullDatabaseBackup2(ServerInfo serverInfo, string dbName, MaintenancePolicyInfo maintenancePolicyInfo, string fileNameTemplate, bool copyOnlyBackup, bool checkBackup, BackupCompressionFlag backupCompressionFlag)
        {
            return _core.CreateFullDatabaseBackup(serverInfo, dbName, maintenancePolicyInfo, fileNameTemplate, copyOnlyBackup, checkBackup, backupCompressionFlag);
        }

        public SmError ExecuteSqlServerTask(ServerInfo serverInfo, MaintenancePolicyInfo policyInfo, TaskInfo taskInfo, string dbName)
        {
            return _core.ExecuteSqlServerTask(serverInfo, policyInfo, taskInfo, dbName);
        }

        public SmError GetRestoreScriptUsingRestorationPlan(ServerInfo serverInfo, TaskInfo taskInfo, out string script, out string errorMessage)
        {
            return _core.GetRestoreScriptUsingRestorationPlan(serverInfo, taskInfo, out script, out errorMessage);
        }

        /// <summary>
        /// Takes no id, like StopBackupRestore; the core decides which task is cancelled.
        /// </summary>
        public void CancelSqlServerTask()
        {
            _core.CancelSqlServerTask();
        }

        #region Ola.hallengren Scripts

        /// <summary>
        /// Returns the core's bool together with the table of existing scripts and the output
        /// messages.
        /// </summary>
        public bool InstallOlaScripts(ServerInfo serverInfo, out OlaScriptsExistingTable scriptExistingTable, out List<OutputMessageInfo> outputMessages)
        {
            return _core.InstallOlaScripts(serverInfo, out scriptExistingTable, out outputMessages);
        }

        public bool ReinstallOlaScripts(ServerInfo serverInfo, out List<OutputMessageInfo> outputMessages)
        {
            return _core.ReinstallOlaScripts(serverInfo, out outputMessages);
        }

        #endregion

        /// <summary>
        /// mask is forwarded unchanged to the core, which enumerates the folder of the given
        /// connection.
        /// </summary>
        public SmError EnumerateFolder(ServerInfo serverInfo, ConnectionInfo connection, string mask, out List<string> files, out string errorMessage)
        {
            return _core.EnumerateFolder(serverInfo, connection, mask, out files, out errorMessage);
        }

        public SmError GetDatabaseNameFromXmlRestorationPlanFile(ServerInfo serverInfo, ConnectionInfo connection, string xmlRestorationPlanFilename, out List<Tuple<string, string>> dbNames, out string errorMessage)
        {
            // The client-facing name is singular while the core method is plural; each tuple is
            // passed back as the core builds it.
            return _core.GetDatabaseNamesFromXmlRestorationPlanFile(serverInfo, connection, xmlRestorationPlanFilename, out dbNames, out errorMessage);
        }

        public SmError TestFolderConnection(ServerInfo serverInfo, ConnectionInfo connection, out List<OutputMessageInfo> outputMessages)
        {
            return _core.TestFolderConnection(serverInfo, connection, out outputMessages);
        }

        /// <summary>
        /// Returns the core's PerformOneTimeProceduresInfo directly, with no SmError.
        /// </summary>
        public PerformOneTimeProceduresInfo NeedPerformOneTimeProcedures(ServerInfo serverInfo, List<String> dbNameList, SelnorenRecoveryModel mpRecoveryModel, bool needCheckOlaProcedures)
        {
            return _core.NeedPerformOneTimeProcedures(serverInfo, dbNameList, mpRecoveryModel, needCheckOlaProcedures);
        }

        #endregion

        #region Chat

        /// <summary>
        /// getLastMessagesCount is passed through; the core decides how many messages are returned.
        /// </summary>
        public SmError GetChatMessages(int getLastMessagesCount, out List<ChatMessage> lstMessages)
        {
            return _core.GetChatMessages(getLastMessagesCount, out lstMessages);
        }

        public SmError AddChatHistoryMessage(ChatMessage chatMessage)
        {
            return _core.AddChatHistoryMessage(chatMessage);
        }

        public SmError MarkAllMessagesAsRead()
        {
            return _core.MarkAllMessagesAsRead();
        }

        #endregion

        /// <summary>
        /// Answers after delaySeconds; with needOutput it also tells the caller's callback that it was
        /// pinged.
        /// </summary>
        public void Ping(int delaySeconds = 0, bool needOutput = false)
        {
            // Only a positive delay waits; zero or a negative value answers at once. With
            // delaySeconds 3 the call blocks this call's thread for three seconds, while other
            // calls of the same session can still run.
            if (delaySeconds > 0)
            {
                Thread.Sleep(TimeSpan.FromSeconds(delaySeconds));
            }
            if (needOutput)
            {
                // OperationContext.Current belongs to this call, so the message goes to the
                // caller's own callback channel, whether or not SetCallBack was called; needOutput
                // false skips it.
                OperationContext.Current.GetCallbackChannel<IScriptManagerServerCallback>().MessageOutput("Ping", false);
            }
        }

        #region Test render code dotfuscated

        public void GenerateException()
        {
            // A FaultException reaches the client as a SOAP fault and leaves the session channel
            // usable, unlike other exception types.
            throw new FaultException("GenerateException");
        }

        /// <summary>
        /// The body is empty; the parameter puts SelnorenRecoveryModel into the contract, so its
        /// type appears in the service metadata.
        /// </summary>
        public void MethodForGenerationTypes(SelnorenRecoveryModel recoveryModel)
        {
        }

        #endregion

        #region IScriptManagerNotifications

        public LanguageCode GetUiLanguage()
        {
            // The notifications contract reads the same language as GetGuiLanguage, from the
            // shared core.
            return _core.GetGuiLanguage();
        }

        public SmError SetNotificationCallback()
        {
            // Notification callbacks are held by the notifications manager singleton, apart from
            // the core's callback manager that SetCallBack uses.
            return NotificationsManager.Instance.AddNotificationCallback();
        }

        public SmError ClearNotificationCallback()
        {
            // The pair to SetNotificationCallback, on the same manager.
            return NotificationsManager.Instance.RemoveNotificationCallback();
        }

        public SmError GetUnreadInfoStats(out UnreadNotificationsStat stats)
        {
            // Counts come from the notifications manager, not from the core.
            return NotificationsManager.Instance.GetUnreadInfoStats(out stats);
        }

        public SmError GetAllNotifications(out List<NotificationInfo> allNotifications)
        {
            return NotificationsManager.Instance.GetAllNotifications(out allNotifications);
        }

        public SmError DeleteNotification(int notifId)
        {
            // notifId is passed to the notifications manager, which deletes the entry.
            return NotificationsManager.Instance.DeleteNotification(notifId);
        }

        /// <summary>
        /// The agent calls it to keep its session (and so its callback channel) alive.
        /// </summary>
        public void PingNotificationService()
        {
        }

        public string GetVersionFromDb()
        {
            // Same core call as GetProductVersionFromDb, under the notifications contract.
            return _core.GetProductVersionFromDb();
        }

        #endregion
    }
}

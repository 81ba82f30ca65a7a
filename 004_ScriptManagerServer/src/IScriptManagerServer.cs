/*
 * Defines a WCF duplex service contract and the callback contract paired with it. A client calls
 * IScriptManagerServer for servers, connections, maintenance policies, scenarios, tasks,
 * schedules, logs, settings and SQL Server work, and the service calls back on
 * IScriptManagerServerCallback. The contract requires a session and names the callback interface,
 * so every client connection has its own session and its own callback channel. Most operations
 * return SmError and pass their data back through out or ref parameters, while a few return bool,
 * int or the data itself. Scenario, backup, restore and extension-update work is reported through
 * groups of one-way callbacks.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.ServiceModel;

using ScriptManagerServer.Core;
using ScriptManagerServer.Core.ScriptManagerServerCore;
using ScriptManagerServer.Core.SQLServerHelper;
using ScriptManagerServer.Core.Types;
using ScriptManagerServer.Core.Types.Connections;
using ScriptManagerServer.Core.ScriptManagerServerCore.OlaScriptsManager;

#endregion

namespace ScriptManagerServer
{
    #region Callback

    /// <summary>
    /// Operations the service calls on the client. Every member is one-way, so each returns void
    /// and the service does not wait for the client to handle the message; exceptions thrown in the
    /// client's handler are not sent back. The scenario members share scenatioId, and the task
    /// members add taskId and LineNumber, so together they identify one task line in a running
    /// scenario.
    /// </summary>
    public interface IScriptManagerServerCallback
    {
        [OperationContract(IsOneWay = true)]
        void MessageOutput(string message, bool isError);

        [OperationContract(IsOneWay = true)]
        void SqlTaskExecutionFinished(SmError error);

        [OperationContract(IsOneWay = true)]
        void ScenarioStarted(int scenatioId);

        [OperationContract(IsOneWay = true)]
        void TaskStarted(int scenatioId, int taskId, int LineNumber);

        [OperationContract(IsOneWay = true)]
        void TaskOutput(int scenatioId, int taskId, int LineNumber, string msg, bool isError);

        /// <summary>
        /// TaskDbStarted and TaskDbCompletion add dbName to the task-line key, so a task line can
        /// report start and result separately for each named database.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void TaskDbStarted(int scenatioId, int taskId, int LineNumber, string dbName);

        [OperationContract(IsOneWay = true)]
        void TaskDbCompletion(int scenatioId, int taskId, int LineNumber, string dbName, SmError errorCode);

        /// <summary>
        /// TaskCompletion and ScenarioCompletion carry both an SmError code and free errorText, so
        /// the client gets the code and a readable message in one call.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void TaskCompletion(int scenatioId, int taskId, int LineNumber, SmError errorCode, string errorText);

        [OperationContract(IsOneWay = true)]
        void ScenarioCompletion(int scenatioId, SmError errorCode, string errorText);

        #region Backup

        /// <summary>
        /// The backup callbacks carry no server, scenario or task id, so these calls alone cannot
        /// tell two backups on one session apart.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void StartBackup();

        [OperationContract(IsOneWay = true)]
        void BackupProgress(string message, bool isError);

        [OperationContract(IsOneWay = true)]
        void FinishBackup(SmError error);
        #endregion

        #region Restore Backup
        [OperationContract(IsOneWay = true)]
        void StartGeneratingRestoreBackupScript();

        /// <summary>
        /// Carries nBackupFiles with the SmError, which gives the client a file count along with
        /// the result.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void FinishGeneratingRestoreBackupScript(SmError err, int nBackupFiles);

        [OperationContract(IsOneWay = true)]
        void StartRestoreBackup();

        [OperationContract(IsOneWay = true)]
        void RestoreBackupProgress(string message, bool isError);

        [OperationContract(IsOneWay = true)]
        void FinishRestoringBackup(SmError error);

        #endregion

        #region Ola Scripts
        /// <summary>
        /// serverId is passed so the client can match this result to the server it belongs to, and
        /// messages holds the output lines of the update.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void UpdateSqlServerExtensionFinished(int serverId, SmError result, List<OutputMessageInfo> messages);

        #endregion
    }

    #endregion

    #region Contract

    /// <summary>
    /// SessionMode.Required makes WCF reject bindings that cannot keep a session, and
    /// CallbackContract makes the contract duplex, so the binding must also support callbacks.
    /// Namespace sets the XML namespace of the contract's messages and metadata; changing it breaks
    /// clients built against the current value.
    /// </summary>
    [ServiceContract(Namespace = "http://ScriptManagerServer",
        SessionMode = SessionMode.Required, 
        CallbackContract = typeof(IScriptManagerServerCallback))]
    public interface IScriptManagerServer
    {
        #region Callback Session
        /// <summary>
        /// Takes no arguments, because in a duplex service the caller's callback channel is reached
        /// through the current session rather than through parameters.
        /// </summary>
        [OperationContract]
        void SetCallBack();

        [OperationContract]
        void ClearCallback();

        #endregion

        #region Server and connection management
        /// <summary>
        /// out values travel only from service to client; the client's own variable is not sent.
        /// </summary>
        [OperationContract]
        SmError GetServerList(out List<ServerInfo> res);

        /// <summary>
        /// ref makes serverId round-trip: the client's value is sent, and the value the service
        /// leaves in it is returned and replaces the client's.
        /// </summary>
        [OperationContract]
        SmError AddNewServer(ServerInfo serverInfo, ref int serverId);

        /// <summary>
        /// ServerInfo is serialized, so the service works on a copy; changes it makes reach the
        /// client only because ref sends the object back in the reply.
        /// </summary>
        [OperationContract]
        SmError UpdateSqlExtensionFiles(ref ServerInfo serverInfo);

        /// <summary>
        /// Unlike most members, IsAval returns a bool rather than SmError, and ref lets the service
        /// hand back a changed ServerInfo.
        /// </summary>
        [OperationContract]
        bool IsAval(ref ServerInfo serverInfo);

        /// <summary>
        /// IsVal, IsAct, Et, GetServerRequestString and IsDct return int instead of SmError; all
        /// except Et also return the output lines in messages.
        /// </summary>
        [OperationContract]
        int IsVal(ServerInfo serverInfo, string str, out List<OutputMessageInfo> messages);

        [OperationContract]
        int IsAct(ServerInfo serverInfo, bool online, string str, string str2, string str3, out List<OutputMessageInfo> messages);

        [OperationContract]
        int Et(ServerInfo serverInfo, string str);

        /// <summary>
        /// Returns two error values: the SmError result and a separate int in err, along with the
        /// output messages.
        /// </summary>
        [OperationContract]
        SmError Refresh(ref ServerInfo si, string str, out int err, out List<OutputMessageInfo> messages);

        [OperationContract]
        int GetServerRequestString(ServerInfo serverInfo, string str, out string str2, out List<OutputMessageInfo> messages);

        [OperationContract]
        int IsDct(ServerInfo serverInfo, bool isOnline, string str, out string str2, out List<OutputMessageInfo> messages);

        [OperationContract]
        SmError UpdateServer(ServerInfo serverInfo);

        [OperationContract]
        SmError GetServerInfo(int serverId, out ServerInfo serverInfo);

        [OperationContract]
        SmError GetDatabaseSizeHistoryChanges(int serverId, string dbName, DateTime dateFrom, out List<DbSizeInfo> dbSizeHistory);

        [OperationContract]
        SmError GetDatabaseChangeSizeStats(int serverId, string dbName, out DbSizeInfo statsSizeChangesInfo);

        /// <summary>
        /// Errors come back both as SmError and as text in errMsg; GetDbList adds a
        /// DatabaseStatusQuery to pick which databases are listed.
        /// </summary>
        [OperationContract]
        SmError GetOnlineUserDatabaseList(ServerInfo serverInfo, out List<DbServerSizeInfo> databases, out string errMsg);

        [OperationContract]
        SmError GetDbList(ServerInfo serverInfo, DatabaseStatusQuery dbStatusQuery, out List<DbServerSizeInfo> lstRes, out string errMsg);

        [OperationContract]
        SmError DeleteServer(int serverId);

        /// <summary>
        /// Returns a ConnectionStatus rather than SmError and reports the reason as text in
        /// errDescription.
        /// </summary>
        [OperationContract]
        ConnectionStatus GetServerConnectionStatus(ServerInfo serverInfo, out string errDescription);

        /// <summary>
        /// count is ref, so a value is sent in and the service's value comes back in its place.
        /// </summary>
        [OperationContract]
        SmError GetActivatedMaintenancePolicies(int serverId, ref int count);

        [OperationContract]
        SmError GetMaintenancePolicyList(int serverId, out List<MaintenancePolicyInfo> lstPolicies);

        [OperationContract]
        SmError GetMaintenancePolicyInfoByScenarioId(int scenarioId, out MaintenancePolicyInfo mpInfo);

        /// <summary>
        /// The source policy and target server are sent as copies; the created policy is returned
        /// in newPolicy, and errorMessage carries text on failure.
        /// </summary>
        [OperationContract]
        SmError CopyMaintenancePolicyToOtherServer(MaintenancePolicyInfo scrPolicy, ServerInfo destServer, out MaintenancePolicyInfo newPolicy, out string errorMessage);

        [OperationContract]
        SmError AddMaintenancePolicy(MaintenancePolicyInfo mpi, out int mpiId);

        [OperationContract]
        SmError UpdateMaintenancePolicy(MaintenancePolicyInfo mpi);

        [OperationContract]
        SmError DeleteMaintenancePolicy(int mpId);

        /// <summary>
        /// The argument is serialized and not ref, so the client's own object is left unchanged and
        /// the clone comes back as a separate instance.
        /// </summary>
        [OperationContract]
        MaintenancePolicyInfo CloneMaintenancePolicyInfo(MaintenancePolicyInfo mpInfo);

        [OperationContract]
        SmError GetConnectionsList(out List<ConnectionInfo> connections);

        [OperationContract]
        SmError AddNewConnection(ConnectionInfo connectionInfo, ref int connectionId);

        [OperationContract]
        SmError UpdateConnectionInfo(ConnectionInfo connectionInfo);

        /// <summary>
        /// Besides SmError, returns the task names and policies tied to the connection, and the
        /// outcome of revoking remote storage.
        /// </summary>
        [OperationContract]
        SmError DeleteConnectionInfo(int connectionId, out List<String> usedTaskNames, out List<MaintenancePolicyServerNameInfo> usedMaintenancePoliciesInfo, out RemoteStorageRevokeResult revokeResult);

        [OperationContract]
        SmError GetMPBackupCopyingParams(int maintenancePolicyId, out List<MPBackupCopyingParamsInfo> mpCopyingParamsList);

        [OperationContract]
        SmError AddNewBackupCopyingParamInfo(MPBackupCopyingParamsInfo pramsInfo, ref int newObjId);

        [OperationContract]
        SmError UpdateBackupCopyingParamInfo(MPBackupCopyingParamsInfo pramsInfo);

        [OperationContract]
        SmError DeleteBackupCopyingParamInfo(int paramsId);

        [OperationContract]
        SmError TestRemoteStorageConnection(ref ConnectionInfo connectionInfo, out string message);

        /// <summary>
        /// localOnly is a flag set by the caller; ref ConnectionInfo lets the service return the
        /// changed connection, and result and detail describe the revoke.
        /// </summary>
        [OperationContract]
        SmError DisconnectRemoteStorage(ref ConnectionInfo connectionInfo, bool localOnly, out RemoteStorageRevokeResult result, out string detail);

        /// <summary>
        /// Three outputs come back: whether the path is local, a suggested service-side path, and
        /// error text.
        /// </summary>
        [OperationContract]
        SmError GetBackupFolderAccessInfo(ServerInfo serverInfo, string backupPath, out bool isLocal, out string suggestedServiceSidePath, out string errorMessage);

        [OperationContract]
        SmError CheckBackupFolderAccess(ServerInfo serverInfo, MaintenancePolicyInfo mpInfo, out string message);
        #endregion

        #region 1C platform management
        [OperationContract]
        SmError Get1CPlatforms(out List<OneCPlatformInfo> platforms);

        [OperationContract]
        SmError Test1CUploadTask(TaskInfo taskInfo, out List<OutputMessageInfo> messages);
        #endregion

        #region Configurations
        #region Scenario

        [OperationContract]
        SmError GetScenarioList(int maintenancePolicyId, out List<ScenarioInfo> lstScenarios);

        [OperationContract]
        bool IsScenarioStarted(int scenarioId);

        /// <summary>
        /// Returns only a bool; the scenario callbacks carry a scenario id, which is how their
        /// reports can be matched to this call.
        /// </summary>
        [OperationContract]
        bool StartScenario(int scenarioId);

        [OperationContract]
        bool CancelScenario(int scenarioId);

        /// <summary>
        /// addCreateXmlPlanTasksIfNeeded is a caller flag that can change the returned task list.
        /// </summary>
        [OperationContract]
        SmError GetScenarioTasks(int scenarioId, bool addCreateXmlPlanTasksIfNeeded, out List<ScenarioTasksInfo> lstRes);

        [OperationContract]
        SmError GetActivatedBackupCopyingTaskCount(int mpId, out int tasksCount);

        /// <summary>
        /// The scenario, its task list and its schedule are sent in one call; only scenarioInfo is
        /// ref, so only it can come back changed.
        /// </summary>
        [OperationContract]
        SmError UpdateScenarioInfo(ref ScenarioInfo scenarioInfo, List<ScenarioTasksInfo> lstScenarioTasks, ScheduleInfo scheduleInfo);

        /// <summary>
        /// taskName is returned along with the result.
        /// </summary>
        [OperationContract]
        SmError DeleteScenario(int scenarioId, out string taskName);

        #endregion

        #region Tasks

        /// <summary>
        /// codePage is a plain int, not an enum, and ext is passed with the script text; the output
        /// lines come back in outputMessages.
        /// </summary>
        [OperationContract]
        SmError ExecuteScript(ServerInfo serverInfo, int codePage, string script, string ext, out List<OutputMessageInfo> outputMessages);

        [OperationContract]
        SmError GetExecuteScenarioTaskName(int scenarioId, int curTaskId, out string taskName);

        /// <summary>
        /// Takes a list of task ids and returns the matching TaskInfo objects in lstRes.
        /// </summary>
        [OperationContract]
        SmError GetAllTasks(List<Int32> ids, out List<TaskInfo> lstRes);

        [OperationContract]
        SmError GetBackupTask(BackupType bt, out TaskInfo resTaskInfo);

        /// <summary>
        /// checkStandaloneOnly is a caller flag that can change the count returned.
        /// </summary>
        [OperationContract]
        SmError GetScenariosCountForTask(int taskId, bool checkStandaloneOnly, out int count);

        /// <summary>
        /// ref lets the service return the TaskInfo it changed, so the client sees values set on
        /// the service side.
        /// </summary>
        [OperationContract]
        SmError AddTask(ref TaskInfo taskInfo);

        [OperationContract]
        SmError DeleteTask(int taskId);

        [OperationContract]
        SmError UpdateTask(ref TaskInfo taskInfo);

        [OperationContract]
        SmError UpdateTasksFolderName(string prevName, string newName);

        [OperationContract]
        SmError GetTaskHierarchyInfo(int taskId, out List<TaskHierarchyInfo> lstRes);

        [OperationContract]
        string GetTasksSystemFolderName();

        #endregion

        #region Schedule

        /// <summary>
        /// A schedule is keyed by both objectId and objectType, so one id number can have a
        /// different schedule under each ScheduleObjectType.
        /// </summary>
        [OperationContract]
        SmError GetScheduleInfo(int objectId, ScheduleObjectType objectType, out ScheduleInfo scheduleInfo);

        [OperationContract]
        SmError ReloadAllSchedules();

        [OperationContract]
        SmError ReplaceSchedule(ScheduleInfo scheduleInfo);

        #endregion
        #endregion

        #region Scenario History

        /// <summary>
        /// Both date bounds are nullable, so either may be sent as null.
        /// </summary>
        [OperationContract]
        SmError GetServiceLogHistory(int serverId, int scenarioId, DateTime? dtFrom, DateTime? dtTo, out List<ScenarioServiceLogItem> lstRes);


        /// <summary>
        /// Returns today's totals and the last failed scenario of the day in one call.
        /// </summary>
        [OperationContract]
        SmError GetServiceLogHistoryForServer(int serverId, out int todayScenariosCount, out int todayErrorScenariosCount, out ScenarioServiceLogItem lastErrorScenarioForToday);

        [OperationContract]
        SmError GetScenarioServiceLogItem(int execRowId, out ScenarioServiceLogItem serviceLogItem);


        [OperationContract]
        SmError GetTaskServiceLogItems(int execRowId, out List<TaskServiceLogItem> lstRes);

        /// <summary>
        /// A task's output is looked up by execution row, task line number and database name
        /// together.
        /// </summary>
        [OperationContract]
        SmError GetTaskOutput(int execRowId, int taskLineNumber, string dbName, out TaskOutputInfo result);

        [OperationContract]
        SmError GetTaskServiceLogItem(int execTaskRowId, out TaskServiceLogItem taslLogItem);

        [OperationContract]
        SmError GetLastServiceLogItemForScenario(int scenarioId, out ScenarioServiceLogItem lastItem);

        [OperationContract]
        SmError GetDatabaseServiceLogItems(int mpId, string dbName, DateTime? dtFrom, DateTime? dtTo, out List<DatabaseServiceLogItem> res);

        #endregion
        
        #region Settings

        /// <summary>
        /// LanguageCode also has Unknown = -1, which a client can send here.
        /// </summary>
        [OperationContract]
        void SetGuiLanguage(LanguageCode languageCode);

        [OperationContract]
        LanguageCode GetGuiLanguage();

        [OperationContract]
        string GetInstallPath();
        
        [OperationContract]
        string GetServerSideFolder();

        [OperationContract]
        string GetSeriveUsername();

        [OperationContract]
        string GetProductVersionFromDb();

        /// <summary>
        /// Returns the new version string, a change list and a setup link as three separate
        /// outputs.
        /// </summary>
        [OperationContract]
        SmError CheckUpdate(out string newVer, out string changeList, out string urlToSetup);

        [OperationContract]
        SmError GetCommonStats(out int serversCount, out int policiesCount, out int scenariosCount);

        /// <summary>
        /// Takes a SettingsInfo as an argument together with message and body texts, and returns
        /// error text in err.
        /// </summary>
        [OperationContract]
        SmError TestSmtpAccount(SettingsInfo settings, string message, string body, out string err);

        [OperationContract]
        SmError GetSettings(out SettingsInfo settings);

        [OperationContract]
        SmError UpdateSettings(SettingsInfo settings);
        #endregion

        #region Server Side

        #region Refreshers for Configuration settings

        [OperationContract]
        SmError RefreshDisksInfoForServer(ServerInfo serverInfo, out List<LogicalDisksInfo> lstRes, out string errMsg);

        [OperationContract]
        SmError GetDisksInformationFromConfigDbOnly(ServerInfo serverInfo, out List<LogicalDisksInfo> resList);

        [OperationContract]
        SmError GetDisksInformation(ServerInfo serverInfo, out List<LogicalDisksInfo> resList, out string errMsg);

        /// <summary>
        /// saveSizeInfoToConfigDb is a caller flag that can change what the call stores as well as
        /// what it returns.
        /// </summary>
        [OperationContract]
        SmError GetFullDbInfo(ServerInfo serverInfo, string dbName, bool saveSizeInfoToConfigDb, out DbServerFullInfo dbFullInfo, out string errDescription);

        [OperationContract]
        SmError GetDatabasesStatusesList(ServerInfo serverInfo, out List<DbServerStatusInfo> databasesInfo);

        [OperationContract]
        SmError UpdateDisksInformation(ServerInfo serverInfo, List<LogicalDisksInfo> disksInfo);

        [OperationContract]
        SmError RefreshDatabasesSizeInfoForServer(ServerInfo serverInfo, out List<DbSizeInfo> lstRes);

        [OperationContract]
        SmError GetDbNamesFromServer(ServerInfo serverInfo, DatabaseStatusQuery dbStatusQuery, out List<string> dbNames, out string errorMessage);
        #endregion

        /// <summary>
        /// Returns the version as a bare int instead of SmError.
        /// </summary>
        [OperationContract]
        int GetServerVersion(ServerInfo serverInfo);

        [OperationContract]
        SmError CheckSqlServerAccount(ServerInfo si, out string errMsg);

        /// <summary>
        /// GetSqlServerInfo takes a checkDuplicating flag that GetSqlServerInfo2 does not; both
        /// return the filled ServerInfo through ref.
        /// </summary>
        [OperationContract]
        SmError GetSqlServerInfo(ref ServerInfo serverInfo, bool checkDuplicating, out string errMsg);

        [OperationContract]
        SmError GetSqlServerInfo2(ref ServerInfo serverInfo, out string errMsg);

        [OperationContract]
        SmError GetSqlServerBackupPath(ServerInfo serverInfo, out string path);

        [OperationContract]
        SmError SetBackupCompression(ServerInfo serverInfo, bool enable, out string errMsg);

        [OperationContract]
        SmError DisablePoolingOptionParameter(ServerInfo serverInfo, out string errMsg);

        [OperationContract]
        SmError CheckStoredProcedures();

        [OperationContract]
        SmError GetSqlServerFoldersInfo(ServerInfo serverInfo, string rootFolder, bool listFiles, out ServerFolderInfo serverFolderInfo);

        [OperationContract]
        SmError GetAllFullBackupsInfoFromFile(ServerInfo serverInfo, string fileWithBackups, out List<FullBackupBlockInfo> resList, out string errMessage);

        /// <summary>
        /// restoreDate is nullable and may be sent as null; the restore-backup callbacks carry no
        /// id that ties them to this call.
        /// </summary>
        [OperationContract]
        SmError RestoreBackup(ServerInfo serverInfo, string dbSource, string dbDestination, DateTime? restoreDate, bool checkRestoredDb, BackupFileInfo fullBackupFileInfo);

        /// <summary>
        /// Not marked one-way, so although it returns void the caller still waits for the service
        /// method to return.
        /// </summary>
        [OperationContract]
        void StopBackupRestore();

        [OperationContract]
        SmError ApplyRecoveryModel(ServerInfo serverInfo, bool fullModel, string dbName, out List<OutputMessageInfo> allOutputMessages);
        
        [OperationContract]
        SmError ResetAutoCloseProperty(ServerInfo serverInfo, string dbName, out List<OutputMessageInfo> allOutputMessages);

        /// <summary>
        /// backupCompressionFlag comes after an out parameter; parameters keep declaration order in
        /// the message, so clients must pass them in that order.
        /// </summary>
        [OperationContract]
        SmError CreateFullDatabaseBackup(ServerInfo serverInfo, string dbName, MaintenancePolicyInfo maintenancePolicyInfo, string fileNameTemplate, out List<OutputMessageInfo> allOutputMessages, BackupCompressionFlag backupCompressionFlag );

        /// <summary>
        /// Unlike CreateFullDatabaseBackup, this returns no output messages and adds copyOnlyBackup
        /// and checkBackup flags.
        /// </summary>
        [OperationContract]
        SmError CreateFullDatabaseBackup2(ServerInfo serverInfo, string dbName, MaintenancePolicyInfo maintenancePolicyInfo, string fileNameTemplate, bool copyOnlyBackup, bool checkBackup, BackupCompressionFlag backupCompressionFlag);

        [OperationContract]
        SmError ExecuteSqlServerTask(ServerInfo serverInfo, MaintenancePolicyInfo policyInfo, TaskInfo taskInfo, string dbName);

        [OperationContract]
        SmError GetRestoreScriptUsingRestorationPlan(ServerInfo serverInfo, TaskInfo taskInfo, out string script, out string errorMessage);

        /// <summary>
        /// Takes no id, so the call does not say which task to cancel.
        /// </summary>
        [OperationContract]
        void CancelSqlServerTask();

        #region Ola.hallengren Scripts
        /// <summary>
        /// Returns a bool and passes OlaScriptsExistingTable and the output lines back as out
        /// parameters.
        /// </summary>
        [OperationContract]
        bool InstallOlaScripts(ServerInfo serverInfo, out OlaScriptsExistingTable scriptExistingTable, out List<OutputMessageInfo> outputMessages);

        [OperationContract]
        bool ReinstallOlaScripts(ServerInfo serverInfo, out List<OutputMessageInfo> outputMessages);
        #endregion

        [OperationContract]
        SmError EnumerateFolder(ServerInfo serverInfo, ConnectionInfo connection, string mask, out List<string> files, out string errorMessage);

        [OperationContract]
        SmError GetDatabaseNameFromXmlRestorationPlanFile(ServerInfo serverInfo, ConnectionInfo connection, string xmlRestorationPlanFilename, out List<Tuple<string, string>> dbNames, out string errorMessage);

        [OperationContract]
        SmError TestFolderConnection(ServerInfo serverInfo, ConnectionInfo connection, out List<OutputMessageInfo> outputMessages);

        /// <summary>
        /// Returns a PerformOneTimeProceduresInfo object directly instead of SmError.
        /// </summary>
        [OperationContract]
        PerformOneTimeProceduresInfo NeedPerformOneTimeProcedures(ServerInfo serverInfo, List<String> dbNameList, SelnorenRecoveryModel mpRecoveryModel, bool needCheckOlaProcedures);

        #endregion

        #region Chat

        /// <summary>
        /// getLastMessagesCount is passed by the caller to limit how many messages are returned.
        /// </summary>
        [OperationContract]
        SmError GetChatMessages(int getLastMessagesCount, out List<ChatMessage> lstMessages);

        [OperationContract]
        SmError AddChatHistoryMessage(ChatMessage chatMessage);

        [OperationContract]
        SmError MarkAllMessagesAsRead();
        #endregion

        /// <summary>
        /// Default values are a C# compile-time feature and apply only where a caller compiles
        /// against this interface; the message always carries both values.
        /// </summary>
        [OperationContract]
        void Ping(int delaySeconds = 0, bool needOutput = false);

        #region Test render code dotfuscated
        [OperationContract]
        void GenerateException();

        /// <summary>
        /// The parameter type makes SelnorenRecoveryModel part of the contract metadata, so clients get
        /// the enum type.
        /// </summary>
        [OperationContract]
        void MethodForGenerationTypes(SelnorenRecoveryModel recoveryModel);
        #endregion
    }
    #endregion

    #region Enums

    /// <summary>
    /// Explicit numbers keep casts to and from int fixed even if members are reordered.
    /// </summary>
    public enum SelnorenRecoveryModel
    {
        Simple = 0,
        Full = 1
    }

    /// <summary>
    /// Unknown is -1, so default(LanguageCode) is 0, English, not Unknown.
    /// </summary>
    public enum LanguageCode
    {
        Unknown = -1,
        English = 0,
        Russian = 1
    }

    #endregion
}

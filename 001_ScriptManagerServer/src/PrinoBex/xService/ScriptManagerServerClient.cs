namespace PrinoBex.xService
{
    using System;
    using System.ServiceModel;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    using System.ServiceModel.Channels;

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ScriptManagerServerClient : System.ServiceModel.DuplexClientBase<IScriptManagerServer>, IScriptManagerServer
    {
        public ScriptManagerServerClient(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance)
        {
        }
        
        public ScriptManagerServerClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) : 
                base(callbackInstance, endpointConfigurationName)
        {
        }
        
        public ScriptManagerServerClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress)
        {
        }
        
        public ScriptManagerServerClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress)
        {
        }
        
        public ScriptManagerServerClient(System.ServiceModel.InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, binding, remoteAddress)
        {
        }
        
        public void SetCallBack()
        {
            base.Channel.SetCallBack();
        }
        
        public void ClearCallback()
        {
            base.Channel.ClearCallback();
        }
        
        public ScriptManagerServer.SmError GetServerList(out ScriptManagerServer.Core.Types.ServerInfo[] res)
        {
            return base.Channel.GetServerList(out res);
        }
        
        public ScriptManagerServer.SmError AddNewServer(ScriptManagerServer.Core.Types.ServerInfo serverInfo, ref int serverId)
        {
            return base.Channel.AddNewServer(serverInfo, ref serverId);
        }
        
        public ScriptManagerServer.SmError UpdateSqlExtensionFiles(ref ScriptManagerServer.Core.Types.ServerInfo serverInfo)
        {
            return base.Channel.UpdateSqlExtensionFiles(ref serverInfo);
        }
        
        public bool IsAval(ref ScriptManagerServer.Core.Types.ServerInfo serverInfo)
        {
            return base.Channel.IsAval(ref serverInfo);
        }
        
        public int IsVal(out ScriptManagerServer.Core.Types.OutputMessageInfo[] messages, ScriptManagerServer.Core.Types.ServerInfo serverInfo, string str)
        {
            return base.Channel.IsVal(out messages, serverInfo, str);
        }
        
        public int IsAct(out ScriptManagerServer.Core.Types.OutputMessageInfo[] messages, ScriptManagerServer.Core.Types.ServerInfo serverInfo, bool online, string str, string str2, string str3)
        {
            return base.Channel.IsAct(out messages, serverInfo, online, str, str2, str3);
        }
        
        public int Et(ScriptManagerServer.Core.Types.ServerInfo serverInfo, string str)
        {
            return base.Channel.Et(serverInfo, str);
        }
        
        public ScriptManagerServer.SmError Refresh(ref ScriptManagerServer.Core.Types.ServerInfo si, out int err, out ScriptManagerServer.Core.Types.OutputMessageInfo[] messages, string str)
        {
            return base.Channel.Refresh(ref si, out err, out messages, str);
        }
        
        public int GetServerRequestString(out string str2, out ScriptManagerServer.Core.Types.OutputMessageInfo[] messages, ScriptManagerServer.Core.Types.ServerInfo serverInfo, string str)
        {
            return base.Channel.GetServerRequestString(out str2, out messages, serverInfo, str);
        }
        
        public int IsDct(out string str2, out ScriptManagerServer.Core.Types.OutputMessageInfo[] messages, ScriptManagerServer.Core.Types.ServerInfo serverInfo, bool isOnline, string str)
        {
            return base.Channel.IsDct(out str2, out messages, serverInfo, isOnline, str);
        }
        
        public ScriptManagerServer.SmError UpdateServer(ScriptManagerServer.Core.Types.ServerInfo serverInfo)
        {
            return base.Channel.UpdateServer(serverInfo);
        }
        
        public ScriptManagerServer.SmError GetServerInfo(out ScriptManagerServer.Core.Types.ServerInfo serverInfo, int serverId)
        {
            return base.Channel.GetServerInfo(out serverInfo, serverId);
        }
        
        public ScriptManagerServer.SmError GetDatabaseSizeHistoryChanges(out ScriptManagerServer.Core.Types.DbSizeInfo[] dbSizeHistory, int serverId, string dbName, DateTime dateFrom)
        {
            return base.Channel.GetDatabaseSizeHistoryChanges(out dbSizeHistory, serverId, dbName, dateFrom);
        }
        
        public ScriptManagerServer.SmError GetDatabaseChangeSizeStats(out ScriptManagerServer.Core.Types.DbSizeInfo statsSizeChangesInfo, int serverId, string dbName)
        {
            return base.Channel.GetDatabaseChangeSizeStats(out statsSizeChangesInfo, serverId, dbName);
        }
        
        public ScriptManagerServer.SmError GetOnlineUserDatabaseList(out ScriptManagerServer.Core.SQLServerHelper.DbServerSizeInfo[] databases, out string errMsg, ScriptManagerServer.Core.Types.ServerInfo serverInfo)
        {
            return base.Channel.GetOnlineUserDatabaseList(out databases, out errMsg, serverInfo);
        }
        
        public ScriptManagerServer.SmError GetDbList(out ScriptManagerServer.Core.SQLServerHelper.DbServerSizeInfo[] lstRes, out string errMsg, ScriptManagerServer.Core.Types.ServerInfo serverInfo, ScriptManagerServer.DatabaseStatusQuery dbStatusQuery)
        {
            return base.Channel.GetDbList(out lstRes, out errMsg, serverInfo, dbStatusQuery);
        }
        
        public ScriptManagerServer.SmError DeleteServer(int serverId)
        {
            return base.Channel.DeleteServer(serverId);
        }
        
        public ScriptManagerServer.Core.Types.ConnectionStatus GetServerConnectionStatus(out string errDescription, ScriptManagerServer.Core.Types.ServerInfo serverInfo)
        {
            return base.Channel.GetServerConnectionStatus(out errDescription, serverInfo);
        }
        
        public ScriptManagerServer.SmError GetActivatedMaintenancePolicies(int serverId, ref int count)
        {
            return base.Channel.GetActivatedMaintenancePolicies(serverId, ref count);
        }
        
        public ScriptManagerServer.SmError GetMaintenancePolicyList(out ScriptManagerServer.Core.Types.MaintenancePolicyInfo[] lstPolicies, int serverId)
        {
            return base.Channel.GetMaintenancePolicyList(out lstPolicies, serverId);
        }
        
        public ScriptManagerServer.SmError GetMaintenancePolicyInfoByScenarioId(out ScriptManagerServer.Core.Types.MaintenancePolicyInfo mpInfo, int scenarioId)
        {
            return base.Channel.GetMaintenancePolicyInfoByScenarioId(out mpInfo, scenarioId);
        }
        
        public ScriptManagerServer.SmError CopyMaintenancePolicyToOtherServer(out ScriptManagerServer.Core.Types.MaintenancePolicyInfo newPolicy, out string errorMessage, ScriptManagerServer.Core.Types.MaintenancePolicyInfo scrPolicy, ScriptManagerServer.Core.Types.ServerInfo destServer)
        {
            return base.Channel.CopyMaintenancePolicyToOtherServer(out newPolicy, out errorMessage, scrPolicy, destServer);
        }
        
        public ScriptManagerServer.SmError AddMaintenancePolicy(out int mpiId, ScriptManagerServer.Core.Types.MaintenancePolicyInfo mpi)
        {
            return base.Channel.AddMaintenancePolicy(out mpiId, mpi);
        }
        
        public ScriptManagerServer.SmError UpdateMaintenancePolicy(ScriptManagerServer.Core.Types.MaintenancePolicyInfo mpi)
        {
            return base.Channel.UpdateMaintenancePolicy(mpi);
        }
        
        public ScriptManagerServer.SmError DeleteMaintenancePolicy(int mpId)
        {
            return base.Channel.DeleteMaintenancePolicy(mpId);
        }
        
        public ScriptManagerServer.Core.Types.MaintenancePolicyInfo CloneMaintenancePolicyInfo(ScriptManagerServer.Core.Types.MaintenancePolicyInfo mpInfo)
        {
            return base.Channel.CloneMaintenancePolicyInfo(mpInfo);
        }
        
        public ScriptManagerServer.SmError GetConnectionsList(out ScriptManagerServer.Core.Types.Connections.ConnectionInfo[] connections)
        {
            return base.Channel.GetConnectionsList(out connections);
        }
        
        public ScriptManagerServer.SmError AddNewConnection(ScriptManagerServer.Core.Types.Connections.ConnectionInfo connectionInfo, ref int connectionId)
        {
            return base.Channel.AddNewConnection(connectionInfo, ref connectionId);
        }
        
        public ScriptManagerServer.SmError UpdateConnectionInfo(ScriptManagerServer.Core.Types.Connections.ConnectionInfo connectionInfo)
        {
            return base.Channel.UpdateConnectionInfo(connectionInfo);
        }
        
        public ScriptManagerServer.SmError DeleteConnectionInfo(out string[] usedTaskNames, out ScriptManagerServer.Core.Types.MaintenancePolicyServerNameInfo[] usedMaintenancePoliciesInfo, out ScriptManagerServer.Core.Types.Connections.RemoteStorageRevokeResult revokeResult, int connectionId)
        {
            return base.Channel.DeleteConnectionInfo(out usedTaskNames, out usedMaintenancePoliciesInfo, out revokeResult, connectionId);
        }

        public ScriptManagerServer.SmError GetMPBackupCopyingParams(out ScriptManagerServer.Core.Types.MPBackupCopyingParamsInfo[] mpCopyingParamsList, int maintenancePolicyId)
        {
            return base.Channel.GetMPBackupCopyingParams(out mpCopyingParamsList, maintenancePolicyId);
        }
        
        public ScriptManagerServer.SmError AddNewBackupCopyingParamInfo(ScriptManagerServer.Core.Types.MPBackupCopyingParamsInfo pramsInfo, ref int newObjId)
        {
            return base.Channel.AddNewBackupCopyingParamInfo(pramsInfo, ref newObjId);
        }
        
        public ScriptManagerServer.SmError UpdateBackupCopyingParamInfo(ScriptManagerServer.Core.Types.MPBackupCopyingParamsInfo pramsInfo)
        {
            return base.Channel.UpdateBackupCopyingParamInfo(pramsInfo);
        }
        
        public ScriptManagerServer.SmError DeleteBackupCopyingParamInfo(int paramsId)
        {
            return base.Channel.DeleteBackupCopyingParamInfo(paramsId);
        }

        public ScriptManagerServer.SmError TestRemoteStorageConnection(
            ref ScriptManagerServer.Core.Types.Connections.ConnectionInfo connectionInfo,
            out string message)
        {
            return base.Channel.TestRemoteStorageConnection(ref connectionInfo, out message);
        }

        public ScriptManagerServer.SmError DisconnectRemoteStorage(
            ref ScriptManagerServer.Core.Types.Connections.ConnectionInfo connectionInfo,
            out ScriptManagerServer.Core.Types.Connections.RemoteStorageRevokeResult result,
            out string detail,
            bool localOnly)
        {
            return base.Channel.DisconnectRemoteStorage(ref connectionInfo, out result, out detail, localOnly);
        }

        public ScriptManagerServer.SmError GetBackupFolderAccessInfo(
            out bool isLocal,
            out string suggestedServiceSidePath,
            out string errorMessage,
            ScriptManagerServer.Core.Types.ServerInfo serverInfo,
            string backupPath)
        {
            return base.Channel.GetBackupFolderAccessInfo(out isLocal, out suggestedServiceSidePath, out errorMessage, serverInfo, backupPath);
        }

        public ScriptManagerServer.SmError CheckBackupFolderAccess(
            out string message,
            ScriptManagerServer.Core.Types.ServerInfo serverInfo,
            ScriptManagerServer.Core.Types.MaintenancePolicyInfo mpInfo)
        {
            return base.Channel.CheckBackupFolderAccess(out message, serverInfo, mpInfo);
        }

        #region 1C Upload
        public ScriptManagerServer.SmError Get1CPlatforms(out ScriptManagerServer.Core.Types.OneCPlatformInfo[] platforms)
        {
            return base.Channel.Get1CPlatforms(out platforms);
        }

        public ScriptManagerServer.SmError Test1CUploadTask(out ScriptManagerServer.Core.Types.OutputMessageInfo[] messages, ScriptManagerServer.Core.Types.TaskInfo taskInfo)
        {
            return base.Channel.Test1CUploadTask(out messages, taskInfo);
        }
        #endregion

        public ScriptManagerServer.SmError GetScenarioList(out ScriptManagerServer.Core.Types.ScenarioInfo[] lstScenarios, int maintenancePolicyId)
        {
            return base.Channel.GetScenarioList(out lstScenarios, maintenancePolicyId);
        }
        
        public bool IsScenarioStarted(int scenarioId)
        {
            return base.Channel.IsScenarioStarted(scenarioId);
        }
        
        public bool StartScenario(int scenarioId)
        {
            return base.Channel.StartScenario(scenarioId);
        }
        
        public bool CancelScenario(int scenarioId)
        {
            return base.Channel.CancelScenario(scenarioId);
        }
        
        public ScriptManagerServer.SmError GetScenarioTasks(out ScriptManagerServer.Core.Types.ScenarioTasksInfo[] lstRes, int scenarioId, bool addCreateXmlPlanTasksIfNeeded)
        {
            return base.Channel.GetScenarioTasks(out lstRes, scenarioId, addCreateXmlPlanTasksIfNeeded);
        }
        
        public ScriptManagerServer.SmError GetActivatedBackupCopyingTaskCount(out int tasksCount, int mpId)
        {
            return base.Channel.GetActivatedBackupCopyingTaskCount(out tasksCount, mpId);
        }
        
        public ScriptManagerServer.SmError UpdateScenarioInfo(ref ScriptManagerServer.Core.Types.ScenarioInfo scenarioInfo, ScriptManagerServer.Core.Types.ScenarioTasksInfo[] lstScenarioTasks, ScriptManagerServer.Core.Types.ScheduleInfo scheduleInfo)
        {
            return base.Channel.UpdateScenarioInfo(ref scenarioInfo, lstScenarioTasks, scheduleInfo);
        }
        
        public ScriptManagerServer.SmError DeleteScenario(out string taskName, int scenarioId)
        {
            return base.Channel.DeleteScenario(out taskName, scenarioId);
        }
        
        public ScriptManagerServer.SmError ExecuteScript(out ScriptManagerServer.Core.Types.OutputMessageInfo[] outputMessages, ScriptManagerServer.Core.Types.ServerInfo serverInfo, int codePage, string script, string ext)
        {
            return base.Channel.ExecuteScript(out outputMessages, serverInfo, codePage, script, ext);
        }
        
        public ScriptManagerServer.SmError GetExecuteScenarioTaskName(out string taskName, int scenarioId, int curTaskId)
        {
            return base.Channel.GetExecuteScenarioTaskName(out taskName, scenarioId, curTaskId);
        }
        
        public ScriptManagerServer.SmError GetAllTasks(out ScriptManagerServer.Core.Types.TaskInfo[] lstRes, int[] ids)
        {
            return base.Channel.GetAllTasks(out lstRes, ids);
        }
        
        public ScriptManagerServer.SmError GetBackupTask(out ScriptManagerServer.Core.Types.TaskInfo resTaskInfo, ScriptManagerServer.Core.Types.BackupType bt)
        {
            return base.Channel.GetBackupTask(out resTaskInfo, bt);
        }

        public ScriptManagerServer.SmError GetScenariosCountForTask(out int count, int taskId, bool checkStandaloneOnly)
        {
            return base.Channel.GetScenariosCountForTask(out count, taskId, checkStandaloneOnly);
        }

        public ScriptManagerServer.SmError AddTask(ref ScriptManagerServer.Core.Types.TaskInfo taskInfo)
        {
            return base.Channel.AddTask(ref taskInfo);
        }
        
        public ScriptManagerServer.SmError DeleteTask(int taskId)
        {
            return base.Channel.DeleteTask(taskId);
        }
        
        public ScriptManagerServer.SmError UpdateTask(ref ScriptManagerServer.Core.Types.TaskInfo taskInfo)
        {
            return base.Channel.UpdateTask(ref taskInfo);
        }
        
        public ScriptManagerServer.SmError UpdateTasksFolderName(string prevName, string newName)
        {
            return base.Channel.UpdateTasksFolderName(prevName, newName);
        }
        
        public ScriptManagerServer.SmError GetTaskHierarchyInfo(out ScriptManagerServer.Core.Types.TaskHierarchyInfo[] lstRes, int taskId)
        {
            return base.Channel.GetTaskHierarchyInfo(out lstRes, taskId);
        }
        
        public string GetTasksSystemFolderName()
        {
            return base.Channel.GetTasksSystemFolderName();
        }
        
        public ScriptManagerServer.SmError GetScheduleInfo(out ScriptManagerServer.Core.Types.ScheduleInfo scheduleInfo, int objectId, ScriptManagerServer.ScheduleObjectType objectType)
        {
            return base.Channel.GetScheduleInfo(out scheduleInfo, objectId, objectType);
        }
        
        public ScriptManagerServer.SmError ReloadAllSchedules()
        {
            return base.Channel.ReloadAllSchedules();
        }
        
        public ScriptManagerServer.SmError ReplaceSchedule(ScriptManagerServer.Core.Types.ScheduleInfo scheduleInfo)
        {
            return base.Channel.ReplaceSchedule(scheduleInfo);
        }
        
        public ScriptManagerServer.SmError GetServiceLogHistory(out ScriptManagerServer.Core.Types.ScenarioServiceLogItem[] lstRes, int serverId, int scenarioId, System.Nullable<System.DateTime> dtFrom, System.Nullable<System.DateTime> dtTo)
        {
            return base.Channel.GetServiceLogHistory(out lstRes, serverId, scenarioId, dtFrom, dtTo);
        }
        
        public ScriptManagerServer.SmError GetServiceLogHistoryForServer(out int todayScenariosCount, out int todayErrorScenariosCount, out ScriptManagerServer.Core.Types.ScenarioServiceLogItem lastErrorScenarioForToday, int serverId)
        {
            return base.Channel.GetServiceLogHistoryForServer(out todayScenariosCount, out todayErrorScenariosCount, out lastErrorScenarioForToday, serverId);
        }
        
        public ScriptManagerServer.SmError GetScenarioServiceLogItem(out ScriptManagerServer.Core.Types.ScenarioServiceLogItem serviceLogItem, int execRowId)
        {
            return base.Channel.GetScenarioServiceLogItem(out serviceLogItem, execRowId);
        }
        
        public ScriptManagerServer.SmError GetTaskServiceLogItems(out ScriptManagerServer.Core.Types.TaskServiceLogItem[] lstRes, int execRowId)
        {
            return base.Channel.GetTaskServiceLogItems(out lstRes, execRowId);
        }

        public ScriptManagerServer.SmError GetTaskOutput(out ScriptManagerServer.Core.Types.TaskOutputInfo result, int execRowId, int taskLineNumber, string dbName)
        {
            return base.Channel.GetTaskOutput(out result, execRowId, taskLineNumber, dbName);
        }

        public ScriptManagerServer.SmError GetTaskServiceLogItem(out ScriptManagerServer.Core.Types.TaskServiceLogItem taslLogItem, int execTaskRowId)
        {
            return base.Channel.GetTaskServiceLogItem(out taslLogItem, execTaskRowId);
        }
        
        public ScriptManagerServer.SmError GetLastServiceLogItemForScenario(out ScriptManagerServer.Core.Types.ScenarioServiceLogItem lastItem, int scenarioId)
        {
            return base.Channel.GetLastServiceLogItemForScenario(out lastItem, scenarioId);
        }
        
        public ScriptManagerServer.SmError GetDatabaseServiceLogItems(out ScriptManagerServer.Core.Types.DatabaseServiceLogItem[] res, int mpId, string dbName, System.Nullable<System.DateTime> dtFrom, System.Nullable<System.DateTime> dtTo)
        {
            return base.Channel.GetDatabaseServiceLogItems(out res, mpId, dbName, dtFrom, dtTo);
        }
        
        public void SetGuiLanguage(ScriptManagerServer.LanguageCode languageCode)
        {
            base.Channel.SetGuiLanguage(languageCode);
        }
        
        public ScriptManagerServer.LanguageCode GetGuiLanguage()
        {
            return base.Channel.GetGuiLanguage();
        }
        
        public string GetInstallPath()
        {
            return base.Channel.GetInstallPath();
        }
        
        public string GetServerSideFolder()
        {
            return base.Channel.GetServerSideFolder();
        }
        
        public string GetSeriveUsername()
        {
            return base.Channel.GetSeriveUsername();
        }
        
        public string GetProductVersionFromDb()
        {
            return base.Channel.GetProductVersionFromDb();
        }
        
        public ScriptManagerServer.SmError CheckUpdate(out string newVer, out string changeList, out string urlToSetup)
        {
            return base.Channel.CheckUpdate(out newVer, out changeList, out urlToSetup);
        }
        
        public ScriptManagerServer.SmError GetCommonStats(out int serversCount, out int policiesCount, out int scenariosCount)
        {
            return base.Channel.GetCommonStats(out serversCount, out policiesCount, out scenariosCount);
        }
        
        public ScriptManagerServer.SmError TestSmtpAccount(out string err, ScriptManagerServer.Core.Types.SettingsInfo settings, string message, string body)
        {
            return base.Channel.TestSmtpAccount(out err, settings, message, body);
        }
        
        public ScriptManagerServer.SmError GetSettings(out ScriptManagerServer.Core.Types.SettingsInfo settings)
        {
            return base.Channel.GetSettings(out settings);
        }
        
        public ScriptManagerServer.SmError UpdateSettings(ScriptManagerServer.Core.Types.SettingsInfo settings)
        {
            return base.Channel.UpdateSettings(settings);
        }
        
        public ScriptManagerServer.SmError RefreshDisksInfoForServer(out ScriptManagerServer.Core.Types.LogicalDisksInfo[] lstRes, out string errMsg, ScriptManagerServer.Core.Types.ServerInfo serverInfo)
        {
            return base.Channel.RefreshDisksInfoForServer(out lstRes, out errMsg, serverInfo);
        }
        
        public ScriptManagerServer.SmError GetDisksInformationFromConfigDbOnly(out ScriptManagerServer.Core.Types.LogicalDisksInfo[] resList, ScriptManagerServer.Core.Types.ServerInfo serverInfo)
        {
            return base.Channel.GetDisksInformationFromConfigDbOnly(out resList, serverInfo);
        }

        public ScriptManagerServer.SmError GetDisksInformation(out ScriptManagerServer.Core.Types.LogicalDisksInfo[] resList, out string errMsg, ScriptManagerServer.Core.Types.ServerInfo serverInfo)
        {
            return base.Channel.GetDisksInformation(out resList, out errMsg, serverInfo);
        }
        
        public ScriptManagerServer.SmError GetFullDbInfo(out ScriptManagerServer.Core.SQLServerHelper.DbServerFullInfo dbFullInfo, out string errDescription, ScriptManagerServer.Core.Types.ServerInfo serverInfo, string dbName, bool saveSizeInfoToConfigDb)
        {
            return base.Channel.GetFullDbInfo(out dbFullInfo, out errDescription, serverInfo, dbName, saveSizeInfoToConfigDb);
        }
        
        public ScriptManagerServer.SmError GetDatabasesStatusesList(out ScriptManagerServer.Core.SQLServerHelper.DbServerStatusInfo[] databasesInfo, ScriptManagerServer.Core.Types.ServerInfo serverInfo)
        {
            return base.Channel.GetDatabasesStatusesList(out databasesInfo, serverInfo);
        }
        
        public ScriptManagerServer.SmError UpdateDisksInformation(ScriptManagerServer.Core.Types.ServerInfo serverInfo, ScriptManagerServer.Core.Types.LogicalDisksInfo[] disksInfo)
        {
            return base.Channel.UpdateDisksInformation(serverInfo, disksInfo);
        }
        
        public ScriptManagerServer.SmError RefreshDatabasesSizeInfoForServer(out ScriptManagerServer.Core.Types.DbSizeInfo[] lstRes, ScriptManagerServer.Core.Types.ServerInfo serverInfo)
        {
            return base.Channel.RefreshDatabasesSizeInfoForServer(out lstRes, serverInfo);
        }
        
        public ScriptManagerServer.SmError GetDbNamesFromServer(out string[] dbNames, out string errorMessage, ScriptManagerServer.Core.Types.ServerInfo serverInfo, ScriptManagerServer.DatabaseStatusQuery dbStatusQuery)
        {
            return base.Channel.GetDbNamesFromServer(out dbNames, out errorMessage, serverInfo, dbStatusQuery);
        }
        
        public int GetServerVersion(ScriptManagerServer.Core.Types.ServerInfo serverInfo)
        {
            return base.Channel.GetServerVersion(serverInfo);
        }
        
        public ScriptManagerServer.SmError CheckSqlServerAccount(out string errMsg, ScriptManagerServer.Core.Types.ServerInfo si)
        {
            return base.Channel.CheckSqlServerAccount(out errMsg, si);
        }
        
        public ScriptManagerServer.SmError GetSqlServerInfo(ref ScriptManagerServer.Core.Types.ServerInfo serverInfo, out string errMsg, bool checkDuplicating)
        {
            return base.Channel.GetSqlServerInfo(ref serverInfo, out errMsg, checkDuplicating);
        }
        
        public ScriptManagerServer.SmError GetSqlServerInfo2(ref ScriptManagerServer.Core.Types.ServerInfo serverInfo, out string errMsg)
        {
            return base.Channel.GetSqlServerInfo2(ref serverInfo, out errMsg);
        }
        
        public ScriptManagerServer.SmError GetSqlServerBackupPath(out string path, ScriptManagerServer.Core.Types.ServerInfo serverInfo)
        {
            return base.Channel.GetSqlServerBackupPath(out path, serverInfo);
        }
        
        public ScriptManagerServer.SmError SetBackupCompression(out string errMsg, ScriptManagerServer.Core.Types.ServerInfo serverInfo, bool enable)
        {
            return base.Channel.SetBackupCompression(out errMsg, serverInfo, enable);
        }
        
        public ScriptManagerServer.SmError DisablePoolingOptionParameter(out string errMsg, ScriptManagerServer.Core.Types.ServerInfo serverInfo)
        {
            return base.Channel.DisablePoolingOptionParameter(out errMsg, serverInfo);
        }
        
        public ScriptManagerServer.SmError CheckStoredProcedures()
        {
            return base.Channel.CheckStoredProcedures();
        }
        
        public ScriptManagerServer.SmError GetSqlServerFoldersInfo(out ScriptManagerServer.Core.Types.ServerFolderInfo serverFolderInfo, ScriptManagerServer.Core.Types.ServerInfo serverInfo, string rootFolder, bool listFiles)
        {
            return base.Channel.GetSqlServerFoldersInfo(out serverFolderInfo, serverInfo, rootFolder, listFiles);
        }
        
        public ScriptManagerServer.SmError GetAllFullBackupsInfoFromFile(out ScriptManagerServer.Core.SQLServerHelper.FullBackupBlockInfo[] resList, out string errMessage, ScriptManagerServer.Core.Types.ServerInfo serverInfo, string fileWithBackups)
        {
            return base.Channel.GetAllFullBackupsInfoFromFile(out resList, out errMessage, serverInfo, fileWithBackups);
        }
        
        public ScriptManagerServer.SmError RestoreBackup(ScriptManagerServer.Core.Types.ServerInfo serverInfo, string dbSource, string dbDestination, System.Nullable<System.DateTime> restoreDate, bool checkRestoredDb, ScriptManagerServer.Core.SQLServerHelper.BackupFileInfo fullBackupFileInfo)
        {
            return base.Channel.RestoreBackup(serverInfo, dbSource, dbDestination, restoreDate, checkRestoredDb, fullBackupFileInfo);
        }
        
        public void StopBackupRestore()
        {
            base.Channel.StopBackupRestore();
        }
        
        public ScriptManagerServer.SmError ApplyRecoveryModel(out ScriptManagerServer.Core.Types.OutputMessageInfo[] allOutputMessages, ScriptManagerServer.Core.Types.ServerInfo serverInfo, bool fullModel, string dbName)
        {
            return base.Channel.ApplyRecoveryModel(out allOutputMessages, serverInfo, fullModel, dbName);
        }
        
        public ScriptManagerServer.SmError ResetAutoCloseProperty(out ScriptManagerServer.Core.Types.OutputMessageInfo[] allOutputMessages, ScriptManagerServer.Core.Types.ServerInfo serverInfo, string dbName)
        {
            return base.Channel.ResetAutoCloseProperty(out allOutputMessages, serverInfo, dbName);
        }
        
        public ScriptManagerServer.SmError CreateFullDatabaseBackup(out ScriptManagerServer.Core.Types.OutputMessageInfo[] allOutputMessages, ScriptManagerServer.Core.Types.ServerInfo serverInfo, string dbName, ScriptManagerServer.Core.Types.MaintenancePolicyInfo maintenancePolicyInfo, string fileNameTemplate, ScriptManagerServer.BackupCompressionFlag backupCompressionFlag)
        {
            return base.Channel.CreateFullDatabaseBackup(out allOutputMessages, serverInfo, dbName, maintenancePolicyInfo, fileNameTemplate, backupCompressionFlag);
        }
        
        public ScriptManagerServer.SmError CreateFullDatabaseBackup2(ScriptManagerServer.Core.Types.ServerInfo serverInfo, string dbName, ScriptManagerServer.Core.Types.MaintenancePolicyInfo maintenancePolicyInfo, string fileNameTemplate, bool copyOnlyBackup, bool checkBackup, ScriptManagerServer.BackupCompressionFlag backupCompressionFlag)
        {
            return base.Channel.CreateFullDatabaseBackup2(serverInfo, dbName, maintenancePolicyInfo, fileNameTemplate, copyOnlyBackup, checkBackup, backupCompressionFlag);
        }
        
        public ScriptManagerServer.SmError ExecuteSqlServerTask(ScriptManagerServer.Core.Types.ServerInfo serverInfo, ScriptManagerServer.Core.Types.MaintenancePolicyInfo policyInfo, ScriptManagerServer.Core.Types.TaskInfo taskInfo, string dbName)
        {
            return base.Channel.ExecuteSqlServerTask(serverInfo, policyInfo, taskInfo, dbName);
        }
        
        public ScriptManagerServer.SmError GetRestoreScriptUsingRestorationPlan(out string script, out string errorMessage, ScriptManagerServer.Core.Types.ServerInfo serverInfo, ScriptManagerServer.Core.Types.TaskInfo taskInfo)
        {
            return base.Channel.GetRestoreScriptUsingRestorationPlan(out script, out errorMessage, serverInfo, taskInfo);
        }
        
        public void CancelSqlServerTask()
        {
            base.Channel.CancelSqlServerTask();
        }
        
        public bool InstallOlaScripts(out ScriptManagerServer.Core.ScriptManagerServerCore.OlaScriptsManager.OlaScriptsExistingTable scriptExistingTable, out ScriptManagerServer.Core.Types.OutputMessageInfo[] outputMessages, ScriptManagerServer.Core.Types.ServerInfo serverInfo)
        {
            return base.Channel.InstallOlaScripts(out scriptExistingTable, out outputMessages, serverInfo);
        }
        
        public bool ReinstallOlaScripts(out ScriptManagerServer.Core.Types.OutputMessageInfo[] outputMessages, ScriptManagerServer.Core.Types.ServerInfo serverInfo)
        {
            return base.Channel.ReinstallOlaScripts(out outputMessages, serverInfo);
        }
        
        public ScriptManagerServer.SmError EnumerateFolder(out string[] files, out string errorMessage, ScriptManagerServer.Core.Types.ServerInfo serverInfo, ScriptManagerServer.Core.Types.Connections.ConnectionInfo connection, string mask)
        {
            return base.Channel.EnumerateFolder(out files, out errorMessage, serverInfo, connection, mask);
        }
        
        public ScriptManagerServer.SmError GetDatabaseNameFromXmlRestorationPlanFile(out Tuple<string, string>[] dbNames, out string errorMessage, ScriptManagerServer.Core.Types.ServerInfo serverInfo, ScriptManagerServer.Core.Types.Connections.ConnectionInfo connection, string xmlRestorationPlanFilename)
        {
            return base.Channel.GetDatabaseNameFromXmlRestorationPlanFile(out dbNames, out errorMessage, serverInfo, connection, xmlRestorationPlanFilename);
        }

        public ScriptManagerServer.SmError TestFolderConnection(out ScriptManagerServer.Core.Types.OutputMessageInfo[] outputMessages, ScriptManagerServer.Core.Types.ServerInfo serverInfo, ScriptManagerServer.Core.Types.Connections.ConnectionInfo connection)
        {
            return base.Channel.TestFolderConnection(out outputMessages, serverInfo, connection);
        }

        public ScriptManagerServer.Core.ScriptManagerServerCore.PerformOneTimeProceduresInfo NeedPerformOneTimeProcedures(ScriptManagerServer.Core.Types.ServerInfo serverInfo, string[] dbNameList, ScriptManagerServer.SelnorenRecoveryModel mpRecoveryModel, bool needCheckOlaProcedures)
        {
            return base.Channel.NeedPerformOneTimeProcedures(serverInfo, dbNameList, mpRecoveryModel, needCheckOlaProcedures);
        }
        
        public ScriptManagerServer.SmError GetChatMessages(out ScriptManagerServer.Core.Types.ChatMessage[] lstMessages, int getLastMessagesCount)
        {
            return base.Channel.GetChatMessages(out lstMessages, getLastMessagesCount);
        }
        
        public ScriptManagerServer.SmError AddChatHistoryMessage(ScriptManagerServer.Core.Types.ChatMessage chatMessage)
        {
            return base.Channel.AddChatHistoryMessage(chatMessage);
        }
        
        public ScriptManagerServer.SmError MarkAllMessagesAsRead()
        {
            return base.Channel.MarkAllMessagesAsRead();
        }
        
        public void Ping(int delaySeconds, bool needOutput)
        {
            base.Channel.Ping(delaySeconds, needOutput);
        }
        
        public void GenerateException()
        {
            base.Channel.GenerateException();
        }
        
        public void MethodForGenerationTypes(ScriptManagerServer.SelnorenRecoveryModel recoveryModel)
        {
            base.Channel.MethodForGenerationTypes(recoveryModel);
        }
    }
}

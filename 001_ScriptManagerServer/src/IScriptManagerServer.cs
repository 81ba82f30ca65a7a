[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(Namespace="http://ScriptManagerServer", ConfigurationName="IScriptManagerServer", CallbackContract=typeof(IScriptManagerServerCallback), SessionMode=System.ServiceModel.SessionMode.Required)]
public interface IScriptManagerServer {
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/SetCallBack", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/SetCallBackResponse")]
    void SetCallBack();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/ClearCallback", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/ClearCallbackResponse")]
    void ClearCallback();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetServerList", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetServerListResponse")]
    ScriptManagerServer.SmError GetServerList(out ScriptManagerServer.Core.Types.ServerInfo[] res);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/AddNewServer", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/AddNewServerResponse")]
    ScriptManagerServer.SmError AddNewServer(ScriptManagerServer.Core.Types.ServerInfo serverInfo, ref int serverId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/UpdateSqlExtensionFiles", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/UpdateSqlExtensionFilesResponse")]
    ScriptManagerServer.SmError UpdateSqlExtensionFiles(ref ScriptManagerServer.Core.Types.ServerInfo serverInfo);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/IsAval", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/IsAvalResponse")]
    bool IsAval(ref ScriptManagerServer.Core.Types.ServerInfo serverInfo);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/IsVal", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/IsValResponse")]
    int IsVal(out ScriptManagerServer.Core.Types.OutputMessageInfo[] messages, ScriptManagerServer.Core.Types.ServerInfo serverInfo, string str);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/IsAct", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/IsActResponse")]
    int IsAct(out ScriptManagerServer.Core.Types.OutputMessageInfo[] messages, ScriptManagerServer.Core.Types.ServerInfo serverInfo, bool online, string str, string str2, string str3);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/Et", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/EtResponse")]
    int Et(ScriptManagerServer.Core.Types.ServerInfo serverInfo, string str);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/Refresh", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/RefreshResponse")]
    ScriptManagerServer.SmError Refresh(ref ScriptManagerServer.Core.Types.ServerInfo si, out int err, out ScriptManagerServer.Core.Types.OutputMessageInfo[] messages, string str);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetServerRequestString", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetServerRequestStringResponse")]
    int GetServerRequestString(out string str2, out ScriptManagerServer.Core.Types.OutputMessageInfo[] messages, ScriptManagerServer.Core.Types.ServerInfo serverInfo, string str);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/IsDct", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/IsDctResponse")]
    int IsDct(out string str2, out ScriptManagerServer.Core.Types.OutputMessageInfo[] messages, ScriptManagerServer.Core.Types.ServerInfo serverInfo, bool isOnline, string str);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/UpdateServer", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/UpdateServerResponse")]
    ScriptManagerServer.SmError UpdateServer(ScriptManagerServer.Core.Types.ServerInfo serverInfo);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetServerInfo", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetServerInfoResponse")]
    ScriptManagerServer.SmError GetServerInfo(out ScriptManagerServer.Core.Types.ServerInfo serverInfo, int serverId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetDatabaseSizeHistoryChanges", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetDatabaseSizeHistoryChangesResponse" +
        "")]
    ScriptManagerServer.SmError GetDatabaseSizeHistoryChanges(out ScriptManagerServer.Core.Types.DbSizeInfo[] dbSizeHistory, int serverId, string dbName, System.DateTime dateFrom);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetDatabaseChangeSizeStats", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetDatabaseChangeSizeStatsResponse" +
        "")]
    ScriptManagerServer.SmError GetDatabaseChangeSizeStats(out ScriptManagerServer.Core.Types.DbSizeInfo statsSizeChangesInfo, int serverId, string dbName);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetOnlineUserDatabaseList", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetOnlineUserDatabaseListResponse" +
        "")]
    ScriptManagerServer.SmError GetOnlineUserDatabaseList(out ScriptManagerServer.Core.SQLServerHelper.DbServerSizeInfo[] databases, out string errMsg, ScriptManagerServer.Core.Types.ServerInfo serverInfo);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetDbList", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetDbListResponse")]
    ScriptManagerServer.SmError GetDbList(out ScriptManagerServer.Core.SQLServerHelper.DbServerSizeInfo[] lstRes, out string errMsg, ScriptManagerServer.Core.Types.ServerInfo serverInfo, ScriptManagerServer.DatabaseStatusQuery dbStatusQuery);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/DeleteServer", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/DeleteServerResponse")]
    ScriptManagerServer.SmError DeleteServer(int serverId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetServerConnectionStatus", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetServerConnectionStatusResponse")]
    ScriptManagerServer.Core.Types.ConnectionStatus GetServerConnectionStatus(out string errDescription, ScriptManagerServer.Core.Types.ServerInfo serverInfo);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetActivatedMaintenancePolicies", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetActivatedMaintenancePoliciesRespon" +
        "se")]
    ScriptManagerServer.SmError GetActivatedMaintenancePolicies(int serverId, ref int count);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetMaintenancePolicyList", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetMaintenancePolicyListResponse")]
    ScriptManagerServer.SmError GetMaintenancePolicyList(out ScriptManagerServer.Core.Types.MaintenancePolicyInfo[] lstPolicies, int serverId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetMaintenancePolicyInfoByScenarioId", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetMaintenancePolicyInfoByScenarioIdRe" +
        "sponse")]
    ScriptManagerServer.SmError GetMaintenancePolicyInfoByScenarioId(out ScriptManagerServer.Core.Types.MaintenancePolicyInfo mpInfo, int scenarioId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/CopyMaintenancePolicyToOtherServer", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/CopyMaintenancePolicyToOtherServerResp" +
        "onse")]
    ScriptManagerServer.SmError CopyMaintenancePolicyToOtherServer(out ScriptManagerServer.Core.Types.MaintenancePolicyInfo newPolicy, out string errorMessage, ScriptManagerServer.Core.Types.MaintenancePolicyInfo scrPolicy, ScriptManagerServer.Core.Types.ServerInfo destServer);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/AddMaintenancePolicy", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/AddMaintenancePolicyResponse")]
    ScriptManagerServer.SmError AddMaintenancePolicy(out int mpiId, ScriptManagerServer.Core.Types.MaintenancePolicyInfo mpi);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/UpdateMaintenancePolicy", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/UpdateMaintenancePolicyResponse")]
    ScriptManagerServer.SmError UpdateMaintenancePolicy(ScriptManagerServer.Core.Types.MaintenancePolicyInfo mpi);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/DeleteMaintenancePolicy", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/DeleteMaintenancePolicyResponse")]
    ScriptManagerServer.SmError DeleteMaintenancePolicy(int mpId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/CloneMaintenancePolicyInfo", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/CloneMaintenancePolicyInfoResponse")]
    ScriptManagerServer.Core.Types.MaintenancePolicyInfo CloneMaintenancePolicyInfo(ScriptManagerServer.Core.Types.MaintenancePolicyInfo mpInfo);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetConnectionsList", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetConnectionsListResponse")]
    ScriptManagerServer.SmError GetConnectionsList(out ScriptManagerServer.Core.Types.Connections.ConnectionInfo[] connections);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/AddNewConnection", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/AddNewConnectionResponse")]
    ScriptManagerServer.SmError AddNewConnection(ScriptManagerServer.Core.Types.Connections.ConnectionInfo connectionInfo, ref int connectionId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/UpdateConnectionInfo", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/UpdateConnectionInfoResponse")]
    ScriptManagerServer.SmError UpdateConnectionInfo(ScriptManagerServer.Core.Types.Connections.ConnectionInfo connectionInfo);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/DeleteConnectionInfo", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/DeleteConnectionInfoResponse")]
    ScriptManagerServer.SmError DeleteConnectionInfo(out string[] usedTaskNames, out ScriptManagerServer.Core.Types.MaintenancePolicyServerNameInfo[] usedMaintenancePoliciesInfo, out ScriptManagerServer.Core.Types.Connections.RemoteStorageRevokeResult revokeResult, int connectionId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetMPBackupCopyingParams", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetMPBackupCopyingParamsResponse")]
    ScriptManagerServer.SmError GetMPBackupCopyingParams(out ScriptManagerServer.Core.Types.MPBackupCopyingParamsInfo[] mpCopyingParamsList, int maintenancePolicyId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/AddNewBackupCopyingParamInfo", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/AddNewBackupCopyingParamInfoResponse")]
    ScriptManagerServer.SmError AddNewBackupCopyingParamInfo(ScriptManagerServer.Core.Types.MPBackupCopyingParamsInfo pramsInfo, ref int newObjId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/UpdateBackupCopyingParamInfo", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/UpdateBackupCopyingParamInfoRespon" +
        "se")]
    ScriptManagerServer.SmError UpdateBackupCopyingParamInfo(ScriptManagerServer.Core.Types.MPBackupCopyingParamsInfo pramsInfo);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/DeleteBackupCopyingParamInfo", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/DeleteBackupCopyingParamInfoResponse")]
    ScriptManagerServer.SmError DeleteBackupCopyingParamInfo(int paramsId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/TestRemoteStorageConnection", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/TestRemoteStorageConnectionResponse" +
        "")]
    ScriptManagerServer.SmError TestRemoteStorageConnection(ref ScriptManagerServer.Core.Types.Connections.ConnectionInfo connectionInfo, out string message);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/DisconnectRemoteStorage", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/DisconnectRemoteStorageResponse")]
    ScriptManagerServer.SmError DisconnectRemoteStorage(ref ScriptManagerServer.Core.Types.Connections.ConnectionInfo connectionInfo, out ScriptManagerServer.Core.Types.Connections.RemoteStorageRevokeResult result, out string detail, bool localOnly);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetBackupFolderAccessInfo", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetBackupFolderAccessInfoResponse" +
        "")]
    ScriptManagerServer.SmError GetBackupFolderAccessInfo(out bool isLocal, out string suggestedServiceSidePath, out string errorMessage, ScriptManagerServer.Core.Types.ServerInfo serverInfo, string backupPath);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/CheckBackupFolderAccess", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/CheckBackupFolderAccessResponse")]
    ScriptManagerServer.SmError CheckBackupFolderAccess(out string message, ScriptManagerServer.Core.Types.ServerInfo serverInfo, ScriptManagerServer.Core.Types.MaintenancePolicyInfo mpInfo);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/Get1CPlatforms", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/Get1CPlatformsResponse")]
    ScriptManagerServer.SmError Get1CPlatforms(out ScriptManagerServer.Core.Types.OneCPlatformInfo[] platforms);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/Test1CUploadTask", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/Test1CUploadTaskResponse")]
    ScriptManagerServer.SmError Test1CUploadTask(out ScriptManagerServer.Core.Types.OutputMessageInfo[] messages, ScriptManagerServer.Core.Types.TaskInfo taskInfo);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetScenarioList", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetScenarioListResponse")]
    ScriptManagerServer.SmError GetScenarioList(out ScriptManagerServer.Core.Types.ScenarioInfo[] lstScenarios, int maintenancePolicyId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/IsScenarioStarted", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/IsScenarioStartedResponse")]
    bool IsScenarioStarted(int scenarioId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/StartScenario", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/StartScenarioResponse")]
    bool StartScenario(int scenarioId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/CancelScenario", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/CancelScenarioResponse")]
    bool CancelScenario(int scenarioId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetScenarioTasks", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetScenarioTasksResponse")]
    ScriptManagerServer.SmError GetScenarioTasks(out ScriptManagerServer.Core.Types.ScenarioTasksInfo[] lstRes, int scenarioId, bool addCreateXmlPlanTasksIfNeeded);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetActivatedBackupCopyingTaskCount", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetActivatedBackupCopyingTaskCountRes" +
        "ponse")]
    ScriptManagerServer.SmError GetActivatedBackupCopyingTaskCount(out int tasksCount, int mpId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/UpdateScenarioInfo", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/UpdateScenarioInfoResponse")]
    ScriptManagerServer.SmError UpdateScenarioInfo(ref ScriptManagerServer.Core.Types.ScenarioInfo scenarioInfo, ScriptManagerServer.Core.Types.ScenarioTasksInfo[] lstScenarioTasks, ScriptManagerServer.Core.Types.ScheduleInfo scheduleInfo);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/DeleteScenario", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/DeleteScenarioResponse")]
    ScriptManagerServer.SmError DeleteScenario(out string taskName, int scenarioId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/ExecuteScript", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/ExecuteScriptResponse")]
    ScriptManagerServer.SmError ExecuteScript(out ScriptManagerServer.Core.Types.OutputMessageInfo[] outputMessages, ScriptManagerServer.Core.Types.ServerInfo serverInfo, int codePage, string script, string ext);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetExecuteScenarioTaskName", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetExecuteScenarioTaskNameResponse")]
    ScriptManagerServer.SmError GetExecuteScenarioTaskName(out string taskName, int scenarioId, int curTaskId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetAllTasks", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetAllTasksResponse")]
    ScriptManagerServer.SmError GetAllTasks(out ScriptManagerServer.Core.Types.TaskInfo[] lstRes, int[] ids);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetBackupTask", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetBackupTaskResponse")]
    ScriptManagerServer.SmError GetBackupTask(out ScriptManagerServer.Core.Types.TaskInfo resTaskInfo, ScriptManagerServer.Core.Types.BackupType bt);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetScenariosCountForTask", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetScenariosCountForTaskResponse" +
        "")]
    ScriptManagerServer.SmError GetScenariosCountForTask(out int count, int taskId, bool checkStandaloneOnly);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/AddTask", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/AddTaskResponse")]
    ScriptManagerServer.SmError AddTask(ref ScriptManagerServer.Core.Types.TaskInfo taskInfo);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/DeleteTask", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/DeleteTaskResponse")]
    ScriptManagerServer.SmError DeleteTask(int taskId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/UpdateTask", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/UpdateTaskResponse")]
    ScriptManagerServer.SmError UpdateTask(ref ScriptManagerServer.Core.Types.TaskInfo taskInfo);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/UpdateTasksFolderName", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/UpdateTasksFolderNameResponse")]
    ScriptManagerServer.SmError UpdateTasksFolderName(string prevName, string newName);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetTaskHierarchyInfo", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetTaskHierarchyInfoResponse")]
    ScriptManagerServer.SmError GetTaskHierarchyInfo(out ScriptManagerServer.Core.Types.TaskHierarchyInfo[] lstRes, int taskId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetTasksSystemFolderName", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetTasksSystemFolderNameResponse" +
        "")]
    string GetTasksSystemFolderName();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetScheduleInfo", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetScheduleInfoResponse")]
    ScriptManagerServer.SmError GetScheduleInfo(out ScriptManagerServer.Core.Types.ScheduleInfo scheduleInfo, int objectId, ScriptManagerServer.ScheduleObjectType objectType);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/ReloadAllSchedules", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/ReloadAllSchedulesResponse")]
    ScriptManagerServer.SmError ReloadAllSchedules();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/ReplaceSchedule", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/ReplaceScheduleResponse")]
    ScriptManagerServer.SmError ReplaceSchedule(ScriptManagerServer.Core.Types.ScheduleInfo scheduleInfo);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetServiceLogHistory", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetServiceLogHistoryResponse")]
    ScriptManagerServer.SmError GetServiceLogHistory(out ScriptManagerServer.Core.Types.ScenarioServiceLogItem[] lstRes, int serverId, int scenarioId, System.Nullable<System.DateTime> dtFrom, System.Nullable<System.DateTime> dtTo);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetServiceLogHistoryForServer", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetServiceLogHistoryForServerRespons" +
        "e")]
    ScriptManagerServer.SmError GetServiceLogHistoryForServer(out int todayScenariosCount, out int todayErrorScenariosCount, out ScriptManagerServer.Core.Types.ScenarioServiceLogItem lastErrorScenarioForToday, int serverId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetScenarioServiceLogItem", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetScenarioServiceLogItemResponse" +
        "")]
    ScriptManagerServer.SmError GetScenarioServiceLogItem(out ScriptManagerServer.Core.Types.ScenarioServiceLogItem serviceLogItem, int execRowId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetTaskServiceLogItems", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetTaskServiceLogItemsResponse")]
    ScriptManagerServer.SmError GetTaskServiceLogItems(out ScriptManagerServer.Core.Types.TaskServiceLogItem[] lstRes, int execRowId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetTaskOutput", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetTaskOutputResponse")]
    ScriptManagerServer.SmError GetTaskOutput(out ScriptManagerServer.Core.Types.TaskOutputInfo result, int execRowId, int taskLineNumber, string dbName);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetTaskServiceLogItem", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetTaskServiceLogItemResponse")]
    ScriptManagerServer.SmError GetTaskServiceLogItem(out ScriptManagerServer.Core.Types.TaskServiceLogItem taslLogItem, int execTaskRowId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetLastServiceLogItemForScenario", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetLastServiceLogItemForScenarioResponse" +
        "")]
    ScriptManagerServer.SmError GetLastServiceLogItemForScenario(out ScriptManagerServer.Core.Types.ScenarioServiceLogItem lastItem, int scenarioId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetDatabaseServiceLogItems", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetDatabaseServiceLogItemsResponse" +
        "")]
    ScriptManagerServer.SmError GetDatabaseServiceLogItems(out ScriptManagerServer.Core.Types.DatabaseServiceLogItem[] res, int mpId, string dbName, System.Nullable<System.DateTime> dtFrom, System.Nullable<System.DateTime> dtTo);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/SetGuiLanguage", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/SetGuiLanguageResponse")]
    void SetGuiLanguage(ScriptManagerServer.LanguageCode languageCode);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetGuiLanguage", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetGuiLanguageResponse")]
    ScriptManagerServer.LanguageCode GetGuiLanguage();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetInstallPath", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetInstallPathResponse")]
    string GetInstallPath();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetServerSideFolder", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetServerSideFolderResponse")]
    string GetServerSideFolder();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetSeriveUsername", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetSeriveUsernameResponse")]
    string GetSeriveUsername();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetProductVersionFromDb", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetProductVersionFromDbResponse")]
    string GetProductVersionFromDb();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/CheckUpdate", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/CheckUpdateResponse")]
    ScriptManagerServer.SmError CheckUpdate(out string newVer, out string changeList, out string urlToSetup);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetCommonStats", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetCommonStatsResponse")]
    ScriptManagerServer.SmError GetCommonStats(out int serversCount, out int policiesCount, out int scenariosCount);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/TestSmtpAccount", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/TestSmtpAccountResponse")]
    ScriptManagerServer.SmError TestSmtpAccount(out string err, ScriptManagerServer.Core.Types.SettingsInfo settings, string message, string body);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetSettings", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetSettingsResponse")]
    ScriptManagerServer.SmError GetSettings(out ScriptManagerServer.Core.Types.SettingsInfo settings);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/UpdateSettings", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/UpdateSettingsResponse")]
    ScriptManagerServer.SmError UpdateSettings(ScriptManagerServer.Core.Types.SettingsInfo settings);

    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/RefreshDisksInfoForServer", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/RefreshDisksInfoForServerResponse" +
        "")]
    ScriptManagerServer.SmError RefreshDisksInfoForServer(out ScriptManagerServer.Core.Types.LogicalDisksInfo[] lstRes, out string errMsg, ScriptManagerServer.Core.Types.ServerInfo serverInfo);

    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetDisksInformationFromConfigDbOnly", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetDisksInformationFromConfigDbOnlyR" +
        "esponse")]
    ScriptManagerServer.SmError GetDisksInformationFromConfigDbOnly(out ScriptManagerServer.Core.Types.LogicalDisksInfo[] resList, ScriptManagerServer.Core.Types.ServerInfo serverInfo);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetDisksInformation", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetDisksInformationResponse")]
    ScriptManagerServer.SmError GetDisksInformation(out ScriptManagerServer.Core.Types.LogicalDisksInfo[] resList, out string errMsg, ScriptManagerServer.Core.Types.ServerInfo serverInfo);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetFullDbInfo", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetFullDbInfoResponse")]
    ScriptManagerServer.SmError GetFullDbInfo(out ScriptManagerServer.Core.SQLServerHelper.DbServerFullInfo dbFullInfo, out string errDescription, ScriptManagerServer.Core.Types.ServerInfo serverInfo, string dbName, bool saveSizeInfoToConfigDb);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetDatabasesStatusesList", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetDatabasesStatusesListResponse")]
    ScriptManagerServer.SmError GetDatabasesStatusesList(out ScriptManagerServer.Core.SQLServerHelper.DbServerStatusInfo[] databasesInfo, ScriptManagerServer.Core.Types.ServerInfo serverInfo);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/UpdateDisksInformation", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/UpdateDisksInformationResponse")]
    ScriptManagerServer.SmError UpdateDisksInformation(ScriptManagerServer.Core.Types.ServerInfo serverInfo, ScriptManagerServer.Core.Types.LogicalDisksInfo[] disksInfo);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/RefreshDatabasesSizeInfoForServer", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/RefreshDatabasesSizeInfoForServerRespo" +
        "nse")]
    ScriptManagerServer.SmError RefreshDatabasesSizeInfoForServer(out ScriptManagerServer.Core.Types.DbSizeInfo[] lstRes, ScriptManagerServer.Core.Types.ServerInfo serverInfo);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetDbNamesFromServer", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetDbNamesFromServerResponse")]
    ScriptManagerServer.SmError GetDbNamesFromServer(out string[] dbNames, out string errorMessage, ScriptManagerServer.Core.Types.ServerInfo serverInfo, ScriptManagerServer.DatabaseStatusQuery dbStatusQuery);

    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetServerVersion", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetServerVersionResponse")]
    int GetServerVersion(ScriptManagerServer.Core.Types.ServerInfo serverInfo);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/CheckSqlServerAccount", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/CheckSqlServerAccountResponse")]
    ScriptManagerServer.SmError CheckSqlServerAccount(out string errMsg, ScriptManagerServer.Core.Types.ServerInfo si);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetSqlServerInfo", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetSqlServerInfoResponse")]
    ScriptManagerServer.SmError GetSqlServerInfo(ref ScriptManagerServer.Core.Types.ServerInfo serverInfo, out string errMsg, bool checkDuplicating);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetSqlServerInfo2", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetSqlServerInfo2Response")]
    ScriptManagerServer.SmError GetSqlServerInfo2(ref ScriptManagerServer.Core.Types.ServerInfo serverInfo, out string errMsg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetSqlServerBackupPath", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetSqlServerBackupPathResponse")]
    ScriptManagerServer.SmError GetSqlServerBackupPath(out string path, ScriptManagerServer.Core.Types.ServerInfo serverInfo);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/SetBackupCompression", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/SetBackupCompressionResponse")]
    ScriptManagerServer.SmError SetBackupCompression(out string errMsg, ScriptManagerServer.Core.Types.ServerInfo serverInfo, bool enable);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/DisablePoolingOptionParameter", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/DisablePoolingOptionParameterRespons" +
        "e")]
    ScriptManagerServer.SmError DisablePoolingOptionParameter(out string errMsg, ScriptManagerServer.Core.Types.ServerInfo serverInfo);

    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/CheckStoredProcedures", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/CheckStoredProceduresResponse")]
    ScriptManagerServer.SmError CheckStoredProcedures();

    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetSqlServerFoldersInfo", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetSqlServerFoldersInfoResponse")]
    ScriptManagerServer.SmError GetSqlServerFoldersInfo(out ScriptManagerServer.Core.Types.ServerFolderInfo serverFolderInfo, ScriptManagerServer.Core.Types.ServerInfo serverInfo, string rootFolder, bool listFiles);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetAllFullBackupsInfoFromFile", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetAllFullBackupsInfoFromFileResponse" +
        "")]
    ScriptManagerServer.SmError GetAllFullBackupsInfoFromFile(out ScriptManagerServer.Core.SQLServerHelper.FullBackupBlockInfo[] resList, out string errMessage, ScriptManagerServer.Core.Types.ServerInfo serverInfo, string fileWithBackups);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/RestoreBackup", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/RestoreBackupResponse")]
    ScriptManagerServer.SmError RestoreBackup(ScriptManagerServer.Core.Types.ServerInfo serverInfo, string dbSource, string dbDestination, System.Nullable<System.DateTime> restoreDate, bool checkRestoredDb, ScriptManagerServer.Core.SQLServerHelper.BackupFileInfo fullBackupFileInfo);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/StopBackupRestore", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/StopBackupRestoreResponse")]
    void StopBackupRestore();

    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/ApplyRecoveryModel", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/ApplyRecoveryModelResponse")]
    ScriptManagerServer.SmError ApplyRecoveryModel(out ScriptManagerServer.Core.Types.OutputMessageInfo[] allOutputMessages, ScriptManagerServer.Core.Types.ServerInfo serverInfo, bool fullModel, string dbName);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/ResetAutoCloseProperty", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/ResetAutoClosePropertyResponse")]
    ScriptManagerServer.SmError ResetAutoCloseProperty(out ScriptManagerServer.Core.Types.OutputMessageInfo[] allOutputMessages, ScriptManagerServer.Core.Types.ServerInfo serverInfo, string dbName);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/CreateFullDatabaseBackup", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/CreateFullDatabaseBackupResponse")]
    ScriptManagerServer.SmError CreateFullDatabaseBackup(out ScriptManagerServer.Core.Types.OutputMessageInfo[] allOutputMessages, ScriptManagerServer.Core.Types.ServerInfo serverInfo, string dbName, ScriptManagerServer.Core.Types.MaintenancePolicyInfo maintenancePolicyInfo, string fileNameTemplate, ScriptManagerServer.BackupCompressionFlag backupCompressionFlag);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/CreateFullDatabaseBackup2", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/CreateFullDatabaseBackup2Response")]
    ScriptManagerServer.SmError CreateFullDatabaseBackup2(ScriptManagerServer.Core.Types.ServerInfo serverInfo, string dbName, ScriptManagerServer.Core.Types.MaintenancePolicyInfo maintenancePolicyInfo, string fileNameTemplate, bool copyOnlyBackup, bool checkBackup, ScriptManagerServer.BackupCompressionFlag backupCompressionFlag);

    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/ExecuteSqlServerTask", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/ExecuteSqlServerTaskResponse")]
    ScriptManagerServer.SmError ExecuteSqlServerTask(ScriptManagerServer.Core.Types.ServerInfo serverInfo, ScriptManagerServer.Core.Types.MaintenancePolicyInfo policyInfo, ScriptManagerServer.Core.Types.TaskInfo taskInfo, string dbName);

    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetRestoreScriptUsingRestorationPlan", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetRestoreScriptUsingRestorationPlanRe" +
        "sponse")]
    ScriptManagerServer.SmError GetRestoreScriptUsingRestorationPlan(out string script, out string errorMessage, ScriptManagerServer.Core.Types.ServerInfo serverInfo, ScriptManagerServer.Core.Types.TaskInfo taskInfo);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/CancelSqlServerTask", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/CancelSqlServerTaskResponse")]
    void CancelSqlServerTask();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/InstallOlaScripts", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/InstallOlaScriptsResponse")]
    bool InstallOlaScripts(out ScriptManagerServer.Core.ScriptManagerServerCore.OlaScriptsManager.OlaScriptsExistingTable scriptExistingTable, out ScriptManagerServer.Core.Types.OutputMessageInfo[] outputMessages, ScriptManagerServer.Core.Types.ServerInfo serverInfo);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/ReinstallOlaScripts", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/ReinstallOlaScriptsResponse")]
    bool ReinstallOlaScripts(out ScriptManagerServer.Core.Types.OutputMessageInfo[] outputMessages, ScriptManagerServer.Core.Types.ServerInfo serverInfo);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/EnumerateFolder", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/EnumerateFolderResponse")]
    ScriptManagerServer.SmError EnumerateFolder(out string[] files, out string errorMessage, ScriptManagerServer.Core.Types.ServerInfo serverInfo, ScriptManagerServer.Core.Types.Connections.ConnectionInfo connection, string mask);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetDatabaseNameFromXmlRestorationPlanFile", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetDatabaseNameFromXmlRestorationPla" +
        "nFileResponse")]
    ScriptManagerServer.SmError GetDatabaseNameFromXmlRestorationPlanFile(out System.Tuple<string, string>[] dbNames, out string errorMessage, ScriptManagerServer.Core.Types.ServerInfo serverInfo, ScriptManagerServer.Core.Types.Connections.ConnectionInfo connection, string xmlRestorationPlanFilename);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/TestFolderConnection", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/TestFolderConnectionResponse")]
    ScriptManagerServer.SmError TestFolderConnection(out ScriptManagerServer.Core.Types.OutputMessageInfo[] outputMessages, ScriptManagerServer.Core.Types.ServerInfo serverInfo, ScriptManagerServer.Core.Types.Connections.ConnectionInfo connection);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/NeedPerformOneTimeProcedures", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/NeedPerformOneTimeProceduresResponse")]
    ScriptManagerServer.Core.ScriptManagerServerCore.PerformOneTimeProceduresInfo NeedPerformOneTimeProcedures(ScriptManagerServer.Core.Types.ServerInfo serverInfo, string[] dbNameList, ScriptManagerServer.SelnorenRecoveryModel mpRecoveryModel, bool needCheckOlaProcedures);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GetChatMessages", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GetChatMessagesResponse")]
    ScriptManagerServer.SmError GetChatMessages(out ScriptManagerServer.Core.Types.ChatMessage[] lstMessages, int getLastMessagesCount);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/AddChatHistoryMessage", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/AddChatHistoryMessageResponse")]
    ScriptManagerServer.SmError AddChatHistoryMessage(ScriptManagerServer.Core.Types.ChatMessage chatMessage);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/MarkAllMessagesAsRead", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/MarkAllMessagesAsReadResponse")]
    ScriptManagerServer.SmError MarkAllMessagesAsRead();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/Ping", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/PingResponse")]
    void Ping(int delaySeconds, bool needOutput);

    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/GenerateException", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/GenerateExceptionResponse")]
    void GenerateException();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ScriptManagerServer/IScriptManagerServer/MethodForGenerationTypes", ReplyAction="http://ScriptManagerServer/IScriptManagerServer/MethodForGenerationTypesResponse")]
    void MethodForGenerationTypes(ScriptManagerServer.SelnorenRecoveryModel recoveryModel);
}

namespace ScriptManagerServer
{
    using System.Runtime.Serialization;
    using ScriptManagerServer.Core.ScriptManagerServerCore;
    using ScriptManagerServer.Core.Types;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SmError", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer")]
    public enum SmError : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidArgument = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CompletedWithError = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServerCrashed = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServerOffline = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Canceled = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ScripExecutionError = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ScenarioAlreadyRunning = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ScenarioIsInTaskExecuteScenario = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RestoreBackupNoBackupsFound = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RestoreScriptGeneratingError = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoActiveTasks = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CannotOpenConfigDb = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidConfigTableFormat = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConfigDatabaseInconsistent = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WrongConfigDbFieldValue = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CannotGenerateBackupRestoreScript = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UpdateServerInfoError = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServiceLogScenarioAddError = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServiceLogScenarioUpdateError = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServiceLogTaskAddError = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServiceLogTaskUpdateError = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServiceLogUpdateUnfinishedScenariosError = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServiceLogRemoveOldRecords = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InterruptedForUnknownReason = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ScheduleAddTriggerError = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ScheduleAddScheduleError = 28,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ScheduleDeleteTriggersError = 29,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ErrorCR = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServerConnectionError = 31,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TaskScriptExecutionError = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DiskInfoRefreshingInProcessNow = 33,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoNeededStoredProcedure = 34,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AccountIsNotSysAdmin = 35,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServerIsAlreadyRegistered = 36,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PoolingOptionIsEnabled = 37,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GetLocalVersionError = 38,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GetVersionFromServerError = 39,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UploadFile_CannotFoundFileOnLocalComputer = 40,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UploadFile_CannotDetectInstallPathOnServer = 41,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UploadFile_UploadFileToServerError = 42,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UploadFile_ServerProcessorBitCountDetectionError = 43,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UploadFile_DllExtensionVersionDetectionError = 44,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UploadFile_RegisterExtensionFunctionError = 45,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UploadFile_CheckExtensionDllVersionOnServerError = 46,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UploadFile_ErrorToUnloadExtensionDllOnServer = 47,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UploadFile_NewerVersionFoundOnServer = 48,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FileNotFound = 49,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NetUseError = 50,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoDatabasesToIncludeInRestorationPlan = 51,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CannotCopyRestorationPlanFileToDestFolder = 52,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CannotFindRestorationPlanFile = 53,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExtensionUpdateSuspended = 54,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BackupCompressionFlag", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer")]
    public enum BackupCompressionFlag : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Default = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Compress = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotCompress = 2,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DatabaseStatus", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum DatabaseStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Online = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Recovering = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Offline = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Restoring = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Suspect = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Emergency = 6,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DatabaseStatusQuery", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer")]
    public enum DatabaseStatusQuery : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OnlineOnly = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OnlineOrRecovering = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OnlineOrRecoveringOrRestoring = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LanguageCode", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer")]
    public enum LanguageCode : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = -1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        English = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Russian = 1,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="NotificationLevel", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum NotificationLevel : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Info = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Warning = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Critical = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NotificationType", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer")]
    public enum NotificationType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ScenarioFailed = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NewSelnorenVersionReleased = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FreeDiskSpaceReached = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TrialAboutExpire = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ShowUnreadStats = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SubscriptionAboutExpire = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EmailSendFailed = 7,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="SelnorenRecoveryModel", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum SelnorenRecoveryModel : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Simple = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Full = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ScheduleObjectType", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer")]
    public enum ScheduleObjectType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Scenario = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DatabasesInfoRefresh = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DisksInfoRefresh = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EmailNotifications = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RemoveOldServiceLogRecords = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UpdateChecker = 6,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceLogScenarioError", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer")]
    public enum ServiceLogScenarioError : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CompletedWithError = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StopWithError = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Canceled = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceLogTaskError", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer")]
    public enum ServiceLogTaskError : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Canceled = 2,
    }
}

namespace ScriptManagerServer.Core.ScriptManagerServerCore.OlaScriptsManager {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ScriptsExistingStatus", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.ScriptManagerSe" +
        "rverCore.OlaScriptsManager")]
    public enum ScriptsExistingStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoScriptsInstalled = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SomeScriptsInstalled = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AllScriptsinstalled = 2,
    }
}

namespace ScriptManagerServer.Core.SQLServerHelper {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NeedBackupReason", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.SQLServerHelp" +
        "er")]
    public enum NeedBackupReason : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoReason = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoFullBackupCopy = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FullBackupIsTooOld = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RecoveryModelChanged = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CannotFoundLastBackupCopyFile = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoBackupAfterRecoveryModelChanging = 5,
    }
}

namespace ScriptManagerServer.Core.Types {
    using System.Runtime.Serialization;
    using ScriptManagerServer;
    using ScriptManagerServer.Core.SQLServerHelper;
    using ScriptManagerServer.Core.ScriptManagerServerCore;
    using ScriptManagerServer.Core.Types;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BackupCopyKind", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types" +
        "")]
    public enum BackupCopyKind : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Folder = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        YandexDisk = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ftp = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GoogleDrive = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BackupType", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types" +
        "")]
    public enum BackupType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Full = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Log = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Differential = 2,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ConnectionStatus", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Type" +
        "s")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum ConnectionStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Checking = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Offline = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Online = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OneCAccessAccountKind", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerSe" +
        "rver.Core.Types")]
    public enum OneCAccessAccountKind : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Service = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Specified = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OneCInfobaseKind", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer" +
        ".Core.Types")]
    public enum OneCInfobaseKind : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        File = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Server = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OneCRasMode", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.C" +
        "ore.Types")]
    public enum OneCRasMode : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StartLocal = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Existing = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TaskTypeEnum", Namespace="http://schemas.datacontract.org/2004/07/ScriptManagerServer.C" +
        "ore.Types")]
    public enum TaskTypeEnum : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SqlCommand = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CreateBackup = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RestoreBackup = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExecuteShellScript = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BackupCopingTo = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CreateBackupRestorationPlan = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ApplyBackupRestorationPlan = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExecuteSelnorenJob = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Upload1CToDt = 8,
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public interface IScriptManagerServerCallback {
    
    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://ScriptManagerServer/IScriptManagerServer/MessageOutput")]
    void MessageOutput(string message, bool isError);
    
    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://ScriptManagerServer/IScriptManagerServer/SqlTaskExecutionFinished")]
    void SqlTaskExecutionFinished(ScriptManagerServer.SmError error);
    
    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://ScriptManagerServer/IScriptManagerServer/ScenarioStarted")]
    void ScenarioStarted(int scenatioId);
    
    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://ScriptManagerServer/IScriptManagerServer/TaskStarted")]
    void TaskStarted(int scenatioId, int taskId, int LineNumber);
    
    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://ScriptManagerServer/IScriptManagerServer/TaskOutput")]
    void TaskOutput(int scenatioId, int taskId, int LineNumber, string msg, bool isError);
    
    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://ScriptManagerServer/IScriptManagerServer/TaskDbStarted")]
    void TaskDbStarted(int scenatioId, int taskId, int LineNumber, string dbName);
    
    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://ScriptManagerServer/IScriptManagerServer/TaskDbCompletion")]
    void TaskDbCompletion(int scenatioId, int taskId, int LineNumber, string dbName, ScriptManagerServer.SmError errorCode);
    
    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://ScriptManagerServer/IScriptManagerServer/TaskCompletion")]
    void TaskCompletion(int scenatioId, int taskId, int LineNumber, ScriptManagerServer.SmError errorCode, string errorText);
    
    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://ScriptManagerServer/IScriptManagerServer/ScenarioCompletion")]
    void ScenarioCompletion(int scenatioId, ScriptManagerServer.SmError errorCode, string errorText);
    
    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://ScriptManagerServer/IScriptManagerServer/StartBackup")]
    void StartBackup();
    
    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://ScriptManagerServer/IScriptManagerServer/BackupProgress")]
    void BackupProgress(string message, bool isError);
    
    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://ScriptManagerServer/IScriptManagerServer/FinishBackup")]
    void FinishBackup(ScriptManagerServer.SmError error);
    
    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://ScriptManagerServer/IScriptManagerServer/StartGeneratingRestoreBackupScrip" +
        "t")]
    void StartGeneratingRestoreBackupScript();
    
    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://ScriptManagerServer/IScriptManagerServer/FinishGeneratingRestoreBackupS" +
        "cript")]
    void FinishGeneratingRestoreBackupScript(ScriptManagerServer.SmError err, int nBackupFiles);
    
    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://ScriptManagerServer/IScriptManagerServer/StartRestoreBackup")]
    void StartRestoreBackup();
    
    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://ScriptManagerServer/IScriptManagerServer/RestoreBackupProgress")]
    void RestoreBackupProgress(string message, bool isError);
    
    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://ScriptManagerServer/IScriptManagerServer/FinishRestoringBackup")]
    void FinishRestoringBackup(ScriptManagerServer.SmError error);
    
    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://ScriptManagerServer/IScriptManagerServer/UpdateSqlServerExtensionFinish" +
        "ed")]
    void UpdateSqlServerExtensionFinished(int serverId, ScriptManagerServer.SmError result, ScriptManagerServer.Core.Types.OutputMessageInfo[] messages);
}

using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.ServiceModel;

[GeneratedCode("System.ServiceModel", "4.0.0.0")]
public interface IScriptManagerServerCallback
{
    [OperationContract(IsOneWay = true, Action = "http://ScriptManagerServer/IScriptManagerServer/MessageOutput")]
    void MessageOutput(string message, bool isError);

    [OperationContract(IsOneWay = true, Action = "http://ScriptManagerServer/IScriptManagerServer/SqlTaskExecutionFinished")]
    void SqlTaskExecutionFinished(ScriptManagerServer.SmError error);

    [OperationContract(IsOneWay = true, Action = "http://ScriptManagerServer/IScriptManagerServer/ScenarioStarted")]
    void ScenarioStarted(int scenatioId);

    [OperationContract(IsOneWay = true, Action = "http://ScriptManagerServer/IScriptManagerServer/TaskStarted")]
    void TaskStarted(int scenatioId, int taskId, int LineNumber);

    [OperationContract(IsOneWay = true, Action = "http://ScriptManagerServer/IScriptManagerServer/TaskOutput")]
    void TaskOutput(int scenatioId, int taskId, int LineNumber, string msg, bool isError);

    [OperationContract(IsOneWay = true, Action = "http://ScriptManagerServer/IScriptManagerServer/TaskDbStarted")]
    void TaskDbStarted(int scenatioId, int taskId, int LineNumber, string dbName);

    [OperationContract(IsOneWay = true, Action = "http://ScriptManagerServer/IScriptManagerServer/TaskDbCompletion")]
    void TaskDbCompletion(int scenatioId, int taskId, int LineNumber, string dbName, ScriptManagerServer.SmError errorCode);

    [OperationContract(IsOneWay = true, Action = "http://ScriptManagerServer/IScriptManagerServer/TaskCompletion")]
    void TaskCompletion(int scenatioId, int taskId, int LineNumber, ScriptManagerServer.SmError errorCode, string errorText);

    [OperationContract(IsOneWay = true, Action = "http://ScriptManagerServer/IScriptManagerServer/ScenarioCompletion")]
    void ScenarioCompletion(int scenatioId, ScriptManagerServer.SmError errorCode, string errorText);

    [OperationContract(IsOneWay = true, Action = "http://ScriptManagerServer/IScriptManagerServer/StartBackup")]
    void StartBackup();

    [OperationContract(IsOneWay = true, Action = "http://ScriptManagerServer/IScriptManagerServer/BackupProgress")]
    void BackupProgress(string message, bool isError);

    [OperationContract(IsOneWay = true, Action = "http://ScriptManagerServer/IScriptManagerServer/FinishBackup")]
    void FinishBackup(ScriptManagerServer.SmError error);

    [OperationContract(IsOneWay = true, Action = "http://ScriptManagerServer/IScriptManagerServer/StartGeneratingRestoreBackupScript")]
    void StartGeneratingRestoreBackupScript();

    [OperationContract(IsOneWay = true, Action = "http://ScriptManagerServer/IScriptManagerServer/FinishGeneratingRestoreBackupScript")]
    void FinishGeneratingRestoreBackupScript(ScriptManagerServer.SmError err, int nBackupFiles);

    [OperationContract(IsOneWay = true, Action = "http://ScriptManagerServer/IScriptManagerServer/StartRestoreBackup")]
    void StartRestoreBackup();

    [OperationContract(IsOneWay = true, Action = "http://ScriptManagerServer/IScriptManagerServer/RestoreBackupProgress")]
    void RestoreBackupProgress(string message, bool isError);

    [OperationContract(IsOneWay = true, Action = "http://ScriptManagerServer/IScriptManagerServer/FinishRestoringBackup")]
    void FinishRestoringBackup(ScriptManagerServer.SmError error);

    [OperationContract(IsOneWay = true, Action = "http://ScriptManagerServer/IScriptManagerServer/UpdateSqlServerExtensionFinished")]
    void UpdateSqlServerExtensionFinished(int serverId, ScriptManagerServer.SmError result, ScriptManagerServer.Core.Types.OutputMessageInfo[] messages);
}

namespace PrinoBex
{
    internal delegate void ErrorEventHandler(object sender, ErrorEventArgs e);

    internal delegate void NewNotificationEventHandler(object sender, NewNotificationEventArgs e);

    internal delegate void NotificationRemovedEventHandler(object sender, NotificationRemovedEventArgs e);
}

namespace ScriptManagerServer
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "BackupCompressionFlag", Namespace = "http://schemas.datacontract.org/2004/07/ScriptManagerServer")]
    public enum BackupCompressionFlag
    {
        [EnumMember] Default = 0,
        [EnumMember] Compress = 1,
        [EnumMember] NotCompress = 2,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DatabaseStatusQuery", Namespace = "http://schemas.datacontract.org/2004/07/ScriptManagerServer")]
    public enum DatabaseStatusQuery
    {
        [EnumMember] OnlineOnly,
        [EnumMember] OnlineOrRecovering,
        [EnumMember] OnlineOrRecoveringOrRestoring,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "LanguageCode", Namespace = "http://schemas.datacontract.org/2004/07/ScriptManagerServer")]
    public enum LanguageCode
    {
        [EnumMember] Unknown = -1,
        [EnumMember] English = 0,
        [EnumMember] Russian = 1,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "NotificationLevel", Namespace = "http://schemas.datacontract.org/2004/07/ScriptManagerServer")]
    public enum NotificationLevel
    {
        [EnumMember] Info,
        [EnumMember] Warning,
        [EnumMember] Error,
        [EnumMember] Critical,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "NotificationType", Namespace = "http://schemas.datacontract.org/2004/07/ScriptManagerServer")]
    public enum NotificationType
    {
        [EnumMember] Unknown,
        [EnumMember] ScenarioFailed,
        [EnumMember] NewSelnorenVersionReleased,
        [EnumMember] FreeDiskSpaceReached,
        [EnumMember] TrialAboutExpire,
        [EnumMember] ShowUnreadStats,
        [EnumMember] SubscriptionAboutExpire,
        [EnumMember] EmailSendFailed,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "SelnorenRecoveryModel", Namespace = "http://schemas.datacontract.org/2004/07/ScriptManagerServer")]
    public enum SelnorenRecoveryModel
    {
        [EnumMember] Simple = 0,
        [EnumMember] Full = 1,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ScheduleObjectType", Namespace = "http://schemas.datacontract.org/2004/07/ScriptManagerServer")]
    public enum ScheduleObjectType
    {
        [EnumMember] None,
        [EnumMember] Scenario,
        [EnumMember] DatabasesInfoRefresh,
        [EnumMember] DisksInfoRefresh,
        [EnumMember] EmailNotifications,
        [EnumMember] RemoveOldServiceLogRecords,
        [EnumMember] UpdateChecker,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ServiceLogScenarioError", Namespace = "http://schemas.datacontract.org/2004/07/ScriptManagerServer")]
    public enum ServiceLogScenarioError
    {
        [EnumMember] Success = 0,
        [EnumMember] CompletedWithError = 1,
        [EnumMember] StopWithError = 2,
        [EnumMember] Canceled = 3,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "SmError", Namespace = "http://schemas.datacontract.org/2004/07/ScriptManagerServer")]
    public enum SmError
    {
        [EnumMember] Success = 0,
        [EnumMember] Error = 1,
        [EnumMember] Unknown = 2,
        [EnumMember] InvalidArgument = 3,
        [EnumMember] CompletedWithError = 4,
        [EnumMember] ServerCrashed = 5,
        [EnumMember] ServerOffline = 6,
        [EnumMember] Canceled = 7,
        [EnumMember] ScripExecutionError = 8,
        [EnumMember] ScenarioAlreadyRunning = 9,
        [EnumMember] ScenarioIsInTaskExecuteScenario = 10,
        [EnumMember] RestoreBackupNoBackupsFound = 11,
        [EnumMember] RestoreScriptGeneratingError = 12,
        [EnumMember] NoActiveTasks = 13,
        [EnumMember] CannotOpenConfigDb = 14,
        [EnumMember] InvalidConfigTableFormat = 15,
        [EnumMember] ConfigDatabaseInconsistent = 16,
        [EnumMember] WrongConfigDbFieldValue = 17,
        [EnumMember] CannotGenerateBackupRestoreScript = 18,
        [EnumMember] UpdateServerInfoError = 19,
        [EnumMember] ServiceLogScenarioAddError = 20,
        [EnumMember] ServiceLogScenarioUpdateError = 21,
        [EnumMember] ServiceLogTaskAddError = 22,
        [EnumMember] ServiceLogTaskUpdateError = 23,
        [EnumMember] ServiceLogUpdateUnfinishedScenariosError = 24,
        [EnumMember] ServiceLogRemoveOldRecords = 25,
        [EnumMember] InterruptedForUnknownReason = 26,
        [EnumMember] ScheduleAddTriggerError = 27,
        [EnumMember] ScheduleAddScheduleError = 28,
        [EnumMember] ScheduleDeleteTriggersError = 29,
        [EnumMember] ErrorCR = 30,
        [EnumMember] ServerConnectionError = 31,
        [EnumMember] TaskScriptExecutionError = 32,
        [EnumMember] DiskInfoRefreshingInProcessNow = 33,
        [EnumMember] NoNeededStoredProcedure = 34,
        [EnumMember] AccountIsNotSysAdmin = 35,
        [EnumMember] ServerIsAlreadyRegistered = 36,
        [EnumMember] PoolingOptionIsEnabled = 37,
        [EnumMember] GetLocalVersionError = 38,
        [EnumMember] GetVersionFromServerError = 39,
        [EnumMember] UploadFile_CannotFoundFileOnLocalComputer = 40,
        [EnumMember] UploadFile_CannotDetectInstallPathOnServer = 41,
        [EnumMember] UploadFile_UploadFileToServerError = 42,
        [EnumMember] UploadFile_ServerProcessorBitCountDetectionError = 43,
        [EnumMember] UploadFile_DllExtensionVersionDetectionError = 44,
        [EnumMember] UploadFile_RegisterExtensionFunctionError = 45,
        [EnumMember] UploadFile_CheckExtensionDllVersionOnServerError = 46,
        [EnumMember] UploadFile_ErrorToUnloadExtensionDllOnServer = 47,
        [EnumMember] UploadFile_NewerVersionFoundOnServer = 48,
        [EnumMember] FileNotFound = 49,
        [EnumMember] NetUseError = 50,
        [EnumMember] NoDatabasesToIncludeInRestorationPlan = 51,
        [EnumMember] CannotCopyRestorationPlanFileToDestFolder = 52,
        [EnumMember] CannotFindRestorationPlanFile = 53,
        [EnumMember] ExtensionUpdateSuspended = 54,
    }
}

namespace ScriptManagerServer.Core.ScriptManagerServerCore.OlaScriptsManager
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ScriptsExistingStatus", Namespace = "http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.ScriptManagerServerCore.OlaScriptsManager")]
    public enum ScriptsExistingStatus
    {
        [EnumMember] NoScriptsInstalled = 0,
        [EnumMember] SomeScriptsInstalled = 1,
        [EnumMember] AllScriptsinstalled = 2,
    }
}

namespace ScriptManagerServer.Core.SQLServerHelper
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "NeedBackupReason", Namespace = "http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.SQLServerHelper")]
    public enum NeedBackupReason
    {
        [EnumMember] NoReason,
        [EnumMember] NoFullBackupCopy,
        [EnumMember] FullBackupIsTooOld,
        [EnumMember] RecoveryModelChanged,
        [EnumMember] CannotFoundLastBackupCopyFile,
        [EnumMember] NoBackupAfterRecoveryModelChanging,
    }
}

namespace ScriptManagerServer.Core.Types
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "BackupCopyKind", Namespace = "http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    public enum BackupCopyKind
    {
        [EnumMember] Folder = 0,
        [EnumMember] YandexDisk = 1,
        [EnumMember] Ftp = 2,
        [EnumMember] GoogleDrive = 3,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "BackupType", Namespace = "http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    public enum BackupType
    {
        [EnumMember] Full,
        [EnumMember] Log,
        [EnumMember] Differential,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ConnectionStatus", Namespace = "http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    public enum ConnectionStatus
    {
        [EnumMember] Unknown,
        [EnumMember] Checking,
        [EnumMember] Offline,
        [EnumMember] Online,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "OneCInfobaseKind", Namespace = "http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    public enum OneCInfobaseKind
    {
        [EnumMember] File,
        [EnumMember] Server,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "TaskTypeEnum", Namespace = "http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types")]
    public enum TaskTypeEnum
    {
        [EnumMember] SqlCommand = 0,
        [EnumMember] CreateBackup = 1,
        [EnumMember] RestoreBackup = 2,
        [EnumMember] ExecuteShellScript = 3,
        [EnumMember] BackupCopingTo = 4,
        [EnumMember] CreateBackupRestorationPlan = 5,
        [EnumMember] ApplyBackupRestorationPlan = 6,
        [EnumMember] ExecuteSelnorenJob = 7,
        [EnumMember] Upload1CToDt = 8,
    }
}

namespace ScriptManagerServer.Core.Types.Connections
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ConnectionType", Namespace = "http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types.Connections")]
    public enum ConnectionType
    {
        [EnumMember]
        Folder = 1,

        [EnumMember]
        YandexDisk = 2,

        [EnumMember]
        Ftp = 3,

        [EnumMember]
        Sftp = 4,

        [EnumMember]
        GoogleDrive = 5,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "RemoteStorageRevokeResult", Namespace = "http://schemas.datacontract.org/2004/07/ScriptManagerServer.Core.Types.Connections")]
    public enum RemoteStorageRevokeResult
    {
        [EnumMember] None,
        [EnumMember] Revoked,
        [EnumMember] AlreadyInvalid,
        [EnumMember] NotRevocable,
        [EnumMember] Failed,
        [EnumMember] Skipped,
    }
}

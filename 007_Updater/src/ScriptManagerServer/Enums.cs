/*
 * Enumerations with explicit integer values, used by the server code and by the updater. They
 * cover backup compression, database state, language, encoding, recovery model, schedule object
 * kind and result codes.
 */
namespace ScriptManagerServer
{
    /// <summary>
    /// Default (0) is kept separate from the two explicit choices, so "no choice made" can be told
    /// apart from an explicit NotCompress.
    /// </summary>
    public enum BackupCompressionFlag
    {
        Default = 0,
        Compress = 1,
        NotCompress = 2
    }

    /// <summary>
    /// None is 0, so an unset status is distinct from every named state.
    /// </summary>
    public enum DatabaseStatus
    {
        None = 0,
        Online = 1,
        Recovering = 2,
        Offline = 3,
        Restoring = 4,
        Suspect = 5,
        Emergency = 6
    }

    /// <summary>
    /// Three query modes numbered 0 to 2.
    /// </summary>
    public enum DatabaseStatusQuery
    {
        OnlineOnly = 0,
        OnlineOrRecovering = 1,
        OnlineOrRecoveringOrRestoring = 2
    }

    /// <summary>
    /// Language code used to store strings in a database
    /// </summary>
    public enum LanguageCode
    {
        /// <summary>
        /// DbComponent.GetLanguage casts the stored integer straight to this enum, and GetString
        /// picks the "Rus" column only for Russian. Unknown, English and any unlisted number all
        /// read the "Eng" column.
        /// </summary>
        Unknown = -1,
        English = 0,
        Russian = 1
    } 

    /// <summary>
    /// Two codepage choices numbered 0 and 1.
    /// </summary>
    public enum SelnorenEncoding
    {
        DEFAULT_WINDOWS_CODEPAGE = 0,
        DEFAULT_CONSOLE_CODEPAGE = 1
    }

    public enum SelnorenRecoveryModel
    {
        Simple = 0,
        Full = 1
    }

    /// <summary>
    /// UpdaterTo1_3_1_0 matches Schedule and ScheduleTriggers rows by the literal ObjectType 1, so
    /// Scenario must keep the value 1 for that code to stay correct.
    /// </summary>
    public enum ScheduleObjectType
    {
        None = 0,
        Scenario = 1,
        DatabasesInfoRefresh = 2,
        DisksInfoRefresh = 3,
        EmailNotifications = 4,
        RemoveOldServiceLogRecords = 5,
        UpdateChecker = 6,
        EventsReports = 7
    }

    /// <summary>
    /// The scenario result has two error outcomes, CompletedWithError and StopWithError, while the
    /// task result below has only a single Error.
    /// </summary>
    public enum ServiceLogScenarioError
    {
        Success = 0,
        CompletedWithError = 1,
        StopWithError = 2,
        Canceled = 3
    }

    public enum ServiceLogTaskError
    {
        Success = 0,
        Error = 1,
        Canceled = 2
    }

    /// <summary>
    /// Every member has an explicit number, running from 0 through 54 without gaps. Success is 0,
    /// so zero means no error.
    /// </summary>
    public enum SmError
    {
        Success = 0,
        Error = 1,
        Unknown = 2,
        InvalidArgument = 3,
        CompletedWithError = 4,
        ServerCrashed = 5,
        ServerOffline = 6,
        Canceled = 7,
        ScripExecutionError = 8,
        ScenarioAlreadyRunning = 9,
        ScenarioIsInTaskExecuteScenario = 10,
        RestoreBackupNoBackupsFound = 11,
        RestoreScriptGeneratingError = 12,
        NoActiveTasks = 13,
        CannotOpenConfigDb = 14,
        InvalidConfigTableFormat = 15,
        ConfigDatabaseInconsistent = 16,
        WrongConfigDbFieldValue = 17,
        CannotGenerateBackupRestoreScript = 18,
        UpdateServerInfoError = 19,
        ServiceLogScenarioAddError = 20,
        ServiceLogScenarioUpdateError = 21,
        ServiceLogTaskAddError = 22,
        ServiceLogTaskUpdateError = 23,
        ServiceLogUpdateUnfinishedScenariosError = 24,
        ServiceLogRemoveOldRecords = 25,
        InterruptedForUnknownReason = 26,
        ScheduleAddTriggerError = 27,
        ScheduleAddScheduleError = 28,
        ScheduleDeleteTriggersError = 29,
        ErrorCR = 30,
        ServerConnectionError = 31,
        TaskScriptExecutionError = 32,
        DiskInfoRefreshingInProcessNow = 33,
        NoNeededStoredProcedure = 34,
        AccountIsNotSysAdmin = 35,
        ServerIsAlreadyRegistered = 36,
        PoolingOptionIsEnabled = 37,
        GetLocalVersionError = 38,
        GetVersionFromServerError = 39,
        UploadFile_CannotFoundFileOnLocalComputer = 40,
        UploadFile_CannotDetectInstallPathOnServer = 41,
        UploadFile_UploadFileToServerError = 42,
        UploadFile_ServerProcessorBitCountDetectionError = 43,
        UploadFile_DllExtensionVersionDetectionError = 44,
        UploadFile_RegisterExtensionFunctionError = 45,
        UploadFile_CheckExtensionDllVersionOnServerError = 46,
        UploadFile_ErrorToUnloadExtensionDllOnServer = 47,
        UploadFile_NewerVersionFoundOnServer = 48,
        FileNotFound = 49,
        NetUseError = 50,
        NoDatabasesToIncludeInRestorationPlan = 51,
        CannotCopyRestorationPlanFileToDestFolder = 52,
        CannotFindRestorationPlanFile = 53,
        ExtensionUpdateSuspended = 54
    }
}

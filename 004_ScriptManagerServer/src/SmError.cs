/*
 * Numeric result codes with every member pinned to an explicit value, running from 0 to 54 without
 * gaps, so storing or comparing a code by number stays stable if members are reordered.
 */
namespace ScriptManagerServer
{
    // формируем перечень выходных кодов
    public enum SmError
    {
        /// <summary>
        /// Success is the only zero member; every other code is non-zero, so a zero check alone
        /// separates it.
        /// </summary>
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
        /// <summary>
        /// Codes 20 to 25 all carry the ServiceLog prefix.
        /// </summary>
        ServiceLogScenarioAddError = 20,
        ServiceLogScenarioUpdateError = 21,
        ServiceLogTaskAddError = 22,
        ServiceLogTaskUpdateError = 23,
        ServiceLogUpdateUnfinishedScenariosError = 24,
        ServiceLogRemoveOldRecords = 25,
        InterruptedForUnknownReason = 26,
        /// <summary>
        /// Codes 27 to 29 all carry the Schedule prefix.
        /// </summary>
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
        /// <summary>
        /// Codes 40 to 48 all carry the UploadFile_ prefix, with the text after the underscore
        /// naming the step.
        /// </summary>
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
        /// <summary>
        /// 54 is the highest value, so the values stay contiguous from 0.
        /// </summary>
        ExtensionUpdateSuspended = 54,
    }
}

using System;
using System.Diagnostics;
using NLog;
using ScriptManager.Helpers;

namespace ScriptManagerServer.Core
{
    /// <summary>
    /// Records the service's events (what a Windows service writes to the event log) through the
    /// code's own logging: the Core log. Message texts are the WINLOG_* constants below; the ones
    /// with {n} are formatted by their callers.
    /// </summary>
    internal class WinEventLogWriter
    {
        public const string WINLOG_ERR_CORE_CREATE_LOG = "Cannot create the core log";
        public const string WINLOG_ERR_CONFIGDB_SQLEXECUTION = "Configuration DB execution error";
        public const string WINLOG_ERR_SQLSCRIPT_EXECUTION = "SQL script execution error";
        public const string WINLOG_ERR_SCENARIO_EXECUTION_EXCEPTION = "Scenario {0} execution error: {1}";
        public const string WINLOG_ERR_DELETE_SCENARIO = "Cannot delete the scenario";
        public const string WINLOG_ERR_ADD_SCHEDULE = "Cannot add the schedule";
        public const string WINLOG_ERR_APPLY_FULL_RECOVERY_MODEL = "Cannot apply the full recovery model";
        public const string WINLOG_ERR_APPLY_SIMPLE_RECOVERY_MODEL = "Cannot apply the simple recovery model";
        public const string WINLOG_ERR_CANNOT_GET_DB_INFO = "Cannot get databases info";
        public const string WINLOG_ERR_CANNOT_GET_DISKS_INFO = "Cannot get disks info";
        public const string WINLOG_ERR_CANNOT_UPDATE_DISKS_INFO_FOR_SERVER = "Cannot update disks info for server {0}";
        public const string WINLOG_ERR_GET_DB_FULLINFO = "Cannot get database full info";
        public const string WINLOG_ERR_GET_DB_STATUSES = "Cannot get database statuses";
        public const string WINLOG_ERR_GET_SETTINGS = "Cannot read the settings";
        public const string WINLOG_ERR_UPDATE_SETTINGS = "Cannot update the settings";
        public const string WINLOG_ERR_REMOVE_OLD_DBSIZE_RECORDS = "Cannot remove old database size records";
        public const string WINLOG_ERR_REMOVE_OLD_MSG_RECORDS = "Cannot remove old e-mail records";
        public const string WINLOG_ERR_REMOVE_OLD_SERVICELOG_RECORDS = "Cannot remove old service log records";
        public const string WINLOG_ERR_UNREGISTER_XP_PROCEDURE = "Cannot unregister extended procedure {0}";

        private static readonly WinEventLogWriter _instance = new WinEventLogWriter();

        public static WinEventLogWriter Instance
        {
            get { return _instance; }
        }

        private WinEventLogWriter()
        {
        }

        /// <summary>
        /// Error entries are logged as errors, warnings as warnings, the rest as information; a
        /// log that cannot be had drops the event.
        /// </summary>
        public void WriteEvent(SmError code, Exception exception, string message, EventLogEntryType entryType = EventLogEntryType.Error)
        {
            Logger log = Singleton<SMLog>.Instance.GetLogger(LogType.Core);
            if (log == null)
                return;

            LogLevel level = LogLevel.Info;
            if (entryType == EventLogEntryType.Error || entryType == EventLogEntryType.FailureAudit)
                level = LogLevel.Error;
            else if (entryType == EventLogEntryType.Warning)
                level = LogLevel.Warn;

            log.Log(level, exception, "{0} (code {1})", message, code);
        }
    }
}

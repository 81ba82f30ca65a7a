/*
 * Plain enums shared across the server: log categories, two code-page choices, notification
 * severity and level. None sets explicit values, so each member's number is its position, counting
 * from zero.
 */
namespace ScriptManagerServer
{
    internal enum LogType
    {
        ScenarioExecutor,
        ConfigDb,
        DiskInfo,
        Scheduler,
        Callback,
        Core,
        RestoreFromBackup,
        SingleTaskExecution,
        DatabasesInfo,
        AgentNotifications,
        SqlServerInfoRetriever,
    }

    public enum SelnorenEncoding
    {
        DEFAULT_WINDOWS_CODEPAGE,
        DEFAULT_CONSOLE_CODEPAGE
    }

    public enum NotificationSeverity
    {
        Normal,
        Midium,
        High
    }

    public enum NotificationLevel
    {
        Info,
        Warning,
        Error,
        Critical
    }

}

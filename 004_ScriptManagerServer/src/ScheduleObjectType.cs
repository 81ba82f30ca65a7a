/*
 * Kinds of scheduled object, passed with an id to GetScheduleInfo; None is zero.
 */
namespace ScriptManagerServer
{
    public enum ScheduleObjectType
    {
        None,
        Scenario,
        DatabasesInfoRefresh,
        DisksInfoRefresh,
        EmailNotifications,
        RemoveOldServiceLogRecords,
        UpdateChecker,
        EventsReports
    }
}

/*
 * Produces a one-row query that counts Notifications rows for each Level value and reads the four
 * counts into an UnreadNotificationsStat.
 */
using System;
using System.Data.SQLite;
using ScriptManagerServer.Core.Types;


namespace ScriptManagerServer.Core.DBComponent.TableHelpers
{
    class UnreadNotificationsStatsTableHelper : BaseTableHelper<UnreadNotificationsStat>
    {
        public static readonly String FN_INFO_COUNT = "Info";
        public static readonly String FN_WARNING_COUNT = "Warning";
        public static readonly String FN_ERROR_COUNT = "Error";
        public static readonly String FN_CRITICAL_COUNT = "Critical";

        public override string GetSelectQuery(object param)
        {
            // Each scalar subquery counts rows whose Level is 0, 1, 2 or 3, under the aliases
            // Info, Warning, Error and Critical. Levels outside 0–3 are not counted. With no outer
            // FROM the query always returns exactly one row, and param is ignored.
            String unreadNotifications = String.Format(
                "SELECT " +
                "(SELECT COUNT(*) FROM [{0}] WHERE [{1}] = 0 ) AS {2}, " +
                "(SELECT COUNT(*) FROM [{0}] WHERE [{1}] = 1 ) AS {3}, " +
                "(SELECT COUNT(*) FROM [{0}] WHERE [{1}] = 2 ) AS {4}, " +
                "(SELECT COUNT(*) FROM [{0}] WHERE [{1}] = 3 ) AS {5}",
                NotificationsTableHelper.TABLE_NAME, NotificationsTableHelper.FN_LEVEL, FN_INFO_COUNT, FN_WARNING_COUNT,
                FN_ERROR_COUNT, FN_CRITICAL_COUNT
                );
            return unreadNotifications;
        }

        protected override void FillInfoClass(UnreadNotificationsStat statsInfo, SQLiteDataReader reader)
        {
            // COUNT(*) comes back as Int64, so each count is converted to Int32.
            statsInfo.InfoCount = Convert.ToInt32((reader)[FN_INFO_COUNT]);
            statsInfo.WarningCount = Convert.ToInt32((reader)[FN_WARNING_COUNT]);
            statsInfo.ErrorCount = Convert.ToInt32((reader)[FN_ERROR_COUNT]);
            statsInfo.CriticalCount = Convert.ToInt32((reader)[FN_CRITICAL_COUNT]);
        }
    }
}

/*
 * Holds the SQL for the Notifications table and maps its rows to NotificationInfo. The select
 * returns every notification, newest CreationDate first. The insert also asks for the new row id
 * in the same command text. The id lookup, filtered by type and optionally by server name and
 * data, finds an existing notification, which the update then rewrites by Id. The delete removes
 * one row, or all rows for a non-positive id. TABLE_NAME and FN_LEVEL are public so other helpers
 * can query this table.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.DBComponent.TableHelpers
{
    class NotificationsTableHelper : BaseTableHelper<NotificationInfo>
    {
        public static readonly String TABLE_NAME = "Notifications";
        const String FN_ID = "Id";
        const String FN_TYPE = "Type";
        public static readonly String FN_LEVEL = "Level";
        const String FN_CREATION_DATE = "CreationDate";
        const String FN_SHORT_DESCRIPTION = "ShortDescription";
        const String FN_FULL_DESCRIPTION = "FullDescription";
        const String FN_SERVER_NAME = "ServerName";
        const String FN_KEY_DATA = "Data";

        public override string GetSelectQuery(object param)
        {
            return String.Format("SELECT * FROM {0} ORDER BY {1} DESC", TABLE_NAME, FN_CREATION_DATE);
        }

        /// <summary>
        /// gets notification info from the data source
        /// </summary>
        /// <param name="ni">notification info</param>
        /// <param name="reader">data source</param>
        protected override void FillInfoClass(NotificationInfo ni, SQLiteDataReader reader)
        {
            // Convert.ToInt32 accepts the Int64 that SQLite integer columns return. Type and Level
            // are cast to their enums with no range check, so an unknown stored number becomes an
            // unnamed enum value. The Data column is not read back.
            ni.Id = Convert.ToInt32((reader)[FN_ID]);
            ni.Type = (NotificationType)Convert.ToInt32((reader)[FN_TYPE]);
            ni.Level = (NotificationLevel)Convert.ToInt32((reader)[FN_LEVEL]);
            ni.CreationDate = GetDate(reader, FN_CREATION_DATE);
            ni.ShortDescription = GetString(reader, FN_SHORT_DESCRIPTION);
            ni.FullDescription = GetString(reader, FN_FULL_DESCRIPTION);
            ni.ServerName = GetString(reader, FN_SERVER_NAME);
        }

        /// <summary>
        /// gets command text for adding new notification to database
        /// </summary>
        /// <param name="ni">notification info</param>
        /// <param name="prms">recieve parameters in list</param>
        /// <returns>command text for adding notification to database</returns>
        public static String GetInsertQuery(NotificationInfo ni, out List<SQLiteParameter> prms)
        {
            // There are two statements in one command text: the insert, then SELECT
            // last_insert_rowid(), so the command's result gives the Id SQLite assigned to the new
            // row.
            String insertNotificationQuery = String.Format(
                                            "INSERT INTO {0} ({1}, {2}, {3}, {4}, {5}, {6}, {7}) VALUES (?,?,?,?,?,?,?);" +
                                            "SELECT last_insert_rowid()",
                                            TABLE_NAME,
                                            FN_TYPE,
                                            FN_LEVEL,
                                            FN_CREATION_DATE,
                                            FN_SHORT_DESCRIPTION,
                                            FN_FULL_DESCRIPTION,
                                            FN_SERVER_NAME,
                                            FN_KEY_DATA
                                            );
            // The seven parameters follow the column order of the INSERT, and the enums are passed
            // as their Int32 values.
            prms = new List<SQLiteParameter>();
            AddParam(prms, (Int32)ni.Type);
            AddParam(prms, (Int32)ni.Level);
            AddParam(prms, ni.CreationDate);
            AddParam(prms, ni.ShortDescription);
            AddParam(prms, ni.FullDescription);
            AddParam(prms, ni.ServerName);
            AddParam(prms, ni.Data);
            return insertNotificationQuery;
        }

        /// <summary>
        /// gets command text for quary id of notification
        /// </summary>
        /// <param name="type">proper notification type</param>
        /// <returns>command text for quary id of notification</returns>
        public static String GetNofificationIdQuery(NotificationType type, String serverName, String notificationData)
        {
            // The type goes into the text as its integer. The server name and data become quoted
            // equality filters only when non-empty, so null or empty means no filter on that
            // column. For example, a type of 3 with server SRV gives "SELECT Id FROM Notifications
            // WHERE Type=3 AND ServerName='SRV'".
            String query = String.Format("SELECT {0} FROM {1} WHERE {2}={3}",
                                        FN_ID, TABLE_NAME, FN_TYPE, (Int32)type);
            if (!String.IsNullOrEmpty(serverName))
            {
                query += String.Format(" AND {0}='{1}'", FN_SERVER_NAME, EscapeSqlString(serverName));
            }
            if (!String.IsNullOrEmpty(notificationData))
            {
                query += String.Format(" AND {0}='{1}'", FN_KEY_DATA, EscapeSqlString(notificationData));
            }
            return query;
        }


        /// <summary>
        /// gets command text for updating an exiting notification
        /// </summary>
        /// <param name="ni">notification info</param>
        /// <param name="prms">recieve parameters in list</param>
        /// <returns>command text for updating an exiting notification</returns>
        public static String GetUpdateQuery(NotificationInfo ni, out List<SQLiteParameter> prms)
        {
            // Only Level, CreationDate and the two descriptions change, while Type, ServerName and
            // Data keep their stored values. The Id parameter comes last because it fills the
            // WHERE placeholder.
            String updateNotificationQuery = String.Format("UPDATE {0} SET {1}=?,{2}=?,{3}=?,{4}=? WHERE {5}=?",
                            TABLE_NAME, FN_LEVEL, FN_CREATION_DATE, FN_SHORT_DESCRIPTION, FN_FULL_DESCRIPTION, FN_ID);

            prms = new List<SQLiteParameter>();
            AddParam(prms, (Int32)ni.Level);
            AddParam(prms, ni.CreationDate);
            AddParam(prms, ni.ShortDescription);
            AddParam(prms, ni.FullDescription);
            AddParam(prms, ni.Id);

            return updateNotificationQuery;
        }

        /// <summary>
        /// get command text for delete a notification
        /// </summary>
        /// <param name="id">notification identifier</param>
        /// <returns>command for delete a notification</returns>
        public static String GetDeleteQuery(Int32 id)
        {
            // An id of zero or less keeps this unconditional DELETE and clears the whole table.
            // Only a positive id narrows it to one row.
            String deleteNotificationQuery = String.Format("DELETE FROM {0}", TABLE_NAME);
            if (id > 0)
            {
                deleteNotificationQuery = String.Format("DELETE FROM {0} WHERE {1}={2}", TABLE_NAME, FN_ID, id);
            }
            return deleteNotificationQuery;
        }

        private static String EscapeSqlString(String value)
        {
            // Doubles single quotes so the value stays inside the '...' literal it is placed in.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}

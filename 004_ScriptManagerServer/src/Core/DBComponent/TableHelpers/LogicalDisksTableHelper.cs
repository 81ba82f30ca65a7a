/*
 * Builds SQL text for a table of logical disks recorded per server and maps its rows into
 * LogicalDisksInfo objects. GetSelectQuery reads all disks or only one server's disks, and
 * GetDeleteQuery removes all disks of a server. GetInsertQuery writes one disk with the current
 * local time as its check point, and FillInfoClass reads the same columns back.
 */
using System;
using System.Data.SQLite;

using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.DBComponent.TableHelpers
{
    class LogicalDisksTableHelper : BaseTableHelper<LogicalDisksInfo>
    {
        private const string TABLE_NAME = "LogicalDisks";
        private const string FN_SEREVER_ID = "ServerID";
        private const string FN_DISK_NAME = "DiskName";
        private const string FN_USE_NOTIFY = "UseNotify";
        private const string FN_AVAIL_SPACE_LIMIT = "AvailableSpaceLimit";
        private const string FN_IS_ATTACHED = "DiskIsAttached";
        private const string FN_TOTAL_SPACE = "TotalDiskSpace";
        private const string FN_AVAIL_SPACE = "AvailableDiskSpace";
        private const string FN_SERIAL_NUMBER = "DriveSerialNumber";
        private const string FN_CHECKPOINT = "CheckPoint";

        /// <summary>
        /// A non-null param is appended through its string form as the ServerID value, so it should
        /// be a number; null returns the disks of every server.
        /// </summary>
        public override string GetSelectQuery(object param)
        {
            string query = String.Format("SELECT * FROM {0}", TABLE_NAME);
            if (param != null)
            {
                string s = String.Format(" WHERE {0}={1}", FN_SEREVER_ID, param);
                query += s;
            }
            return query;
        }

        public string GetDeleteQuery(int ServerId)
        {
            string query = String.Format("DELETE FROM {0} WHERE {1}={2}", TABLE_NAME, FN_SEREVER_ID, ServerId);
            return query;
        }

        public string GetInsertQuery(LogicalDisksInfo ldi)
        {
            // The check point is the local time at which the query is built, not a value taken
            // from ldi.
            string strdtCheckPoint = GetSQLiteDateAsString(DateTime.Now);

            // Placeholders 17 and 18 carry the CheckPoint column and its value and sit at the end
            // of each list, so a new column needs a matching pair in both lists. Booleans are
            // written as 0 or 1, and only DiskName and the check point are quoted, DiskName with
            // single quotes doubled.
            string query = String.Format(
                "INSERT into {0} ({1},{2},{3},{4},{5},{6},{7}, {8},{17}) " +
                "values({9},'{10}',{11},{12},{13},{14},{15},{16},'{18}') ",
                TABLE_NAME,
                FN_SEREVER_ID,
                FN_DISK_NAME,
                FN_USE_NOTIFY,
                FN_AVAIL_SPACE_LIMIT,
                FN_IS_ATTACHED,
                FN_TOTAL_SPACE,
                FN_AVAIL_SPACE,
                FN_SERIAL_NUMBER,
                ldi.ServerID,
                ldi.DiskName == null ? null : ldi.DiskName.Replace("'", "''"),
                Convert.ToInt32(ldi.UseNotify),
                ldi.AvailableSpaceLimit,
                Convert.ToInt32(ldi.DiskIsAttached),
                ldi.TotalSize,
                ldi.AvailableSize,
                ldi.DriveSerialNumber,
                FN_CHECKPOINT,
                strdtCheckPoint
                );
            return query;
        }

        protected override void FillInfoClass(LogicalDisksInfo ldi, SQLiteDataReader reader)
        {
            ldi.ServerID = Convert.ToInt32(reader[FN_SEREVER_ID]);
            ldi.DiskName = GetString(reader, FN_DISK_NAME);
            // UseNotify, the space limit, the attached flag, both sizes and the serial number are
            // read through .Value, so rows are expected to have these columns filled; DiskName and
            // CheckPoint are taken as returned.
            ldi.UseNotify = GetBool(reader, FN_USE_NOTIFY).Value;
            ldi.AvailableSpaceLimit = GetInt64(reader, FN_AVAIL_SPACE_LIMIT).Value;
            ldi.DiskIsAttached = GetBool(reader, FN_IS_ATTACHED).Value;
            ldi.TotalSize = GetInt64(reader, FN_TOTAL_SPACE).Value;
            ldi.AvailableSize = GetInt64(reader, FN_AVAIL_SPACE).Value;
            ldi.DriveSerialNumber = GetInt64(reader, FN_SERIAL_NUMBER).Value;
            ldi.CheckPoint = GetDate(reader, FN_CHECKPOINT);

            
        }
        
    }
}

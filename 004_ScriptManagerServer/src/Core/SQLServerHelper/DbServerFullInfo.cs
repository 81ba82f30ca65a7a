/*
 * Copies one row of the database full-info script into DbServerFullInfo. Fill reads each column by
 * the name in its FN_ field, using the GetDecimal, GetString and GetDate helpers inherited from
 * the base class.
 */
using System;
using System.Data.SqlClient;

namespace ScriptManagerServer.Core.SQLServerHelper
{
    /// <summary>
    /// Server side of one database's full info row (script "GetServerDatabaseFullInfo"); sizes
    /// are in megabytes, a backup date that is NULL stays DateTime.MinValue.
    /// </summary>
    public partial class DbServerFullInfo
    {
        /// <summary>
        /// These names must match the column names the script returns exactly, since every value is
        /// looked up by name.
        /// </summary>
        private static readonly string FN_MB_DATA_TOTAL = "MbDataFileSizeTotal";
        private static readonly string FN_MB_DATA_USED = "MbDataFileSizeUsed";
        private static readonly string FN_MB_LOG_TOTAL = "MbLogFileSizeTotal";
        private static readonly string FN_MB_LOG_USED = "MbLogFileSizeUsed";
        private static readonly string FN_RECOVERY_MODEL = "RecoveryModel";
        private static readonly string FN_LAST_BACKUP_DATA = "LastBackupDataFile";
        private static readonly string FN_LAST_BACKUP_LOG = "LastBackupLogFile";

        /// <summary>
        /// Called once for each row, with the reader already on that row. Fill does not advance the
        /// reader.
        /// </summary>
        public override void Fill(SqlDataReader reader)
        {
            // The four sizes are in megabytes, as the class summary states, and are kept as
            // decimals.
            MbDataFileSizeTotal = GetDecimal(reader, FN_MB_DATA_TOTAL);
            MbDataFileSizeUsed = GetDecimal(reader, FN_MB_DATA_USED);
            MbLogFileSizeTotal = GetDecimal(reader, FN_MB_LOG_TOTAL);
            MbLogFileSizeUsed = GetDecimal(reader, FN_MB_LOG_USED);
            RecoveryModel = GetString(reader, FN_RECOVERY_MODEL);
            LastBackupDataFile = GetDate(reader, FN_LAST_BACKUP_DATA);
            LastBackupLogFile = GetDate(reader, FN_LAST_BACKUP_LOG);
        }
    }
}

/*
 * Turns one row of RESTORE HEADERONLY output into a BackupFileInfo, reading each column by the
 * name kept in the FN_ fields. Fill reads the start date, the backup type, the position and the
 * two LSNs. The numeric type code is mapped to the BackupType enum.
 */
using System;
using System.Data.SqlClient;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.SQLServerHelper
{
    /// <summary>
    /// Server side of one backup set read by RESTORE HEADERONLY; File and StopAt are set by the
    /// caller.
    /// </summary>
    public partial class BackupFileInfo
    {
        private static readonly string FN_BACKUP_START = "BackupStartDate";
        private static readonly string FN_BACKUP_TYPE = "BackupType";
        private static readonly string FN_POSITION = "Position";
        private static readonly string FN_FIRST_LSN = "FirstLSN";
        private static readonly string FN_LAST_LSN = "LastLSN";

        // RESTORE HEADERONLY BackupType values
        private const int HEADER_TYPE_LOG = 2;
        private const int HEADER_TYPE_DIFFERENTIAL = 5;

        /// <summary>
        /// Expects the reader to be on a row already. It only reads the current row's columns and
        /// never advances the reader.
        /// </summary>
        public override void Fill(SqlDataReader reader)
        {
            BackupStart = GetDate(reader, FN_BACKUP_START);
            BackupType = ToBackupType(Convert.ToInt32(reader[FN_BACKUP_TYPE]));
            Position = Convert.ToInt32(reader[FN_POSITION]);
            // The LSNs are taken as text through Convert.ToString, not as a number.
            FirstLsn = Convert.ToString(reader[FN_FIRST_LSN]);
            LastLsn = Convert.ToString(reader[FN_LAST_LSN]);
        }

        /// <summary>
        /// Only codes 2 (log) and 5 (differential) are told apart. Any other value in this column
        /// becomes Full.
        /// </summary>
        private static BackupType ToBackupType(int headerType)
        {
            if (headerType == HEADER_TYPE_LOG)
                return BackupType.Log;
            if (headerType == HEADER_TYPE_DIFFERENTIAL)
                return BackupType.Differential;
            return BackupType.Full;
        }
    }
}

using System;
using System.Data.SqlClient;

namespace ScriptManagerServer.Core.SQLServerHelper
{
    /// <summary>
    /// Server side of the database size row (script "GetServerDatabasesInfo"); name, recovery
    /// model and last full backup are set by the caller.
    /// </summary>
    public partial class DbServerSizeInfo
    {
        private static readonly string FN_DATA_FILE_SIZE = "DataFileSize";
        private static readonly string FN_USED_DATA_FILE_SPACE = "UsedDataFileSpace";
        private static readonly string FN_LOG_FILE_SIZE = "LogFileSize";

        public DbServerSizeInfo()
        {
            LastFullBackupInfo = new LastFullBackupInfo();
        }

        public override void Fill(SqlDataReader reader)
        {
            DataFileSize = GetInt64(reader, FN_DATA_FILE_SIZE) ?? 0;
            UsedDataFileSpace = GetInt64(reader, FN_USED_DATA_FILE_SPACE) ?? 0;
            LogFileSize = GetInt64(reader, FN_LOG_FILE_SIZE) ?? 0;
        }
    }
}

using System;
using System.Data.SqlClient;

namespace ScriptManagerServer.Core.SQLServerHelper
{
    /// <summary>
    /// One row of the server's database list (script "GetServerDatabasesList"): the same columns
    /// DatabasesServerInfo reads by name from that list.
    /// </summary>
    class DbServerNameInfo : SQLBaseTableInfo
    {
        private static readonly string FN_NAME = "name";
        private static readonly string FN_TYPE = "Type";
        private static readonly string FN_RECOVERY_MODEL = "RecoveryModel";
        private static readonly string FN_LAST_FULL_BACKUP = "LastFullBackup";

        public string Name { get; set; }
        public string Type { get; set; }
        public string RecoveryModel { get; set; }
        public DateTime? LastFullBackup { get; set; }

        /// <summary>
        /// Only a Type of "Sys", in any case, is a system database.
        /// </summary>
        public bool IsSystem()
        {
            return "Sys".Equals(Type, StringComparison.OrdinalIgnoreCase);
        }

        public override void Fill(SqlDataReader reader)
        {
            Name = GetString(reader, FN_NAME);
            Type = GetString(reader, FN_TYPE);
            RecoveryModel = GetString(reader, FN_RECOVERY_MODEL);
            LastFullBackup = GetDateRef(reader, FN_LAST_FULL_BACKUP);
        }
    }
}

using System;
using System.Data.SqlClient;

namespace ScriptManagerServer.Core.SQLServerHelper
{
    /// <summary>
    /// Maps one backup-history row to an object; the column names below must match the query's
    /// result aliases exactly.
    /// </summary>
    public class FullBackupBlockInfo : SQLBaseTableInfo
    {
        /// <summary>
        /// Имя архива для бэкапа полноый копии 
        /// </summary>
        private static readonly string FN_BACKUP_NAME = "BackupName";
        /// <summary>
        /// Имя БД для бэкапа полноый копии 
        /// </summary>
        private static readonly string FN_DBNAME = "DatabaseName";
        /// <summary>
        /// дата и время начала бэкапа полноый копии 
        /// </summary>
        private static readonly string FN_CREATION_DATE = "BackupStartDate";
        /// <summary>
        /// Позиция бэкапа для полноый копии 
        /// </summary>
        private static readonly string FN_POSITION = "Position";

        public FullBackupBlockInfo() { }

        /// <summary>
        /// Copy constructor; the derived class chains to it, so a new field must be copied here
        /// too.
        /// </summary>
        public FullBackupBlockInfo(FullBackupBlockInfo other)
        {
            BackupName = other.BackupName;
            DbName = other.DbName;
            Creation = other.Creation;
            Position = other.Position;
        }

        /// <summary>
        /// Имя архива для бэкапа полноый копии 
        /// </summary>
        public string BackupName { get; set; }
        /// <summary>
        /// Имя БД для бэкапа полноый копии 
        /// </summary>
        public string DbName { get; set; }
        /// <summary>
        /// Дата и время  бэкапа полноый копии 
        /// </summary>
        public DateTime Creation { get; set; }

        /// <summary>
        /// Позиция полного бэкапа в архиве
        /// </summary>
        public int Position { get; set; }

        /// <summary>
        /// Reads the current row only; the caller must have advanced the reader first.
        /// </summary>
        public override void Fill(SqlDataReader reader)
        {
            BackupName = GetString(reader, FN_BACKUP_NAME);
            DbName = GetString(reader, FN_DBNAME);
            Creation = GetDate(reader, FN_CREATION_DATE);
            // Position is read as a short and widened to int, so the column must hold a 16-bit
            // value.
            Position = GetShortValue(reader, FN_POSITION);
        }
    }

    class BackupBlockInfo : FullBackupBlockInfo
    {
        /// <summary>
        /// Тип архива 
        /// </summary>
        private const string FN_TYPE = "BackupType";

        public BackupBlockInfo() { }

        public BackupBlockInfo(BackupBlockInfo other)
            : base(other)
        {
            BackupType = other.BackupType;
        }

        /// <summary>
        /// Тип архива 
        /// </summary>
        public int BackupType { get; set; }

        /// <summary>
        /// Base columns are read first, then the type, so the query must also return BackupType.
        /// </summary>
        public override void Fill(SqlDataReader reader)
        {
            base.Fill(reader);
            // BackupType is read as a byte and widened to int.
            BackupType = GetByteValue(reader, FN_TYPE);
        }
    }
}

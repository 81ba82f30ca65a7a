using System;
using System.Collections.Generic;
using System.ComponentModel;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.ScriptManagerServerCore
{
    /// <summary>
    /// Placeholder strings replaced in job names, paths and scripts. Percent-delimited macros are
    /// for names and paths, question-mark-delimited ones for inline scripts and output logs.
    /// </summary>
    [CLSCompliant(false)]
    // ReSharper disable once InconsistentNaming
    internal class MacrosNames
    {
        // ReSharper disable once InconsistentNaming
        public const string INSTANCE = "%instance%";
        public const string DATABASE = "%database%";
        public const string BACKUPTYPE = "%backuptype%";
        public const string DATE2 = "%date2%";
        public const string TIMESTAMP2 = "%timestamp2%";
        public const string DATE = "%date%";
        public const string TIMESTAMP = "%timestamp%";
        public const string WEEKNUMBER = "%weeknumber%";
        public const string STARTWEEK = "%startweek%";
        public const string ENDWEEK = "%endweek%";
        // compress for pre-job and post-job
        public const string COMPRESS = "%compress%";
        // ReSharper disable once InconsistentNaming
        public const string INFOBASE = "%infobase%";

        // For inline script and for output log:
        public const string BACKUP_PATH = "?BackupPath?";
        public const string DB_NAME = "?DataBaseName?";
        public const string FULL_BACKUP_FILENAME = "?FullBackupFileName?";
        public const string BACKUP_DIRECTORY = "?BackupDirectory?";
        public const string BACKUP_DIRECTORY2 = "?BackupDirectory2?";

        public const string LOG_BACKUP_FILENAME = "?LogBackupFileName?";
        public const string DIFF_BACKUP_FILENAME = "?DiffBackupFileName?";
        public const string SAVE_BACKUP_DATE = "?SaveBackupDate?";

        [Description("Use next formats(earlier than <type>): %infobase%, % database %, % instance, % weeknumber %")]
        public const string CLEANUP_DATE = "?CleanupDate?";

        /// <summary>
        /// Time in content of the parameter passed to the stored procedure xp_cleanup_selnoren 
        /// Value: separated by a colon representation timeframe cleanup time in HH:mm format, 
        /// where HH - hours, mm - the minutes. From a value taken timestamp. 
        /// Used only when a full consolidation with the value of the 4th argument: 3, 5, 7, 99. 
        /// Can be used together with%date%, of it - it is not.
        /// </summary>
        public const string CLEANUP_TIME = "?CleanupTime?";
        public const string COPY_FILE = "?CopyFile?";
        public const string PATH_TO_COPY = "?PathToCopy?";
        public const string CMD_COPY_USER_ACCOUNT_INFO = "?CmdCopyUserAccountInfo?";
        public const string ATTACH_DISK_NAME = "?AttachDiskName?";
        public const string VERIFY_BACKUP = "?VerifyBackup?";

        // System databases
        /// <summary>
        /// Имя файла для бэкапа системной БД - master
        /// </summary>
        public const string MASTER_BACKUP_FILENAME = "?MasterBackupFileName?";
        /// <summary>
        /// Имя файла для бэкапа системной БД - msdb
        /// </summary>
        public const string MSDB_BACKUP_FILENAME = "?MsdbBackupFileName?";
        /// <summary>
        /// Имя файла для бэкапа системной БД - model
        /// </summary>
        public const string MODEL_BACKUP_FILENAME = "?ModelBackupFileName?";


        // Shell script
        public const string OUTPUT_LOG  = "?SelnorenOutputLog?";
        public const string OUTPUT_LOG2 = "?SelnorenOutputLog2?";

        /// <summary>
        /// INFOBASE is not in this list, so code that iterates it will not substitute %infobase%.
        /// </summary>
        public static List<string> GetAllMacros()
        {
            var lstMacros = new List<string> {
                INSTANCE, DATABASE, BACKUPTYPE, DATE2, TIMESTAMP2, DATE, TIMESTAMP, WEEKNUMBER, STARTWEEK, ENDWEEK, COMPRESS };
            return lstMacros;
        }

        /// <summary>
        /// Each call returns a new list, so callers may modify it without affecting others.
        /// </summary>
        public static List<string> GetAllScriptMacros()
        {
            var lstMacros = new List<string>{
                BACKUP_PATH, DB_NAME, FULL_BACKUP_FILENAME, BACKUP_DIRECTORY, BACKUP_DIRECTORY2, LOG_BACKUP_FILENAME, DIFF_BACKUP_FILENAME,
                SAVE_BACKUP_DATE, CLEANUP_DATE, CLEANUP_TIME, COPY_FILE, PATH_TO_COPY, CMD_COPY_USER_ACCOUNT_INFO, ATTACH_DISK_NAME, VERIFY_BACKUP,
                MASTER_BACKUP_FILENAME, MSDB_BACKUP_FILENAME, MODEL_BACKUP_FILENAME };
            return lstMacros;
        }

        /// <summary>
        /// Macros for shell scripts, kept apart from the inline script macros above.
        /// </summary>
        public static List<string> GetAllShellScriptMacros()
        {
            var lstMacros = new List<string>{
                OUTPUT_LOG, OUTPUT_LOG2 };
            return lstMacros;
        }
    }
}

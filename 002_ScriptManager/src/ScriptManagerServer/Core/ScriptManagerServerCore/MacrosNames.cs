/*
 * Holds the placeholder tokens that other code can look for in text, in three groups.
 * Percent-delimited tokens come first, question-mark-delimited tokens follow, and two more are for
 * output logs. Each static method builds a new list of one group on every call. The caller can
 * therefore change the list it gets without affecting later callers.
 */
using System.Collections.Generic;

namespace ScriptManagerServer.Core.ScriptManagerServerCore
{
    class MacrosNames
    {
        /// <summary>
        /// Tokens written as %name%, returned by GetAllMacros.
        /// </summary>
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
        public const string COMPRESS = "%compress%";
        public const string INFOBASE = "%infobase%";

        /// <summary>
        /// Tokens written as ?Name?, returned by GetAllScriptMacros.
        /// </summary>
        public const string BACKUP_PATH = "?BackupPath?";
        public const string DB_NAME = "?DataBaseName?";
        public const string FULL_BACKUP_FILENAME = "?FullBackupFileName?";
        public const string BACKUP_DIRECTORY = "?BackupDirectory?";
        public const string BACKUP_DIRECTORY2 = "?BackupDirectory2?";
        public const string LOG_BACKUP_FILENAME = "?LogBackupFileName?";
        public const string DIFF_BACKUP_FILENAME = "?DiffBackupFileName?";
        public const string SAVE_BACKUP_DATE = "?SaveBackupDate?";
        public const string CLEANUP_DATE = "?CleanupDate?";
        public const string CLEANUP_TIME = "?CleanupTime?";
        public const string COPY_FILE = "?CopyFile?";
        public const string PATH_TO_COPY = "?PathToCopy?";
        public const string CMD_COPY_USER_ACCOUNT_INFO = "?CmdCopyUserAccountInfo?";
        public const string ATTACH_DISK_NAME = "?AttachDiskName?";
        public const string VERIFY_BACKUP = "?VerifyBackup?";
        public const string MASTER_BACKUP_FILENAME = "?MasterBackupFileName?";
        public const string MSDB_BACKUP_FILENAME = "?MsdbBackupFileName?";
        public const string MODEL_BACKUP_FILENAME = "?ModelBackupFileName?";

        /// <summary>
        /// The two output-log tokens, returned by GetAllShellScriptMacros.
        /// </summary>
        public const string OUTPUT_LOG = "?SelnorenOutputLog?";
        public const string OUTPUT_LOG2 = "?SelnorenOutputLog2?";

        public static List<string> GetAllMacros()
        {
            // Holds eleven tokens in the order written here. INFOBASE is declared with this group
            // but is not in this list, so code that loops over this list does not see it.
            List<string> macros = new List<string>
            {
                INSTANCE, DATABASE, BACKUPTYPE, DATE2, TIMESTAMP2, DATE, TIMESTAMP, WEEKNUMBER, STARTWEEK, ENDWEEK, COMPRESS
            };
            return macros;
        }

        public static List<string> GetAllScriptMacros()
        {
            // Holds all eighteen question-mark tokens except the two output-log ones, in the order
            // written here.
            List<string> macros = new List<string>
            {
                BACKUP_PATH, DB_NAME, FULL_BACKUP_FILENAME, BACKUP_DIRECTORY, BACKUP_DIRECTORY2, LOG_BACKUP_FILENAME, 
                DIFF_BACKUP_FILENAME, SAVE_BACKUP_DATE, CLEANUP_DATE, CLEANUP_TIME, COPY_FILE, PATH_TO_COPY, CMD_COPY_USER_ACCOUNT_INFO,
                ATTACH_DISK_NAME, VERIFY_BACKUP, MASTER_BACKUP_FILENAME, MSDB_BACKUP_FILENAME, MODEL_BACKUP_FILENAME
            };
            return macros;
        }

        public static List<string> GetAllShellScriptMacros()
        {
            // Holds only OUTPUT_LOG and OUTPUT_LOG2, so none of the other script tokens are
            // returned here.
            List<string> macros = new List<string>
            {
                OUTPUT_LOG, OUTPUT_LOG2
            };
            return macros;
        }
    }
}

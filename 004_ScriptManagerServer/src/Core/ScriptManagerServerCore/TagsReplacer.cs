using System;
using System.Collections.Generic;
using System.Globalization;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.ScriptManagerServerCore
{
    /// <summary>
    /// Puts real values in place of the MacrosNames placeholders of a policy's backup names,
    /// paths and task scripts, for one database of one server. The backup folders that the
    /// replaced paths name are kept in BackupFoldersList for the caller to create.
    /// </summary>
    internal class TagsReplacer
    {
        private const string BACKUP_TYPE_FULL = "FULL";
        private const string BACKUP_TYPE_LOG = "LOG";
        private const string BACKUP_TYPE_DIFF = "DIFF";
        private const string BACKUP_EXTENSION = ".bak";
        private const string LOG_BACKUP_EXTENSION = ".trn";
        private const string DEFAULT_FILE_NAME_TEMPLATE = "%database%_%backuptype%_%timestamp%";

        private const string UM_DAILY = "D";
        private const string UM_WEEKLY = "W";
        private const string UM_MONTHLY = "M";

        private readonly MaintenancePolicyInfo _mpInfo;
        private readonly ServerInfo _serverInfo;
        private readonly bool _checkBackup;
        private readonly string _dbName;
        private readonly DateTime _now;

        public List<string> BackupFoldersList { get; private set; }

        public TagsReplacer(MaintenancePolicyInfo mpInfo, ServerInfo serverInfo, bool checkBackup, string dbName)
        {
            _mpInfo = mpInfo;
            _serverInfo = serverInfo;
            _checkBackup = checkBackup;
            _dbName = dbName;
            _now = DateTime.Now;
            BackupFoldersList = new List<string>();
        }

        /// <summary>
        /// Subfolders are made only when the policy asks for them.
        /// </summary>
        public bool NeedCreateSubfolders()
        {
            return _mpInfo != null && _mpInfo.NeedCreateSubfolder;
        }

        /// <summary>
        /// Both kinds of placeholders: the script ones (?Name?) and the name ones (%name%).
        /// </summary>
        public string ReplaceTags(string script)
        {
            if (string.IsNullOrEmpty(script))
                return script;

            // Only the placeholders the script holds are worked out, so BackupFoldersList names
            // just the folders the script writes to.
            string result = script;
            result = ReplaceIfPresent(result, MacrosNames.BACKUP_PATH, () => GetBackupFolder(BACKUP_TYPE_FULL, _dbName, _now));
            result = ReplaceIfPresent(result, MacrosNames.BACKUP_DIRECTORY2, () => GetBackupFolder(BACKUP_TYPE_FULL, _dbName, _now).TrimEnd('\\'));
            result = ReplaceIfPresent(result, MacrosNames.BACKUP_DIRECTORY, () => GetBackupFolder(BACKUP_TYPE_FULL, _dbName, _now));
            result = ReplaceIfPresent(result, MacrosNames.DB_NAME, () => _dbName ?? string.Empty);
            result = ReplaceIfPresent(result, MacrosNames.FULL_BACKUP_FILENAME, () => GetBackupPath(_dbName, BACKUP_TYPE_FULL, null));
            result = ReplaceIfPresent(result, MacrosNames.LOG_BACKUP_FILENAME, () => GetBackupPath(_dbName, BACKUP_TYPE_LOG, null));
            result = ReplaceIfPresent(result, MacrosNames.DIFF_BACKUP_FILENAME, () => GetBackupPath(_dbName, BACKUP_TYPE_DIFF, null));
            result = ReplaceIfPresent(result, MacrosNames.MASTER_BACKUP_FILENAME, () => GetBackupPath("master", BACKUP_TYPE_FULL, null));
            result = ReplaceIfPresent(result, MacrosNames.MSDB_BACKUP_FILENAME, () => GetBackupPath("msdb", BACKUP_TYPE_FULL, null));
            result = ReplaceIfPresent(result, MacrosNames.MODEL_BACKUP_FILENAME, () => GetBackupPath("model", BACKUP_TYPE_FULL, null));
            result = ReplaceIfPresent(result, MacrosNames.VERIFY_BACKUP, () => _checkBackup ? "1" : "0");
            result = ReplaceIfPresent(result, MacrosNames.SAVE_BACKUP_DATE, () => GetCleanupDate().ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            result = ReplaceIfPresent(result, MacrosNames.CLEANUP_DATE, () => GetCleanupDate().ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            result = ReplaceIfPresent(result, MacrosNames.CLEANUP_TIME, () => _now.ToString("HH:mm", CultureInfo.InvariantCulture));

            if (_mpInfo != null)
            {
                result = ReplaceIfPresent(result, MacrosNames.PATH_TO_COPY, () => _mpInfo.PathToCopies ?? string.Empty);
                result = ReplaceIfPresent(result, MacrosNames.ATTACH_DISK_NAME, () => _mpInfo.MappingDiskName ?? string.Empty);
                result = ReplaceIfPresent(result, MacrosNames.CMD_COPY_USER_ACCOUNT_INFO, GetCopyAccountInfo);
            }

            return ProcessFileNameTemplate(result, BACKUP_TYPE_FULL, null);
        }

        /// <summary>
        /// The full path of the folder this database's backup of that type goes to: the policy's
        /// backup folder with its subfolders.
        /// </summary>
        public string GetFullBackupPathForBackup(string backupType, DateTime? time)
        {
            return GetBackupFolder(backupType, _dbName, time ?? _now);
        }

        /// <summary>
        /// %instance%, %database%, %backuptype%, %date%, %timestamp% (and their "2" forms),
        /// %weeknumber%, %startweek%, %endweek%, %compress%.
        /// </summary>
        public string ProcessFileNameTemplate(string template, string backupType, DateTime? time)
        {
            return ProcessTemplate(template, _dbName, backupType, time ?? _now);
        }

        private static string ReplaceIfPresent(string text, string macro, Func<string> value)
        {
            return text.Contains(macro) ? text.Replace(macro, value()) : text;
        }

        private string GetBackupPath(string dbName, string backupType, DateTime? time)
        {
            string template = _mpInfo != null && !string.IsNullOrEmpty(_mpInfo.BackupFileNameTemplate)
                ? _mpInfo.BackupFileNameTemplate
                : DEFAULT_FILE_NAME_TEMPLATE;
            string fileName = ProcessTemplate(template, dbName, backupType, time ?? _now);
            if (!fileName.EndsWith(BACKUP_EXTENSION, StringComparison.OrdinalIgnoreCase) &&
                !fileName.EndsWith(LOG_BACKUP_EXTENSION, StringComparison.OrdinalIgnoreCase))
            {
                fileName += backupType == BACKUP_TYPE_LOG ? LOG_BACKUP_EXTENSION : BACKUP_EXTENSION;
            }
            return GetBackupFolder(backupType, dbName, time ?? _now) + fileName;
        }

        /// <summary>
        /// Ends with '\'; a folder with subfolders is added to BackupFoldersList once.
        /// </summary>
        private string GetBackupFolder(string backupType, string dbName, DateTime time)
        {
            string folder = _mpInfo != null ? _mpInfo.BackupPath : null;
            if (string.IsNullOrEmpty(folder) && _serverInfo != null)
                folder = _serverInfo.BackupPath;
            folder = (folder ?? string.Empty).TrimEnd('\\');
            if (folder.Length > 0)
                folder += "\\";

            if (NeedCreateSubfolders() && !string.IsNullOrEmpty(_mpInfo.SubfolderTemplate))
            {
                folder += ProcessTemplate(_mpInfo.SubfolderTemplate, dbName, backupType, time).Trim('\\') + "\\";
                if (!BackupFoldersList.Contains(folder))
                    BackupFoldersList.Add(folder);
            }
            return folder;
        }

        private string ProcessTemplate(string template, string dbName, string backupType, DateTime time)
        {
            if (string.IsNullOrEmpty(template))
                return template;

            DateTime startWeek = time.Date.AddDays(-(((int)time.DayOfWeek + 6) % 7));
            int weekNumber = CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(time, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);

            // The longer DATE2/TIMESTAMP2 go first so that DATE and TIMESTAMP do not cut them.
            return template
                .Replace(MacrosNames.INSTANCE, GetInstanceName())
                .Replace(MacrosNames.DATABASE, dbName ?? string.Empty)
                .Replace(MacrosNames.BACKUPTYPE, backupType ?? string.Empty)
                .Replace(MacrosNames.DATE2, time.ToString("yyyyMMdd", CultureInfo.InvariantCulture))
                .Replace(MacrosNames.TIMESTAMP2, time.ToString("yyyyMMdd_HHmmss", CultureInfo.InvariantCulture))
                .Replace(MacrosNames.DATE, time.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture))
                .Replace(MacrosNames.TIMESTAMP, time.ToString("yyyy-MM-dd_HH-mm-ss", CultureInfo.InvariantCulture))
                .Replace(MacrosNames.WEEKNUMBER, weekNumber.ToString(CultureInfo.InvariantCulture))
                .Replace(MacrosNames.STARTWEEK, startWeek.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture))
                .Replace(MacrosNames.ENDWEEK, startWeek.AddDays(6).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture))
                .Replace(MacrosNames.COMPRESS, UseCompression() ? ", COMPRESSION" : string.Empty);
        }

        /// <summary>
        /// The SQL Server's name usable in a file name: "SRV\SQL2019" gives "SRV_SQL2019".
        /// </summary>
        private string GetInstanceName()
        {
            string name = _serverInfo != null ? _serverInfo.Name : null;
            return (name ?? string.Empty).Replace('\\', '_');
        }

        private bool UseCompression()
        {
            return _serverInfo != null && _serverInfo.SupportsCompression && _serverInfo.UseCompression;
        }

        /// <summary>
        /// Backups older than this date are out of the policy's storage period.
        /// </summary>
        private DateTime GetCleanupDate()
        {
            int period = _mpInfo != null && _mpInfo.PeriodOfStorage.HasValue ? _mpInfo.PeriodOfStorage.Value : 0;
            string unit = _mpInfo != null ? _mpInfo.UnitMeasureOfPeriod : null;
            if (unit == UM_MONTHLY)
                return _now.AddMonths(-period);
            if (unit == UM_WEEKLY)
                return _now.AddDays(-7 * period);
            return _now.AddDays(-period);
        }

        /// <summary>
        /// "/user:NAME PASSWORD" for a "net use" of the copies' folder; empty without a user.
        /// </summary>
        private string GetCopyAccountInfo()
        {
            if (string.IsNullOrEmpty(_mpInfo.UserForBakCopy))
                return string.Empty;
            return string.Format("/user:{0} {1}", _mpInfo.UserForBakCopy, _mpInfo.PasswordForBakCopy);
        }
    }
}

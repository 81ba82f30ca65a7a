/*
 * Restores a SQL Server database from its backups by generating a T-SQL RESTORE script and running
 * it. Restore calls GenerateScript, which checks the licence and gets the backup chain. The chain
 * comes either from a restoration plan set earlier through SetDbFilesFromRestorationPlan, or from
 * msdb history filtered by SelectChain. GenerateScript then reads the logical files of the first
 * backup, maps them to destination paths, and lets FormScript write the script text.
 * ExecuteRestoreScript runs that text on one SQLExecutor, and OnInfoMessage passes server messages
 * to the callback. StopRestoring may run on another thread: it sets a flag and cancels the running
 * executor under a lock. The class also adds a database's chain, with file-copy details, to a
 * restoration plan and converts plans to and from XML.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using NLog;
using ScriptManager.Helpers;
using ScriptManagerServer.Core.SQLServerHelper;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.BackupRestore
{
    /// <summary>
    /// Restores a database from its backups. The chain (last full backup, then the last
    /// differential on it, then the log backups) is read from the server's backup history in msdb,
    /// or taken from a restoration plan; from it a RESTORE script is generated, which Restore runs.
    /// An empty destination name restores into a temporary database, which is dropped afterwards.
    /// </summary>
    class BackupRestore
    {
        /// <summary>
        /// Source name, a fixed infix and the local time to the second. Restores started in
        /// different seconds therefore get different temporary names.
        /// </summary>
        private const string TEMP_DB_NAME_FORMAT = "{0}_SelnorenCheck_{1:yyyyMMdd_HHmmss}";

        // backupset.type values
        private const string HISTORY_FULL = "D";
        private const string HISTORY_DIFF = "I";
        private const string HISTORY_LOG = "L";

        // RESTORE HEADERONLY BackupType of a full database backup
        private const int HEADER_FULL_DATABASE = 1;

        /// <summary>
        /// Copy-only backups are left out, and family_sequence_number = 1 keeps a single device row
        /// per backup set. Rows come in start order, then backup_set_id, which SelectChain relies
        /// on when it takes the last matching row.
        /// </summary>
        private const string HISTORY_QUERY =
            "SELECT b.type, b.position, b.backup_start_date, b.backup_finish_date, b.first_lsn, b.last_lsn, " +
            "b.checkpoint_lsn, b.differential_base_lsn, m.physical_device_name " +
            "FROM msdb.dbo.backupset b JOIN msdb.dbo.backupmediafamily m ON m.media_set_id = b.media_set_id " +
            "WHERE b.database_name = @dbName AND b.is_copy_only = 0 AND m.family_sequence_number = 1 " +
            "ORDER BY b.backup_start_date, b.backup_set_id";

        private const string FILE_LIST_QUERY = "RESTORE FILELISTONLY FROM DISK = @file WITH FILE = @position";
        private const string HEADER_QUERY = "RESTORE HEADERONLY FROM DISK = @file";
        /// <summary>
        /// In sys.master_files, type 1 is a log file; GetDestinationFiles treats every other type
        /// as data.
        /// </summary>
        private const string DB_FILES_QUERY =
            "SELECT type, physical_name FROM sys.master_files WHERE database_id = DB_ID(@dbName) ORDER BY file_id";

        private readonly IScriptManagerServerCallback _callback;
        private readonly bool _checkLicence;
        private Logger _log;
        /// <summary>
        /// Guards _sqlExecutor between the restoring thread and StopRestoring.
        /// </summary>
        private readonly object _syncExecutor = new object();
        private SQLExecutor _sqlExecutor;
        /// <summary>
        /// Set by StopRestoring and checked after generation and after execution. Nothing here
        /// resets it, so one stop request also affects later runs on this instance.
        /// </summary>
        private bool _stopRequested;
        /// <summary>
        /// Set by Output whenever an error message is reported, and reset at the start of each
        /// execution.
        /// </summary>
        private bool _wasError;

        // set by SetDbFilesFromRestorationPlan: the plan's files, relative to _planFolder
        private List<RestorationPlanDbFileInfo> _planFiles;
        private string _planFolder;

        /// <summary>
        /// Name of the database the generated script restores into.
        /// </summary>
        public string DestDbName { get; private set; }

        /// <summary>
        /// True when no destination was given and the script restores into a temporary database.
        /// </summary>
        public bool RetoreToTempDb { get; private set; }

        public BackupRestore(IScriptManagerServerCallback callback)
            : this(callback, null, true)
        {
        }

        public BackupRestore(IScriptManagerServerCallback callback, Logger log, bool checkLicence)
        {
            // A null callback is replaced by CallbackManager's placeholder, so callback calls need
            // no null checks.
            _callback = callback ?? CallbackManager.GetFakeCallCalback();
            _log = log;
            _checkLicence = checkLicence;
        }

        #region Restore

        /// <summary>
        /// Generates the restore script and runs it, reporting progress to the callback. With
        /// checkRestoredDb the restored database is checked with DBCC CHECKDB.
        /// </summary>
        public SmError Restore(ServerInfo serverInfo, string dbSource, string dbDestination, DateTime? restoreDate,
            bool checkRestoredDb, BackupFileInfo fullBackupFileInfo)
        {
            if (_log == null)
            {
                // When no logger was given, one is created for this source and destination pair on
                // first use.
                _log = Singleton<SMLog>.Instance.GetLogger(LogType.RestoreFromBackup, new Tuple<string, string>(dbSource, dbDestination));
            }
            _log.Info("===> Restore({0} -> {1}, restoreDate: {2})", dbSource, dbDestination, restoreDate);

            _callback.StartGeneratingRestoreBackupScript();
            string script;
            string errorMessage;
            int filesCount;
            SmError result = GenerateScript(serverInfo, dbSource, dbDestination, restoreDate, checkRestoredDb, fullBackupFileInfo,
                out script, out errorMessage, out filesCount);
            _callback.FinishGeneratingRestoreBackupScript(result, filesCount);

            // A stop that arrives during generation cancels the run before any SQL is executed.
            if (result == SmError.Success && _stopRequested)
            {
                result = SmError.Canceled;
            }

            if (result == SmError.Success)
            {
                _callback.StartRestoreBackup();
                _log.Debug("Restore script:\n{0}", script);
                result = ExecuteRestoreScript(serverInfo, script);

                // A temporary database only served to prove the backups can be restored.
                if (RetoreToTempDb && !string.IsNullOrEmpty(DestDbName))
                {
                    // The temporary database is dropped whether the script succeeded, failed or
                    // was cancelled.
                    SQLExecutor.DropDatabaseIfExists(serverInfo, DestDbName);
                }
            }
            else
            {
                // The generation error goes to the callback as error text; Output ignores null or
                // empty text.
                Output(errorMessage, true);
            }

            _log.Info("Restore() finished with: {0}", result);
            _callback.FinishRestoringBackup(result);
            return result;
        }

        public void StopRestoring()
        {
            // The flag is set first, so a stop that comes before the executor exists is still seen
            // by the checks after generation and after execution.
            _stopRequested = true;
            lock (_syncExecutor)
            {
                if (_sqlExecutor != null)
                {
                    // Done under the lock: ExecuteRestoreScript clears the field under the same
                    // lock before closing, so the executor cannot be disposed between the check
                    // and the cancel.
                    _sqlExecutor.CancelExecution();
                }
            }
        }

        private SmError ExecuteRestoreScript(ServerInfo serverInfo, string script)
        {
            SmError result = SmError.Success;
            _wasError = false;
            var executor = new SQLExecutor();
            try
            {
                lock (_syncExecutor)
                {
                    _sqlExecutor = executor;
                }
                // Server messages from the whole script are routed to OnInfoMessage, which is how
                // errors with severity above 10 and progress text reach the callback.
                executor.OpenConnection(serverInfo, -1, true, OnInfoMessage);
                executor.ExecuteScript(script);
            }
            catch (Exception ex)
            {
                Output(ex.Message, true);
                result = SmError.Error;
            }
            finally
            {
                lock (_syncExecutor)
                {
                    _sqlExecutor = null;
                }
                executor.CloseConnection();
                executor.Dispose();
            }

            // Cancelled takes precedence over any error, including errors caused by the cancel
            // itself.
            if (_stopRequested)
            {
                result = SmError.Canceled;
            }
            else if (result == SmError.Success && _wasError)
            {
                // The script counts as failed when the server reported any error message, even if
                // ExecuteScript did not throw.
                result = SmError.Error;
            }
            return result;
        }

        private void OnInfoMessage(object sender, SqlInfoMessageEventArgs e)
        {
            foreach (SqlError error in e.Errors)
            {
                // Messages with severity 10 or lower are informational, such as PRINT text and
                // STATS percentages. Higher severities are errors and get the number, state and
                // line added.
                bool isError = error.Class > 10;
                string message = isError
                    ? string.Format("Message: {0}, Level: {1}, State: {2}, Line: {3}\n{4}", error.Number, error.Class, error.State, error.LineNumber, error.Message)
                    : error.Message;
                Output(message, isError);
            }
        }

        private void Output(string message, bool isError)
        {
            if (string.IsNullOrEmpty(message))
                return;
            if (isError)
                _wasError = true;
            if (_log != null)
                _log.Info(message);
            _callback.RestoreBackupProgress(message, isError);
        }

        #endregion

        #region Script generation

        /// <summary>
        /// Makes the next GenerateScript restore the files of a restoration plan; their names are
        /// relative to folder.
        /// </summary>
        public void SetDbFilesFromRestorationPlan(List<RestorationPlanDbFileInfo> files, string folder)
        {
            // Stays in effect for every later GenerateScript call on this instance. Passing null
            // files switches back to reading the chain from history.
            _planFiles = files;
            _planFolder = folder;
        }

        public SmError GenerateScript(ServerInfo serverInfo, string dbSource, string dbDestination, DateTime? restoreDate,
            bool checkRestoredDb, BackupFileInfo fullBackupFileInfo, out string script, out string errorMessage)
        {
            int filesCount;
            return GenerateScript(serverInfo, dbSource, dbDestination, restoreDate, checkRestoredDb, fullBackupFileInfo,
                out script, out errorMessage, out filesCount);
        }

        private SmError GenerateScript(ServerInfo serverInfo, string dbSource, string dbDestination, DateTime? restoreDate,
            bool checkRestoredDb, BackupFileInfo fullBackupFileInfo, out string script, out string errorMessage, out int filesCount)
        {
            script = null;
            errorMessage = null;
            filesCount = 0;

            // Both properties are set before the licence check, so Restore can see them even when
            // generation fails.
            RetoreToTempDb = string.IsNullOrEmpty(dbDestination);
            DestDbName = RetoreToTempDb ? string.Format(TEMP_DB_NAME_FORMAT, dbSource, DateTime.Now) : dbDestination;

            if (_checkLicence)
            {
                var taskInfo = new TaskInfo { Type = TaskTypeEnum.RestoreBackup };
                SmError licenceError = SelnorenLicenceManager.CheckLicence(serverInfo, taskInfo, null, _log, out errorMessage, true);
                if (licenceError != SmError.Success)
                {
                    return licenceError;
                }
            }

            try
            {
                List<BackupFileInfo> chain;
                if (_planFiles != null)
                {
                    // In plan mode, dbSource, restoreDate and fullBackupFileInfo are not used to
                    // pick backups; the plan's own order and StopAt values apply.
                    chain = GetChainFromPlan();
                }
                else
                {
                    chain = GetChainFromHistory(serverInfo, dbSource, restoreDate, fullBackupFileInfo, out errorMessage);
                }

                if (chain == null || chain.Count == 0)
                {
                    // Keeps any message already set; otherwise uses the generic "no backups" text.
                    if (string.IsNullOrEmpty(errorMessage))
                    {
                        errorMessage = GetText("ERR_RESTORE_NO_BACKUPS_FOUND", "No backups of database '{0}' were found.", dbSource);
                    }
                    return SmError.RestoreBackupNoBackupsFound;
                }

                filesCount = chain.Count;
                // File names are read from the first backup in the chain, because only its RESTORE
                // carries the MOVE clauses.
                var fileList = ReadFileList(serverInfo, chain[0]);
                var destFiles = GetDestinationFiles(serverInfo, fileList);
                script = FormScript(DestDbName, chain, destFiles, restoreDate, checkRestoredDb);
            }
            catch (Exception ex)
            {
                if (_log != null)
                    _log.Error("GenerateScript() failed: {0}", ex);
                errorMessage = ex.Message;
                script = null;
                // Any SQL or IO failure while reading history, file lists or paths is reported as
                // a generation error instead of being thrown.
                return SmError.RestoreScriptGeneratingError;
            }
            return SmError.Success;
        }

        /// <summary>
        /// The plan files in plan order, their names made full with the plan's folder. The last
        /// log backup's StopAt, when the plan has one, ends the restore.
        /// </summary>
        private List<BackupFileInfo> GetChainFromPlan()
        {
            // Plan order is taken as restore order; no LSN checks are made here.
            var chain = new List<BackupFileInfo>();
            foreach (var planFile in _planFiles)
            {
                chain.Add(new BackupFileInfo
                              {
                                  File = _planFolder + "\\" + planFile.FileName,
                                  BackupType = planFile.BackupType,
                                  Position = planFile.Position,
                                  BackupStart = planFile.BackupStartDate,
                                  FirstLsn = planFile.FirstLsn,
                                  LastLsn = planFile.LastLsn,
                                  StopAt = planFile.StopAt
                              });
            }
            return chain;
        }

        /// <summary>
        /// The chain that restores dbSource to restoreDate (or to its last backup): the full backup
        /// (the one given, or the last finished by restoreDate), the last differential based on it
        /// finished by then, and the log backups that follow up to the first one reaching
        /// restoreDate.
        /// </summary>
        internal List<BackupFileInfo> GetChainFromHistory(ServerInfo serverInfo, string dbSource, DateTime? restoreDate,
            BackupFileInfo fullBackupFileInfo, out string errorMessage)
        {
            errorMessage = null;
            var history = ReadHistory(serverInfo, dbSource);
            return SelectChain(history, restoreDate, fullBackupFileInfo, out errorMessage);
        }

        /// <summary>
        /// Pure selection over history rows already in chronological order, so it can run without a
        /// server.
        /// </summary>
        internal static List<BackupFileInfo> SelectChain(List<HistoryRow> history, DateTime? restoreDate,
            BackupFileInfo fullBackupFileInfo, out string errorMessage)
        {
            errorMessage = null;
            var chain = new List<BackupFileInfo>();

            HistoryRow full;
            if (fullBackupFileInfo != null)
            {
                // The given backup is matched by file name (ignoring case) and position; if
                // several history rows match, the latest one is used.
                full = history.LastOrDefault(row => row.Type == HISTORY_FULL && row.Position == fullBackupFileInfo.Position &&
                                                    string.Equals(row.File, fullBackupFileInfo.File, StringComparison.OrdinalIgnoreCase));
                if (full == null)
                {
                    // A backup file the history does not know is restored on its own.
                    chain.Add(fullBackupFileInfo);
                    // The chain holds only that file; no differential or log backups are added
                    // after it.
                    return chain;
                }
            }
            else
            {
                // Takes the latest full backup that finished by restoreDate, or the latest of all
                // when no date is given. For example, full backups finishing at 01:00 and 13:00
                // with restoreDate 12:00 select the 01:00 one.
                full = history.LastOrDefault(row => row.Type == HISTORY_FULL && (!restoreDate.HasValue || row.FinishDate <= restoreDate.Value));
            }
            if (full == null)
            {
                // An empty chain tells the caller that no backups were found.
                return chain;
            }
            chain.Add(full.ToBackupFileInfo(BackupType.Full));

            HistoryRow lastRestored = full;
            // A differential belongs to the full backup whose checkpoint LSN equals its
            // differential base LSN. The latest one finished by restoreDate is taken alone,
            // because each differential contains all changes since its base.
            var diff = history.LastOrDefault(row => row.Type == HISTORY_DIFF && row.DifferentialBaseLsn == full.CheckpointLsn &&
                                                    row.StartDate >= full.StartDate &&
                                                    (!restoreDate.HasValue || row.FinishDate <= restoreDate.Value));
            if (diff != null)
            {
                chain.Add(diff.ToBackupFileInfo(BackupType.Differential));
                lastRestored = diff;
            }

            // Log backups whose LastLsn does not go past what is already restored are skipped, and
            // the rest are taken in FirstLsn order. Example: the restored backup ends at LSN 100,
            // and the logs are 50–120, 120–180 and 200–250. The first is taken because 50 ≤ 100,
            // the second because 120 ≤ 120, and the third stops the chain because 200 > 180.
            foreach (var log in history.Where(row => row.Type == HISTORY_LOG && row.LastLsn > lastRestored.LastLsn).OrderBy(row => row.FirstLsn))
            {
                // A log backup that starts after the end of the previous one leaves a gap: the
                // chain ends before it.
                if (log.FirstLsn > lastRestored.LastLsn)
                {
                    errorMessage = GetText("ERR_RESTORE_LOG_CHAIN_BROKEN",
                        "The log backup chain is broken before '{0}'; the database is restored to {1}.", log.File, lastRestored.FinishDate);
                    break;
                }
                var fileInfo = log.ToBackupFileInfo(BackupType.Log);
                chain.Add(fileInfo);
                lastRestored = log;
                // The first log that finishes at or after restoreDate gets STOPAT and ends the
                // chain. Without a date, every contiguous log is applied.
                if (restoreDate.HasValue && log.FinishDate >= restoreDate.Value)
                {
                    fileInfo.StopAt = restoreDate.Value;
                    break;
                }
            }
            return chain;
        }

        private static List<HistoryRow> ReadHistory(ServerInfo serverInfo, string dbName)
        {
            var rows = new List<HistoryRow>();
            using (var connection = new SqlConnection(SQLExecutor.GetConnectionString(serverInfo, 10)))
            using (var command = new SqlCommand(HISTORY_QUERY, connection))
            {
                command.Parameters.AddWithValue("@dbName", dbName);
                connection.Open();
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        rows.Add(new HistoryRow
                                     {
                                         Type = (string)reader["type"],
                                         Position = Convert.ToInt32(reader["position"]),
                                         StartDate = (DateTime)reader["backup_start_date"],
                                         FinishDate = (DateTime)reader["backup_finish_date"],
                                         FirstLsn = GetLsn(reader["first_lsn"]),
                                         LastLsn = GetLsn(reader["last_lsn"]),
                                         CheckpointLsn = GetLsn(reader["checkpoint_lsn"]),
                                         DifferentialBaseLsn = GetLsn(reader["differential_base_lsn"]),
                                         File = (string)reader["physical_device_name"]
                                     });
                    }
                }
            }
            return rows;
        }

        private static decimal GetLsn(object value)
        {
            // A NULL LSN becomes 0.
            return value is DBNull ? 0m : Convert.ToDecimal(value);
        }

        private static List<Tuple<string, string, string>> ReadFileList(ServerInfo serverInfo, BackupFileInfo fullBackup)
        {
            // LogicalName, PhysicalName, Type (D data, L log, F full-text, S filestream)
            var files = new List<Tuple<string, string, string>>();
            using (var connection = new SqlConnection(SQLExecutor.GetConnectionString(serverInfo, 10)))
            using (var command = new SqlCommand(FILE_LIST_QUERY, connection))
            {
                // 0 removes the command time limit, because reading a large backup can take a long
                // time.
                command.CommandTimeout = 0;
                command.Parameters.AddWithValue("@file", fullBackup.File);
                // A position of zero or less means the first backup set in the file.
                command.Parameters.AddWithValue("@position", fullBackup.Position > 0 ? fullBackup.Position : 1);
                connection.Open();
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        files.Add(new Tuple<string, string, string>((string)reader["LogicalName"], (string)reader["PhysicalName"], (string)reader["Type"]));
                    }
                }
            }
            return files;
        }

        /// <summary>
        /// Where each file of the backup goes: onto the files of the destination database when it
        /// exists (data onto data, log onto log, in order), else beside the files of model under
        /// names made from the destination name.
        /// </summary>
        private List<Tuple<string, string>> GetDestinationFiles(ServerInfo serverInfo, List<Tuple<string, string, string>> fileList)
        {
            var existing = ReadDatabaseFiles(serverInfo, DestDbName);
            var model = ReadDatabaseFiles(serverInfo, "model");
            // The data and log folders of model are the default targets. The log folder falls back
            // to the data folder when model lists no log file.
            string dataFolder = model.Where(f => f.Item1 != 1).Select(f => GetFolder(f.Item2)).FirstOrDefault();
            string logFolder = model.Where(f => f.Item1 == 1).Select(f => GetFolder(f.Item2)).FirstOrDefault() ?? dataFolder;

            var existingData = existing.Where(f => f.Item1 != 1).Select(f => f.Item2).ToList();
            var existingLog = existing.Where(f => f.Item1 == 1).Select(f => f.Item2).ToList();

            var result = new List<Tuple<string, string>>();
            int dataIndex = 0, logIndex = 0;
            foreach (var file in fileList)
            {
                bool isLog = file.Item3 == "L";
                string target;
                // Existing destination files are reused in order: the backup's first log file goes
                // onto the first existing log file, the first data file onto the first data file,
                // and so on. If the backup has 3 data files and the existing database has 2, the
                // third data file gets a new name in model's data folder.
                if (isLog && logIndex < existingLog.Count)
                {
                    target = existingLog[logIndex++];
                }
                else if (!isLog && dataIndex < existingData.Count)
                {
                    target = existingData[dataIndex++];
                }
                else
                {
                    // The original file's extension is kept. For example, logical name "Sales_log"
                    // from a .ldf file restored as "Copy" goes to "<log
                    // folder>\Copy_Sales_log.ldf".
                    string extension = Path.GetExtension(file.Item2.Replace('\\', '/'));
                    string folder = isLog ? logFolder : dataFolder;
                    target = (folder ?? "") + "\\" + DestDbName + "_" + file.Item1 + extension;
                }
                result.Add(new Tuple<string, string>(file.Item1, target));
            }
            return result;
        }

        private static List<Tuple<int, string>> ReadDatabaseFiles(ServerInfo serverInfo, string dbName)
        {
            var files = new List<Tuple<int, string>>();
            using (var connection = new SqlConnection(SQLExecutor.GetConnectionString(serverInfo, 10)))
            using (var command = new SqlCommand(DB_FILES_QUERY, connection))
            {
                command.Parameters.AddWithValue("@dbName", dbName);
                connection.Open();
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        files.Add(new Tuple<int, string>(Convert.ToInt32(reader["type"]), (string)reader["physical_name"]));
                    }
                }
            }
            return files;
        }

        private static string GetFolder(string physicalName)
        {
            int pos = physicalName.LastIndexOf('\\');
            // A name with no backslash, or one only at the first character, is returned whole.
            return pos > 0 ? physicalName.Substring(0, pos) : physicalName;
        }

        /// <summary>
        /// One RESTORE per backup, all WITH NORECOVERY, then the recovery; the full backup moves
        /// each logical file to its destination and replaces what is there.
        /// </summary>
        internal static string FormScript(string destDbName, List<BackupFileInfo> chain, List<Tuple<string, string>> destFiles,
            DateTime? restoreDate, bool checkRestoredDb)
        {
            var sb = new StringBuilder();
            // QuoteName doubles each ']', so a name that contains brackets stays a single
            // identifier.
            string db = QuoteName(destDbName);
            for (int i = 0; i < chain.Count; i++)
            {
                var file = chain[i];
                // The PRINT before each RESTORE lets the progress output show which file is being
                // restored.
                sb.AppendFormat("PRINT N'{0}'", Literal(file.File)).AppendLine();
                sb.AppendFormat("RESTORE {0} {1} FROM DISK = N'{2}' WITH FILE = {3}, NORECOVERY",
                    file.BackupType == BackupType.Log ? "LOG" : "DATABASE", db, Literal(file.File), file.Position > 0 ? file.Position : 1);
                // Only the first restore carries MOVE and REPLACE; the later ones apply to the
                // database that this first restore has already placed.
                if (i == 0)
                {
                    foreach (var destFile in destFiles)
                    {
                        sb.AppendFormat(", MOVE N'{0}' TO N'{1}'", Literal(destFile.Item1), Literal(destFile.Item2));
                    }
                    sb.Append(", REPLACE");
                }
                if (file.StopAt.HasValue)
                {
                    // Written in ISO form with a 'T' and whole seconds, so the server's language
                    // and date settings do not change how it is parsed; fractions of a second are
                    // dropped.
                    sb.AppendFormat(", STOPAT = '{0}'", file.StopAt.Value.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture));
                }
                // STATS = 10 makes the server report progress every 10 percent, which arrives
                // through OnInfoMessage.
                sb.AppendLine(", STATS = 10");
            }
            // Every step above uses NORECOVERY so the next backup can still be applied; this final
            // RECOVERY brings the database online.
            sb.AppendFormat("RESTORE DATABASE {0} WITH RECOVERY", db).AppendLine();
            if (checkRestoredDb)
            {
                // NO_INFOMSGS leaves only real problems in the output, and OnInfoMessage counts
                // those as errors.
                sb.AppendFormat("DBCC CHECKDB ({0}) WITH NO_INFOMSGS", db).AppendLine();
            }
            return sb.ToString();
        }

        private static string QuoteName(string name)
        {
            // Brackets the name as a T-SQL identifier with any ']' doubled.
            return "[" + name.Replace("]", "]]") + "]";
        }

        private static string Literal(string value)
        {
            // Doubles single quotes for use inside N'...' literals; null becomes an empty literal.
            return (value ?? string.Empty).Replace("'", "''");
        }

        #endregion

        #region Restoration plan

        /// <summary>
        /// Adds the backup chain of dbName (to its last backup) to the plan. Each backup file gets
        /// its name relative to filesDestFolder; files not found there are marked for copying when
        /// copyMissingFile allows it, otherwise the database is not added.
        /// </summary>
        public SmError AddDbInfoToRestorationPlan(string dbName, ServerInfo serverInfo, string mpBackupPath, RestorationPlanInfo plan,
            string filesDestFolder, bool copyMissingFile, out string resultMessage, out string errorMessage)
        {
            resultMessage = null;
            errorMessage = null;
            if (_log != null)
                _log.Info("===> AddDbInfoToRestorationPlan({0})", dbName);

            List<BackupFileInfo> chain;
            try
            {
                // With no date and no given file, this is the latest full backup with its whole
                // contiguous chain. A chain-break notice, if any, ends up in resultMessage.
                chain = GetChainFromHistory(serverInfo, dbName, null, null, out resultMessage);
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return SmError.Error;
            }

            if (chain == null || chain.Count == 0)
            {
                errorMessage = GetText("ERR_RESTORE_NO_BACKUPS_FOUND", "No backups of database '{0}' were found.", dbName);
                return SmError.RestoreBackupNoBackupsFound;
            }

            var checker = new SelnorenRestorationPlanFileChecker(serverInfo, mpBackupPath, filesDestFolder, copyMissingFile);
            string absentFile;
            string absentSourceFile;
            var copyInfo = checker.GetCopyBackupFilesInfo(chain.Select(f => f.File).ToList(), out absentFile, out absentSourceFile);
            // Null means a file of the chain was neither found nor allowed to be copied; the
            // missing names come back in the out parameters.
            if (copyInfo == null)
            {
                errorMessage = GetText("ERR_RESTORATION_PLAN_BACKUP_FILE_NOT_FOUND",
                    "Database '{0}' is not included in the restoration plan: backup file '{1}' was not found.", dbName,
                    absentSourceFile ?? absentFile);
                return SmError.FileNotFound;
            }

            // The plan header is filled only once, by the first database added.
            if (string.IsNullOrEmpty(plan.Version))
            {
                plan.Version = "1";
                plan.ServerName = serverInfo.Name;
                plan.ServerVersion = serverInfo.Version;
                plan.ServerDescriptrion = serverInfo.ServerStringInfo;
                plan.CreationDate = DateTime.Now;
            }

            var dbInfo = new RestorationPlanDbInfo { Name = dbName, Files = new List<RestorationPlanDbFileInfo>() };
            foreach (var backupFile in chain)
            {
                var fileInfo = new RestorationPlanDbFileInfo();
                fileInfo.SetData(backupFile);
                // Looked up by the same original path that was passed to the checker above.
                var copy = copyInfo[backupFile.File];
                fileInfo.FileName = copy.PartPathFilename;
                fileInfo.LocalFileName = copy.LocalFileName;
                fileInfo.NeedCopyToShare = copy.NeedCopy;
                dbInfo.Files.Add(fileInfo);
                // Overwritten on every pass, so it ends as the start time of the last backup in
                // the chain.
                dbInfo.RestorePoint = backupFile.BackupStart;
            }
            plan.Databases.Add(dbInfo);
            return SmError.Success;
        }

        public static string GetRestorationPlanAsXml(RestorationPlanInfo plan)
        {
            var serializer = new XmlSerializer(typeof(RestorationPlanInfo));
            // UTF8Encoding(false) writes no byte-order mark, so the decoded string starts directly
            // with the XML declaration.
            var settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
            using (var stream = new MemoryStream())
            {
                using (var writer = XmlWriter.Create(stream, settings))
                {
                    serializer.Serialize(writer, plan);
                }
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        /// <summary>
        /// Null when the text is not a restoration plan; failReason then says why.
        /// </summary>
        public static RestorationPlanInfo DeserializeToRestorationPlan(string xml, out string failReason)
        {
            failReason = null;
            try
            {
                var serializer = new XmlSerializer(typeof(RestorationPlanInfo));
                // A null result from the helper becomes empty input; Deserialize then throws, and
                // the caller gets a failReason.
                using (var reader = new StringReader(HelpersFunc.ProcessStringFromExtension(xml) ?? string.Empty))
                {
                    return (RestorationPlanInfo)serializer.Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                // XmlSerializer wraps the underlying cause, such as a parse error, in
                // InnerException, so both messages are joined.
                failReason = ex.InnerException != null ? ex.Message + " " + ex.InnerException.Message : ex.Message;
                return null;
            }
        }

        #endregion

        /// <summary>
        /// The full database backups held in a backup file (RESTORE HEADERONLY).
        /// </summary>
        public static List<FullBackupBlockInfo> GetAllFullBackupsInfoFromFile(ServerInfo serverInfo, string fileWithBackups)
        {
            var result = new List<FullBackupBlockInfo>();
            using (var connection = new SqlConnection(SQLExecutor.GetConnectionString(serverInfo, 10)))
            using (var command = new SqlCommand(HEADER_QUERY, connection))
            {
                command.CommandTimeout = 0;
                command.Parameters.AddWithValue("@file", fileWithBackups);
                connection.Open();
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var block = new BackupBlockInfo();
                        block.Fill(reader);
                        // Only full database backups are returned; differential, log and other
                        // sets in the file are skipped.
                        if (block.BackupType == HEADER_FULL_DATABASE)
                        {
                            result.Add(new FullBackupBlockInfo(block));
                        }
                    }
                }
            }
            return result;
        }

        private static string GetText(string stringName, string fallbackFormat, params object[] args)
        {
            string format = null;
            try
            {
                format = DBComponent.DBComponent.Instance.GetString(stringName);
            }
            catch (Exception)
            {
            }
            // A resource that is missing, or that comes back as its own key, is replaced by the
            // built-in text.
            if (string.IsNullOrEmpty(format) || format == stringName)
            {
                format = fallbackFormat;
            }
            // Both the resource and the built-in format take the same arguments, such as the
            // database name as {0}.
            return string.Format(format, args);
        }

        /// <summary>
        /// One row of msdb's backup history.
        /// </summary>
        internal class HistoryRow
        {
            public string Type;
            public int Position;
            public DateTime StartDate;
            public DateTime FinishDate;
            public decimal FirstLsn;
            public decimal LastLsn;
            public decimal CheckpointLsn;
            public decimal DifferentialBaseLsn;
            public string File;

            /// <summary>
            /// LSNs are written as invariant-culture strings, so the decimal separator does not
            /// depend on locale.
            /// </summary>
            public BackupFileInfo ToBackupFileInfo(BackupType backupType)
            {
                return new BackupFileInfo
                           {
                               File = File,
                               BackupType = backupType,
                               Position = Position,
                               BackupStart = StartDate,
                               FirstLsn = FirstLsn.ToString(CultureInfo.InvariantCulture),
                               LastLsn = LastLsn.ToString(CultureInfo.InvariantCulture)
                           };
            }
        }
    }
}

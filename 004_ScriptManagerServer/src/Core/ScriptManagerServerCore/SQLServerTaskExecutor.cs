/*
 * Runs SQL Server maintenance work for one server: applying a recovery model, clearing AUTO_CLOSE,
 * generating restore scripts, taking full backups and executing scheduled tasks, plus a separate
 * branch for 1C upload tasks. Each public entry point first resets shared state (the message list,
 * callback, log, mode and the error and cancel flags), then builds a script from a named template
 * in SQLScriptsMaster and runs it through the shared SQLExecutor. Server info messages and errors
 * flow through OnInfoMessage and OutputString into OutputToGUI and OutputToServiceLog, which route
 * text by the current mode and record whether any error was seen. GetError then folds the cancel
 * and error flags into the final result that is reported to the callback. CancelTask can stop both
 * the running SQL batch and an active 1C upload.
 */
using ScriptManager.Helpers;
using ScriptManagerServer.Core.SQLServerHelper;
using ScriptManagerServer.Core.ScriptManagerServerCore.OneC;
using ScriptManagerServer.Core.ScriptManagerServerCore.ScriptExecutor.BaseScriptExecutor;
using ScriptManagerServer.Core.Types;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace ScriptManagerServer.Core.ScriptManagerServerCore
{
    class SQLServerTaskExecutor : BaseScriptExecutor
    {
        /// <summary>
        /// Guards _upload1CRunner, because CancelTask may read the runner while ExecuteUpload1CTask
        /// is storing or clearing it.
        /// </summary>
        private readonly object _upload1CSyncRoot = new object();
        private Upload1CTaskRunner _upload1CRunner;
        /// <summary>
        /// Collects every output message of the current operation; InitMessagesList either adopts
        /// the caller's list or creates a private one.
        /// </summary>
        private List<OutputMessageInfo> _allOutputMessages;
        private SQLExecutor _sqlExecutor;
        /// <summary>
        /// Set by OutputToGUI whenever an error message is written, so a script that finished
        /// without throwing can still end as an error in GetError.
        /// </summary>
        private bool _wasError;
        /// <summary>
        /// Set by CancelTask and read by GetError and by the 1C runner's cancel check; every entry
        /// point that resets it does so before starting work.
        /// </summary>
        private bool _wasCanceled;

        private enum Mode
        {
            ApplyPolicy,
            Backup,
            TaskExecution
        }
        /// <summary>
        /// Decides where OutputToGUI sends text: backup progress, task messages, or nowhere for
        /// ApplyPolicy.
        /// </summary>
        private Mode _mode;
        private BackupCompressionFlag _backupCompressionFlag;

        /// <summary>
        /// Checks the licence, resolves the upload parameters, runs the 1C upload and maps its
        /// outcome to SmError; every return path reports the result through
        /// SqlTaskExecutionFinished.
        /// </summary>
        private SmError ExecuteUpload1CTask(TaskInfo taskInfo)
        {
            string error;
            SmError licenceError = SelnorenLicenceManager.CheckLicence(_serverInfo, taskInfo, _maintenancePolicyInfo, _log, out error, true);
            if (licenceError != SmError.Success)
            {
                AddErrorMessageToOutput(error);
                _callback.SqlTaskExecutionFinished(licenceError);
                return licenceError;
            }

            var uploadParams = GetUpload1CParams(taskInfo);
            if (uploadParams == null)
            {
                AddErrorMessageToOutput("Параметры выгрузки не заданы: задача настроена не полностью.");
                _callback.SqlTaskExecutionFinished(SmError.TaskScriptExecutionError);
                return SmError.TaskScriptExecutionError;
            }

            // The lambda lets the runner poll _wasCanceled while it works, so a cancel that
            // arrives between its steps is also noticed.
            var runner = new Upload1CTaskRunner(uploadParams, GetUpload1CLanguage(), new Upload1CLog(this), () => _wasCanceled) { TaskId = taskInfo.Id };
            // The runner is published only after it is fully built, so CancelUpload1CTask never
            // sees a half-initialized object.
            lock (_upload1CSyncRoot)
            {
                _upload1CRunner = runner;
            }

            Upload1CResult result;
            try
            {
                result = runner.Run();
            }
            catch (Exception ex)
            {
                AddErrorMessageToOutput(ex.Message);
                // An exception from the runner is turned into an ordinary Error result after its
                // text is written to output, so the callback is still notified.
                result = Upload1CResult.Error;
            }
            finally
            {
                // Clearing in finally keeps a later CancelTask from cancelling a runner that has
                // already finished.
                lock (_upload1CSyncRoot)
                {
                    _upload1CRunner = null;
                }
            }

            SmError executionResult;
            // Cancellation wins over the runner's own result: an upload that reported Success
            // after CancelTask set the flag still ends as Canceled.
            if (result == Upload1CResult.Canceled || _wasCanceled)
                executionResult = SmError.Canceled;
            else
                executionResult = result == Upload1CResult.Success ? SmError.Success : SmError.Error;

            _callback.SqlTaskExecutionFinished(executionResult);
            return executionResult;
        }

        /// <summary>
        /// The runner is copied under the lock and cancelled outside it, so Cancel is never called
        /// while the lock is held.
        /// </summary>
        private void CancelUpload1CTask()
        {
            Upload1CTaskRunner runner;
            lock (_upload1CSyncRoot)
            {
                runner = _upload1CRunner;
            }

            runner?.Cancel();
        }

        /// <summary>
        /// Prefers parameters already attached to the task and only otherwise loads them from the
        /// database by task id; a failed load is logged, and both a failure and a missing entry
        /// return null, which the caller reports as an incompletely configured task.
        /// </summary>
        private Task1CDtUploadParams GetUpload1CParams(TaskInfo taskInfo)
        {
            if (taskInfo.Upload1CParams != null)
                return taskInfo.Upload1CParams;

            try
            {
                var byTaskId = DBComponent.DBComponent.Instance.GetTasks1CDtUploadParams(new List<int> { taskInfo.Id });
                if (byTaskId.TryGetValue(taskInfo.Id, out var loaded))
                    return loaded;
            }
            catch (Exception ex)
            {
                _log.Error("Cannot read 1C upload task params: {0}", ex);
            }

            return null;
        }

        private void OutputUpload1CMessage(string message, bool isError)
        {
            OutputString(message, isError);
        }

        /// <summary>
        /// Switches the database to the full or simple recovery model by formatting the matching
        /// script template with the database name; a failure is written to output and to the
        /// Windows event log with the model-specific message, and the result is Error.
        /// </summary>
        internal SmError ApplyRecoveryModel(ServerInfo si, bool fullModel, string dbName, List<OutputMessageInfo> allOutputMessages)
        {
            SmError error = SmError.Success;
            _serverInfo = si;
            _mode = Mode.ApplyPolicy;
            InitMessagesList(allOutputMessages);

            try
            {
                SqlServerInfoRetriever.PrepareConnection(si, ref _sqlExecutor, true, OnInfoMessage);
                // The full-model script is loaded first and replaced by the simple one when
                // fullModel is false.
                string commandScript = Singleton<SQLScriptsMaster>.Instance.GetScript("ApplyFullDbRecoveryModel");
                if (!fullModel)
                    commandScript = Singleton<SQLScriptsMaster>.Instance.GetScript("ApplySimpleDbRecoveryModel");

                string execSQLCmd = string.Format(commandScript, dbName);
                _sqlExecutor.ExecuteScript(execSQLCmd);
            }
            catch (Exception e)
            {
                AddErrorMessageToOutput(e.Message);
                error = SmError.Error;
                string winEventLogMsg = WinEventLogWriter.WINLOG_ERR_APPLY_FULL_RECOVERY_MODEL;
                if (!fullModel)
                    winEventLogMsg = WinEventLogWriter.WINLOG_ERR_APPLY_SIMPLE_RECOVERY_MODEL;
                string errorMessage = string.Format(winEventLogMsg, dbName);
                WinEventLogWriter.Instance.WriteEvent(SmError.Error, e, errorMessage, EventLogEntryType.Error);
            }

            _sqlExecutor.CloseConnection();
            return error;
        }

        /// <summary>
        /// Отключает свойство AUTO_CLOSE базы данных.
        /// </summary>
        internal SmError ResetAutoCloseProperty(ServerInfo serverInfo, string dbName, List<OutputMessageInfo> allOutputMessages)
        {
            // Unlike the other entry points, _mode is left as it was and the error flag is not
            // consulted; only an exception turns the result into Error.
            SmError error = SmError.Success;
            _serverInfo = serverInfo;
            InitMessagesList(allOutputMessages);

            try
            {
                SqlServerInfoRetriever.PrepareConnection(serverInfo, ref _sqlExecutor, true, OnInfoMessage);
                string commandScript = Singleton<SQLScriptsMaster>.Instance.GetScript("ResetAutoCloseProperty");
                string execSQLCmd = string.Format(commandScript, dbName);
                _sqlExecutor.ExecuteScript(execSQLCmd, true);
            }
            catch (Exception e)
            {
                AddErrorMessageToOutput(e.Message);
                error = SmError.Error;
            }

            _sqlExecutor.CloseConnection();
            return error;
        }

        /// <summary>
        /// Генерируется скрипт с помощью плана по восстановлению.
        /// </summary>
        /// <returns>Item1 — результат, Item2 — сгенерированный скрипт, Item3 — текст ошибки.</returns>
        internal Tuple<SmError, string, string> GetRestoreScriptUsingRestorationPlan(ServerInfo serverInfo, TaskInfo taskInfo)
        {
            // Starts as Error, so any task type other than ApplyBackupRestorationPlan returns
            // Error with a null script and a null error text.
            SmError error = SmError.Error;
            string script = null;
            string strError = null;
            CreateLogIfNeeded(null);
            // Passing null installs the fake callback, so output produced while generating the
            // script does not need a real client.
            SetCallBack(null);
            _taskInfo = taskInfo;
            _serverInfo = serverInfo;

            if (taskInfo.Type == TaskTypeEnum.ApplyBackupRestorationPlan)
            {
                error = GenerateRestoreScriptUsingRestorationPlan(false, out script, out strError);
            }

            return new Tuple<SmError, string, string>(error, script, strError);
        }

        /// <summary>
        /// Overload for interactive backups: progress goes to the given callback, and a fresh
        /// private message list is used.
        /// </summary>
        public SmError CreateFullBackupDatabase(ServerInfo si, string dbName, MaintenancePolicyInfo maintenancePolicyInfo, string fileNameTemplate, bool copyOnlyBackup,
            bool checkBackup, IScriptManagerServerCallback callback, BackupCompressionFlag backupCompressionFlag)
        {
            return CreateFullDatabaseBackupInternal(si, dbName, maintenancePolicyInfo, fileNameTemplate, copyOnlyBackup, checkBackup, null, callback, backupCompressionFlag);
        }

        /// <summary>
        /// Overload for backups run with a caller-owned message list: there is no callback, and
        /// copy-only and verification are always off.
        /// </summary>
        public SmError CreateFullBackupDatabase(ServerInfo si, string dbName, MaintenancePolicyInfo maintenancePolicyInfo, string fileNameTemplate,
            List<OutputMessageInfo> allOutputMessages, BackupCompressionFlag backupCompressionFlag)
        {
            return CreateFullDatabaseBackupInternal(si, dbName, maintenancePolicyInfo, fileNameTemplate, false, false, allOutputMessages, null, backupCompressionFlag);
        }

        /// <summary>
        /// Generic task path: resets state, diverts 1C upload tasks to their own runner, otherwise
        /// produces a script (from the restoration plan or from the task template), runs it and
        /// reports the result to the callback.
        /// </summary>
        public SmError ExecuteTask(ServerInfo serverInfo, MaintenancePolicyInfo policyInfo, TaskInfo taskInfo, string dbName, IScriptManagerServerCallback callback)
        {
            InitMessagesList(null);
            SetCallBack(callback);
            CreateLogIfNeeded(dbName);

            _wasError = false;
            _wasCanceled = false;

            _mode = Mode.TaskExecution;
            _maintenancePolicyInfo = policyInfo;
            _taskInfo = taskInfo;
            _serverInfo = serverInfo;
            if (taskInfo.Type == TaskTypeEnum.Upload1CToDt)
                return ExecuteUpload1CTask(taskInfo);

            string script, error;
            SmError result = SmError.Success;
            if (taskInfo.Type == TaskTypeEnum.ApplyBackupRestorationPlan)
            {
                result = GenerateRestoreScriptUsingRestorationPlan(false, out script, out error);
            }
            else
            {
                result = GetScript(taskInfo, dbName, out script, out error);
            }

            if (result == SmError.Success)
            {
                try
                {                    
                    SqlServerInfoRetriever.PrepareConnection(_serverInfo, ref _sqlExecutor, true, OnInfoMessage);
                    _sqlExecutor.ExecuteScript(script);
                }
                catch (Exception e)
                {
                    AddErrorMessageToOutput(e.Message);
                    result = SmError.Error;
                }

                _sqlExecutor.CloseConnection();
            }
            else
            {
                // Script generation failed, so nothing is sent to the server and only the
                // generation error is shown.
                AddErrorMessageToOutput(error);
            }
            // A script that ran without throwing but printed an error message, or was cancelled
            // meanwhile, is reported as Error or Canceled here.
            result = GetError(result);
            _callback.SqlTaskExecutionFinished(result);
            return result;         
        }

        private SmError CreateFullDatabaseBackupInternal(ServerInfo si, string dbName, MaintenancePolicyInfo maintenancePolicyInfo,
            string fileNameTemplate, bool copyOnlyBackup, bool checkBackup,
            List<OutputMessageInfo> allOutputMessages, IScriptManagerServerCallback callback, BackupCompressionFlag backupCompressionFlag)
        {
            InitMessagesList(allOutputMessages);
            SetCallBack(callback);
            CreateLogIfNeeded(dbName);
            
            _mode = Mode.Backup;
            
            // The current server info is saved and restored at the end, because the backup
            // temporarily takes over the shared _serverInfo field.
            ServerInfo tmp = _serverInfo;
            _serverInfo = si;

            SmError result = SmError.Success;
            _wasError = false;
            _wasCanceled = false;
            _backupCompressionFlag = backupCompressionFlag;
            _maintenancePolicyInfo = maintenancePolicyInfo;
            try
            {

                TaskInfo taskInfo = new TaskInfo();
                taskInfo.Type = TaskTypeEnum.CreateBackup;
                string error;
                // A temporary CreateBackup task is used only for the licence check; it carries no
                // other settings.
                result = SelnorenLicenceManager.CheckLicence(_serverInfo, taskInfo, _maintenancePolicyInfo, _log, out error, false);
                if (result == SmError.Success)
                {
                    SqlServerInfoRetriever.PrepareConnection(si, ref _sqlExecutor, true, OnInfoMessage);
                    string backupPath = GetBackupFolder(dbName);
                    string backupScript = GetBackupScript(dbName, backupPath, fileNameTemplate, copyOnlyBackup, checkBackup);
                    // StartBackup is reported only once the folder and script are ready, just
                    // before the script runs.
                    _callback.StartBackup();
                    _sqlExecutor.ExecuteScript(backupScript);
                }
                else
                {
                    AddErrorMessageToOutput(error);
                }
            }
            catch (Exception e)
            {
                AddErrorMessageToOutput(e.Message);
                result = SmError.Error;
            }

            // The executor is closed and disposed here, so the next operation gets a new
            // connection from PrepareConnection.
            if (_sqlExecutor != null)
            {
                _sqlExecutor.CloseConnection();
                _sqlExecutor.Dispose();
            }

            result = GetError(result);

            // When InitMessagesList adopted the caller's list both references point to the same
            // object and nothing is copied; otherwise the caller's list is refilled with the
            // collected messages.
            if (allOutputMessages != null && !ReferenceEquals(allOutputMessages, _allOutputMessages))
            {
                allOutputMessages.Clear();
                allOutputMessages.AddRange(_allOutputMessages);
            }
            _serverInfo = tmp;

            // FinishBackup is always called, also after a failed licence check or an exception.
            _callback.FinishBackup(result);
            return result;
        }

        private void CreateLogIfNeeded(string dbName)
        {
            // The logger is created once per executor; dbName from later calls is ignored after
            // that.
            if (_log == null)
            {
                _log = Singleton<SMLog>.Instance.GetLogger(LogType.SingleTaskExecution, dbName);
            }
        }

        /// <summary>
        /// Example: a script returning Success that wrote an error message gives Error; any result
        /// after CancelTask gives Canceled; an Error result stays Error.
        /// </summary>
        private SmError GetError(SmError error)
        {
            SmError result = error;
            if (_wasCanceled)
            {
                result = SmError.Canceled;
            }
            else if (error == SmError.Success && _wasError)
            {
                result = SmError.Error;
            }
            return result;
        }

        private void SetCallBack(IScriptManagerServerCallback callback)
        {
            // Replacing null with the fake callback lets the rest of the code call _callback
            // without null checks.
            _callback = callback != null ? callback : CallbackManager.GetFakeCallCalback();
        }

        private string GetBackupFolder(string dbName)
        {
            // Builds the full-backup path from the policy and server tags; subfolders are created
            // on the server only when the template asks for them.
            TagsReplacer replacer = new TagsReplacer(_maintenancePolicyInfo, _serverInfo, false, dbName);
            string backupPath = replacer.GetFullBackupPathForBackup("FULL", null);

            if (replacer.NeedCreateSubfolders())
            {
                XpSelnorenFuncManager.CreateFolderQuery(_serverInfo, backupPath);
            }

            return backupPath;
        }
        /// <summary>
        /// Fills the CreateFullDbBackupCopy template in a fixed order: verify flag (1 or 0), the
        /// COPY_ONLY option or an empty string, database name, full file path, the two verification
        /// messages and the compression option. Example: checkBackup true and copyOnlyBackup true
        /// give 1 and "COPY_ONLY, ".
        /// </summary>
        private string GetBackupScript(string dbName, string backupPath, string fileNameTemplate, bool copyOnlyBackup, bool checkBackup)
        {
            int checkBackupInt = checkBackup ? 1 : 0;

            string copyOnlyBackupStr = copyOnlyBackup ? "COPY_ONLY, " : "";

            string filename = Path.Combine(backupPath, ReplaceParamsInFileNameTempl(fileNameTemplate, dbName));

            string VERIFY_BACKUP = HelpersFunc.GetString("VERIFY_BACKUP");
            string VERIFY_BACKUP_FAILED = HelpersFunc.GetString("VERIFY_BACKUP_FAILED", dbName);

            string commandScript = Singleton<SQLScriptsMaster>.Instance.GetScript("CreateFullDbBackupCopy");
            string execSQLCmd = string.Format(commandScript, checkBackupInt, copyOnlyBackupStr, dbName, filename, VERIFY_BACKUP,
                VERIFY_BACKUP_FAILED, GetCompressionFlagString());
            return execSQLCmd;
        }

        /// <summary>
        /// Sets the cancel flag before stopping anything, so GetError reports Canceled even if the
        /// batch ends on its own at the same time.
        /// </summary>
        public void CancelTask()
        {
            _wasCanceled = true;

            if (_sqlExecutor != null)
            {
                _sqlExecutor.CancelExecution();
            }
            CancelUpload1CTask();
        }

        /// <summary>
        /// For any flag other than Compress or NotCompress the option is left out of the script
        /// entirely.
        /// </summary>
        private string GetCompressionFlagString()
        {
            string result = "";
            if (_backupCompressionFlag == BackupCompressionFlag.Compress)
            {
                result = " COMPRESSION,";
            }
            else if (_backupCompressionFlag == BackupCompressionFlag.NotCompress)
            {
                result = " NO_COMPRESSION,";
            }

            return result;
        }

        /// <summary>
        /// A caller-supplied list is cleared and then used directly, so messages appear in it as
        /// they are produced.
        /// </summary>
        private void InitMessagesList(List<OutputMessageInfo> allOutputMessages)
        {
            if (allOutputMessages == null)
            {
                _allOutputMessages = new List<OutputMessageInfo>();
            }
            else
            {
                allOutputMessages.Clear();
                _allOutputMessages = allOutputMessages;
            }
        }

        private void OnInfoMessage(object sender, SqlInfoMessageEventArgs e)
        {
            foreach (SqlError error in e.Errors)
            {
                string message = "";
                // Severity above 10 is treated as an error; lower levels are informational
                // PRINT-style messages and are passed on as plain text.
                bool isError = error.Class > 10;
                if (isError)
                {
                    if (error.Procedure != "")
                    {
                        message = "Procedure: " + error.Procedure;
                    }
                    message = "Message: " + error.Number + ", Level: " + error.Class + ", State: " + error.State + message + ", Line: " + error.LineNumber + "\n";
                }
                message += error.Message;

                OutputString(message, isError);
            }
        }

        protected void AddErrorMessageToOutput(string message)
        {
            OutputString(message, true);
        }

        private string ReplaceParamsInFileNameTempl(string fileNameTemplate, string dbName)
        {
            // No policy is passed here, so only server and database tags are available to the
            // file-name template.
            TagsReplacer replacer = new TagsReplacer(null, _serverInfo, false, dbName);

            string filename = replacer.ProcessFileNameTemplate(fileNameTemplate, "FULL", null);

            return filename;
        }

        protected override void OutputToGUI(string message, bool isError)
        {
            // The error flag is set before the null checks, so an error counts even when there is
            // no message or no callback.
            if (isError) _wasError = true;

            if (message == null || _callback == null)
                return;

            // In ApplyPolicy mode nothing is sent to the client; the text is only kept in the
            // message list.
            if (_mode == Mode.Backup)
            {
                _callback.BackupProgress(message, isError);
            }
            else if (_mode == Mode.TaskExecution)
            {
                _callback.MessageOutput(message, isError);
            }
        }

        protected override void OutputToServiceLog(string message, bool isError)
        {
            // Every non-null message is stored with its error flag, whatever the mode.
            if (message != null && _allOutputMessages != null)
            {
                OutputMessageInfo outInfo = new OutputMessageInfo(isError, message);
                _allOutputMessages.Add(outInfo);
            }
        }

        protected override void UpdateTaskOutput(string message = null)
        {
        }

        /// <summary>
        /// Adapts the 1C runner's logging to this executor, so upload messages reach the same
        /// output and error tracking as SQL messages.
        /// </summary>
        private sealed class Upload1CLog : IOneCTaskLog
        {
            private readonly SQLServerTaskExecutor _owner;

            public Upload1CLog(SQLServerTaskExecutor owner)
            {
                _owner = owner;
            }

            public void Write(bool isError, string dbStringName, string fallbackFormat, params object[] args)
            {
                var format = GetFormat(dbStringName, fallbackFormat);
                string message;
                try
                {
                    // Args are formatted only when present; a template that does not match its
                    // arguments is shown unformatted instead of failing the upload.
                    message = args == null || args.Length == 0 ? format : string.Format(format, args);
                }
                catch (FormatException)
                {
                    message = format;
                }

                _owner.OutputUpload1CMessage(message, isError);
            }

            /// <summary>
            /// Looks up a localized text by key and falls back to the built-in format when the key
            /// is empty, the lookup throws, or the result is empty or equal to the key itself.
            /// </summary>
            private static string GetFormat(string dbStringName, string fallbackFormat)
            {
                if (string.IsNullOrEmpty(dbStringName))
                    return fallbackFormat;

                string byKey = null;
                try
                {
                    byKey = DBComponent.DBComponent.Instance.GetString(dbStringName);
                }
                catch (Exception)
                {
                    byKey = null;
                }

                if (!string.IsNullOrEmpty(byKey) && byKey != dbStringName)
                    return byKey;

                return fallbackFormat;
            }
        }
    }
}

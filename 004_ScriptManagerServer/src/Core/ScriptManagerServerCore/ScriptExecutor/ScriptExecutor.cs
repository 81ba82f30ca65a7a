/*
 * ExecuteScenario loads the scenario, server and policy, opens a scenario row in the service log
 * and passes each active task to ExecuteTask. ExecuteTask repeats the work once per policy
 * database through ExecuteTaskStep, which opens a task row and dispatches on the task type in
 * RunTask. The SQL executor, the 1C runner, the local process and the SQL-side shell flag that are
 * currently running are published under _syncCancel, so StopExecution can reach them from another
 * thread, and _cancelExecution is checked between tasks, between databases and after each step.
 * Task messages are gathered in _taskMessages by OutputToServiceLog and written to the task row by
 * UpdateTaskOutput. OutputToGUI sends them to the client through Notify, which keeps callback
 * failures from ending the run.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using DbFieldsEncryptor;
using NLog;
using ScriptManager.Helpers;
using ScriptManagerServer.Core.Notifications;
using ScriptManagerServer.Core.ScriptManagerServerCore.BackupRestore;
using ScriptManagerServer.Core.ScriptManagerServerCore.OneC;
using ScriptManagerServer.Core.SQLServerHelper;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.ScriptExecutor
{
    /// <summary>
    /// Runs one scenario: its active tasks in line order (with the restoration plan tasks that
    /// ScenarioTasksProcessor inserts), each task once or once per database of the policy. Every
    /// run and task gets its service-log row, progress goes to the callback, and a failed run is
    /// notified. A task that fails stops the run unless it may continue on error.
    /// </summary>
    class ScriptExecutor : BaseScriptExecutor.BaseScriptExecutor
    {
        private readonly IScenarioLauncher _launcher;
        private readonly int _scenarioId;
        /// <summary>
        /// Set only at the end of ExecuteScenario's finally block and never reset, so
        /// StopExecution(true) waits for this instance's single run to end.
        /// </summary>
        private readonly ManualResetEvent _finished = new ManualResetEvent(false);
        /// <summary>
        /// Guards the four cancel fields below, which the worker sets and clears while
        /// StopExecution reads them from another thread.
        /// </summary>
        private readonly object _syncCancel = new object();

        private ScenarioInfo _scenarioInfo;
        private ScenarioTasksInfo _currentTask;
        private int _execRowId;
        /// <summary>
        /// Row id of the current task step; UpdateTaskOutput does nothing while it is 0 or less.
        /// </summary>
        private int _execTaskRowId;
        /// <summary>
        /// Holds only the current step's messages: it is cleared at the start of each step and
        /// written in full to that step's row.
        /// </summary>
        private readonly StringBuilder _taskMessages = new StringBuilder();
        /// <summary>
        /// Set by any error message of the step; ExecuteSqlScript turns a script that ran without
        /// exception into a failure when this is set.
        /// </summary>
        private bool _taskHadError;

        // what a cancel has to stop
        private SQLExecutor _sqlExecutor;
        private Upload1CTaskRunner _upload1CRunner;
        private Process _localProcess;
        private bool _shellScriptOnSqlSide;

        public ScriptExecutor(IScenarioLauncher launcher, IScriptManagerServerCallback callback, int scenarioId, bool startBySchedule)
        {
            _launcher = launcher;
            // A fake callback replaces null, so Notify never needs to check for a missing client.
            _callback = callback ?? CallbackManager.GetFakeCallCalback();
            _scenarioId = scenarioId;
            _startBySchedule = startBySchedule;
        }

        public void ExecuteScenario()
        {
            // The per-scenario logger is removed again in the finally block, after the run has
            // ended.
            _log = Singleton<SMLog>.Instance.GetLogger(LogType.ScenarioExecutor, _scenarioId);
            _log.Info("===> ExecuteScenario({0}), started by schedule: {1}", _scenarioId, _startBySchedule);

            var scenarioResult = ServiceLogScenarioError.Success;
            SmError resultCode = SmError.Success;
            string errorText = null;
            try
            {
                _scenarioInfo = DBComponent.DBComponent.Instance.GetScenarioInfo(_scenarioId);
                _serverInfo = DBComponent.DBComponent.Instance.GetServerInfoByScenarioId(_scenarioId);
                _maintenancePolicyInfo = DBComponent.DBComponent.Instance.GetMaintenancePolicyByScenarioId(_scenarioId);
                // Inactive tasks are dropped here, so they neither open a row nor count toward the
                // empty-run check.
                var tasks = new ScenarioTasksProcessor(_scenarioId).GetScenarioTasks(true)
                    .Where(task => task.isActive).ToList();

                // The row is opened only after loading succeeds; if loading throws, _execRowId
                // stays 0, and the finally block neither closes a row nor sends mail.
                _execRowId = DBComponent.DBComponent.Instance.ServiceLog.StartNewScenario(_serverInfo.Id, _scenarioId, _startBySchedule);
                Notify(callback => callback.ScenarioStarted(_scenarioId));

                // A scenario with no active tasks ends as StopWithError with NoActiveTasks, and
                // the loop below does nothing.
                if (tasks.Count == 0)
                {
                    resultCode = SmError.NoActiveTasks;
                    scenarioResult = ServiceLogScenarioError.StopWithError;
                }

                foreach (var task in tasks)
                {
                    if (_cancelExecution)
                    {
                        scenarioResult = ServiceLogScenarioError.Canceled;
                        resultCode = SmError.Canceled;
                        break;
                    }

                    string taskError;
                    SmError taskResult = ExecuteTask(task, out taskError);
                    if (taskResult == SmError.Success)
                        continue;

                    // The first failing task's code and text are the ones reported; later failures
                    // only change scenarioResult.
                    if (resultCode == SmError.Success)
                    {
                        resultCode = taskResult;
                        errorText = taskError;
                    }
                    // A cancel replaces the code with Canceled but keeps the first failure's text.
                    if (taskResult == SmError.Canceled || _cancelExecution)
                    {
                        scenarioResult = ServiceLogScenarioError.Canceled;
                        resultCode = SmError.Canceled;
                        break;
                    }
                    // For example, if A fails but may continue, the run is CompletedWithError
                    // after A; if B then fails and may not continue, it becomes StopWithError and
                    // stops, still reporting A's code and text.
                    if (!task.ContinueOnTaskError)
                    {
                        scenarioResult = ServiceLogScenarioError.StopWithError;
                        break;
                    }
                    scenarioResult = ServiceLogScenarioError.CompletedWithError;
                }
            }
            catch (Exception ex)
            {
                _log.Error("Scenario {0} execution failed: {1}", _scenarioId, ex);
                scenarioResult = ServiceLogScenarioError.StopWithError;
                resultCode = SmError.Error;
                errorText = ex.Message;
            }
            finally
            {
                if (_execRowId > 0)
                {
                    // A failure to close the row is only logged, so the client still gets
                    // ScenarioCompletion and any waiter is released.
                    try
                    {
                        DBComponent.DBComponent.Instance.ServiceLog.FinishScenario(_execRowId, scenarioResult);
                    }
                    catch (Exception ex)
                    {
                        _log.Error("Cannot finish the service log row of scenario {0}: {1}", _scenarioId, ex);
                    }
                }
                // Sent on every path, including a failed load, which reports Error with the
                // exception message.
                Notify(callback => callback.ScenarioCompletion(_scenarioId, resultCode, errorText));
                if (_serverInfo != null && _execRowId > 0)
                {
                    SendNotifyIfNeeded(_serverInfo.Id, _scenarioId, _execRowId, _startBySchedule, scenarioResult, errorText, _log);
                }
                _log.Info("ExecuteScenario({0}) finished: {1}", _scenarioId, scenarioResult);
                // Releases StopExecution(true) callers only after the row, the client and the mail
                // have been handled.
                _finished.Set();
                Singleton<SMLog>.Instance.RemoveLogger(_log);
            }
        }

        /// <summary>
        /// Asks the run to stop: the running statement, shell script, copy or upload is cancelled
        /// and no further task starts. With waitForFinish the call returns when the run has ended.
        /// </summary>
        public void StopExecution(bool waitForFinish)
        {
            // The flag is set before the lock, so work that publishes itself after this scan is
            // still reported as Canceled by the checks that follow it.
            _cancelExecution = true;
            lock (_syncCancel)
            {
                // An exception from a cancel action is logged as a warning and does not reach the
                // caller.
                try
                {
                    if (_sqlExecutor != null)
                        _sqlExecutor.CancelExecution();
                    if (_upload1CRunner != null)
                        _upload1CRunner.Cancel();
                    if (_localProcess != null && !_localProcess.HasExited)
                        _localProcess.Kill();
                    if (_shellScriptOnSqlSide)
                        StopShellScriptExecutionOnSQLSide(_scenarioId);
                }
                catch (Exception ex)
                {
                    if (_log != null)
                        _log.Warn("Stop of scenario {0}: {1}", _scenarioId, ex.Message);
                }
            }
            if (waitForFinish)
            {
                // Blocks until ExecuteScenario's finally block sets _finished.
                _finished.WaitOne();
            }
        }

        #region Tasks

        /// <summary>
        /// A task that uses databases runs once per database of the policy, each with its own
        /// service-log row; the first failing database ends the task unless it may continue.
        /// </summary>
        private SmError ExecuteTask(ScenarioTasksInfo task, out string errorText)
        {
            _currentTask = task;
            _taskInfo = task;
            errorText = null;
            Notify(callback => callback.TaskStarted(_scenarioId, task.TaskID, task.LineNumber));
            _log.Info("Task '{0}' (line {1}, type {2}) started", task.Name, task.LineNumber, task.Type);

            SmError result = SmError.Success;
            // Each database gets its own ExecuteTaskStep and service-log row. For example, with
            // databases A, B and C where B fails and ContinueOnTaskError is false, only A and B
            // run, and B's code is returned.
            if (task.UseDatabase)
            {
                // With no databases in the policy the loop does not run and the task reports
                // Success.
                foreach (var dbName in GetDatabases())
                {
                    if (_cancelExecution)
                    {
                        result = SmError.Canceled;
                        break;
                    }
                    Notify(callback => callback.TaskDbStarted(_scenarioId, task.TaskID, task.LineNumber, dbName));
                    string dbError;
                    SmError dbResult = ExecuteTaskStep(task, dbName, out dbError);
                    Notify(callback => callback.TaskDbCompletion(_scenarioId, task.TaskID, task.LineNumber, dbName, dbResult));
                    if (dbResult != SmError.Success && result == SmError.Success)
                    {
                        result = dbResult;
                        errorText = dbError;
                    }
                    // A cancel always ends the loop, even for a task that may continue on error.
                    if (dbResult == SmError.Canceled || (dbResult != SmError.Success && !task.ContinueOnTaskError))
                    {
                        break;
                    }
                }
            }
            else
            {
                result = ExecuteTaskStep(task, null, out errorText);
            }

            // Copied into locals because a lambda cannot capture an out parameter.
            string completionText = errorText;
            SmError completionCode = result;
            Notify(callback => callback.TaskCompletion(_scenarioId, task.TaskID, task.LineNumber, completionCode, completionText));
            _log.Info("Task '{0}' finished: {1}", task.Name, result);
            // Cleared so that late output, such as from process handlers, is not sent to the
            // client under this task's id.
            _currentTask = null;
            return result;
        }

        private SmError ExecuteTaskStep(ScenarioTasksInfo task, string dbName, out string errorText)
        {
            errorText = null;
            // The buffer and error flag are reset before the row is opened, so each row gets only
            // its own messages.
            _taskMessages.Clear();
            _taskHadError = false;
            _execTaskRowId = DBComponent.DBComponent.Instance.ServiceLog.StartNewTask(_execRowId, task.TaskID, task.LineNumber, dbName);

            SmError result;
            try
            {
                result = RunTask(task, dbName, out errorText);
            }
            catch (Exception ex)
            {
                // An exception in the task becomes Error with its message instead of ending the
                // run.
                _log.Error("Task '{0}' failed: {1}", task.Name, ex);
                result = SmError.Error;
                errorText = ex.Message;
            }
            // A cancel during the step wins over any other outcome, success included.
            if (_cancelExecution)
            {
                result = SmError.Canceled;
            }
            if (result != SmError.Success && !string.IsNullOrEmpty(errorText))
            {
                // The error text is also written as an error message, so it reaches the task's row
                // as well as the returned text.
                OutputString(errorText, true);
            }

            var taskResult = result == SmError.Success ? ServiceLogTaskError.Success
                           : result == SmError.Canceled ? ServiceLogTaskError.Canceled
                           : ServiceLogTaskError.Error;
            // Messages are written before FinishTask closes the row.
            UpdateTaskOutput();
            DBComponent.DBComponent.Instance.ServiceLog.FinishTask(_execTaskRowId, taskResult);
            return result;
        }

        private SmError RunTask(ScenarioTasksInfo task, string dbName, out string errorText)
        {
            errorText = null;
            string script;
            SmError result;
            switch (task.Type)
            {
                case TaskTypeEnum.SqlCommand:
                case TaskTypeEnum.CreateBackup:
                case TaskTypeEnum.RestoreBackup:
                    if (task.IsRestoreBackupTask())
                    {
                        // The list starts empty for a restore, so the DropTempDatabases call below
                        // handles only names added during this step.
                        task.TempDbNameForBackupRestoreList = new string[0];
                    }
                    result = GetScript(task, dbName, out script, out errorText);
                    if (result == SmError.Success)
                    {
                        result = ExecuteSqlScript(script);
                    }
                    // Runs whether the script generation and execution succeeded or not.
                    DropTempDatabases(task);
                    return result;

                case TaskTypeEnum.ApplyBackupRestorationPlan:
                    task.TempDbNameForBackupRestoreList = new string[0];
                    result = GenerateRestoreScriptUsingRestorationPlan(true, out script, out errorText);
                    if (result == SmError.Success)
                    {
                        result = ExecuteSqlScript(script);
                        // The plan's folder stayed connected for the script; it is released now.
                        DoNetUse(_serverInfo, task.GetConnectionInfo(), false);
                    }
                    DropTempDatabases(task);
                    return result;

                case TaskTypeEnum.CreateBackupRestorationPlan:
                    RestorationPlanInfo plan;
                    // The plan is saved and its files copied only when it was generated without
                    // error.
                    result = GenerateRestorationPlan(task, true, out plan, out errorText);
                    if (result == SmError.Success)
                    {
                        result = SaveRestorationPlanAndCopyFiles(task, plan, true, out errorText);
                    }
                    return result;
            }

            // The other task kinds run no script of their own, so the licence is checked here.
            result = SelnorenLicenceManager.CheckLicence(_serverInfo, task, _maintenancePolicyInfo, _log, out errorText, !_startBySchedule);
            if (result != SmError.Success)
            {
                return result;
            }

            switch (task.Type)
            {
                case TaskTypeEnum.ExecuteShellScript:
                    return ExecuteShellScript(task, out errorText);

                case TaskTypeEnum.BackupCopingTo:
                    // The copier reads the run's cancel flag through a lambda, so StopExecution
                    // reaches it without registering anything under _syncCancel.
                    var copier = new BackupCopier(_serverInfo, _maintenancePolicyInfo, task.CopyKind, () => _cancelExecution,
                                                  OutputString, _log);
                    result = copier.Copy(out errorText);
                    UpdateTaskOutput();
                    return result;

                case TaskTypeEnum.ExecuteSelnorenJob:
                    // The result is that of the start request only: any refusal maps to
                    // ScenarioAlreadyRunning, with the launcher's text in errorText.
                    if (!_launcher.StartScenario(task.ScenarioIdToExecute, _startBySchedule, out errorText))
                    {
                        return SmError.ScenarioAlreadyRunning;
                    }
                    return SmError.Success;

                case TaskTypeEnum.Upload1CToDt:
                    return ExecuteUpload1CTask(task, out errorText);
            }

            // Reached only for a type that neither switch handles.
            errorText = string.Format("Unknown task type: {0}", task.Type);
            return SmError.Error;
        }

        /// <summary>
        /// The policy's databases, in the policy's order.
        /// </summary>
        private List<string> GetDatabases()
        {
            // Names that are empty are skipped, and a missing policy or database array gives an
            // empty list.
            var result = new List<string>();
            if (_maintenancePolicyInfo != null && _maintenancePolicyInfo.DataBaseArray != null)
            {
                result.AddRange(_maintenancePolicyInfo.DataBaseArray.Select(db => db.Name).Where(name => !string.IsNullOrEmpty(name)));
            }
            return result;
        }

        private SmError ExecuteSqlScript(string script)
        {
            SmError result = SmError.Success;
            var executor = new SQLExecutor();
            try
            {
                // Published under the lock so StopExecution can cancel the statement that is
                // running.
                lock (_syncCancel)
                {
                    _sqlExecutor = executor;
                }
                executor.OpenConnection(_serverInfo, -1, true, OnInfoMessage);
                executor.ExecuteScript(script);
            }
            catch (Exception ex)
            {
                // An exception becomes an error message and TaskScriptExecutionError rather than
                // propagating.
                OutputString(ex.Message, true);
                result = SmError.TaskScriptExecutionError;
            }
            finally
            {
                // Unpublished before the connection is closed, so StopExecution never cancels an
                // executor that is being disposed.
                lock (_syncCancel)
                {
                    _sqlExecutor = null;
                }
                executor.CloseConnection();
                executor.Dispose();
                UpdateTaskOutput();
            }

            // A cancel wins. Otherwise a script that ran without exception still fails when any
            // message of severity above 10 reached OnInfoMessage.
            if (_cancelExecution)
                result = SmError.Canceled;
            else if (result == SmError.Success && _taskHadError)
                result = SmError.TaskScriptExecutionError;
            return result;
        }

        private void OnInfoMessage(object sender, SqlInfoMessageEventArgs e)
        {
            foreach (SqlError error in e.Errors)
            {
                bool isError = error.Class > 10;
                string message = "";
                if (isError)
                {
                    if (!string.IsNullOrEmpty(error.Procedure))
                        message = "Procedure: " + error.Procedure;
                    message = "Message: " + error.Number + ", Level: " + error.Class + ", State: " + error.State + message + ", Line: " + error.LineNumber + "\n";
                }
                message += error.Message;
                OutputString(message, isError);
            }
        }

        /// <summary>
        /// Temporary databases that restore tasks made to check backups are dropped after the task.
        /// </summary>
        private void DropTempDatabases(BaseTaskInfo task)
        {
            // A null list means no restore set one up for this task, so there is nothing to drop.
            if (task.TempDbNameForBackupRestoreList == null)
                return;
            foreach (var tempDb in task.TempDbNameForBackupRestoreList)
            {
                // A failed drop is only logged, and the other temporary databases are still tried.
                try
                {
                    SQLExecutor.DropDatabaseIfExists(_serverInfo, tempDb);
                }
                catch (Exception ex)
                {
                    _log.Warn("Cannot drop temporary database {0}: {1}", tempDb, ex.Message);
                }
            }
            // Set to null so a second call for the same task drops nothing.
            task.TempDbNameForBackupRestoreList = null;
        }

        /// <summary>
        /// A shell script runs on the SQL Server side through the extension, or on the service's
        /// own computer when the task says so.
        /// </summary>
        private SmError ExecuteShellScript(ScenarioTasksInfo task, out string errorText)
        {
            errorText = null;
            // The stored script text is decrypted just before use.
            string shellScript = SELNORENEncryptor.Decrypt(task.SqlCommand);
            if (!task.ExecShellScriptOnSelnorenSide)
            {
                lock (_syncCancel)
                {
                    // While this is set, StopExecution calls StopShellScriptExecutionOnSQLSide for
                    // this scenario; the finally block clears it on every exit.
                    _shellScriptOnSqlSide = true;
                }
                try
                {
                    return ExecuteShellScriptOnSQLSide(task.ExecShellScriptCodePage, shellScript, _scenarioId,
                                                       task.ExecShellScriptExtension, task.ExecShellScriptOutputLogInScript);
                }
                finally
                {
                    lock (_syncCancel)
                    {
                        _shellScriptOnSqlSide = false;
                    }
                }
            }
            return ExecuteShellScriptOnServiceSide(task, shellScript);
        }

        private SmError ExecuteShellScriptOnServiceSide(ScenarioTasksInfo task, string shellScript)
        {
            // For example, "ps1" becomes ".ps1", and an empty extension gives ".cmd".
            string extension = string.IsNullOrEmpty(task.ExecShellScriptExtension) ? ".cmd" : task.ExecShellScriptExtension;
            if (!extension.StartsWith("."))
                extension = "." + extension;
            // The name holds the scenario id and a fresh GUID, so concurrent runs never share a
            // file.
            string scriptFile = Path.Combine(Path.GetTempPath(), "Selnoren_" + _scenarioId + "_" + Guid.NewGuid().ToString("N") + extension);
            // The same encoding is used to write the script and to read its output.
            Encoding encoding = GetEncoding(task.ExecShellScriptCodePage);
            File.WriteAllText(scriptFile, shellScript, encoding);

            bool onWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;
            // On Windows this runs cmd.exe /c "path"; elsewhere /bin/sh gets the quoted path.
            var startInfo = new ProcessStartInfo(onWindows ? "cmd.exe" : "/bin/sh", onWindows ? "/c \"" + scriptFile + "\"" : "\"" + scriptFile + "\"")
                                {
                                    UseShellExecute = false,
                                    CreateNoWindow = true,
                                    RedirectStandardOutput = true,
                                    RedirectStandardError = true,
                                    StandardOutputEncoding = encoding,
                                    StandardErrorEncoding = encoding,
                                    WorkingDirectory = Path.GetTempPath()
                                };
            try
            {
                using (var process = new Process { StartInfo = startInfo })
                {
                    process.OutputDataReceived += (sender, e) => OutputString(e.Data, false);
                    // Lines from standard error are reported as error messages.
                    process.ErrorDataReceived += (sender, e) => OutputString(e.Data, true);
                    process.Start();
                    // Published only after Start. A stop before this point kills nothing, but the
                    // _cancelExecution check after the wait still reports Canceled.
                    lock (_syncCancel)
                    {
                        _localProcess = process;
                    }
                    process.BeginOutputReadLine();
                    process.BeginErrorReadLine();
                    // The parameterless WaitForExit also waits for the redirected readers to reach
                    // end of stream, so all output has been received before UpdateTaskOutput.
                    process.WaitForExit();
                    lock (_syncCancel)
                    {
                        _localProcess = null;
                    }
                    UpdateTaskOutput();
                    if (_cancelExecution)
                        return SmError.Canceled;
                    // Only the exit code decides; output on standard error alone does not fail the
                    // task.
                    return process.ExitCode == 0 ? SmError.Success : SmError.TaskScriptExecutionError;
                }
            }
            finally
            {
                try
                {
                    // A failed delete of the temp script is ignored, so it cannot replace the
                    // task's result.
                    File.Delete(scriptFile);
                }
                catch (Exception)
                {
                }
            }
        }

        private SmError ExecuteUpload1CTask(ScenarioTasksInfo task, out string errorText)
        {
            errorText = null;
            var uploadParams = task.Upload1CParams;
            // When the task does not carry its parameters they are loaded by task id; a task with
            // none stored fails with TaskScriptExecutionError.
            if (uploadParams == null)
            {
                DBComponent.DBComponent.Instance.GetTasks1CDtUploadParams(new List<int> { task.TaskID }).TryGetValue(task.TaskID, out uploadParams);
            }
            if (uploadParams == null)
            {
                errorText = "Параметры выгрузки не заданы: задача настроена не полностью.";
                return SmError.TaskScriptExecutionError;
            }

            // The runner gets the current task row id and reads the run's cancel flag through a
            // lambda; its log calls come back as OutputString messages through Upload1CLog.
            var runner = new Upload1CTaskRunner(uploadParams, GetUpload1CLanguage(), new Upload1CLog(this), () => _cancelExecution)
                             {
                                 TaskId = task.TaskID,
                                 ExecTaskRowId = _execTaskRowId
                             };
            lock (_syncCancel)
            {
                // Published so StopExecution can call Cancel on the runner.
                _upload1CRunner = runner;
            }
            Upload1CResult result;
            try
            {
                result = runner.Run();
            }
            finally
            {
                lock (_syncCancel)
                {
                    _upload1CRunner = null;
                }
                UpdateTaskOutput();
            }

            // A cancel wins, and any result other than Success or Canceled becomes Error.
            if (result == Upload1CResult.Canceled || _cancelExecution)
                return SmError.Canceled;
            return result == Upload1CResult.Success ? SmError.Success : SmError.Error;
        }

        private sealed class Upload1CLog : IOneCTaskLog
        {
            private readonly ScriptExecutor _owner;

            public Upload1CLog(ScriptExecutor owner)
            {
                _owner = owner;
            }

            public void Write(bool isError, string dbStringName, string fallbackFormat, params object[] args)
            {
                // The string found under dbStringName replaces the fallback only when it is
                // non-empty and differs from the key itself.
                string format = fallbackFormat;
                if (!string.IsNullOrEmpty(dbStringName))
                {
                    string byKey = DBComponent.DBComponent.Instance.GetString(dbStringName);
                    if (!string.IsNullOrEmpty(byKey) && byKey != dbStringName)
                        format = byKey;
                }
                string message;
                try
                {
                    // Without args the format is output as it is, so braces in it stay. A format
                    // whose placeholders do not fit the args falls back to its raw text instead of
                    // failing the task.
                    message = args == null || args.Length == 0 ? format : string.Format(format, args);
                }
                catch (FormatException)
                {
                    message = format;
                }
                _owner.OutputString(message, isError);
            }
        }

        #endregion

        #region Output

        protected override void OutputToGUI(string message, bool isError)
        {
            // The error flag is set even when the message is null or no task is current.
            if (isError)
                _taskHadError = true;
            // Read once into a local, because process output handlers run on other threads while
            // ExecuteTask may clear the field.
            var task = _currentTask;
            if (message == null || task == null)
                return;
            Notify(callback => callback.TaskOutput(_scenarioId, task.TaskID, task.LineNumber, message, isError));
        }

        protected override void OutputToServiceLog(string message, bool isError)
        {
            if (message == null)
                return;
            // Locked because process output and error handlers can append at the same time as the
            // worker.
            lock (_taskMessages)
            {
                _taskMessages.AppendLine(HelpersFunc.WrapMessageTags(message, isError));
            }
        }

        /// <summary>
        /// Writes the task's messages so far to its service-log row; message, when given, is
        /// added as it is (already tagged).
        /// </summary>
        protected override void UpdateTaskOutput(string message = null)
        {
            if (_execTaskRowId <= 0)
                return;
            string messages;
            // A snapshot is taken under the lock, and the database write happens outside it.
            lock (_taskMessages)
            {
                if (!string.IsNullOrEmpty(message))
                    _taskMessages.Append(message);
                messages = _taskMessages.ToString();
            }
            try
            {
                DBComponent.DBComponent.Instance.ServiceLog.UpdateTaskMessages(_execTaskRowId, messages);
            }
            catch (Exception ex)
            {
                // A failed write is only logged, so message storage never changes a task's result.
                _log.Warn("Cannot write task messages: {0}", ex.Message);
            }
        }

        /// <summary>
        /// A client that has gone away must not stop the run.
        /// </summary>
        private void Notify(Action<IScriptManagerServerCallback> action)
        {
            try
            {
                action(_callback);
            }
            catch (Exception ex)
            {
                if (_log != null)
                    _log.Warn("Callback failed: {0}", ex.Message);
            }
        }

        #endregion

        #region Notifications

        /// <summary>
        /// A run that did not succeed is reported: an agent notification when it was started by
        /// the schedule (nobody watched it), and an e-mail to the settings' receivers and to the
        /// scenario's own addresses when it asks for them.
        /// </summary>
        public static void SendNotifyIfNeeded(int serverId, int scenarioId, int execRowId, bool startBySchedule,
            ServiceLogScenarioError result, string errorText, Logger log)
        {
            // A successful run sends nothing.
            if (result == ServiceLogScenarioError.Success)
                return;
            try
            {
                ServerInfo serverInfo = DBComponent.DBComponent.Instance.GetServerInfo(serverId);
                ScenarioInfo scenarioInfo = DBComponent.DBComponent.Instance.GetScenarioInfo(scenarioId);
                // Ids stand in for names when the server or scenario can no longer be read.
                string serverName = serverInfo != null ? serverInfo.Name : serverId.ToString();
                string scenarioName = scenarioInfo != null ? scenarioInfo.Name : scenarioId.ToString();
                string subject = HelpersFunc.GetString("NOTIF_SCENARIO_FAILED", scenarioName);
                // Every inserted text is HTML-encoded before it goes into the body.
                string html = string.Format("<html><body><p><b>{0}</b></p><p>{1}</p><p>{2}: {3}</p><p>{4}</p></body></html>",
                                            WebUtility.HtmlEncode(serverName), WebUtility.HtmlEncode(subject),
                                            WebUtility.HtmlEncode(result.ToString()), WebUtility.HtmlEncode(errorText ?? ""),
                                            HelpersFunc.ConvertDateToString(DateTime.Now));
                log.Info("Scenario {0} (run {1}) finished with {2}", scenarioId, execRowId, result);

                // The agent notification is sent only for scheduled runs, while e-mail below goes
                // in both cases.
                if (startBySchedule)
                {
                    NotificationsManager.Instance.FireNotification(NotificationType.ScenarioFailed, serverName, scenarioName, html,
                                                                   scenarioId.ToString());
                }

                var receivers = new List<string>();
                SettingsInfo settings = Singleton<SettingsHelper>.Instance.GetSettings();
                // Each source is added as one string, which may hold several addresses, and the
                // sources are joined with ";" below.
                if (settings != null && settings.SmtpNotificationEnable && !string.IsNullOrEmpty(settings.EmailNotificationReceivers))
                    receivers.Add(settings.EmailNotificationReceivers);
                if (scenarioInfo != null && scenarioInfo.NeedToSendToEmailsOnError && !string.IsNullOrEmpty(scenarioInfo.EmailsOnError))
                    receivers.Add(scenarioInfo.EmailsOnError);
                if (receivers.Count == 0)
                    return;

                // At most three mails a day for the same failing scenario.
                var keys = new[] { "Server=" + serverName, "Scenario=" + scenarioId };
                // The check is keyed by server name and scenario id; a non-null result ends here
                // without queueing a mail.
                if (DBComponent.DBComponent.Instance.GetRecordsWithKeyForToday(keys, EmailMessageType.ScenarioFinished) != null)
                {
                    log.Info("E-mail about scenario {0} is already sent three times today", scenarioId);
                    return;
                }
                // Key joins both parts, for example "Server=SQL01;Scenario=12", so later checks
                // find this mail.
                var message = new EmailMessageInfo
                                  {
                                      Receivers = string.Join(";", receivers),
                                      EventPoint = DateTime.Now,
                                      SubjectLetter = subject,
                                      BodyLetter = html,
                                      Type = EmailMessageType.ScenarioFinished,
                                      Key = keys[0] + ";" + keys[1]
                                  };
                DBComponent.DBComponent.Instance.AddNewEmailNotification(message);
            }
            catch (Exception ex)
            {
                // Any failure is only logged, so notification never changes the run's outcome.
                log.Warn("Cannot notify about scenario {0}: {1}", scenarioId, ex);
            }
        }

        #endregion
    }
}

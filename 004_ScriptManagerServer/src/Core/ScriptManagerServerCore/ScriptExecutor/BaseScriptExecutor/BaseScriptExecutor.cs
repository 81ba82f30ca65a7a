/*
 * Builds and runs maintenance work on a SQL Server through server-side helper calls, and reports
 * progress to a GUI sink, a service log and the task output. It can assemble one restore script
 * from a saved restoration plan, build a new plan from backup history and save it with its backup
 * files to a folder, produce a task's SQL text, and copy files or run shell scripts on the server.
 * Network folders are attached with DoNetUse before use and detached afterwards. The calls share
 * the server, task and policy fields, and all of them poll the same cancel flag.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using NLog;
using DbFieldsEncryptor;
using ScriptManagerServer.Core.ScriptManagerServerCore.BackupRestore;
using ScriptManagerServer.Core.ScriptManagerServerCore.CoreClass;
using ScriptManagerServer.Core.SQLServerHelper;
using ScriptManagerServer.Core.Types;
using ScriptManagerServer.Core.Types.Connections;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.ScriptExecutor.BaseScriptExecutor
{
    /// <summary>
    /// Abstract base for task executors. Subclasses must set the protected fields before calling
    /// any helper, and supply the three output sinks that every message is routed through.
    /// </summary>
    abstract class BaseScriptExecutor
    {
      
        /// <summary>
        /// Target server. Every server-side call and the version check read it.
        /// </summary>
        protected ServerInfo _serverInfo;
        protected Logger _log;
        protected IScriptManagerServerCallback _callback;
        /// <summary>
        /// Cancel flag. StopShellScriptExecutionOnSQLSide sets it, and CopyFile and the plan loops
        /// poll it to stop early.
        /// </summary>
        protected bool _cancelExecution;
        /// <summary>
        /// Defaults to true. Its negation is passed to the licence check as the last argument.
        /// </summary>
        protected bool _startBySchedule = true;

        /// <summary>
        /// Policy that supplies the backup path and the tag values for script generation.
        /// </summary>
        protected MaintenancePolicyInfo _maintenancePolicyInfo;
        /// <summary>
        /// Task whose folder connection, plan file name and database lists drive the
        /// restoration-plan methods.
        /// </summary>
        protected BaseTaskInfo _taskInfo;

        /// <summary>
        /// Receives each message meant for the interactive display.
        /// </summary>
        protected abstract void OutputToGUI(string message, bool isError);
        protected abstract void OutputToServiceLog(string message, bool isError);
        /// <summary>
        /// Called with no argument to flush accumulated output, or with a ready-made block of text
        /// from shell-script output.
        /// </summary>
        protected abstract void UpdateTaskOutput(string message = null);

        /// <summary>
        /// Returns true only when the connection check reports Online. On any other status, the
        /// text the check wrote into the builder becomes msgError.
        /// </summary>
        protected bool IsServerAvailable(out string msgError)
        {
            var result = true;
            msgError = null;
            var sb = new StringBuilder();
            var status = SQLServerHelper.SQLExecutor.CheckServerConnection(_serverInfo, sb);
            if(status != ConnectionStatus.Online)
            {
                _log.Warn("Server '{0}' is offline", _serverInfo.Name);
                msgError = sb.ToString();
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Checks the server, optionally the licence, then attaches the plan's folder, reads and
        /// validates the plan file, and concatenates one restore script per selected database.
        /// Per-database failures are printed and remembered but do not stop the loop. The share is
        /// detached only on failure.
        /// </summary>
        protected SmError GenerateRestoreScriptUsingRestorationPlan(bool checkLicence, out string restoreScriptForAllDb, out string errorMessage)
        {
            _log.Info("===> GenerateRestoreScriptUsingRestorationPlan()");
            var errorCode = SmError.Success;
            restoreScriptForAllDb = null;
            // An offline server returns before any folder or licence work, so there is nothing to
            // detach.
            if (!IsServerAvailable(out errorMessage))
            {
                errorCode = SmError.ServerOffline;
                return errorCode;
            }
            // When checkLicence is false, errorCode is still Success here and the check below
            // passes.
            if(checkLicence)
            {
                errorCode = SelnorenLicenceManager.CheckLicence(_serverInfo, _taskInfo, _maintenancePolicyInfo, _log, out errorMessage, !_startBySchedule);
            }
            if(errorCode != SmError.Success)
            {
                _log.Info("GenerateRestoreScriptUsingRestorationPlan() finished with errorCode: {0}", errorCode);
                return errorCode;
            }
            try
            {
                var connectionInfo = _taskInfo.GetConnectionInfo();
                string reasonError;
                // Connects with credentials. A failure returns from inside the try, and the
                // finally block still tries to disconnect.
                if (!DoNetUse(_serverInfo, connectionInfo, true, out reasonError))
                {
                    errorCode = SmError.NetUseError;
                    errorMessage = AppendReason(HelpersFunc.GetString("ERR_CANNOT_CONNECT_TO_FOLDER", connectionInfo.Folder, _serverInfo.Name, _taskInfo.RB_FolderConnection.Name), reasonError);
                    return errorCode;
                }

                // Example: folder \\srv\share and file plan.xml give \\srv\share\plan.xml, which
                // is read on the server side.
                var xmlRestorationPlan = connectionInfo.Folder + "\\" + _taskInfo.RestorationPlanFileName;
                var restPlanContent = this.GetRestorationPlanXmlContent(xmlRestorationPlan);
                // Both a missing file and content that reduces to empty through
                // ProcessStringFromExtension are reported as a missing plan.
                if (string.IsNullOrEmpty(HelpersFunc.ProcessStringFromExtension(restPlanContent)))
                {
                    errorCode = SmError.CannotFindRestorationPlanFile;
                    errorMessage = HelpersFunc.GetString("ERROR_FIND_FILE_FOR_RESTORATION_PLAN", xmlRestorationPlan);
                    return errorCode;
                }

                string loadError;
                var restorationPlan = BackupRestore.BackupRestore.DeserializeToRestorationPlan(restPlanContent, out loadError);
                if (restorationPlan == null)
                {
                    errorCode = SmError.Error;
                    errorMessage = HelpersFunc.GetString("ERROR_LOAD_FILE_FOR_RESTORATION_PLAN", xmlRestorationPlan, loadError);
                    return errorCode;
                }

                // Only plan format "1" is accepted, which is why "1" is passed as the expected
                // version in the message.
                if (!IsRightXmlPlanVersion(restorationPlan))
                {
                    errorCode = SmError.Error;
                    errorMessage = HelpersFunc.GetString("ERR_RESTORATION_PLAN_VERSION_DIFFER", "1");
                    return errorCode;
                }

                // Header lines describing the plan are printed before the server version check, so
                // they appear even when that check fails.
                OutputDbString(false, "RESTORATION_PLAN_PATH", xmlRestorationPlan);
                OutputDbString(false, "RESTORATION_PLAN_FILE_VERSION", restorationPlan.Version);
                OutputDbString(false, "RESTORATION_PLAN_SRC_SERVER_NAME", restorationPlan.ServerName);
                OutputDbString(false, "RESTORATION_PLAN_SRC_SERVER_VERSION", restorationPlan.ServerDescriptrion);
                OutputDbString(false, "RESTORATION_PLAN_CREATION_DATE", HelpersFunc.ConvertDateToString(restorationPlan.CreationDate));
                UpdateTaskOutput();

                // A plan taken on a newer server version than the target is rejected.
                if (!IsCorrectServerVersion(restorationPlan.ServerVersion))
                {
                    errorCode = SmError.Error;
                    errorMessage = HelpersFunc.GetString("ERR_RESTORATION_PLAN_SQL_VERSION_DIFFER");
                    return errorCode;
                }

                // Defaults to every database in the plan. The clone keeps the plan's own list for
                // the membership check after the list below replaces it.
                string[] databasesToRestore = restorationPlan.Databases.Select(dbInfo => dbInfo.Name).ToArray();
                var databasesInPlan = (string[])databasesToRestore.Clone();
                if (_taskInfo.RestorationPlanNeedSpecifiedSourceDatabases && !string.IsNullOrEmpty(_taskInfo.RestorationPlanSourceDatabases))
                {
                    // Example: "db1, db2" becomes ["db1","db2"]. Names are trimmed but not
                    // de-duplicated, so a repeated name produces its script twice.
                    databasesToRestore = _taskInfo.RestorationPlanSourceDatabases.Split(',').Select(name => name.Trim()).ToArray();
                }
                var allScript = new StringBuilder();
                foreach (var dbName in databasesToRestore)
                {
                    // A requested name that is not in the plan sets Error and is skipped, and the
                    // loop continues with the next name.
                    if (_taskInfo.RestorationPlanNeedSpecifiedSourceDatabases && !IsDatabaseInArray(dbName, databasesInPlan))
                    {
                        var msg = HelpersFunc.GetString("ERR_CANNOT_FOUND_DB_IN_RESTPLAN", dbName);
                        OutputString(msg, true);
                        errorCode = SmError.Error;
                        continue;
                    }
                    // The plan entry is matched case-insensitively, and its name, not the
                    // requested spelling, is passed on as the source.
                    var sourceDbInfo = restorationPlan.Databases.FirstOrDefault(dbInfo => dbInfo.Name.Equals(dbName, StringComparison.OrdinalIgnoreCase));
                    // A new BackupRestore is created for each database, so file lists set for one
                    // database do not leak into the next.
                    var backupRestore = new BackupRestore.BackupRestore(_callback, _log, checkLicence);
                    backupRestore.SetDbFilesFromRestorationPlan(sourceDbInfo.Files, connectionInfo.Folder);
                    // The target is the task's destination database unless the task asks to
                    // restore each database over itself.
                    var targetDataBaseName = _taskInfo.BackupDestinationDatabase;
                    if (_taskInfo.RestorationPlanRestoreToTheSameDatabase)
                    {
                        targetDataBaseName = sourceDbInfo.Name;
                    }
                    string restoreScript;
                    var code = backupRestore.GenerateScript(_serverInfo, sourceDbInfo.Name, targetDataBaseName,
                                                    null, _taskInfo.CheckBackup, null, out restoreScript, out errorMessage);
                    // errorCode keeps the most recent failing code. A later successful database
                    // does not reset it.
                    if (code != SmError.Success)
                    {
                        OutputString(errorMessage, true);
                        errorCode = code;
                        continue;
                    }
                    // An empty script for one database is silently skipped.
                    if (string.IsNullOrEmpty(restoreScript))
                    {
                        continue;
                    }
                    // Each database's script is preceded by an empty PRINT and followed by a GO
                    // batch separator and a blank line, so the combined text runs as separate
                    // batches.
                    allScript.AppendLine("PRINT N''").AppendLine(restoreScript);
                    allScript.AppendLine("GO  -- ------------------------------------------------------------------------------------------").AppendLine();
                    // Temporary restore targets are appended to the task's list, creating the list
                    // first if it is null, so they accumulate across databases and calls.
                    if(backupRestore.RetoreToTempDb && !string.IsNullOrEmpty(backupRestore.DestDbName))
                    {
                        if (_taskInfo.TempDbNameForBackupRestoreList == null)
                        {
                            _taskInfo.TempDbNameForBackupRestoreList = new string[0];
                        }
                        _taskInfo.TempDbNameForBackupRestoreList = _taskInfo.TempDbNameForBackupRestoreList.Concat(new[] { backupRestore.DestDbName }).ToArray();
                    }
                }
                // If no database produced a script, this code replaces any earlier per-database
                // code.
                if (allScript.Length == 0)
                {
                    errorCode = SmError.CannotGenerateBackupRestoreScript;
                }
                else
                {
                    restoreScriptForAllDb = allScript.ToString();
                }
            }
            catch (Exception ex)
            {
                // Only the source and stack trace are logged. The exception message goes back to
                // the caller through errorMessage.
                _log.Error("Exception occured: {0}", ex.Source);
                _log.Error("Exception occured: {0}", ex.StackTrace);
                errorMessage = ex.Message;
                errorCode = SmError.Error;
            }
            finally
            {
                // On success the share stays connected. On any failure it is detached, and a
                // failure while detaching is swallowed so the original error code survives.
                if (errorCode != SmError.Success)
                {
                    try
                    {
                        var connectionInfo = _taskInfo.GetConnectionInfo();
                        DoNetUse(_serverInfo, connectionInfo, false);
                    }
                    catch
                    {

                    }
                }
                // Flushes whatever per-database messages were written during the loop.
                UpdateTaskOutput();
                _log.Info("GenerateRestoreScriptUsingRestorationPlan() finished with errorCode: {0}", errorCode);
            }
            return errorCode;
        }

        /// <summary>
        /// Returns false for a null or empty name, and true when the list is null or empty.
        /// Otherwise it does a trimmed, case-insensitive match. Example: " Sales" in the list
        /// matches "sales".
        /// </summary>
        private static bool IsDatabaseInArray(string searchedForDb, string[] databasesToRestore)
        {
            var result = true;
            if(string.IsNullOrEmpty(searchedForDb))
            {
                return false;
            }
            if (databasesToRestore != null && databasesToRestore.Length > 0)
            {
                result = databasesToRestore.Any(database => database.Trim().Equals(searchedForDb, StringComparison.OrdinalIgnoreCase));
            }
            return result;
        }

        /// <summary>
        /// Example: plan version 11 on a server of version 12 passes, and 13 on 12 fails. Equal
        /// versions pass.
        /// </summary>
        private bool IsCorrectServerVersion(int restorationPlanServerVersion)
        {
            var result = restorationPlanServerVersion <= _serverInfo.Version;
            return result;
        }

        /// <summary>
        /// Exact, case-sensitive comparison with "1".
        /// </summary>
        public bool IsRightXmlPlanVersion(RestorationPlanInfo plan)
        {
            var result = false;
            if (plan.Version.Equals("1"))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Instance wrapper. When no content comes back, every message from the server call is
        /// echoed with its own error flag.
        /// </summary>
        private string GetRestorationPlanXmlContent(string xmlRestorationPlan)
        {
            SqlScriptResult sqlResponse;
            string result = GetRestorationPlanXmlContent(_serverInfo, xmlRestorationPlan, out sqlResponse);
            if(result == null && sqlResponse != null && sqlResponse.AllOutputMessages != null)
            {
                foreach (var messageInfo in sqlResponse.AllOutputMessages)
                {
                    OutputString(messageInfo.Message, messageInfo.IsError);
                }
            }
            return result;
        }

        /// <summary>
        /// Reads the file through the server-side file-content call. Content is returned only when
        /// the first result row's SP_RESULT field is 0; otherwise the result is null, with the raw
        /// response left in sqlResponse.
        /// </summary>
        internal static string GetRestorationPlanXmlContent(ServerInfo serverInfo, string xmlRestorationPlan, out SqlScriptResult sqlResponse)
        {
            string result = null;
            sqlResponse = XpSelnorenFuncManager.GetFileContent(serverInfo, xmlRestorationPlan, (int)CodePageValue._866);
            if (sqlResponse != null && sqlResponse.ListResult != null && sqlResponse.ListResult.Count > 0)
            {
                var errCode = (int)sqlResponse.ListResult[0][XpSelnorenFuncManager.RESPONSE_FIELDS[(int)XpSelnorenFuncManager.E_RESPONSE_FIELDS.SP_RESULT]];
                if (errCode == 0)
                {
                    result = (string)sqlResponse.ListResult[0][XpSelnorenFuncManager.RESPONSE_FIELDS[(int)XpSelnorenFuncManager.E_RESPONSE_FIELDS.RESTORE_SCRIPT]];
                }
            }
            return result;
        }
        
        /// <summary>
        /// Overload for callers that ignore the reason, such as the disconnect calls.
        /// </summary>
        internal static bool DoNetUse(ServerInfo serverInfo, FolderConnectionInfo folderConnectionInfo, bool connect)
        {
            string errorMessage;
            return DoNetUse(serverInfo, folderConnectionInfo, connect, out errorMessage);
        }

        /// <summary>
        /// Returns true with no server call when the connection is flagged local or the folder is
        /// empty or not a UNC path. Example: "D:\Backups" is a local destination, while
        /// "\\srv\share" is attached.
        /// </summary>
        internal static bool DoNetUse(ServerInfo serverInfo, FolderConnectionInfo folderConnectionInfo, bool connect, out string errorMessage)
        {
            var result = true;
            errorMessage = null;
            bool isLocalDest = string.IsNullOrEmpty(folderConnectionInfo.Folder) || folderConnectionInfo.Folder.StartsWith(@"\\") == false;
            if (folderConnectionInfo.IsLocalFolder == false)
            {
                if (isLocalDest == false)
                {
                    if (connect)
                    {
                        // With Windows authorization no user or password is passed, so the
                        // server's own credentials apply.
                        string user = folderConnectionInfo.IsWinAuthorization ? null : folderConnectionInfo.User;
                        string password = folderConnectionInfo.IsWinAuthorization ? null : folderConnectionInfo.Password;
                        var queryRes = XpSelnorenFuncManager.ConnectShareQuery(serverInfo, folderConnectionInfo.Folder, user, password);
                        result = IsShareConnected(queryRes, out errorMessage);
                    }
                    else if (folderConnectionInfo.IsWinAuthorization == false)
                    {
                        XpSelnorenFuncManager.DisconnectShareQuery(serverInfo, folderConnectionInfo.Folder);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns message completed by reason if it exists
        /// </summary>
        /// <param name="message"></param>
        /// <param name="reason"></param>
        /// <returns></returns>
        internal static string AppendReason(string message, string reason)
        {
            // Example: "Cannot connect" with reason "Access denied" yields the two texts on
            // separate lines. With a null or empty reason, the message is returned unchanged.
            if(!string.IsNullOrEmpty(reason))
            {
                return message + Environment.NewLine + reason;
            }
            return message;
        }

        /// <summary>
        /// A null result counts as not connected, with no message. A failed execution or a shell
        /// error yields false, with the trimmed error messages joined one per line.
        /// </summary>
        private static bool IsShareConnected(SqlScriptResult result, out string errorMessage)
        {
            errorMessage = null;
            if (result == null)
            {
                return false;
            }
            if (result.IsExecutionFailed || result.IsShellScriptFinishedWithError)
            {
                var resErrors = new StringBuilder();
                if (result.AllOutputMessages != null)
                {
                    foreach (OutputMessageInfo info in result.AllOutputMessages)
                    {
                        if (info.IsError && !string.IsNullOrEmpty(info.Message))
                        {
                            if (resErrors.Length > 0)
                            {
                                resErrors.AppendLine();
                            }
                            resErrors.Append(info.Message.Trim());
                        }
                    }
                }
                // When no error text was captured, the shell error code is reported instead.
                errorMessage = resErrors.Length > 0 ? resErrors.ToString() : string.Format("Error code {0}", result.ShellScriptCodeError);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Function copies file from specified destination into specified folder on the server (with support NET USE connections)
        /// </summary>
        /// <param name="fullScrFile">Full path to file </param>
        /// <param name="dstFolder">Ful path to destination</param>
        /// <param name="showCopyFileOutput">true if output will be added into task output</param>
        /// <returns>true if file was copied</returns>
        protected bool CopyFile(string fullScrFile, string dstFolder, bool showCopyFileOutput, string fileContent = null, int codePage = 0)
        {
            // The copy runs on a worker task so this thread can watch the cancel flag while it
            // runs.
            _log.Debug("Try to copy file '{0}' to folder: {1}", fullScrFile, dstFolder);
            SqlScriptResult result = null;
            var task = System.Threading.Tasks.Task.Factory.StartNew(
                () =>
                    {
                        var file = Path.GetFileName(fullScrFile);
                        var directory = Path.GetDirectoryName(fullScrFile);
                        // The path is split into a file name and a directory for the server-side
                        // copy. fileContent and codePage are passed through, so this can also
                        // write supplied text to the destination.
                        result = XpSelnorenFuncManager.CopyFile(_serverInfo, file, directory, dstFolder, showCopyFileOutput, fileContent, codePage);
                    });
            var needStop = false;
            while (!task.IsCompleted)
            {
                // A stop request is sent once at most, after which the loop just waits for the
                // copy to finish.
                if (_cancelExecution && !needStop)
                {
                    XpSelnorenFuncManager.StopToCopyFile(_serverInfo, fullScrFile);
                    needStop = true;
                }
                // Waits in 500 ms slices, so cancellation is noticed within about half a second.
                task.Wait(500);
            }
            // Every copy message is printed, and all of them are marked as errors when the shell
            // step failed.
            AddToOutputScriptExecutionResult(result, false, true);
            _log.Debug("Copying file result: {0}", !result.IsShellScriptFinishedWithError);
            return !result.IsShellScriptFinishedWithError;
        }

        /// <summary>
        /// Generates the restoration plan.
        /// </summary>
        /// <param name="taskInfo">The task info.</param>
        /// <param name="fullOutput">if set to <c>true</c> [full output].</param>
        /// <param name="plan">The plan.</param>
        /// <param name="errorMessage">The error message.</param>
        /// <returns></returns>
        protected SmError GenerateRestorationPlan(BaseTaskInfo taskInfo, bool fullOutput, out RestorationPlanInfo plan, out string errorMessage)
        {
            // Checks the licence, parses the source database list, attaches the plan folder unless
            // it is local, and adds each database's backup files to a new plan. Per-database
            // failures are printed and the loop goes on. An empty plan, a cancel or an exception
            // all leave plan null or report an error.
            _log.Info("===> GenerateRestorationPlan()");
            OutputDbString(false, "CREATE_RESTORATION_PLAN_TITLE");
            SmError errorCode = SmError.Success;
            errorMessage = null;
            plan = null;
            errorCode = SelnorenLicenceManager.CheckLicence(_serverInfo, taskInfo, _maintenancePolicyInfo, _log, out errorMessage, !_startBySchedule);
            if (errorCode != SmError.Success)
            {
                _log.Info("GenerateRestorationPlan() finished with errorCode: {0}", errorCode);
                plan = null;
                return errorCode;
            }

            // With no source databases configured the list stays empty, the loop does nothing, and
            // the empty-plan check below reports NoDatabasesToIncludeInRestorationPlan.
            string[] databasesToInclude = new string[0];
            if (!string.IsNullOrEmpty(taskInfo.RestorationPlanSourceDatabases))
            {
                string[] dbs = taskInfo.RestorationPlanSourceDatabases.Split(',');
                databasesToInclude = new string[dbs.Length];
                for (int i = 0; i < databasesToInclude.Length; i++)
                {
                    databasesToInclude[i] = dbs[i].Trim();
                }
            }
            // A cancel that arrives before any folder work returns at once, with nothing to
            // detach.
            if(_cancelExecution)
            {
                _log.Info("GenerateRestorationPlan() finished with errorCode: {0}", SmError.Canceled);
                plan = null;
                return SmError.Canceled;
            }
            try
            {
                FolderConnectionInfo connectionInfo = taskInfo.GetConnectionInfo();
                string databases = string.Join(",", databasesToInclude);
                OutputDbString(false, "CREATE_RESTORATION_PLAN_DATABASES", databases);
                OutputDbString(false, "CREATE_RESTORATION_PLAN_FILE", connectionInfo.Folder + "\\" + taskInfo.RestorationPlanFileName);
                if (fullOutput)
                {
                    var checkBackupLabel = HelpersFunc.GetString("NOWORD");
                    if (taskInfo.RestorationPlanCopyMissingFile)
                    {
                        checkBackupLabel = HelpersFunc.GetString("YESWORD");
                    }
                    // The extra line about copying missing files is shown only when full output is
                    // requested.
                    OutPutCRString();
                    OutputDbString(false, "CREATE_RESTORATION_PLAN_CHECK_BACKUP_FILE", checkBackupLabel);
                }

                UpdateTaskOutput();

                var backupRestore = new BackupRestore.BackupRestore(_callback, _log, true);

                plan = new RestorationPlanInfo();

                string reasonError = null;
                // A local folder skips DoNetUse entirely. For a network folder, failure to attach
                // goes to the else branch with the reason appended.
                if (connectionInfo.IsLocalFolder || DoNetUse(_serverInfo, connectionInfo, true, out reasonError))
                {
                    foreach (var dbName in databasesToInclude)
                    {
                        // On cancel the partly filled plan is dropped. The empty-plan check then
                        // also runs, so errorCode becomes NoDatabasesToIncludeInRestorationPlan
                        // rather than Canceled.
                        if (_cancelExecution)
                        {
                            errorCode = SmError.Canceled;
                            plan = null;
                            break;
                        }
                        var filesDestFolder = taskInfo.GetConnectionInfo().Folder;
                        string resultMessage;
                        // Backups are looked up under the policy's backup path. The last argument
                        // decides whether files missing from the folder are copied or only
                        // recorded.
                        var code = backupRestore.AddDbInfoToRestorationPlan(dbName, _serverInfo, _maintenancePolicyInfo.BackupPath, plan, filesDestFolder, taskInfo.RestorationPlanCopyMissingFile, out resultMessage, out errorMessage);
                        if (!string.IsNullOrEmpty(resultMessage))
                        {
                            OutputString(resultMessage, true);
                        }
                        if (code != SmError.Success)
                        {
                            errorCode = code;
                            if (!string.IsNullOrEmpty(errorMessage))
                            {
                                OutputString(errorMessage, true);
                            }
                        }
                    }

                    // Also catches a plan where every database failed.
                    if (plan == null || plan.Databases == null || plan.Databases.Count == 0)
                    {
                        errorCode = SmError.NoDatabasesToIncludeInRestorationPlan;
                        errorMessage = HelpersFunc.GetString("ERR_FAILED_TO_CREATE_RESTORATION_PLAN");
                        OutputString(errorMessage, true);
                    }
                    // Detaches only the folder this method attached. An exception before this line
                    // leaves the share attached.
                    if (!connectionInfo.IsLocalFolder) DoNetUse(_serverInfo, connectionInfo, false);
                }
                else
                {
                    errorCode = SmError.NetUseError;
                    plan = null;
                    errorMessage = AppendReason(HelpersFunc.GetString("ERR_CANNOT_CONNECT_TO_FOLDER", connectionInfo.Folder, _serverInfo.Name, taskInfo.RB_FolderConnection.Name), reasonError);
                }
            }
            catch (Exception ex)
            {
                errorCode = SmError.Error;
                errorMessage = ex.Message;
                plan = null;
            }
            finally
            {
                UpdateTaskOutput();
            }
            _log.Info("GenerateRestorationPlan() finished with errorCode: {0}", errorCode);
            return errorCode;
        }

        /// <summary>
        /// Saves the restoration plan and copies missing files.
        /// </summary>
        /// <param name="taskInfo">The task info.</param>
        /// <param name="plan">The plan.</param>
        /// <param name="errorMessage">The error message.</param>
        /// <returns></returns>
        protected SmError SaveRestorationPlanAndCopyFiles(ScenarioTasksInfo taskInfo, RestorationPlanInfo plan, bool showOutputOnXmlFileCopying, out string errorMessage)
        {
            // Copies each file the plan marks for the share when the task allows it, drops
            // databases whose copy failed or that have no files, then writes the plan as text into
            // the folder. Cancelling keeps the plan file from being written, but the folder is
            // still detached.
            _log.Info("===> SaveRestorationPlanAndCopyFiles()");
            var errorCode = SmError.Success;
            errorMessage = null;
            try
            {
                var connectionInfo = taskInfo.GetConnectionInfo();
                string reasonError = null;
                if (!connectionInfo.IsLocalFolder && !DoNetUse(_serverInfo, connectionInfo, true, out reasonError))
                {
                    errorCode = SmError.NetUseError;
                    errorMessage = AppendReason(HelpersFunc.GetString("ERR_CANNOT_CONNECT_TO_FOLDER", connectionInfo.Folder, _serverInfo.Name, taskInfo.RB_FolderConnection.Name), reasonError);
                    _log.Warn(errorMessage);
                    _log.Info("SaveRestorationPlanAndCopyFiles() finished with errorCode: {0}", errorCode);
                    return errorCode;
                }

                // Databases are collected and removed after the loop, because plan.Databases
                // cannot be changed while it is being enumerated.
                var missingDatabases = new List<RestorationPlanDbInfo>();
                var filesIndex = 0;
                foreach (var dbInfo in plan.Databases)
                {
                    foreach (var fileInfo in dbInfo.Files)
                    {
                        // Cancelling breaks the inner loop and then the outer loop, and the plan is
                        // not written.
                        if (_cancelExecution)
                        {
                            errorCode = SmError.Canceled;
                            break;
                        }
                        var destFile = connectionInfo.Folder + "\\" + fileInfo.FileName;
                        var destFolder = Path.GetDirectoryName(destFile);
                        // A file that does not need copying counts as present. One that does need
                        // copying, when copying is off, counts as missing.
                        var resultOfCopy = !fileInfo.NeedCopyToShare;
                        if (taskInfo.RestorationPlanCopyMissingFile && fileInfo.NeedCopyToShare)
                        {
                            resultOfCopy = CopyFile(fileInfo.LocalFileName, destFolder, true);
                        }
                        // The first missing file drops the whole database and skips its remaining
                        // files.
                        if (!resultOfCopy)
                        {
                            missingDatabases.Add(dbInfo);
                            break;
                        }
                        filesIndex++;
                        // Example: output is flushed after files 1 to 4, 6 to 9 and so on, but not
                        // after each fifth file.
                        if (filesIndex % 5 > 0)
                        {
                            UpdateTaskOutput();
                        }
                    }
                    if (errorCode == SmError.Canceled)
                    {
                        break;
                    }
                    // A database with no files cannot be restored, so it is removed too.
                    if (dbInfo.Files.Count == 0)
                    {
                        missingDatabases.Add(dbInfo);
                    }
                }

                // errorMessage keeps only the text for the last removed database.
                foreach (var dbInfo in missingDatabases)
                {
                    errorMessage = HelpersFunc.GetString("ERR_DB_DIDNOT_INCLUDE_IN_RESTORATION_PLAN", dbInfo.Name);
                    plan.Databases.Remove(dbInfo);
                }

                if (plan.Databases.Count == 0)
                {
                    errorCode = SmError.NoDatabasesToIncludeInRestorationPlan;
                    errorMessage = HelpersFunc.GetString("ERR_FAILED_TO_CREATE_RESTORATION_PLAN");
                }
                else if (errorCode != SmError.Canceled)
                {
                    if(showOutputOnXmlFileCopying)
                    {
                        OutPutCRString();
                        OutputDbString(false, "CREATE_RESTORATION_PLAN_PLACING_FILE");
                    }
                    // The plan is serialised to XML and passed as fileContent, so CopyFile writes
                    // that text under the plan's file name instead of reading a source file.
                    var restPlanXmlString = BackupRestore.BackupRestore.GetRestorationPlanAsXml(plan);
                    var incorrectlyWrittenFile = CopyFile(taskInfo.RestorationPlanFileName, connectionInfo.Folder, showOutputOnXmlFileCopying, restPlanXmlString, (int)CodePageValue._866);
                    // CopyFile returns true on success, so false here means the plan file was not
                    // written.
                    if (!incorrectlyWrittenFile)
                    {
                        errorCode = SmError.CannotCopyRestorationPlanFileToDestFolder;
                    }
                }
                // Local folders were never attached, so only network folders are detached.
                if (!connectionInfo.IsLocalFolder) DoNetUse(_serverInfo, taskInfo.GetConnectionInfo(), false);
            }
            catch (Exception ex)
            {
                errorCode = SmError.Error;
                errorMessage = ex.Message;
            }
            finally
            {
                UpdateTaskOutput();
            }
            _log.Info("SaveRestorationPlanAndCopyFiles() finished with errorCode: {0}", errorCode);
            return errorCode;
        }


        protected SmError GetScript(BaseTaskInfo taskInfo, string dbName, out string script, out string errorMessage)
        {
            // Checks the licence, then builds either a restore script from backups or the task's
            // own SQL with strings and tags replaced. Restore scripts that add a temporary
            // database record it in the task's list.
            var code = SmError.Success;
            errorMessage = null;
            script = null;

            code = SelnorenLicenceManager.CheckLicence(_serverInfo, taskInfo, _maintenancePolicyInfo, _log, out errorMessage, !_startBySchedule);
            if (code != SmError.Success)
            {
                return code;
            }

            if (taskInfo.IsRestoreBackupTask())
            {
                if (string.IsNullOrEmpty(dbName))
                {
                    // An empty database name falls back to the task's configured source database.
                    dbName = taskInfo.BackupSourceDataBase;
                }
                var backupRestore = new BackupRestore.BackupRestore(_callback, _log, true);
                code = backupRestore.GenerateScript(_serverInfo, dbName, taskInfo.BackupDestinationDatabase, null, taskInfo.CheckBackup, null, out script, out errorMessage);
                // An empty script with a Success code is turned into
                // CannotGenerateBackupRestoreScript. Any other code from generation is kept.
                if (string.IsNullOrEmpty(script))
                {
                    if (code == SmError.Success)
                    {
                        code = SmError.CannotGenerateBackupRestoreScript;
                    }
                }
                else
                {
                    if (backupRestore.RetoreToTempDb && !string.IsNullOrEmpty(backupRestore.DestDbName))
                    {
                        taskInfo.TempDbNameForBackupRestoreList = taskInfo.TempDbNameForBackupRestoreList.Concat(new[] { backupRestore.DestDbName }).ToArray();
                    }
                }
            }
            else
            {
                // The stored command is decrypted before the string and tag replacement.
                var decryptedTaskSqlCommand = SELNORENEncryptor.Decrypt(taskInfo.SqlCommand);
                var result = ReplaceTagsAndStrings(_maintenancePolicyInfo, dbName, decryptedTaskSqlCommand, taskInfo, out script, out errorMessage);
                if (!result)
                {
                    code = SmError.Error;
                }
            }
            return code;
        }

        private bool ReplaceTagsAndStrings(MaintenancePolicyInfo mpInfo, string dbName, string sqlCommand, BaseTaskInfo taskInfo, out string script, out string errMessage)
        {
            var result = CoreClass.ScriptManagerServerCore.ReplaceStrings(sqlCommand, out script, out errMessage);
            // Tags are replaced only after the string replacement succeeds, and only when neither
            // the task nor the policy is marked for standalone jobs. In those cases the script
            // keeps its tags.
            if (result && !taskInfo.MayUsedInStandaloneSelnorenJobs && !mpInfo.ForStandaloneSelnorenJobs)
            {
                script = ReplaceTags(mpInfo, dbName, script, taskInfo);
            }
            return result;
        }

        private string ReplaceTags(MaintenancePolicyInfo maintenancePolicyInfo, string dbName, string sqlCommand, BaseTaskInfo taskInfo)
        {
            if (string.IsNullOrEmpty(sqlCommand))
            {
                return sqlCommand;
            }
            var tagsReplacer = new TagsReplacer(maintenancePolicyInfo, _serverInfo, taskInfo.CheckBackup, dbName);
            var result = tagsReplacer.ReplaceTags(sqlCommand);
            // For backup tasks whose replaced tags require subfolders, each folder is created on
            // the server before the script runs.
            if (taskInfo.Type == TaskTypeEnum.CreateBackup && !string.IsNullOrEmpty(result) && tagsReplacer.NeedCreateSubfolders())
            {
                foreach (var backupFolder in tagsReplacer.BackupFoldersList)
                {
                    XpSelnorenFuncManager.CreateFolderQuery(_serverInfo, backupFolder);
                }
            }
            return result;
        }

        protected void AddToOutputScriptExecutionResult(ScriptManagerServer.Core.SQLServerHelper.SqlScriptResult sqlResponse, bool outputOnlyOnError = false, bool allMsgAsErrorOnError = false)
        {
            // Prints nothing when there are no messages. When outputOnlyOnError is true, output is
            // printed only if the response has no error in its output.
            if (sqlResponse != null && sqlResponse.AllOutputMessages != null && sqlResponse.AllOutputMessages.Count > 0)
                if (!sqlResponse.IsErrorInOutput || !outputOnlyOnError)
                {
                    _log.Debug("--- Script execution output:");
                    sqlResponse.AllOutputMessages.ForEach(msgInfo => { _log.Debug(msgInfo.Message);
                                                                         // Each message keeps its own error flag, or is
                                                                         // forced to an error when the shell step failed and
                                                                         // allMsgAsErrorOnError is set.
                                                                         var msgAsError = msgInfo.IsError || (sqlResponse.IsShellScriptFinishedWithError && allMsgAsErrorOnError != false);
                                                                         OutputString(msgInfo.Message, msgAsError);
                                                                       });
                }
        }

        protected void OutPutCRString()
        {
            OutputString("\r\n", false);
        }

        protected void OutputDbString(bool isError, string dbStringName, params object[] args)
        {
            var msg = HelpersFunc.GetString(dbStringName, args);
            // Unknown or empty resource strings print and log nothing.
            if (!string.IsNullOrEmpty(msg))
            {
                OutputString(msg, isError);
                _log.Info(msg);
            }
        }

        protected void OutputString(string message, bool isError)
        {
            // Null or empty messages are dropped before either sink is called.
            if (!string.IsNullOrEmpty(message))
            {
                OutputToGUI(message, isError);
                OutputToServiceLog(message, isError);
            }
        }


        /// <summary>
        /// Executes the shell script.
        /// </summary>
        /// <param name="serverInfo"></param>
        /// <param name="codePage">Id of the code page</param>
        /// <param name="shellScript"></param>
        /// <param name="scenarioId">Task Id</param>
        internal static SqlScriptResult ExecuteShellScriptOnSQLServer(ServerInfo serverInfo, int codePage, string shellScript, int scenarioId, string scriptFileExtension, bool loggingInScript)
        {
            // Resolves the script's code page first, so an invalid value fails before anything is
            // sent.
            var textEncoding = GetEncoding(codePage);
            // The script text is encoded as Unicode by SelnorenEncryptAsUnicode before it is sent to
            // the server.
            var decryptedShellScript = DbFieldsEncryptor.SELNORENEncryptor.SelnorenEncryptAsUnicode(shellScript);
            var response = XpSelnorenFuncManager.ExecuteShellScriptQuery(serverInfo, scenarioId, textEncoding.CodePage, decryptedShellScript, scriptFileExtension, loggingInScript);
            if (response != null && response.AllOutputMessages != null && !response.IsExecutionFailed)
            {
                // Only for a run that did not fail: each message is turned back into bytes with
                // the default encoding and read again with the script's code page, so console text
                // in that code page displays correctly.
                response.AllOutputMessages.ForEach(msgInfo => msgInfo.Message = textEncoding.GetString(Encoding.Default.GetBytes(msgInfo.Message)));
            }
            return response;
        }


        protected void StopShellScriptExecutionOnSQLSide(int scenarioId)
        {
            // The stop is sent to the server before the flag is raised. A concurrent
            // ExecuteShellScriptOnSQLSide then reports Canceled rather than a script error.
            XpSelnorenFuncManager.StopShellScriptExecution(_serverInfo, scenarioId);
            _cancelExecution = true;
        }

        protected SmError ExecuteShellScriptOnSQLSide(int codePage, string shellScript, int scenarioId, string scriptFileExtension, bool loggingInScript)
        {
            _log.Info("Start execute shell script");
            var errorCode = SmError.Success;
            var sqlResponse = ExecuteShellScriptOnSQLServer(_serverInfo, codePage, shellScript, scenarioId, scriptFileExtension, loggingInScript);
            if (sqlResponse == null)
            {
                // With no response, a cancel already in progress is reported as Canceled and
                // anything else as a script execution error.
                return _cancelExecution ? SmError.Canceled : SmError.TaskScriptExecutionError;
            }
            if (sqlResponse.AllOutputMessages != null && sqlResponse.AllOutputMessages.Count > 0)
            {
                var sbTaskOutput = new StringBuilder();
                foreach (var outputMessageInfo in sqlResponse.AllOutputMessages)
                {
                    // Messages go to the GUI one at a time, but reach the task output as a single
                    // wrapped block in one update. They are not written to the service log.
                    OutputToGUI(outputMessageInfo.Message, outputMessageInfo.IsError);
                    sbTaskOutput.AppendLine(HelpersFunc.WrapMessageTags(outputMessageInfo.Message, outputMessageInfo.IsError));
                }
                UpdateTaskOutput(sbTaskOutput.ToString());
            }
            // Cancellation takes priority over the script's own error status.
            if (_cancelExecution)
            {
                errorCode = SmError.Canceled;
            }
            else if (sqlResponse.IsShellScriptFinishedWithError)
            {
                errorCode = SmError.TaskScriptExecutionError;
            }
            return errorCode;
        }

        protected static Encoding GetEncoding(int codePage)
        {
            var textEncoding = Encoding.Default;
            // Script_Default selects the OEM code page of the installed UI culture. Any other
            // value is passed to Encoding.GetEncoding, which throws for unknown code pages.
            if (codePage == (int)CodePageValue.Script_Default)
                textEncoding = Encoding.GetEncoding(CultureInfo.InstalledUICulture.TextInfo.OEMCodePage);
            else
                textEncoding = Encoding.GetEncoding(codePage);
            return textEncoding;
        }

        /// <summary>The language of the 1C designer's messages: the GUI's; null when it cannot be read.</summary>
        protected string GetUpload1CLanguage()
        {
            try
            {
                // Russian maps to "ru" and every other GUI language to "en". Any exception while
                // reading the setting is logged and yields null.
                return ScriptManager.Helpers.Singleton<SettingsHelper>.Instance.GetGuiLanguage() == LanguageCode.Russian ? "ru" : "en";
            }
            catch (Exception ex)
            {
                _log.Warn("Cannot get GUI language for 1C designer: {0}", ex);
                return null;
            }
        }
    }
}

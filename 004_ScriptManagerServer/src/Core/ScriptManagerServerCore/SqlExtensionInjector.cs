/*
 * Keeps the SQL Server extension on one registered server, or on every server in the config
 * database, at the same version as the local extension DLL. EnsureSqlExtensionIsActual locks a
 * per-server named mutex and compares the local file version with the version that xp_Selnoren
 * reports. If the extension is absent or older, it unloads the extension, uploads the DLL and the
 * TurboActivate files as hex through a server script, re-registers the extended procedure and
 * checks the version again. Failures throw the nested SelnorenException, which the main method
 * turns into an SmError. A consecutive-failure counter can suspend automatic runs, and each run's
 * result is stored on the ServerInfo, written to the config database and reported through a
 * callback.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using DbFieldsEncryptor;
using NLog;
using ScriptManager;
using ScriptManager.Helpers;
using ScriptManagerServer.Core.DBComponent;
using ScriptManagerServer.Core.SQLServerHelper;
using ScriptManagerServer.Core.Types;

using ScriptManagerServer.Core.ScriptManagerServerCore;

namespace ScriptManagerServer.Core.ScriptManagerServerCore
{
    /// <summary>
    /// An instance serves one ServerInfo and caches what it learns about that server (install
    /// folder, bitness), so it is meant for a single check run. The static helpers create a fresh
    /// instance per server.
    /// </summary>
    class SqlExtensionInjector
    {

        #region --> Const

        /// <summary>
        /// Subfolder created under the server's application-data path; per-instance folders are
        /// placed inside it.
        /// </summary>
        private const string SQL_SERVER_FOLDER_NAME     = "Selnoren";

        /// <summary>
        /// Prepended to every log line written through LogMsg, and passed to
        /// HelpersFunc.LogMessagesOutput, so that extension messages can be picked out of the
        /// shared core log.
        /// </summary>
        private const string EXTENTION_LOG_PREFFIX      = "EXT: ";
        /// <summary>
        /// Local subfolder that holds the 64-bit builds; GetFullLocalDllName picks it when the
        /// server edition is not 32-bit.
        /// </summary>
        private const string X64_FOLDER_NAME            = "x64";

        /// <summary>
        /// The extension DLL itself. Its file name without extension also names the DBCC unload
        /// command and the procedure that sp_dropextendedproc clears.
        /// </summary>
        private const string SELNOREN_DLL_NAME               = "xp_SelnorenFunc.dll";
        /// <summary>
        /// Uploaded after the main DLL. A failed upload of this file is logged and does not stop
        /// the install.
        /// </summary>
        private const string TURBOACTIVATE_DLL_NAME     = "TurboActivate.dll";
        /// <summary>
        /// Always taken from the root of the local app folder, never from the x64 subfolder.
        /// </summary>
        private const string TURBOACTIVATE_DAT_NAME     = "TurboActivate.dat";

        /// <summary>
        /// Max consecutive extension update failures after which auto-updates are suspended.
        /// </summary>
        public const int MAX_UPDATE_FAILURES = 10;

        #endregion --> Const

        #region --> Fields

        /// <summary>
        /// Server-side folder of the extension files. It is filled either from the registered
        /// procedure's DLL path in CheckDllExistingOnServer or from the detected application folder
        /// in GetPathToDllOnServer, so later uploads and registration reuse it.
        /// </summary>
        private string _installDllPathOnServer;
        /// <summary>
        /// When true, the suspension check is skipped. Only the static EnsureSqlExtensionIsActual
        /// overload sets it.
        /// </summary>
        private bool _force;
        private ServerInfo _serverInfo;
        /// <summary>
        /// Null until IsServerProcessor32Bits has queried the server. A failed query leaves it
        /// null, so the next call tries again.
        /// </summary>
        private bool? _isServerProcessor32Bits;
        /// <summary>
        /// Static and overwritten by every constructor, so all instances use the callback that was
        /// passed most recently.
        /// </summary>
        private static IScriptManagerServerCallback _callback;

        private readonly NLog.Logger _log;

        #endregion

        #region --> Static Methods

        /// <summary>
        /// Checks every server from the config database one after another, and ignores each
        /// server's result code. A ConfigDBException leaves the loop silently and skips the servers
        /// that remain.
        /// </summary>
        public static void CheckDllExtensionOnAllServers(IScriptManagerServerCallback callback)
        {
            _callback = callback;

            try
            {
                var serverList = DBComponent.DBComponent.Instance.GetServerList();

                foreach (var server in serverList)
                {
                    var sqlUpdater = new SqlExtensionInjector(server, callback);
                    sqlUpdater.EnsureSqlExtensionIsActual();
                }
            }
            catch (ConfigDBException){}
        }

        /// <summary>
        /// Entry point for one server. Pass force = true to run even when the failure counter has
        /// reached MAX_UPDATE_FAILURES, for example on a manual request from the GUI.
        /// </summary>
        public static SmError EnsureSqlExtensionIsActual(ServerInfo serverInfo, IScriptManagerServerCallback callback, bool force = false)
        {
            var updater = new SqlExtensionInjector(serverInfo, callback) { _force = force };
            var ret = updater.EnsureSqlExtensionIsActual();
            return ret;
        }

        /// <summary>
        /// Localized message used when the automatic update is skipped because the server
        /// has reached {MAX_UPDATE_FAILURES} consecutive failures.
        /// </summary>
        public static string GetSuspendedErrorMessage()
        {
            // When the localized resource lookup throws, the hard-coded Russian text is used
            // instead, with the same MAX_UPDATE_FAILURES argument.
            try
            {
                return HelpersFunc.GetString("EXT_UPDATE_SUSPENDED", MAX_UPDATE_FAILURES);
            }
            catch (Exception)
            {
                return String.Format("Обслуживание сервера остановлено: расширение не удалось обновить после {0} попыток. Попробуйте перегрузить службу MS SQL и повторить обновление из интерфейса программы на странице сервера.", MAX_UPDATE_FAILURES);
            }
        }

        #endregion

        #region --> Update Extension manager

        /// <summary>
        /// Named per server id, for example "Selnoren_UpdateExtensionDll_7" for server 7. Every caller
        /// must use the same name for the lock to serialize updates.
        /// </summary>
        internal static Mutex GetBlockingMutex(int serverId)
        {
            // initiallyOwned is false, so the caller must call WaitOne to take the lock. The name
            // is shared by every process that builds it the same way.
            Mutex myMutex = new Mutex(false, "Selnoren_UpdateExtensionDll_" + serverId);
            return myMutex;
        }

        #endregion

        public SqlExtensionInjector(ServerInfo serverInfo, IScriptManagerServerCallback callback)
        {
            this._serverInfo = serverInfo;
            _callback = callback;

            // The logger is taken once per instance. LogMsg writes nothing while it is null.
            _log = Singleton<SMLog>.Instance.GetLogger(LogType.Core, null);
        }

        /// <summary>
        /// The order is: lock, refresh the failure counter, check suspension, check the connection,
        /// compare versions, install when needed, update the counter, store and report the result,
        /// release the lock. Every path reaches the store-and-report block, including the suspended
        /// and offline paths.
        /// </summary>
        public SmError EnsureSqlExtensionIsActual()
        {
            LogMsg(SelnorenLogLevel.Info, " ======= Start extension checking on the server: " +
                                     "ServerName='{0}'. ServerId={1} =======",
                                     _serverInfo.Name,
                                     _serverInfo.Id);

            // Both values stay null/false for a ServerInfo with Id <= 0, so the finally block
            // releases nothing in that case.
            Mutex myMutex = null;
            bool isLocked = false;
            // При запуске от Checker-а передается пустой ServerInfo (безликий)
            if (_serverInfo.Id > 0)  
            {
                LogMsg(SelnorenLogLevel.Trace, "Wait for mutex if needed");

                myMutex = GetBlockingMutex(_serverInfo.Id);

                // WaitOne without a timeout blocks until any other check of the same server id has
                // released the mutex.
                isLocked = myMutex.WaitOne();

                LogMsg(SelnorenLogLevel.Trace, "Lock mutex and continue");
            }

            // Collects both error and informational lines from every step, for example the per-row
            // upload messages. After the run it is stored on the ServerInfo and sent to the
            // callback.
            var output      = new List<OutputMessageInfo>();
            var resultCode  = SmError.Success;

            // Refresh the cached fail counter from the DB (gets the freshest value
            // even if the server matrix was loaded earlier).
            if (_serverInfo.Id > 0)
            {
                try
                {
                    // When the read fails, only a warning is logged, and the value already in
                    // _serverInfo is used for the suspension check.
                    _serverInfo.ExtUpdateFailCount =
                        DBComponent.DBComponent.Instance.GetServerExtUpdateFailCount(_serverInfo.Id);
                }
                catch (Exception ex)
                {
                    LogMsg(SelnorenLogLevel.Warning, "Cannot read ExtUpdateFailCount from the config db: {0}", ex.Message);
                }
            }

            // Example: a count of 10 with _force false skips all server work and
            // UpdateFailCounter, so the counter stays at 10 until a forced run succeeds and resets
            // it.
            if (!_force && _serverInfo.ExtUpdateFailCount >= MAX_UPDATE_FAILURES)
            {
                LogMsg(SelnorenLogLevel.Warning,
                       "Extension update is suspended after {0} failed attempts. " +
                       "Skipping (use manual update from the server page in GUI to retry).",
                       _serverInfo.ExtUpdateFailCount);
                output.Add(new OutputMessageInfo(true, GetSuspendedErrorMessage()));
                resultCode = SmError.ExtensionUpdateSuspended;
            }
            else
            {
                LogMsg(SelnorenLogLevel.Info, "Checking server connection ...");
                var conStatus = SQLExecutor.CheckServerConnection(_serverInfo, null);
                // Any status other than Online counts as offline. UpdateFailCounter treats
                // ServerOffline as transient and leaves the counter unchanged.
                if (conStatus != ConnectionStatus.Online)
                {
                    LogMsg(SelnorenLogLevel.Info, "Server '{0}' is offline", _serverInfo.Name);
                    resultCode = SmError.ServerOffline;
                }
                else
                {
                    try
                    {
                        LogMsg(SelnorenLogLevel.Info, "Server '{0}' is online", _serverInfo.Name);
                        // When this returns Actual, nothing below runs and resultCode stays
                        // Success. A server copy that is newer than the local file throws instead.
                        var checkingResult = CheckDllExistingOnServer();

                        if (checkingResult == DllExistOnServer.Absent || checkingResult == DllExistOnServer.NeedUpdate)
                        {
                            if (checkingResult == DllExistOnServer.NeedUpdate)
                            {
                                LogMsg(SelnorenLogLevel.Info, "Extension on the server must be updated");
                                // Runs only for an upgrade. For Absent,
                                // CheckInstalledExtensionTable may already have dropped the
                                // procedure. Unregistering never throws.
                                UnregisterProcedures();
                            }

                            LogMsg(SelnorenLogLevel.Info, "Installing components to the server");

                            // The DLL is freed before the upload so that the file on the server
                            // can be overwritten. A failure here throws and skips the install.
                            UnloadDllExtension();

                            var fullLocalDllName = GetFullLocalDllName(SELNOREN_DLL_NAME);
                            // A nonzero result row from the upload script makes this return an
                            // error code rather than throw. In that case the TurboActivate files
                            // and the registration are skipped.
                            resultCode = CheckAndUploadFileToServer(fullLocalDllName, SELNOREN_DLL_NAME, output);

                            if (resultCode == SmError.Success)
                            {
                                fullLocalDllName = GetFullLocalDllName(TURBOACTIVATE_DLL_NAME);
                                resultCode = CheckAndUploadFileToServer(fullLocalDllName, TURBOACTIVATE_DLL_NAME, output);
                                // The failed code is overwritten by the .dat upload right below,
                                // so this failure alone does not fail the run.
                                if (resultCode != SmError.Success)
                                {
                                    LogMsg(SelnorenLogLevel.Warning,
                                           "TurboActivate.dll was not updated (probably locked by the old copy loaded into SQL Server). " +
                                           "Installation continues. Restart the SQL Server service to release the file.");
                                }

                                fullLocalDllName = Path.Combine(GetLocalPathToAppFolder(), TURBOACTIVATE_DAT_NAME);
                                // Only this result decides below whether VerifyVersionAfterUpdate
                                // runs.
                                resultCode = CheckAndUploadFileToServer(fullLocalDllName, TURBOACTIVATE_DAT_NAME, output);

                                // Registration and the config-database record happen whenever the
                                // main DLL uploaded, whatever the TurboActivate results were.
                                RegisterProcedures();

                                DBComponent.DBComponent.Instance.SelnorenExtensionInstalledOnServer(_serverInfo);

                                if (resultCode == SmError.Success)
                                {
                                    // Throws SelnorenException on a version mismatch. The catch below
                                    // turns it into the result code, which then counts as a
                                    // failure.
                                    VerifyVersionAfterUpdate();
                                }
                            }
                        }
                    }
                    catch (SelnorenException ex)
                    {
                        // Every failure thrown by the helpers lands here. Its message and any
                        // script output lines are added to output, and its SmError becomes the
                        // run's result.
                        LogMsg(SelnorenLogLevel.Error, "SelnorenException occured. ErrorCode: {0}, ErrorMessage: {1}", ex.SmError, ex.Message);

                        HelpersFunc.LogMessagesOutput(_log, EXTENTION_LOG_PREFFIX, ex.Messages);
                        if (!string.IsNullOrEmpty(ex.Message))
                        {
                            output.Add(new OutputMessageInfo(true, ex.Message));
                        }
                        if (ex.Messages != null && ex.Messages.Count > 0)
                        {
                            output.AddRange(ex.Messages);
                        }

                        resultCode = ex.SmError;
                    }
                    catch (Exception e)
                    {
                        // Any other exception is reduced to SmError.Error with its message, and it
                        // still counts towards the failure counter.
                        LogMsg(SelnorenLogLevel.Error, "Exception occured. {0}", e);

                        output.Add(new OutputMessageInfo(true, e.Message));
                        resultCode = SmError.Error;
                    }
                }

                // Called on the online and offline paths, but not on the suspended path.
                UpdateFailCounter(resultCode);
            }

            try
            {
                // An empty list becomes null, so the stored messages and the callback get null
                // rather than an empty array or list.
                if (output.Count == 0)
                {
                    output = null;
                }

                _serverInfo.LastUpdateSqlExtentionErrMessages = output?.ToArray();
                _serverInfo.LastUpdateSqlExtentionErrCode = resultCode;

                // Writes the result code, the messages and the ServerInfo state, including
                // ExtUpdateFailCount, which UpdateFailCounter changed in memory.
                DBComponent.DBComponent.Instance.Update_ErrorUpdateServerExtensionInfo(_serverInfo);
                // No callback is sent for a ServerInfo without a positive id.
                if (_callback != null && _serverInfo.Id > 0) 
                {
                     _callback.UpdateSqlServerExtensionFinished(_serverInfo.Id, resultCode, output);
                }
            }
            finally
            {
                if (myMutex != null)
                {
                    // The mutex is released only if WaitOne returned true. Release happens in
                    // finally, so it also runs when storing or reporting the result throws.
                    if (isLocked) myMutex.ReleaseMutex();
                }
            }

            LogMsg(SelnorenLogLevel.Info, " ======= Finish extension checking on the server: " +
                                     "ServerName='{0}'. ServerId={1} =======",
                                     _serverInfo.Name,
                                     _serverInfo.Id);

            return resultCode;
        }

        #region --> Failure counter

        /// <summary>
        /// Reset the counter on success / persist increment on a non-transient failure.
        /// Transient errors (offline / connection error) do NOT count towards the cap.
        /// </summary>
        private void UpdateFailCounter(SmError res)
        {
            // The counter is changed only in memory on _serverInfo. Example: 3 earlier failures
            // and a Success log "was 3" and set it to 0.
            if (res == SmError.Success)
            {
                if (_serverInfo.ExtUpdateFailCount != 0)
                {
                    LogMsg(SelnorenLogLevel.Info,
                           "Extension update succeeded. Fail counter reset (was {0}).",
                           _serverInfo.ExtUpdateFailCount);
                }
                _serverInfo.ExtUpdateFailCount = 0;
                return;
            }

            switch (res)
            {
                // Offline and connection errors leave the count unchanged, so a server that is
                // down for a long time is not suspended.
                case SmError.ServerOffline:
                case SmError.ServerConnectionError:
                    // transient, don't count
                    break;
                // Every other code adds one. Example: at 9, an UploadFile_UploadFileToServerError
                // makes it 10, which is at least MAX_UPDATE_FAILURES and triggers the suspension
                // warning. The next unforced run is then skipped.
                default:
                    _serverInfo.ExtUpdateFailCount++;
                    LogMsg(SelnorenLogLevel.Warning,
                           "Extension update failed. Consecutive failures: {0} of {1}.",
                           _serverInfo.ExtUpdateFailCount, MAX_UPDATE_FAILURES);
                    if (_serverInfo.ExtUpdateFailCount >= MAX_UPDATE_FAILURES)
                    {
                        LogMsg(SelnorenLogLevel.Warning,
                               "Automatic extension updates and maintenance for this server are suspended. " +
                               "Use manual update from the server page in GUI.");
                    }
                    break;
            }
        }
        #endregion --> Failure counter

        #region --> VerifyVersionAfterUpdate

        /// <summary>
        /// Post-install sanity check: run xp_Selnoren against the server and compare the reported version
        /// with the version of the local xp_SelnorenFunc.dll that was just uploaded. Mismatch means the
        /// upload silently failed.
        /// </summary>
        private void VerifyVersionAfterUpdate()
        {
            // Runs only after all three uploads returned Success. It asks the freshly registered
            // xp_Selnoren for its version and requires CompareVersion to return exactly 0.
            LogMsg(SelnorenLogLevel.Info, "Checking extension version after update ...");

            string localVersion = GetLocalDllVersion();

            string querry = string.Format("exec {0}", "master..xp_Selnoren");
            LogMsg(SelnorenLogLevel.Debug, "SQL query: '{0}'", querry);

            // The raw result is cast to string and cleaned by ProcessStringFromExtension before
            // the comparison. An empty result counts as a mismatch.
            var res = SQLExecutor.ExecuteSqlScriptGetObject(_serverInfo, querry, true);
            string serverVersion = HelpersFunc.ProcessStringFromExtension((string)res);

            if (!string.IsNullOrEmpty(serverVersion) &&
                HelpersFunc.CompareVersion(localVersion, serverVersion) == 0)
            {
                LogMsg(SelnorenLogLevel.Info, "Extension version after update is OK: {0}", localVersion);
                return;
            }

            LogMsg(SelnorenLogLevel.Error,
                   "Version mismatch after update. xp_Selnoren: '{0}'. Local file: '{1}'",
                   serverVersion, localVersion);

            string msg;
            // When resource lookup fails, a hard-coded Russian message with the same two version
            // arguments is used.
            try
            {
                msg = HelpersFunc.GetString("XP_SELNOREN_VER_MISMATCH_AFTER_UPDATE", serverVersion, localVersion);
            }
            catch (Exception)
            {
                msg = string.Format("После обновления версии не соответствуют: xp_Selnoren: {0}, версия файла: {1}",
                                    serverVersion, localVersion);
            }
            // The thrown error is caught in EnsureSqlExtensionIsActual, where its code becomes the
            // result and adds one to the failure counter.
            throw new SelnorenException(SmError.UploadFile_DllExtensionVersionDetectionError, msg);
        }

        #endregion --> VerifyVersionAfterUpdate

        #region --> UploadFile

        private void UnloadDllExtension()
        {
            try
            {
                LogMsg(SelnorenLogLevel.Info, "Unload dll on the server");

                // "xp_SelnorenFunc.dll" gives "DBCC xp_SelnorenFunc (FREE)", which unloads the extension DLL
                // from the SQL Server process.
                string name = Path.GetFileNameWithoutExtension(SELNOREN_DLL_NAME);
                // DBCC FREE takes the bare DLL name, so the ".dll" extension is stripped first.
                string unload = String.Format("DBCC {0} (FREE)", name);
                LogMsg(SelnorenLogLevel.Debug, "Execute sql script: '{0}'", unload);
                SQLExecutor.ExecuteSqlScript(_serverInfo, unload, true);
            }
            catch (Exception ex)
            {
                // Every failure is rethrown with this code and only the original message.
                throw new SelnorenException(SmError.UploadFile_ErrorToUnloadExtensionDllOnServer, ex.Message);
            }
        }

        /// <summary>
        /// Registers xp_Selnoren with the full server-side path of the DLL. GetPathToDllOnServer
        /// may query the server here if no folder is cached yet.
        /// </summary>
        private void RegisterProcedures()
        {
            string pathToDll = Path.Combine(GetPathToDllOnServer(), SELNOREN_DLL_NAME);
            RegisterProcedure("xp_Selnoren", pathToDll);
        }

        private void UnregisterProcedures()
        {
            string pathToDll = Path.Combine(GetPathToDllOnServer(), SELNOREN_DLL_NAME);
            UnRegisterProcedure("xp_Selnoren");
        }

        /// <summary>
        /// The path goes inside an N'' literal with single quotes doubled, so a folder such as
        /// "O'Brien" becomes "O''Brien". The procedure name is inserted as is.
        /// </summary>
        private void RegisterProcedure(string xpProcname, string pathToDll)
        {
            LogMsg(SelnorenLogLevel.Info, "Register stored procedure '{0}' located in '{1}'", xpProcname, pathToDll);
            string registerXpProc = string.Format("use master; execute sp_addextendedproc {0}, N'{1}'",
                                                  xpProcname, pathToDll.Replace("'", "''"));
            LogMsg(SelnorenLogLevel.Debug, "Execute sql script:'{0}'", registerXpProc);

            try
            {
                SQLExecutor.ExecuteSqlScript(_serverInfo, registerXpProc, true);
            }
            catch (Exception ex)
            {
                // A registration failure throws, and the install result becomes
                // UploadFile_RegisterExtensionFunctionError.
                throw new SelnorenException(SmError.UploadFile_RegisterExtensionFunctionError, ex.Message);
            }
        }

        /// <summary>
        /// Drops the named extended procedure. Errors are swallowed after logging, so an upgrade
        /// continues even when the procedure was already gone.
        /// </summary>
        private void UnRegisterProcedure(string xpProcname)
        {
            // The fn isn't critical so all it does is log the error as a warning.
            try
            {
                LogMsg(SelnorenLogLevel.Info, "Unregister stored procedure '{0}'", xpProcname);
                string unRegisterXpProc = String.Format("Exec sp_dropextendedproc {0}", xpProcname);
                LogMsg(SelnorenLogLevel.Debug, "Execute sql script:'{0}'", unRegisterXpProc);

                SQLExecutor.ExecuteSqlScript(_serverInfo, unRegisterXpProc, true);
            }
            catch (Exception ex)
            {
                LogMsg(SelnorenLogLevel.Warning, "Script execution error:'{0}'", ex.Message);
                // Besides the log, the failure goes to the Windows event log through
                // WinEventLogWriter with the procedure name formatted in.
                string log = string.Format(WinEventLogWriter.WINLOG_ERR_UNREGISTER_XP_PROCEDURE, xpProcname);
                WinEventLogWriter.Instance.WriteEvent(SmError.Error, ex, log, EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Checks that the local file exists, throwing UploadFile_CannotFoundFileOnLocalComputer
        /// otherwise, and then uploads it.
        /// </summary>
        private SmError CheckAndUploadFileToServer(string localFullDllName, string fileName, List<OutputMessageInfo> messages,
                                               bool chechFullFile = false)
        {
            CheckFileExist(localFullDllName);
            var resStatus = UploadFileToServer(localFullDllName, fileName, messages);
            return resStatus;
        }

        /// <summary>
        /// Builds one T-SQL batch from the UploadFileToServer script template. It carries the file
        /// name, command-line style credentials, the target folder and the whole file as hex. Each
        /// result row becomes an OutputMessageInfo in messages.
        /// </summary>
        private SmError UploadFileToServer(string localFullDllName, string fileName, List<OutputMessageInfo> messages)
        {
            var resStatus = SmError.Success;

            LogMsg(SelnorenLogLevel.Info, "Try to upload local file '{0}' to the server", localFullDllName);
            // Where to put file on the server
            string pathToDllOnServer = GetPathToDllOnServer();

            LogMsg(SelnorenLogLevel.Info, "Uploading: 'local:{0}' -> '[{1}]:{2}\\{3}' ...",
                   localFullDllName, _serverInfo.Name, pathToDllOnServer, fileName);

            // Trusted connection by default. With SQL authentication, the stored password is
            // decrypted and user and password are put in quoted -U/-P switches. Single quotes are
            // doubled because the fragment sits inside an N'' string in the template.
            string sConStr = "N'-T'";
            if (_serverInfo.IntegratedSecurity == false)
            {
                var pass = DbFieldsEncryptor.SELNORENEncryptor.Decrypt(_serverInfo.Password);
                sConStr = string.Format("N'-U\"{0}\" -P\"{1}\"'",
                                        (_serverInfo.User ?? string.Empty).Replace("'", "''"),
                                        (pass ?? string.Empty).Replace("'", "''"));
            }

            // The hex string is twice the file size in characters, and the formatted query is
            // larger still.
            string hexedDll = HexFile(localFullDllName);

            try
            {
                LogMsg(SelnorenLogLevel.Info, "Preparing upload script ...");
                string sRWScript = Singleton<SQLScriptsMaster>.Instance.GetScript("UploadFileToServer");
                // Template placeholders: {0} file name, {1} credential fragment, {2} server
                // folder, {3} hex content.
                string querry    = string.Format(sRWScript, fileName, sConStr, pathToDllOnServer, hexedDll);
                // The large strings are released as soon as they have been copied into the next
                // value, so they do not stay referenced during the long execution.
                hexedDll         = null;
                string[] colName = new[] {"result", "StrMsg"};

                LogMsg(SelnorenLogLevel.Info, "Executing upload script ...");
                var conn = new SQLExecutor();
                try
                {
                    conn.OpenConnection(_serverInfo, 10);
                    var resultList = conn.ExecuteScript(querry, colName);
                    querry = null;
                    // An upload that returns no rows counts as a failure. The catch below rewraps
                    // it.
                    if (resultList == null || resultList.Count == 0)
                        throw new SelnorenException(SmError.UploadFile_UploadFileToServerError, null);
                    LogMsg(SelnorenLogLevel.Info, "Upload script executed");
                    // All rows are collected even after an error row, so every message from the
                    // script reaches the output. Any row with a nonzero result marks the whole
                    // upload as failed.
                    for (int i = 0; i < resultList.Count; i++)
                    {
                        // Direct casts: a row without an int "result" or a string "StrMsg" throws
                        // and ends up as an upload error.
                        int  result = (int)resultList[i][colName[0]];
                        string scriptMessage = (string)resultList[i][colName[1]];

                        var msgLine = new OutputMessageInfo(result != 0, scriptMessage);

                        messages.Add(msgLine);

                        if (msgLine.IsError)
                            resStatus = SmError.UploadFile_UploadFileToServerError;
                    }
                    HelpersFunc.LogMessagesOutput(_log, EXTENTION_LOG_PREFFIX, messages);
                }
                finally
                {
                    if (conn != null) conn.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Every exception, including the SelnorenException thrown above, is rethrown as
                // UploadFile_UploadFileToServerError with only its message kept.
                throw new SelnorenException(SmError.UploadFile_UploadFileToServerError, ex.Message);
            }

            // A nonzero result row is reported as an error code rather than an exception. The
            // caller decides whether to go on.
            if (resStatus == SmError.Success)
            {
                LogMsg(SelnorenLogLevel.Info, "File '{0}' successfully uploaded to the server", localFullDllName);
            }
            else
            {
                LogMsg(SelnorenLogLevel.Info, "File '{0}' uploaded to server with error: {1}", localFullDllName, resStatus);
            }

            return resStatus;
        }

        /// <summary>
        /// Returns the cached folder when there is one. Otherwise it asks the server for its
        /// application-data path, appends SQL_SERVER_FOLDER_NAME and the instance name, and caches
        /// the result.
        /// </summary>
        private string GetPathToDllOnServer()
        {
            string dllPathOnServer = null;

            if (!String.IsNullOrEmpty(this._installDllPathOnServer))
            {
                dllPathOnServer = this._installDllPathOnServer;
            }
            else 
            {
                try
                {
                    LogMsg(SelnorenLogLevel.Info, "Try to get server application folder ...");
                    List<OutputMessageInfo> output;

                    // The server's output messages are kept so that they can travel with the
                    // exception when no path comes back.
                    dllPathOnServer = QueryDllFolderOnServer(out output);

                    if (string.IsNullOrEmpty(dllPathOnServer))
                    {
                        throw new SelnorenException(SmError.UploadFile_CannotDetectInstallPathOnServer, null, output);
                    }

                    LogMsg(SelnorenLogLevel.Debug, "Server application folder is '{0}'", dllPathOnServer);

                    if (!string.IsNullOrEmpty(dllPathOnServer))
                    {
                        // The folder is made per SQL instance. Backslashes are replaced, so
                        // "HOST\SQL01" becomes "<appfolder>\Selnoren\HOST_SQL01".
                        dllPathOnServer = Path.Combine(dllPathOnServer
                                                     , SQL_SERVER_FOLDER_NAME
                                                     , _serverInfo.Name.Replace("\\", "_"));

                        // Cached so that later uploads and the registration in the same run use
                        // the same folder without querying again.
                        _installDllPathOnServer = dllPathOnServer;
                    }
                }
                catch (SelnorenException)
                {
                    // Rethrown unchanged, so the output messages attached above are kept.
                    throw;
                }
                catch (Exception ex)
                {
                    throw new SelnorenException(SmError.UploadFile_CannotDetectInstallPathOnServer, ex.Message);
                }
            }

            LogMsg(SelnorenLogLevel.Info, "Server files folder is: {0}", _installDllPathOnServer);

            return dllPathOnServer;
        }

        /// <summary>
        /// Runs the GetAppDataPath script and returns the "path" column of the first row, or null.
        /// The output messages are returned even when no row comes back.
        /// </summary>
        private string QueryDllFolderOnServer(out List<OutputMessageInfo> output)
        {
            string installFolderOnServer  = null;
            output = null;

            // request string
            string folderReqScript = Singleton<SQLScriptsMaster>.Instance.GetScript("GetAppDataPath");
            SqlScriptResult res = SQLExecutor.ExecuteSqlScriptWithOutput(_serverInfo, folderReqScript, new[] { "path" }, false);

            if (res != null)
            {
                output = res.AllOutputMessages;
                if (res.ListResult != null && res.ListResult.Count > 0)
                {
                    installFolderOnServer = (string)res.ListResult[0]["path"];
                }
            }
            
            return installFolderOnServer;
        }

        #endregion --> UploadFile

        #region --> GetVersionUpdateStatus

        /// <summary>
        /// Reads FileVersion from the local extension DLL for this server's bitness. Both a missing
        /// file and an empty version throw, which stops the check before the server is queried.
        /// </summary>
        private string GetLocalDllVersion()
        {
            LogMsg(SelnorenLogLevel.Info, "Checking local version of extension ...");

            // The bare file name is resolved inside CheckFileExist through GetFullLocalDllName,
            // the same path that the next line reads.
            CheckFileExist(SELNOREN_DLL_NAME);

            string version = null;
            version = FileVersionInfo.GetVersionInfo(GetFullLocalDllName(SELNOREN_DLL_NAME)).FileVersion;
            if (string.IsNullOrEmpty(version))
            {
                string msg = HelpersFunc.GetString("CANNOT_DETECT_XP_SELNOREN_VER", SELNOREN_DLL_NAME);
                throw new SelnorenException(SmError.UploadFile_DllExtensionVersionDetectionError, msg);
            }

            LogMsg(SelnorenLogLevel.Info, "Local version of extension is: {0} ", version);
            return version;
        }

        #endregion --> GetVersionUpdateStatus

        #region --> ServerDllCheckMethods

        private void CheckFileExist(string filename)
        {
            LogMsg(SelnorenLogLevel.Info, "Check for file existing: {0}", filename);

            string fullFileName = filename;
            // A name without a backslash is treated as a bare file name and resolved under the
            // local app folder for this server's bitness. Full paths are checked as they are.
            if (!filename.Contains("\\"))
            {
                fullFileName = GetFullLocalDllName(filename);
            }

            bool fileExists = true;
            string exMessage = String.Empty;

            try
            {
                // Any exception from the check counts as "not found", and its message is appended
                // to the error text.
                fileExists = File.Exists(fullFileName);
            }
            catch (Exception ex)
            {
                fileExists = false;
                exMessage  = ex.Message;
            }

            if (!fileExists)
            {
                string msg = HelpersFunc.GetString("CANNOT_FIND_FILE", fullFileName);
                if (exMessage.Length > 0)
                {
                    msg += " " + exMessage;
                }
                
                throw new SelnorenException(SmError.UploadFile_CannotFoundFileOnLocalComputer, msg);
            }
        }

        /// <summary>
        /// Needs the server's bitness, so the first call may query the server. Example: a 64-bit
        /// edition gives "&lt;appfolder&gt;\x64\xp_SelnorenFunc.dll".
        /// </summary>
        private string GetFullLocalDllName(string fileName)
        {
            string fullFileName;

            string pathToAllSelnorenFiles = GetLocalPathToAppFolder();

            // Any edition string without "64" counts as 32-bit, so the root folder is used.
            if (IsServerProcessor32Bits())
            {
                fullFileName = Path.Combine(pathToAllSelnorenFiles, fileName);
            }
            else
            {
                fullFileName = Path.Combine(pathToAllSelnorenFiles, X64_FOLDER_NAME, fileName);
            }

            return fullFileName;
        }

        /// <summary>
        /// Decides bitness from SERVERPROPERTY('Edition') and caches it for the lifetime of the
        /// instance.
        /// </summary>
        private bool IsServerProcessor32Bits()
        {
            var bIs32 = true;

            if (_isServerProcessor32Bits.HasValue)
            {
                bIs32 = _isServerProcessor32Bits.Value;
            }
            else
            {
                try
                {
                    string sQuery = string.Format("SELECT SERVERPROPERTY('Edition') as \"{0}\"", "Edition");
                    // An empty edition throws, and the catch below rewraps it with the same code.
                    string sEdition = (string)SQLExecutor.ExecuteSqlScript(_serverInfo, sQuery, "Edition", true);

                    if (string.IsNullOrEmpty(sEdition))
                    {
                        throw new SelnorenException(SmError.UploadFile_ServerProcessorBitCountDetectionError, null);
                    }

                    // Example: an edition string containing "(64-bit)" gives false. Any edition
                    // that contains no "64" gives true.
                    if (sEdition.Contains("64"))
                    {
                        bIs32 = false;
                    }
                    else
                    {
                        bIs32 = true;
                    }

                    _isServerProcessor32Bits = bIs32;
                }

                catch (Exception ex)
                {
                    // SelnorenExceptions raised above are also rewrapped here, keeping their code and
                    // message.
                    throw new SelnorenException(SmError.UploadFile_ServerProcessorBitCountDetectionError, ex.Message);
                }
            }
            return bIs32;
        }


        //Returns DllExistOnServer
        private DllExistOnServer CheckDllExistingOnServer()
        {
            // Returns Absent, Actual or NeedUpdate. Throws when the server copy compares higher
            // than the local one, or when a query fails. Every exception from inside the try,
            // including the version error below, is rethrown as
            // UploadFile_CheckExtensionDllVersionOnServerError with its message kept.
            LogMsg(SelnorenLogLevel.Info, "Checking and comparing versions (local and remote) ");
            
            var state = DllExistOnServer.Absent;

            // Called before the try, so a missing local DLL or an unreadable version surfaces with
            // its own error code.
            string localDllVer = GetLocalDllVersion();
            try
            {
                LogMsg(SelnorenLogLevel.Info, "Checking extension on the server ...");

                // When the config database has no record for this server, the server side is
                // cleaned up and the result is Absent without asking sp_helpextendedproc.
                bool bRet = CheckInstalledExtensionTable();
                if(!bRet)
                    return DllExistOnServer.Absent;
                
                string querry = string.Format("Exec sp_helpextendedproc {0}", "xp_Selnoren");
                LogMsg(SelnorenLogLevel.Debug, "SQL query: '{0}'", querry);

                string[] columns = {"name", "dll"};

                SqlScriptResult res = SQLExecutor.ExecuteSqlScriptWithOutput(_serverInfo, querry, columns, false);
                // res is used without a null check. A null result throws and becomes a check
                // error.
                if (res.ListResult == null || res.ListResult.Count == 0)
                {
                    LogMsg(SelnorenLogLevel.Info, "Extension is not installed on the server");
                    HelpersFunc.LogMessagesOutput(_log, EXTENTION_LOG_PREFFIX, res.AllOutputMessages);
                    state = DllExistOnServer.Absent;
                }
                else
                {
                    string sDllName1 = (string)res.ListResult[0][columns[1]];

                    // The folder of the registered DLL is cached, so a reinstall writes over the
                    // existing files rather than computing a new folder.
                    _installDllPathOnServer = Path.GetDirectoryName(sDllName1);

                    LogMsg(SelnorenLogLevel.Info, "Extension is installed on the server to '{0}'", sDllName1);

                    //Checking version of Dll on the server
                    LogMsg(SelnorenLogLevel.Info, "Checking extension version on the server ...");

                    querry = string.Format("exec {0}", "master..xp_Selnoren");
                    LogMsg(SelnorenLogLevel.Debug, "SQL query: '{0}'", querry);

                    var res1 = SQLExecutor.ExecuteSqlScriptGetObject(_serverInfo, querry, true);
                    // An empty version from xp_Selnoren means NeedUpdate rather than Actual.
                    if (!string.IsNullOrEmpty((string)res1))
                    {
                        LogMsg(SelnorenLogLevel.Info, "Extension version on the server is '{0}'", res1);
                        string procVersion = HelpersFunc.ProcessStringFromExtension((string)res1);

                        // The comparison order is local then server. A negative result throws,
                        // zero gives Actual and a positive result gives NeedUpdate.
                        int compareRes = HelpersFunc.CompareVersion(localDllVer, procVersion);
                        if (compareRes < 0)
                        {
                            var sErrMsg = HelpersFunc.GetString("XP_SELNOREN_NEWEST_VER_ON_SERVER"
                                                              , _serverInfo.Name
                                                              , procVersion
                                                              , localDllVer);
                            throw new SelnorenException(SmError.UploadFile_DllExtensionVersionDetectionError, sErrMsg);
                        }
                        else if (compareRes == 0)
                        {
                            state = DllExistOnServer.Actual;
                        }
                        else
                        {
                            state = DllExistOnServer.NeedUpdate;
                        }
                    }
                    else
                    {
                        LogMsg(SelnorenLogLevel.Info, "Extension version on the server is empty");
                        state = DllExistOnServer.NeedUpdate;
                    }

                    LogMsg(SelnorenLogLevel.Info, "Checking extension on the server result: {0}", state);
                }
            }
            catch (Exception ex)
            {
                throw new SelnorenException(SmError.UploadFile_CheckExtensionDllVersionOnServerError, ex.Message);
            }

            return state;
        }

        /// <summary>
        /// Returns whether the config database records the extension as installed on this server.
        /// When it does not, the procedure is dropped and the DLL freed in one batch, so that a
        /// fresh install starts from a clean state.
        /// </summary>
        private bool CheckInstalledExtensionTable()
        {
            LogMsg(SelnorenLogLevel.Info, "Check table 'InstalledExtention' ...");

            bool bRet = DBComponent.DBComponent.Instance.IsSelnorenExtensionInstalledOnServer(this._serverInfo);
            if (bRet)
            {
                LogMsg(SelnorenLogLevel.Info, "Table 'InstalledExtention' contains server name '{0}'", _serverInfo.Name);
            }
            else
            {
                LogMsg(SelnorenLogLevel.Info, "Table 'InstalledExtention' does not contain server name '{0}'. " +
                            "Possibly, need reinstallation or extension didn't install", _serverInfo.Name);

                string clearScript = string.Format("exec sp_dropextendedproc {0};" +
                                                   "dbcc {1} (free)",
                                                    "xp_Selnoren",
                                                    "xp_SelnorenFunc");     
                // Executed with false as the last argument, where the other statements in this
                // class pass true.
                SQLExecutor.ExecuteSqlScript(_serverInfo, clearScript, false);
            }

            return bRet;
        }

        #endregion --> ServerDllCheckMethods

        private string GetLocalPathToAppFolder()
        {
            // Local folder from the registry that holds the builds to upload. The x64 subfolder
            // and TurboActivate.dat are resolved under it.
            string pathToAllSelnorenFiles = RegistryConfigReader.GetFullPathToSqlServerFilesFolder();
            return pathToAllSelnorenFiles;
        }

        private string HexFile(string pathToFile)
        {
            LogMsg(SelnorenLogLevel.Debug, "Hexing file '{0}'", pathToFile);
            // The whole file is read into memory at once.
            byte[] bytes = File.ReadAllBytes(pathToFile);
            string hex = BitConverter.ToString(bytes);
            // BitConverter gives pairs such as "01-AB". Removing the dashes leaves "01AB": two
            // uppercase hex digits per byte with no separators.
            hex = hex.Replace("-", "");
            return hex;
        }

        /// <summary>Локальный метод, пишущий лог, но добавляющий префикс в начале.</summary>
        /// <param name="level">Уровень события</param>
        /// <param name="format">Формат выводимой строки</param>
        /// <param name="args">Аргументы для вывода</param>
        private void LogMsg(SelnorenLogLevel level, string format, params object[] args)
        {
            // Without a logger every call does nothing.
            if (_log == null) return;

            // The indentation marks the level. Example: Warning with "x" writes "EXT: !!! x", and
            // Debug writes "EXT: " plus a tab before the text. A level not listed writes nothing.
            if (level == SelnorenLogLevel.Trace)
                _log.Trace(EXTENTION_LOG_PREFFIX + "\t\t" + format, args);
            else if (level == SelnorenLogLevel.Debug)
                _log.Debug(EXTENTION_LOG_PREFFIX + "\t" + format, args);
            else if (level == SelnorenLogLevel.Info)
                _log.Info(EXTENTION_LOG_PREFFIX + format, args);
            else if (level == SelnorenLogLevel.Warning)
                _log.Warn(EXTENTION_LOG_PREFFIX + "!!! " + format, args);
            else if (level == SelnorenLogLevel.Error)
                _log.Error(EXTENTION_LOG_PREFFIX + "!!! !!! " + format, args);
        }

        #region --> Nested

        /// <summary>
        /// Carries an SmError and optional script output lines. EnsureSqlExtensionIsActual turns it
        /// into its result code and output.
        /// </summary>
        private class SelnorenException : Exception
        {
            public SmError SmError;
            public List<OutputMessageInfo> Messages;

            /// <summary>
            /// The message may be null. In that case only the code and the messages list are
            /// meaningful to the caller.
            /// </summary>
            public SelnorenException(SmError err, string message, List<OutputMessageInfo> messages = null)
                : base(message)
            {
                SmError = err;
                Messages = messages;
            }

        }

        /// <summary>
        /// Outcome of CheckDllExistingOnServer. Absent and NeedUpdate both lead to an install, and
        /// NeedUpdate also unregisters the old procedure first.
        /// </summary>
        private enum DllExistOnServer
        {
            Absent = 0,
            Actual = 1,
            NeedUpdate = 2,
            OnServerNewerThanLocal = 3 // err in this case
        }
        #endregion --> Nested
    }
}

/*
 * Connects to a SQL Server described by a ServerInfo, checks the login's rights, fills the
 * ServerInfo with settings read from the server, and changes single server parameters. The public
 * check and collect methods all call GetCheckSqlServerInfo with different flags, which runs
 * numbered steps over one SQLExecutor held in _sqlExecutor. The private step methods read that
 * field, so they only work while it is open, inside that using block or after PrepareConnection.
 * Steps report expected failures by throwing CheckServerException, which is turned back into its
 * SmError; any other exception becomes SmError.Error with its message in errMsg. Static helpers
 * let other code reuse a connection or read the backup path and pooling option, with or without an
 * open executor.
 */
#region

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using NLog;
using ScriptManagerServer.Core.DBComponent;
using ScriptManagerServer.Core.SQLServerHelper;
using ScriptManagerServer.Core.Types;
using ScriptManager.Helpers;
using ScriptManagerServer.Core.ScriptManagerServerCore.OlaScriptsManager;

#endregion

namespace ScriptManagerServer.Core.ScriptManagerServerCore
{
    internal class SqlServerInfoRetriever
    {
        /// <summary>
        /// Shared by the step methods. Check and parameter methods set it to a new executor and
        /// reset it to null afterwards, while GetServerFoldersInfo keeps it between calls through
        /// PrepareConnection.
        /// </summary>
        private SQLExecutor _sqlExecutor;
        private NLog.Logger _log;

        public SqlServerInfoRetriever()
        {
            _log = Singleton<SMLog>.Instance.GetLogger(LogType.SqlServerInfoRetriever);

        }

        /// <summary>
        /// Keeps the given executor as is when it targets the same server name (compared
        /// case-insensitively) and its connection is open. Otherwise it calls OpenConnection, first
        /// creating a new executor if there is none or it has no server name. Example: an executor
        /// on "SRV1" whose connection is closed, with serverInfo.Name "srv1", gets OpenConnection
        /// on the same instance. The ref parameter hands a newly created executor back to the
        /// caller.
        /// </summary>
        public static void PrepareConnection(ServerInfo serverInfo, ref SQLExecutor sqlExecutor,
            bool fireInfoMessageEventOnUserErrors = false,
            SqlInfoMessageEventHandler infoMessageHandler = null)
        {
            bool needInitConnection = false;
            if (sqlExecutor == null || String.IsNullOrEmpty(sqlExecutor.ServerName))
            {
                sqlExecutor = new SQLExecutor();
                needInitConnection = true;
            }
            else
            {
                needInitConnection = !serverInfo.Name.Equals(sqlExecutor.ServerName, StringComparison.OrdinalIgnoreCase);
                if (!needInitConnection)
                {
                    needInitConnection = sqlExecutor.GetConnectionStatus() != System.Data.ConnectionState.Open;
                }
            }
            if (needInitConnection)
            {
                sqlExecutor.OpenConnection(serverInfo, fireInfoMessageEventOnUserErrors: fireInfoMessageEventOnUserErrors, infoMessageHandler: infoMessageHandler);
            }
        }

        /// <summary>
        /// Returns true when either the running value or the configured value of 'lightweight
        /// pooling' is 1, so a setting that is configured but not yet running still counts. A null
        /// parameter result gives false.
        /// </summary>
        internal static bool IsPollingOptionsEnabledForServer(SQLExecutor executor)
        {
            bool result = false;
            SQLServerParamInfo paramInfo = executor.GetSetServerParameter("lightweight pooling", true, null);
            if (paramInfo != null)
            {
                result = paramInfo.RunValue == 1 || paramInfo.ConfigValue == 1;
            }
            return result;
        }

        /// <summary>
        /// Runs the GetServerBackupPath script on the given executor only when its connection is
        /// open; otherwise it goes through the static ExecuteSqlScript with serverInfo. Both
        /// branches cast the result to string.
        /// </summary>
        internal static string GetBackupPath(ServerInfo serverInfo, SQLExecutor sqlExecutor = null)
        {
            string serverBackupPath;
            if (sqlExecutor != null && sqlExecutor.GetConnectionStatus() == System.Data.ConnectionState.Open)
            {
                var getBackupPathScript = Singleton<SQLScriptsMaster>.Instance.GetScript("GetServerBackupPath");
                serverBackupPath = (string)sqlExecutor.ExecuteScript(getBackupPathScript, "Data", true);
            }
            else
            {
                var getBackupPathScript = Singleton<SQLScriptsMaster>.Instance.GetScript("GetServerBackupPath");
                serverBackupPath = (string)SQLExecutor.ExecuteSqlScript(serverInfo, getBackupPathScript, "Data", true);
            }

            return serverBackupPath;
        }

        /// <summary>
        /// onlyCheckAccount is true here, so the check stops after connecting and the sysadmin
        /// test, and nothing is collected into serverInfo.
        /// </summary>
        public SmError CheckSqlServerAccount(ServerInfo serverInfo, out string errMsg)
        {
            _log.Debug("==> CheckSqlServerAccount({0})", serverInfo.ToString());
            SmError err = GetCheckSqlServerInfo(true, ref serverInfo, false, false, out errMsg);
            _log.Debug("CheckSqlServerAccount:{0} -->", err);
            return err;
        }

        /// <summary>
        /// Runs the full collection and also updates the server's stored procedures. When
        /// checkDuplicating is true, a name already in the server list fails with
        /// ServerIsAlreadyRegistered.
        /// </summary>
        public SmError GetSqlServerInfo(ref ServerInfo serverInfo, bool checkDuplicating, out string errMsg)
        {
            _log.Debug("==> GetSqlServerInfo({0})", serverInfo.ToString());
            SmError err = GetCheckSqlServerInfo(false, ref serverInfo, checkDuplicating, true, out errMsg);
            _log.Debug("GetSqlServerInfo:{0} -->", err);
            return err;
        }

        /// <summary>
        /// Runs the same collection as GetSqlServerInfo, but without the duplicate check or the
        /// stored procedure update.
        /// </summary>
        public SmError CollectSqlServerInfo(ref ServerInfo serverInfo, out string errMsg)
        {
            _log.Debug("==> CollectSqlServerInfo({0})", serverInfo.ToString());
            SmError err = GetCheckSqlServerInfo(false, ref serverInfo, false, false, out errMsg);
            _log.Debug("CollectSqlServerInfo:{0} -->", err);
            return err;
        }

        public SmError SetBackupCompression(ServerInfo serverInfo, bool enable, out string errMsg)
        {
            int backupCompressionValue = (enable) ? 1 : 0;
            return SetServerParam(serverInfo, SQLExecutor.BACKUP_COMPRESSION_PARAM, isAdvanced: false, newValue: backupCompressionValue, errMsg: out errMsg);
        }

        public SmError DisablePoolingOptionParameter(ServerInfo serverInfo, out string errMsg)
        {
            return SetServerParam(serverInfo, "lightweight pooling", isAdvanced: true, newValue: 0, errMsg: out errMsg);
        }

        /// <summary>
        /// Unlike the check methods, it reuses _sqlExecutor through PrepareConnection and leaves it
        /// open for later calls. Any failure is written to the event log and returns SmError.Error
        /// with serverFolderInfo left null.
        /// </summary>
        public SmError GetServerFoldersInfo(ServerInfo serverInfo, string rootFolder, bool listFiles, out ServerFolderInfo serverFolderInfo)
        {
            SmError err = SmError.Success;
            serverFolderInfo = null;

            try
            {
                SqlServerInfoRetriever.PrepareConnection(serverInfo, ref _sqlExecutor, false, null);
                serverFolderInfo = GetDisksFoldersAndFiles(rootFolder, listFiles);
            }
            catch (Exception e)
            {
                err = SmError.Error;
                WinEventLogWriter.Instance.WriteEvent(SmError.Error, e, "", System.Diagnostics.EventLogEntryType.Error);
            }
            return err;
        }

        /// <summary>
        /// A null or empty rootFolder requests the disk list. Otherwise the folder script pattern
        /// is filled with the folder and with listFiles as 0 or 1, and single quotes are doubled
        /// for the SQL literal, so C:\O'Neil becomes C:\O''Neil. With no rows, a ServerFolderInfo
        /// on which none of the lists below are set is returned.
        /// </summary>
        private ServerFolderInfo GetDisksFoldersAndFiles(string rootFolder, bool listFiles)
        {
            var serverFolderInfo = new ServerFolderInfo();
            bool requestDiskList = string.IsNullOrEmpty(rootFolder);
            var script = Singleton<SQLScriptsMaster>.Instance.GetScript("GetServerDiskList");

            if (!requestDiskList)
            {
                string rootFolderScriptPattern = Singleton<SQLScriptsMaster>.Instance.GetScript("GetServerFoldersList");
                script = string.Format(rootFolderScriptPattern, rootFolder.Replace("'", "''"), Convert.ToInt32(listFiles));
            }

            List<SQLServerFolderInfo> diskAndFolders = _sqlExecutor.ExecuteScriptGetAllRows<SQLServerFolderInfo>(script);
            if (diskAndFolders != null && diskAndFolders.Count > 0)
            {
                serverFolderInfo = new ServerFolderInfo();
                // Only the lists this request can fill are created; Files is created only when
                // listFiles is true, matching the flag passed to the script.
                if (requestDiskList)
                {
                    serverFolderInfo.Disks = new List<string>();
                }
                else
                {
                    if (listFiles)
                    {
                        serverFolderInfo.Files = new List<string>();
                    }
                    serverFolderInfo.Folders = new List<string>();
                }

                foreach (SQLServerFolderInfo folder in diskAndFolders)
                {
                    if (requestDiskList)
                    {
                        // A colon is appended to each Disk value, so C becomes "C:".
                        serverFolderInfo.Disks.Add(folder.Disk + ":");
                    }
                    else if (folder.isFile)
                    {
                        serverFolderInfo.Files.Add(folder.Name);
                    }
                    else
                    {
                        serverFolderInfo.Folders.Add(folder.Name);
                    }
                }
            }
            return serverFolderInfo;
        }

        /// <summary>
        /// The connection probe runs first, so an offline server returns ServerOffline without
        /// opening an executor. Steps after the sysadmin check run only when onlyCheckAccount is
        /// false.
        /// </summary>
        private SmError GetCheckSqlServerInfo(bool onlyCheckAccount, ref ServerInfo serverInfo,
            bool checkDuplicating, bool updateStoredProcedures, out string errMsg)
        {
            errMsg = "";
            if (serverInfo == null)
            {
                _log.Error("BUG, BUG GetCheckSqlServerInfo(ServerInfo = null)");
                return SmError.Error;
            }

            _log.Debug("==> GetCheckSqlServerInfo({0})", serverInfo.ToString());
            SmError err = SmError.Success;

            if (SQLExecutor.CheckServerConnection(serverInfo) != ConnectionStatus.Online)
            {
                _log.Debug("Server is offline");
                err = SmError.ServerOffline;
            }
            else
            {
                try
                {
                    // The using block disposes the executor on every path. _sqlExecutor is set to
                    // null after both catch blocks, so no later call finds a disposed executor in
                    // the field.
                    using (_sqlExecutor = new SQLExecutor())
                    {
                        _log.Debug("1. Check connection");
                        _sqlExecutor.OpenConnection(serverInfo);

                        _log.Debug("2. Check SysAdmin rights");
                        IsUserSysAdmin();

                        if (!onlyCheckAccount)
                        {
                            _log.Debug("3. Get license type");
                            Singleton<SelnorenLicenceManager>.Instance.GetLicenceType(serverInfo, null, false);

                            _log.Debug("4. Check server duplicating");
                            if (checkDuplicating)
                            {
                                CheckServerDuplicating(serverInfo.Name);
                            }

                            _log.Debug("5. Check server pooling options enabled");
                            serverInfo.IsPollingOptionsEnabled = SqlServerInfoRetriever.IsPollingOptionsEnabledForServer(_sqlExecutor);

                            _log.Debug("6. DisableAllowUpdatesParam ...");
                            DisableAllowUpdatesParam();

                            _log.Debug("7. GetServerDescription ...");
                            // The executor is open here, so GetBackupPath takes its first branch
                            // and reuses this connection.
                            serverInfo.BackupPath = GetBackupPath(serverInfo, _sqlExecutor);
                            GetServerDescription(serverInfo);

                            _log.Debug("8. GetServerEdition ...");
                            GetServerEdition(serverInfo);

                            _log.Debug("9. GetCompressionInfo ...");
                            GetCompressionInfo(serverInfo);

                            if (updateStoredProcedures)
                            {
                                _log.Debug("9. UpdateServerSP ...");
                                Singleton<StoredProceduresChecker>.Instance.UpdateServerSP(serverInfo, false);
                                OlaScriptManager.UpdateIfRequested(serverInfo, _log);
                            }

                            _log.Debug("9. GetMajorServerVersion ...");
                            serverInfo.Version = SQLExecutor.GetMajorServerVersion(serverInfo);
                        }
                    }
                }
                catch (CheckServerException e)
                {
                    err = e.Error;
                }
                catch (Exception e)
                {
                    err = SmError.Error;
                    errMsg = e.Message;
                    _log.Error(e);
                    WinEventLogWriter.Instance.WriteEvent(SmError.Error, e, "", System.Diagnostics.EventLogEntryType.Error);
                }
                _sqlExecutor = null;
            }
            _log.Debug("GetCheckSqlServerInfo:{0} -->", err);
            return err;
        }

        /// <summary>
        /// Throws AccountIsNotSysAdmin when the script returns 0; any other integer lets the check
        /// go on.
        /// </summary>
        private void IsUserSysAdmin()
        {
            string script = Singleton<SQLScriptsMaster>.Instance.GetScript("IsUserSysAdmin");
            int result = (int)_sqlExecutor.ExecuteScript(script, true);
            if (result == 0)
            {
                CheckServerException.Throw(SmError.AccountIsNotSysAdmin);
            }
        }

        /// <summary>
        /// Compares the name case-insensitively against every registered server, so "SRV1" and
        /// "srv1" count as duplicates.
        /// </summary>
        private void CheckServerDuplicating(string serverName)
        {
            List<ServerInfo> serversList = DBComponent.DBComponent.Instance.GetServerList();
            bool serverIsDuplicated = false;
            foreach (ServerInfo s in serversList)
            {
                if (s.Name.Equals(serverName, StringComparison.OrdinalIgnoreCase))
                {
                    serverIsDuplicated = true;
                    break;
                }
            }
            if (serverIsDuplicated)
            {
                CheckServerException.Throw(SmError.ServerIsAlreadyRegistered);
            }
        }

        private void DisableAllowUpdatesParam()
        {
            // Writes 0 to the non-advanced 'allow updates' option through the open executor.
            _sqlExecutor.GetSetServerParameter("allow updates", false, 0);
        }

        /// <summary>
        /// Keeps only the text before the first newline or tab, so "A\nB" gives "A".
        /// </summary>
        private void GetServerDescription(ServerInfo serverInfo)
        {
            string script = Singleton<SQLScriptsMaster>.Instance.GetScript("GetServerDescription");

            char[] separators = new char[] { '\n', '\t' };
            string tmp = (string)_sqlExecutor.ExecuteScript(script, true);

            string[] splittedDesc = tmp.Split(separators);
            if (splittedDesc.Length > 0)
            {
                serverInfo.ServerStringInfo = splittedDesc[0];
            }
            else
            {
                serverInfo.ServerStringInfo = "";
            }
        }

        private void GetServerEdition(ServerInfo serverInfo)
        {
            string script = Singleton<SQLScriptsMaster>.Instance.GetScript("GetServerEdition");
            serverInfo.Edition = (string)_sqlExecutor.ExecuteScript(script, true);
        }

        /// <summary>
        /// Both flags start false. A non-null parameter row marks compression as supported and
        /// takes its running value as the current setting. A SqlException while reading is
        /// swallowed and leaves both flags false.
        /// </summary>
        private void GetCompressionInfo(ServerInfo serverInfo)
        {
            serverInfo.SupportsCompression = false;
            serverInfo.UseCompression = false;

            try
            {
                var res = _sqlExecutor.GetSetServerParameter(SQLExecutor.BACKUP_COMPRESSION_PARAM);
                if (res != null)
                {
                    serverInfo.SupportsCompression = true;
                    serverInfo.UseCompression = Convert.ToBoolean(res.RunValue);
                }
            }
            catch (SqlException)
            {
            }
        }

        /// <summary>
        /// Opens a new executor just for this one change and returns any exception's message in
        /// errMsg; unlike the check path, nothing is logged.
        /// </summary>
        private SmError SetServerParam(ServerInfo serverInfo, string paramName, bool isAdvanced, object newValue, out string errMsg)
        {
            SmError err = SmError.Success;
            errMsg = "";
            try
            {
                using (_sqlExecutor = new SQLExecutor())
                {
                    _sqlExecutor.OpenConnection(serverInfo);
                    _sqlExecutor.GetSetServerParameter(paramName, isAdvanced, newValue);
                }
            }
            catch (Exception e)
            {
                err = SmError.Error;
                errMsg = e.Message;
            }
            _sqlExecutor = null;
            return err;
        }
    }
}

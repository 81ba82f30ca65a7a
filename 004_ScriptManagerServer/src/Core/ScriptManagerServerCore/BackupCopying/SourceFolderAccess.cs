using ScriptManagerServer.Core.SQLServerHelper;
using ScriptManagerServer.Core.Types;
using ScriptManager.Helpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying
{
    /// <summary>
    /// Resolves from which computer the backup folder of a maintenance policy is visible.
    /// If the service is installed on the same computer as SQL Server, the backup folder
    /// is local (for example, C:\Backup) and no access configuration is required.
    /// If they are separate computers, the folder must be accessible under an account
    /// that is used either by the service or by SQL Server. The result is checked by
    /// a roundtrip: SQL Server itself creates a marker file in the backup folder, and
    /// the service reads it from the side where the file management tasks will work.
    /// </summary>
    internal static class SourceFolderAccess
    {
        /// <summary>
        /// Code page passed to xp_Selnoren when it writes the probe content.
        /// </summary>
        private const int PROBE_CODE_PAGE = 1251;

        private const string MSG_LOCAL =
            "Служба SELNOREN и SQL Server «{0}» работают на одном компьютере, доступ к папке архивных копий настраивать не требуется.";
        private const string MSG_ERR_LOCAL_FOLDER =
            "Папка архивных копий «{0}» не найдена на компьютере службы SELNOREN.";
        private const string MSG_ERR_NO_PATH =
            "Служба SELNOREN и SQL Server работают на разных компьютерах, а путь к папке архивных копий со стороны службы не указан. Укажите его в параметрах копирования политики.";
        private const string MSG_ERR_CONNECT =
            "Служба SELNOREN не смогла обратиться к папке «{0}» под учётной записью {1}: {2}";
        private const string MSG_ERR_PROBE_CREATE =
            "SQL Server не смог создать проверочный файл в папке архивных копий «{0}». {1}";
        private const string MSG_ERR_PROBE_READ =
            "Проверочный файл «{0}», созданный SQL Server, не найден службой SELNOREN по пути «{1}». Проверьте путь и права учётной записи {2}.";
        private const string MSG_ERR_PROBE_CONTENT =
            "Проверочный файл «{0}» прочитан, но его содержимое не совпадает: путь «{1}» ведёт не в папку архивных копий политики.";
        private const string MSG_OK =
            "Доступ проверен: файл-маркер, созданный SQL Server в папке «{0}», прочитан службой SELNOREN по пути «{1}».";
        private const string MSG_ERR_MACHINEGUID =
            "Не удалось определить, на одном ли компьютере работают служба SELNOREN и SQL Server: {0}";

        private static readonly Regex MachineGuidRegex = new Regex(
            @"MachineGuid\s+REG_SZ\s+([0-9A-Fa-f\-]{36})",
            RegexOptions.IgnoreCase | RegexOptions.Compiled);

        private static readonly Regex GuidRegex = new Regex(@"^[0-9A-Fa-f\-]{36}$", RegexOptions.Compiled);

        /// <summary>
        /// Access properties of SQL Server instance sufficient for UI guidance.
        /// IsLocal - both services are installed on the same computer (the same MachineGuid);
        /// SqlMachineName - computer of SQL Server; used to suggest the service-side path
        /// when SQL Server instance is installed on other computer.
        /// </summary>
        public class AccessInfo
        {
            public bool IsLocal;
            public string SqlMachineGuid;
            public string SqlMachineName;
        }

        //cache by SQL Server instance name
        private static readonly Dictionary<string, AccessInfo> _cache = new Dictionary<string, AccessInfo>();

        private static readonly NLog.Logger _log = Singleton<SMLog>.Instance.GetLogger(LogType.Core, null);

        /// <summary>
        /// Determines whether the service and SQL Server are hosted on the same computer.
        /// The result is cached.
        /// </summary>
        public static SmError GetAccessInfo(ServerInfo serverInfo, out AccessInfo info, out string errorMessage)
        {
            info = null;
            errorMessage = null;

            // The cache is locked only around the lookup and the store, not around the slow SQL
            // queries. Two callers may therefore both query the same instance; the later store
            // simply overwrites an equal result.
            lock (_cache)
            {
                // A cached entry is returned as is for the rest of the process lifetime; failures
                // are never cached, so they are retried on the next call.
                if (_cache.TryGetValue(GetCacheKey(serverInfo), out info))
                    return SmError.Success;
            }

            try
            {
                string sqlMachineGuid;
                string error;
                if (!GetSqlServerMachineGuid(serverInfo, out sqlMachineGuid, out error))
                {
                    errorMessage = Str(
                        "SVC_ACCESS_ERR_MACHINEGUID",
                        MSG_ERR_MACHINEGUID,
                        error);
                    return SmError.Error;
                }

                string selnorenMachineGuid = HelpersFunc.GetSelnorenMachineId();
                AccessInfo result = new AccessInfo
                {
                    SqlMachineGuid = sqlMachineGuid,
                    IsLocal = string.Equals(sqlMachineGuid, selnorenMachineGuid, StringComparison.OrdinalIgnoreCase),
                    SqlMachineName = GetSqlServerMachineName(serverInfo)
                };

                _log.Info("Backup folder access for '{0}': SQL MachineGuid={1}, service MachineGuid={2}, local={3}, machine={4}",
                    serverInfo.Name, sqlMachineGuid, selnorenMachineGuid, result.IsLocal, result.SqlMachineName);

                lock (_cache)
                {
                    _cache[GetCacheKey(serverInfo)] = result;
                }

                info = result;
                return SmError.Success;
            }
            catch (Exception ex)
            {
                _log.Warn("GetAccessInfo failed for '{0}': {1}", serverInfo.Name, ex);
                errorMessage = Str(
                    "SVC_ACCESS_ERR_MACHINEGUID",
                    MSG_ERR_MACHINEGUID,
                        ex.Message);
                return SmError.Error;
            }
        }

        /// <summary>
        /// Offers the UI a path to the backup folder from the service side. The SQL Server side
        /// path is translated with the administrative drive of the computer of SQL Server
        /// (backups are commonly stored on C$ or another accessible drive),
        /// for example, C:\DBBackup -> \\SERVERDB\C$\DBBackup. An empty string is
        /// returned when the computer of SQL Server is unknown or the path is relative.
        /// </summary>
        public static string SuggestServiceSidePath(AccessInfo info, string backupPath)
        {
            if (string.IsNullOrEmpty(backupPath))
                return "";

            // A UNC path is already reachable from the service side, so it is offered unchanged.
            if (backupPath.StartsWith(@"\\"))
                return backupPath;

            // Only drive-letter paths such as D:\... can be translated; with a relative path or an
            // unknown machine there is nothing to suggest.
            if (info == null || string.IsNullOrEmpty(info.SqlMachineName) || backupPath.Length < 2 || backupPath[1] != ':')
                return "";

            // For example, D:\Bak\Daily gives rest Bak\Daily, and the result is
            // \\SERVERDB\D$\Bak\Daily. The bare D: or D:\ gives \\SERVERDB\D$.
            string rest = backupPath.Substring(2).TrimStart('\\');
            string result = @"\\" + info.SqlMachineName + @"\" + char.ToUpperInvariant(backupPath[0]) + @"$";
            if (rest.Length > 0)
                result += @"\" + rest;
            return result;
        }

        /// <summary>
        /// Gets the path of a file computed by the SQL Server from the service side,
        /// and takes into account the fact that this path may begin with another
        /// path to the backup folder seen from the service side.
        /// </summary>
        public static string MapToServiceSidePath(MaintenancePolicyInfo mpInfo, AccessInfo info, string fullPathOnSqlServer)
        {
            // On the same computer, SQL-side paths are used directly by the service.
            if (info != null && info.IsLocal)
                return fullPathOnSqlServer;

            if (!mpInfo.HasServiceSidePath || string.IsNullOrEmpty(fullPathOnSqlServer) || string.IsNullOrEmpty(mpInfo.BackupPath))
                return fullPathOnSqlServer;

            // The prefix match ignores case and trailing backslashes. For example, BackupPath
            // E:\Bak\, ServiceSidePath \\SRV\Bak and file E:\Bak\db\x.bak map to
            // \\SRV\Bak\db\x.bak.
            string sqlSide = mpInfo.BackupPath.TrimEnd('\\');
            if (fullPathOnSqlServer.StartsWith(sqlSide, StringComparison.OrdinalIgnoreCase))
            {
                string rest = fullPathOnSqlServer.Substring(sqlSide.Length).TrimStart('\\');
                string serviceSide = mpInfo.ServiceSidePath.TrimEnd('\\');
                return rest.Length == 0 ? serviceSide : serviceSide + "\\" + rest;
            }

            // Paths outside the policy backup folder are returned unchanged.
            return fullPathOnSqlServer;
        }

        /// <summary>
        /// If necessary, connects to the share of the service-side path under the specified account.
        /// </summary>
        public static NetworkShareConnection ConnectIfNeeded(MaintenancePolicyInfo mpInfo)
        {
            // A share connection is made only when a service-side path and an explicit account are
            // both configured; otherwise the service uses its own credentials.
            if (!mpInfo.HasServiceSidePath || !mpInfo.ServiceSideUseSpecifiedAccount || string.IsNullOrEmpty(mpInfo.ServiceSideUser))
                return null;

            string shareRoot = NetworkShareConnection.GetShareRoot(mpInfo.ServiceSidePath);
            // A null share root means no share could be derived from the path, so no connection is
            // attempted.
            if (shareRoot == null)
                return null;

            return new NetworkShareConnection(shareRoot, mpInfo.ServiceSideUser, mpInfo.ServiceSidePassword);
        }

        private static IDisposable ImpersonateIfNeeded(MaintenancePolicyInfo mpInfo)
        {
            if (mpInfo.ServiceSideUseSpecifiedAccount && !string.IsNullOrEmpty(mpInfo.ServiceSideUser))
                return new ShareImpersonation(mpInfo.ServiceSideUser, mpInfo.ServiceSidePassword);

            return null;
        }

        /// <summary>
        /// Determines whether the service can use the folder of the policy archive copies in SQL Server mode:
        /// locally as a local folder, remotely as an ordinary network folder.
        /// The result is checked by a roundtrip: the file is created on behalf of SQL Server
        /// by xp_Selnoren - the side where the file management tasks will work - and is read
        /// by the service from its side; after the check a marker file is deleted.
        /// </summary>
        public static SmError CheckAccess(ServerInfo serverInfo, MaintenancePolicyInfo mpInfo, out string message)
        {
            message = null;

            AccessInfo info;
            string machineError;
            SmError resCode = GetAccessInfo(serverInfo, out info, out machineError);
            if (resCode != SmError.Success)
            {
                message = machineError;
                return resCode;
            }

            if (info.IsLocal)
            {
                // In local mode the SQL-side path is also the service path, so checking that it
                // exists is enough; no marker file is written.
                if (!string.IsNullOrEmpty(mpInfo.BackupPath) && Directory.Exists(mpInfo.BackupPath))
                {
                    message = Str("SVC_ACCESS_LOCAL", MSG_LOCAL, serverInfo.Name);
                    return SmError.Success;
                }

                message = Str(
                        "SVC_ACCESS_ERR_LOCAL_FOLDER",
                        MSG_ERR_LOCAL_FOLDER,
                        mpInfo.BackupPath);
                return SmError.Error;
            }

            // On different computers a service-side path is required before the round trip can be
            // tried.
            if (!mpInfo.HasServiceSidePath)
            {
                message = Str(
                        "SVC_ACCESS_ERR_NO_PATH",
                        MSG_ERR_NO_PATH);
                return SmError.Error;
            }

            string accountName = GetAccountName(mpInfo);
            return ProbeWithMarkerFile(serverInfo, mpInfo, accountName, out message);
        }

        /// <summary>
        /// The name of the account under which the service accesses the folder from the service side.
        /// </summary>
        public static string GetAccountName(MaintenancePolicyInfo mpInfo)
        {
            if (mpInfo.ServiceSideUseSpecifiedAccount && !string.IsNullOrEmpty(mpInfo.ServiceSideUser))
                return mpInfo.ServiceSideUser;

            // Without an explicit account, this is the account the service process itself runs
            // under, as shown in error messages.
            return Environment.UserDomainName + "\\" + Environment.UserName;
        }

        private static SmError ProbeWithMarkerFile(ServerInfo serverInfo, MaintenancePolicyInfo mpInfo, string accountName, out string message)
        {
            // Both the file name and the content are new GUIDs on every call, so concurrent checks
            // cannot read or delete each other's markers. An example file name is selnoren_probe_
            // followed by 32 hex digits and .tmp.
            string fileName = "selnoren_probe_" + Guid.NewGuid().ToString("N") + ".tmp";
            string content = "SELNOREN probe " + Guid.NewGuid().ToString("N");
            string backupPathOnSqlSide = mpInfo.BackupPath.TrimEnd('\\');
            string fileOnServiceSide = Path.Combine(mpInfo.ServiceSidePath.TrimEnd('\\'), fileName);

            // SQL Server writes the marker itself, into the SQL-side path, so a pass proves that
            // both sides see the same folder.
            SqlScriptResult createResult = XpSelnorenFuncManager.CopyFile(
                serverInfo,
                fileName,
                null,
                backupPathOnSqlSide,
                false,
                content,
                PROBE_CODE_PAGE);
            if (createResult == null || createResult.IsShellScriptFinishedWithError)
            {
                message = Str(
                        "SVC_ACCESS_ERR_PROBE_CREATE",
                        MSG_ERR_PROBE_CREATE,
                        backupPathOnSqlSide,
                        GetMessages(createResult));
                _log.Warn("Probe file was not created on '{0}': {1}", serverInfo.Name, message);
                return SmError.Error;
            }

            try
            {
                // Impersonation is set up in its own try so that a logon failure is reported as a
                // connection error for the account, not as a missing file.
                IDisposable impersonation;
                try
                {
                    impersonation = ImpersonateIfNeeded(mpInfo);
                }
                catch (Exception ex)
                {
                    message = Str(
                        "SVC_ACCESS_ERR_CONNECT",
                        MSG_ERR_CONNECT,
                        mpInfo.ServiceSidePath,
                        accountName,
                        ex.Message);
                    return SmError.Error;
                }

                // Disposing a null here is allowed by using, so the block also runs under the
                // service's own account.
                using (impersonation)
                {
                    if (!File.Exists(fileOnServiceSide))
                    {
                        message = Str(
                        "SVC_ACCESS_ERR_PROBE_READ",
                        MSG_ERR_PROBE_READ,
                            fileName,
                            mpInfo.ServiceSidePath,
                            accountName);
                        return SmError.Error;
                    }

                    string actualContent;
                    try
                    {
                        actualContent = File.ReadAllText(fileOnServiceSide);
                    }
                    catch (Exception ex)
                    {
                        message = Str(
                        "SVC_ACCESS_ERR_CONNECT",
                        MSG_ERR_CONNECT,
                            mpInfo.ServiceSidePath,
                            accountName,
                            ex.Message);
                        return SmError.Error;
                    }

                    // Contains rather than equality, because the text arrives after a round trip
                    // through SQL Server and the file may carry extra bytes around it. The random
                    // content proves that the service-side path reaches this exact folder, not
                    // merely a folder holding a file with the same name.
                    if (actualContent == null || !actualContent.Contains(content))
                    {
                        message = Str(
                        "SVC_ACCESS_ERR_PROBE_CONTENT",
                        MSG_ERR_PROBE_CONTENT,
                            fileName,
                            mpInfo.ServiceSidePath);
                        return SmError.Error;
                    }

                    message = Str(
                        "SVC_ACCESS_OK",
                        MSG_OK,
                        backupPathOnSqlSide,
                        mpInfo.ServiceSidePath);
                    _log.Info("Backup folder access verified for '{0}': {1} -> {2}, account {3}",
                        serverInfo.Name, backupPathOnSqlSide, mpInfo.ServiceSidePath, accountName);
                    return SmError.Success;
                }
            }
            finally
            {
                // Cleanup runs in finally so the marker file is removed on every exit after SQL
                // Server has created it, including the early error returns above; if creation
                // failed we returned before this try, so nothing is deleted.
                DeleteProbeFile(serverInfo, mpInfo, backupPathOnSqlSide, fileName, fileOnServiceSide);
            }
        }

        /// <summary>
        /// Tries the service side first, under the same account used to read the marker, and
        /// returns as soon as that delete succeeds. Only when the file is not visible there, or the
        /// delete throws, does it ask SQL Server to delete it from its own side. Every failure is
        /// only logged at Debug level, so a leftover marker never changes the result of the check.
        /// </summary>
        private static void DeleteProbeFile(
            ServerInfo serverInfo,
            MaintenancePolicyInfo mpInfo,
            string backupPath,
            string fileName,
            string serviceSideFile)
        {
            try
            {
                using (ImpersonateIfNeeded(mpInfo))
                {
                    if (File.Exists(serviceSideFile))
                    {
                        File.Delete(serviceSideFile);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Debug("Cannot delete probe file '{0}' from service side: {1}", serviceSideFile, ex.Message);
            }

            try
            {
                SqlScriptResult delResult = XpSelnorenFuncManager.DeleteFileQuery(serverInfo, backupPath + "\\" + fileName);
                if (delResult == null || delResult.IsErrorInOutput)
                {
                    _log.Debug("Cannot delete probe file '{0}' on SQL Server: {1}", fileName, GetMessages(delResult));
                }
                else if (delResult.ListResult != null && delResult.ListResult.Count > 0 && Convert.ToInt32(delResult.ListResult[0][XpSelnorenFuncManager.RESPONSE_FIELDS[0]]) != 0)
                {
                    _log.Debug("Cannot delete probe file '{0}' on SQL Server: {1}", fileName, delResult.ListResult[0][XpSelnorenFuncManager.RESPONSE_FIELDS[1]]);
                }
            }
            catch (Exception ex)
            {
                _log.Debug("Cannot delete probe file '{0}' on SQL Server: {1}", fileName, ex.Message);
            }
        }

        /// <summary>
        /// Reads MachineGuid of the SQL Server computer from HKLM\SOFTWARE\Microsoft\Cryptography by xp_regread.
        /// This read does not create a process or a shell environment.
        /// </summary>
        private static string GetSqlServerMachineGuidByRegRead(ServerInfo serverInfo)
        {
            try
            {
                string[] respFields = new string[] { "Data" };
                List<Dictionary<string, object>> res = SQLExecutor.ExecuteSqlScript(
                    serverInfo,
                    @"EXEC master.dbo.xp_regread N'HKEY_LOCAL_MACHINE', N'SOFTWARE\Microsoft\Cryptography', N'MachineGuid'",
                    respFields,
                    true);
                if (res != null && res.Count > 0)
                {
                    string value = res[0][respFields[0]] as string;
                    // Only a 36-character value made of hex digits and dashes is accepted;
                    // anything else falls through to the shell method.
                    if (!string.IsNullOrEmpty(value) && GuidRegex.IsMatch(value.Trim()))
                        return value.Trim();
                }
            }
            catch (Exception ex)
            {
                _log.Debug("xp_regread MachineGuid failed for '{0}': {1}", serverInfo.Name, ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Prefers xp_regread, which starts no process. It falls back to a shell script through
        /// xp_Selnoren only when that read yields nothing usable.
        /// </summary>
        private static bool GetSqlServerMachineGuid(ServerInfo serverInfo, out string machineGuid, out string error)
        {
            machineGuid = GetSqlServerMachineGuidByRegRead(serverInfo);
            error = null;
            if (machineGuid != null)
                return true;

            _log.Info("MachineGuid of '{0}' is not available through xp_regread, using shell script", serverInfo.Name);

            // xp_cmdshell in SQL Server always runs as SERVICE and does not know HKEY_CURRENT_USER.
            // That is why, under shell mode, we read HKEY_LOCAL_MACHINE explicitly.
            StringBuilder selnoren = new StringBuilder();
            selnoren.AppendLine("@echo off");
            // /reg:64 reads the 64-bit registry view. The command after || covers systems whose
            // reg.exe rejects that switch.
            selnoren.AppendLine(@"reg query ""HKLM\SOFTWARE\Microsoft\Cryptography"" /v MachineGuid /reg:64 || reg query ""HKLM\SOFTWARE\Microsoft\Cryptography"" /v MachineGuid");
            SqlScriptResult result = ScriptManagerServerCore.ScriptExecutor.BaseScriptExecutor.BaseScriptExecutor.ExecuteShellScriptOnSQLServer(
                serverInfo, 1, selnoren.ToString(), Int32.MaxValue, "cmd", false);
            if (result == null)
            {
                error = "xp_Selnoren is not available";
                return false;
            }

            if (result.AllOutputMessages != null)
            {
                foreach (OutputMessageInfo msgInfo in result.AllOutputMessages)
                {
                    if (string.IsNullOrEmpty(msgInfo.Message))
                        continue;
                    // The value is searched for in every output message, because the reg query
                    // output is split across several lines.
                    Match match = MachineGuidRegex.Match(msgInfo.Message);
                    if (match.Success)
                    {
                        machineGuid = match.Groups[1].Value;
                        return true;
                    }
                }
            }
            // When no GUID is found, the shell output becomes the error text shown to the user.
            error = GetMessages(result);
            return false;
        }

        /// <summary>
        /// The name of the computer of SQL Server. This is used to suggest a UNC path to the backup folder
        /// from the service side when the SQL Server instance is hosted on another computer.
        /// </summary>
        private static string GetSqlServerMachineName(ServerInfo serverInfo)
        {
            string machineName = null;
            try
            {
                string[] respFields = new string[] { "MachineName" };
                List<Dictionary<string, object>> res = SQLExecutor.ExecuteSqlScript(serverInfo,
                    "SELECT CONVERT(nvarchar(128), SERVERPROPERTY('MachineName')) AS MachineName",
                    respFields, false);
                if (res != null && res.Count > 0)
                    machineName = res[0][respFields[0]] as string;
            }
            catch (Exception ex)
            {
                _log.Warn("Cannot get MachineName of '{0}': {1}", serverInfo.Name, ex.Message);
            }

            // Fallback when SERVERPROPERTY is unavailable: the host part of the instance name. For
            // example, SERVERDB\SQL2019 or SERVERDB,1433 gives SERVERDB. A name starting with a
            // separator is left whole, because cut must be greater than zero.
            if (string.IsNullOrEmpty(machineName))
            {
                string cropped = serverInfo.Name ?? "";
                int cut = cropped.IndexOfAny(new char[] { '\\', ',' });
                if (cut > 0)
                    cropped = cropped.Substring(0, cut);
                machineName = cropped;
            }

            return machineName;
        }

        /// <summary>
        /// Joins non-empty output messages with single spaces; a null result gives an empty string.
        /// </summary>
        private static string GetMessages(SqlScriptResult result)
        {
            if (result == null || result.AllOutputMessages == null || result.AllOutputMessages.Count == 0)
                return "";

            StringBuilder sb = new StringBuilder();
            foreach (OutputMessageInfo msgInfo in result.AllOutputMessages)
            {
                if (string.IsNullOrEmpty(msgInfo.Message))
                    continue;
                if (sb.Length > 0)
                    sb.Append(" ");
                sb.Append(msgInfo.Message.Trim());
            }
            return sb.ToString();
        }

        /// <summary>
        /// The localized text is looked up by name in the database first, and the built-in Russian
        /// text is used when the lookup fails or returns empty. If the arguments do not fit the
        /// template, the unformatted template is returned so that a message is always produced.
        /// </summary>
        private static string Str(string dbStringName, string fallback, params object[] args)
        {
            string template = null;
            try
            {
                template = DBComponent.DBComponent.Instance.GetString(dbStringName);
            }
            catch (Exception)
            {
                template = null;
            }

            if (string.IsNullOrEmpty(template))
                template = fallback;

            try
            {
                return string.Format(template, args);
            }
            catch (FormatException)
            {
                return template;
            }
        }

        private static string GetCacheKey(ServerInfo serverInfo)
        {
            // Instance names are compared without case, so SRV\A and srv\a share one cache entry.
            // A null name maps to the empty key.
            return (serverInfo.Name ?? "").ToUpperInvariant();
        }
    }
}

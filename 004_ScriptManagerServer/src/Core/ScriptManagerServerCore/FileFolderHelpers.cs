/*
 * Runs folder operations on a SQL Server host through the xp_Selnoren extension: listing files
 * that match a mask, reading database names and restore points from an XML restoration plan file,
 * and testing that a folder can be written to and cleaned up. Each of the three internal entry
 * points follows the same order. CheckServerConnection throws unless the server is online, the
 * connection is turned into a folder connection, DoNetUse maps the folder, the extension call
 * runs, and DoNetUse is then called with false to unmap it. Failures reach the caller as an
 * SmError code plus text rather than as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ScriptManagerServer.Core.DBComponent;
using ScriptManagerServer.Core.SQLServerHelper;
using ScriptManagerServer.Core.ScriptManagerServerCore.BackupRestore;
using ScriptManagerServer.Core.ScriptManagerServerCore.ScriptExecutor.BaseScriptExecutor;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.ScriptManagerServerCore
{
    /// <summary>
    /// Stateless helper: every member is static and no fields are shared, so the entry points can
    /// be called in any order.
    /// </summary>
    class FileFolderHelpers
    {
        /// <summary>
        /// Enumerate folder
        /// </summary>
        /// <param name="mask">Masks can only contain the '*' wildcard character. </param>
        internal static SmError EnumerateFolder(ServerInfo serverInfo, Types.Connections.ConnectionInfo connection, string mask, out List<string> files, out string errorMessage)
        {
            // Starts as Success. files stays null unless the extension returns at least one row,
            // so a null list can mean either "no matching files" or a failure.
            var err = SmError.Success;
            files = null;
            errorMessage = null;

            // Exceptions from CheckServerConnection or any later step land in the catch below,
            // which reports the exception text with SmError.Error.
            try
            {
                // connection
                CheckServerConnection(serverInfo);

                // xp_Selnoren.EnumerateFolder
                var folderConnection = connection.GetAsFolderConnection();

                // Net use
                string netUseMessage;
                // The folder must be mapped before the extension can see it. If mapping fails, the
                // net use text is appended to the localized message and the method returns without
                // trying the listing.
                if (!BaseScriptExecutor.DoNetUse(serverInfo, folderConnection, true, out netUseMessage))
                {
                    err = SmError.NetUseError;
                    errorMessage = BaseScriptExecutor.AppendReason(HelpersFunc.GetString("ERR_CANNOT_CONNECT_TO_FOLDER", folderConnection.Folder, serverInfo.Name, connection.Name), netUseMessage);
                    return err;
                }

                // enum
                var executingResult = XpSelnorenFuncManager.EnumerateFolder
                    (serverInfo, new[] { "Filename" }, folderConnection.Folder, mask);

                // A null result is not treated as an error: the method returns Success with files
                // left null.
                if (executingResult != null)
                {
                    // A failure needs both the error flag and a message list. The reported text is
                    // the latest error message in that list, found by GetLastErrorMessage.
                    if (executingResult.IsErrorInOutput && executingResult.AllOutputMessages != null)
                    {
                        err = SmError.Error;
                        errorMessage = GetLastErrorMessage(executingResult);
                    }
                    else if (executingResult.ListResult != null && executingResult.ListResult.Count > 0)
                    {
                        // Each row is read by its "Filename" column, the only column requested
                        // above. A value that is not a string becomes null in the list.
                        files = executingResult.ListResult.Select(row => row["Filename"] as string).ToList();
                    }
                }

                // Disconnect
                BaseScriptExecutor.DoNetUse(serverInfo, folderConnection, false);
            }
            catch (Exception ex)
            {
                files = null;
                errorMessage = ex.Message;
                err = SmError.Error;
            }
            return err;
        }


        /// <summary>
        /// Reads the restoration plan file from the mapped folder and returns one (database name,
        /// restore point text) pair per database, in plan order. dbsInfo stays null on every
        /// failure path.
        /// </summary>
        internal static SmError GetDatabaseNamesFromXmlRestorationPlanFile(ServerInfo serverInfo, Types.Connections.ConnectionInfo connection, string xmlRestorationPlanFilename, out List<Tuple<string,string>> dbsInfo, out string errorMessage)
        {
            var err = SmError.Success;
            dbsInfo = null;
            errorMessage = null;

            try
            {
                // Check connection
                CheckServerConnection(serverInfo);

                var folderConnection = connection.GetAsFolderConnection();

                // Net use
                string netUseMessage;
                if (!BaseScriptExecutor.DoNetUse(serverInfo, folderConnection, true, out netUseMessage))
                {
                    err = SmError.NetUseError;
                    errorMessage = BaseScriptExecutor.AppendReason(HelpersFunc.GetString("ERR_CANNOT_CONNECT_TO_FOLDER", folderConnection.Folder, serverInfo.Name, connection.Name), netUseMessage);
                    return err;
                }

                // Get content
                var restorationPlanFilePath = folderConnection.Folder + "\\" + xmlRestorationPlanFilename;
                SqlScriptResult executingResult;
                // The path is the folder and file name joined with a backslash, e.g. folder
                // D:\Backup and file plan.xml give D:\Backup\plan.xml. The content is read through
                // BaseScriptExecutor and then passed through ProcessStringFromExtension before
                // use.
                var sXml = BaseScriptExecutor.GetRestorationPlanXmlContent(serverInfo, restorationPlanFilePath, out executingResult);
                sXml = HelpersFunc.ProcessStringFromExtension(sXml);

                // A null or empty result is reported as a missing plan file, with the full path in
                // the message.
                if (string.IsNullOrEmpty(sXml))
                {
                    err = SmError.CannotFindRestorationPlanFile;
                    errorMessage = HelpersFunc.GetString("ERROR_FIND_FILE_FOR_RESTORATION_PLAN", restorationPlanFilePath);
                }
                else
                {
                    // Deserialize
                    string failReason;
                    // DeserializeToRestorationPlan signals failure by returning null and puts its
                    // reason in failReason, which is included in the error text.
                    var xmlRestorationPlan = BackupRestore.BackupRestore.DeserializeToRestorationPlan(sXml, out failReason);
                    if (xmlRestorationPlan == null)
                    {
                        err = SmError.Error;
                        errorMessage = HelpersFunc.GetString("ERROR_LOAD_FILE_FOR_RESTORATION_PLAN", xmlRestorationPlanFilename, failReason);
                    }
                    else
                    {
                        // Success
                        dbsInfo = new List<Tuple<string, string>>();
                        foreach (var restorationPlanDbInfo in xmlRestorationPlan.Databases)
                        {
                            // The restore point is turned into text with the "g" format string, so
                            // callers receive display text rather than the original value.
                            var tpl = new Tuple<string, string>(restorationPlanDbInfo.Name, restorationPlanDbInfo.RestorePoint.ToString("g"));
                            dbsInfo.Add(tpl);
                        }
                    }
                }

                // Disconnect
                BaseScriptExecutor.DoNetUse(serverInfo, folderConnection, false);
            }
            catch (Exception ex)
            {
                dbsInfo = null;
                errorMessage = ex.Message;
                err = SmError.Error;
            }
            return err;
        }

        /// <summary>
        /// Walks the output messages from last to first and returns the first error it meets, i.e.
        /// the latest one. For example, [info, error A, info, error B] gives "error B". Returns an
        /// empty string when the result is null, has no messages, is not flagged as an error, or
        /// holds no error message.
        /// </summary>
        private static string GetLastErrorMessage(SqlScriptResult sqlResponse)
        {
            var errorMessage = "";
            if (sqlResponse != null && sqlResponse.AllOutputMessages != null && sqlResponse.IsErrorInOutput)
            {
                foreach (var oMessage in Enumerable.Reverse(sqlResponse.AllOutputMessages))
                {
                    if ( oMessage.IsError )
                    {
                        errorMessage = oMessage.Message;
                        break;
                    }
                }
            }
            return errorMessage;
        }


        /// <summary>
        /// Checks a folder end to end from the SQL Server side: map it, copy a test file into it,
        /// delete that file, then unmap it. Each step appends a header and its output lines to
        /// messages. The list is created first, so the caller always gets one, even on failure.
        /// </summary>
        internal static SmError TestFolderConnection(ServerInfo serverInfo, Types.Connections.ConnectionInfo connection, out List<OutputMessageInfo> messages)
        {
            var err = SmError.Success;
            messages = new List<OutputMessageInfo>();

            try
            {
                // connection
                CheckServerConnection(serverInfo);

                // Try to connect to path from SQL Server
                var folderConnection = connection.GetAsFolderConnection();
                // Trailing backslashes are removed so the path can be joined with "\\" below
                // without doubling, e.g. D:\Backup\ becomes D:\Backup.
                var trimmedFolderPath = folderConnection.Folder.TrimEnd(new char[]{'\\'});
                // A blank connection name falls back to the trimmed path, so the error text always
                // names something.
                var connectionNameOrPath = String.IsNullOrWhiteSpace(connection.Name) ? trimmedFolderPath : connection.Name;
                // Header
                messages.Add(new OutputMessageInfo(false, "**** Connect to folder ****"));

                // Net use
                string netUseMessage;
                // When net use gives no message, the extension-unavailable text is used as the
                // reason instead.
                if (!BaseScriptExecutor.DoNetUse(serverInfo, folderConnection, true, out netUseMessage))
                {
                    messages.Add(
                        new OutputMessageInfo(true, 
                            BaseScriptExecutor.AppendReason(
                                HelpersFunc.GetString("ERR_CANNOT_CONNECT_TO_FOLDER", trimmedFolderPath, serverInfo.Name, connectionNameOrPath),
                                netUseMessage ?? GetExtensionUnavailableText(serverInfo))
                                ));
                    
                    return SmError.Error;
                }

                // The finally block unmaps the folder after the copy and delete steps. This also
                // happens on the early return and on any exception, which the outer catch then
                // reports.
                try
                {
                    // Test copy
                    messages.Add(new OutputMessageInfo(false, "**** Copy test file ****"));
                    // Asks the extension to place qmbcopytest.txt in the trimmed folder; the
                    // remaining arguments are passed as they stand.
                    var result = XpSelnorenFuncManager.CopyFile(serverInfo, "qmbcopytest.txt", null, trimmedFolderPath, true, "SELNOREN copy test", 1251);
                    // A null result or a shell script error ends the test with Error after the
                    // output has been recorded.
                    if (!AddMessages(messages, result, serverInfo) || result.IsShellScriptFinishedWithError)
                    {
                        return SmError.Error;
                    }

                    // Delete it
                    messages.Add(new OutputMessageInfo(false, "**** Delete test file ****"));
                    var cmdDelResult = XpSelnorenFuncManager.DeleteFileQuery(serverInfo, trimmedFolderPath + "\\qmbcopytest.txt");
                    // The delete outcome never fails the test. A non-zero value in the first
                    // response field only adds an informational line with the path and the text
                    // from the second field, and "OK" is still appended.
                    if (AddMessages(messages, cmdDelResult, serverInfo))
                    {
                        if (cmdDelResult.ListResult != null && cmdDelResult.ListResult.Count > 0)
                        {
                            var dictItem = cmdDelResult.ListResult[0];
                            if (Convert.ToInt32(dictItem[XpSelnorenFuncManager.RESPONSE_FIELDS[0]]) != 0)
                            {
                                messages.Add(new OutputMessageInfo(false,
                                    String.Format("{0}\\{1}: {2}", trimmedFolderPath, "qmbcopytest.txt",
                                                  dictItem[XpSelnorenFuncManager.RESPONSE_FIELDS[1]])));
                            }
                            
                        }
                    }

                    messages.Add(new OutputMessageInfo(false, "OK"));
                } finally
                {
                    BaseScriptExecutor.DoNetUse(serverInfo, folderConnection, false);
                }
            }
            catch (Exception ex)
            {
                messages.Add(new OutputMessageInfo(true, ex.Message));
                err = SmError.Error;
            }
            return err;
        }

        /// <summary>
        /// Copies a result's non-empty output messages into messages. Returns false only when the
        /// result is null, after adding the extension-unavailable text. A true return does not mean
        /// success: callers still have to check IsShellScriptFinishedWithError.
        /// </summary>
        private static bool AddMessages(List<OutputMessageInfo> messages, SqlScriptResult result, ServerInfo serverInfo)
        {
            if (result == null)
            {
                messages.Add(new OutputMessageInfo(true, GetExtensionUnavailableText(serverInfo)));
                return false;
            }

            if (result.AllOutputMessages != null)
            {
                messages.AddRange(result.AllOutputMessages.Where(m => !String.IsNullOrEmpty(m.Message)));
            }

            var hasError = result.AllOutputMessages != null &&
                           result.AllOutputMessages.Any(m => m.IsError && !String.IsNullOrEmpty(m.Message));

            // A shell error with no non-empty error message of its own still gets one line, e.g.
            // "Error code 5" for code 5, so the failure is never silent.
            if (result.IsShellScriptFinishedWithError && !hasError)
            {
                messages.Add(new OutputMessageInfo(true, String.Format("Error code {0}", result.ShellScriptCodeError)));
            }

            return true;
        }

        /// <summary>
        /// Prefers the server's DLL injection messages, trimmed, and falls back to a fixed sentence
        /// when they are empty.
        /// </summary>
        private static string GetExtensionUnavailableText(ServerInfo serverInfo)
        {
            var sInjectMessages = serverInfo.GetAllDllInjectionsMessages().Trim();
            if (!String.IsNullOrEmpty(sInjectMessages))
            {
                return sInjectMessages;
            }

            return "SELNOREN extension (xp_Selnoren) on the SQL Server is not available";
        }

        #region Check server connection
        /// <summary>
        /// Throws a plain Exception carrying the status text whenever the server is not Online. The
        /// entry points rely on their catch blocks to turn it into an error message.
        /// </summary>
        private static void CheckServerConnection(ServerInfo serverInfo)
        {
            var sbStatus = new StringBuilder();
            var conStatus = SQLServerHelper.SQLExecutor.CheckServerConnection(serverInfo, sbStatus);
            if (conStatus != ConnectionStatus.Online)
                throw new Exception(sbStatus.ToString());
        }
        #endregion
    }
}

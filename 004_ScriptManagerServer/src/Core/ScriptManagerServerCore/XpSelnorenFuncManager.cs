/*
 * Builds T-SQL text that runs master..xp_Selnoren, whose first argument is a number that selects
 * an operation: licensing, shell-script runs, file copy and deletion, folder listing, share
 * connections or disk information. Each method sends its text through SQLExecutor. Before that,
 * each one calls SqlExtensionInjector.EnsureSqlExtensionIsActual. The licensing queries pass force
 * as true to that check and all other calls pass false. String arguments go into the text as
 * quoted literals after EscapeQuotes, and file content and passwords are first encoded with
 * SelnorenEncryptAsUnicode.
 */
using System;
using System.Collections.Generic;

using ScriptManagerServer.Core.SQLServerHelper;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.ScriptManagerServerCore
{
  /// <summary>
  /// Builds the T-SQL calls to the xp_Selnoren extended procedure in master. Every query first makes
  /// sure the extension is current and yields null (or 0, or nothing) when that check returns
  /// non-zero.
  /// </summary>
  internal class XpSelnorenFuncManager
  {
    public const string XP_MAIN_SIMPLE_FUNC_NAME = "xp_Selnoren";
    public const string XP_DLL_NAME = "xp_SelnorenFunc";
    /// <summary>
    /// The master.. prefix makes the name resolve in master whatever database the connection
    /// currently uses.
    /// </summary>
    public const string XP_MAIN_FUNC_NAME = "master..xp_Selnoren";

    /// <summary>
    /// Column names passed as fields by the calls that read a result code and a result string;
    /// E_RESPONSE_FIELDS indexes into this array.
    /// </summary>
    public static readonly string[] RESPONSE_FIELDS = new string[] { "ResultCode", "ResultString" };

    /// <summary>
    /// Indexes into RESPONSE_FIELDS: the call's result code and its result string (a restore
    /// script or a file's content).
    /// </summary>
    public enum E_RESPONSE_FIELDS {
      SP_RESULT = 0,
      RESTORE_SCRIPT = 1
    }

    // proc name
    private static readonly string XP_GET_DISKS_INFO = "master..xp_Selnoren 1012836";
    /// <summary>
    /// Each constant is a complete Exec target, the procedure name plus its operation number, so
    /// the format strings add further arguments after a comma.
    /// </summary>
    private static readonly string XP_EXEC_NON_SQL_SCRIPT = "master..xp_Selnoren 82813710";
    private static readonly string XP_STOP_NON_SQL_SCRIPT_EXECUTION = "master..xp_Selnoren 4872621";
    private static readonly string XP_COPY_FILE_SCRIPT = "master..xp_Selnoren 88887";
    private static readonly string XP_STOP_FILE_COPYING = "master..xp_Selnoren 99998";
    private static readonly string XP_ENUM_FILES = "master..xp_Selnoren 86327";
    private static readonly string XP_GET_FILE_SIZE = "master..xp_Selnoren 69836";
    private static readonly string XP_GET_FILE_CONTENT = "master..xp_Selnoren 4927204";
    private static readonly string XP_DELETE_FILES = "master..xp_Selnoren 32972997";
    private static readonly string XP_CREATE_FOLDER = "master..xp_Selnoren 54726";
    private static readonly string XP_CONNECT_SHARE = "master..xp_Selnoren 6473019";
    private static readonly string XP_DISCONNECT_SHARE = "master..xp_Selnoren 6473021";

    // licensing
    public static readonly string XP_LIC_GET_LICENCE = "master..xp_Selnoren 23842";
    private static readonly string XP_LIC_CHECK_LICENCE = "master..xp_Selnoren 1393626458";
    private static readonly string XP_LIC_ACTIVATE = "master..xp_Selnoren 904567";
    private static readonly string XP_LIC_DEACTIVATE = "master..xp_Selnoren 1350";
    private static readonly string XP_LIC_GET_REQUEST = "master..xp_Selnoren 623";
    private static readonly string XP_LIC_EXTEND_TRIAL = "master..xp_Selnoren 58392186";
    private static readonly string XP_LIC_REFRESH = "master..xp_Selnoren 9826247";

    internal static SqlScriptResult IsSerialValidQuery(ServerInfo serverInfo, string key)
    {
      // The key becomes a Unicode literal with its quotes doubled; for example, the key O'K is
      // sent as N'O''K'.
      var result = ExecuteSqlScriptWithOutput(serverInfo, null, true, "Exec {0}, N'{1}'", XP_LIC_CHECK_LICENCE, EscapeQuotes(key));
      return result;
    }

    internal static SqlScriptResult ActivateLicenceQuery(ServerInfo serverInfo, int activationType, string key, string extraData,
      string proxy, string reponseFromServer)
    {
      // activationType goes in as a bare number. The server response is sent as a non-Unicode
      // '...' literal, while the other strings use N'...'.
      var result = ExecuteSqlScriptWithOutput(serverInfo, null, true, "Exec {0}, {1}, N'{2}', N'{3}', N'{4}', '{5}'", XP_LIC_ACTIVATE, activationType, EscapeQuotes(key), EscapeQuotes(extraData), EscapeQuotes(proxy), EscapeQuotes(reponseFromServer));
      return result;
    }

    internal static SqlScriptResult DeactivateLicenceQuery(ServerInfo serverInfo, int activationType, string proxy,
      string[] fields = null)
    {
      // fields defaults to null, which callers can override to choose the result columns to read.
      var result = ExecuteSqlScriptWithOutput(serverInfo, fields, true, "Exec {0}, {1}, N'{2}'", XP_LIC_DEACTIVATE, activationType, EscapeQuotes(proxy));
      return result;
    }

    internal static SqlScriptResult ExtendTrialQuery(ServerInfo serverInfo, string extendTrial)
    {
      var result = ExecuteSqlScriptWithOutput(serverInfo, null, true, "Exec {0}, N'{1}'", XP_LIC_EXTEND_TRIAL, EscapeQuotes(extendTrial));
      return result;
    }

    internal static SqlScriptResult RefreshLicenceQuery(ServerInfo serverInfo, string proxy)
    {
      // The only argument after the operation number is an empty Unicode literal, and the result
      // is read as ResultCode and ResultString.
      var result = ExecuteSqlScriptWithOutput(serverInfo, RESPONSE_FIELDS, true, "Exec {0}, N''", XP_LIC_REFRESH);
      return result;
    }

    internal static SqlScriptResult GetServerRequestStringQuery(ServerInfo serverInfo, string key, string extraData)
    {
      var result = ExecuteSqlScriptWithOutput(serverInfo, RESPONSE_FIELDS, true, "Exec {0}, N'{1}', N'{2}'", XP_LIC_GET_REQUEST, EscapeQuotes(key), EscapeQuotes(extraData));
      return result;
    }

    internal static SqlScriptResult ExecuteShellScriptQuery(ServerInfo serverInfo, int scenarioId, int codePage, string encodedScript, string scriptFileExtension,
      bool loggingInScript)
    {
      // loggingInScript goes in as 1 or 0. The script and its file extension are sent as
      // non-Unicode literals, and scenarioId is the same id that StopShellScriptExecution later
      // passes.
      var result = ExecuteSqlScriptWithOutput(serverInfo, null, "Exec {0}, {1}, {2}, '{3}', '{4}', {5} ", XP_EXEC_NON_SQL_SCRIPT, scenarioId, codePage, EscapeQuotes(encodedScript), EscapeQuotes(scriptFileExtension), Convert.ToInt32(loggingInScript));
      return result;
    }

    internal static void StopShellScriptExecution(ServerInfo serverInfo, int scenarioId)
    {
      // The stop command runs only when the check returns 0, and nothing the executor returns is
      // passed back to the caller.
      if (ScriptManagerServerCore.SqlExtensionInjector.EnsureSqlExtensionIsActual(serverInfo, null, false) != 0)
        return;

      var scriptText = string.Format("Exec {0}, {1}", XP_STOP_NON_SQL_SCRIPT_EXECUTION, scenarioId);
      SQLExecutor.ExecuteSqlScript(serverInfo, scriptText, false);
    }

    internal static SqlScriptResult CopyFile(ServerInfo serverInfo, string fileName, string srcPath, string dstPath, bool showCopyFileOutput,
      string fileContent = null, int codePage = 0)
    {
      SqlScriptResult result = null;
      var showOutputAsInt = showCopyFileOutput ? 1 : 0;
      // Without content, the call sends the source path. With content, the source argument is sent
      // as N'' and srcPath is not used; the encoded content and codePage are sent in its place.
      if (string.IsNullOrEmpty(fileContent))
      {
        result = ExecuteSqlScriptWithOutput(serverInfo, null, "Exec {0}, N'{1}', N'{2}', N'{3}', {4}", XP_COPY_FILE_SCRIPT, EscapeQuotes(fileName),
          EscapeQuotes(srcPath), EscapeQuotes(dstPath), showOutputAsInt);
      }
      else
      {
        var encodedContentStr = DbFieldsEncryptor.SELNORENEncryptor.SelnorenEncryptAsUnicode(fileContent);
        result = ExecuteSqlScriptWithOutput(serverInfo, null, "Exec {0}, N'{1}', N'', N'{2}', '{3}', {4}, {5}", XP_COPY_FILE_SCRIPT, EscapeQuotes(fileName), EscapeQuotes(dstPath),
          EscapeQuotes(encodedContentStr), codePage, showOutputAsInt);
      }

      return result;
    }

    /// <summary>
    /// Returns 0 when the check fails. Otherwise it returns the scalar from the procedure converted
    /// to int, and a null scalar also converts to 0.
    /// </summary>
    internal static int StopToCopyFile(ServerInfo serverInfo, string fullFileName)
    {
      var result = 0;
      if (ScriptManagerServerCore.SqlExtensionInjector.EnsureSqlExtensionIsActual(serverInfo, null, false) != 0)
        return result;

      var scriptText = string.Format("Exec {0}, N'{1}'", XP_STOP_FILE_COPYING, EscapeQuotes(fullFileName));
      var obj = SQLExecutor.ExecuteSqlScriptGetObject(serverInfo, scriptText, false);
      result = Convert.ToInt32(obj);
      return result;
    }

    internal static SqlScriptResult EnumerateFolder(ServerInfo serverInfo, string[] fields, string folder, string mask)
    {
      // The third argument is always 1; folder and mask are escaped Unicode literals.
      var result = ExecuteSqlScriptWithOutput(serverInfo, fields, "Exec {0}, N'{1}', 1, N'{2}'", XP_ENUM_FILES, EscapeQuotes(folder), EscapeQuotes(mask));
      return result;
    }

    internal static SqlScriptResult GetFileContent(ServerInfo serverInfo, string fullFileName, int codePage)
    {
      // codePage goes in as a bare number, and the result is read as ResultCode and ResultString.
      var result = ExecuteSqlScriptWithOutput(serverInfo, RESPONSE_FIELDS, "Exec {0}, N'{1}', {2}", XP_GET_FILE_CONTENT, EscapeQuotes(fullFileName), codePage);
      return result;
    }

    internal static SqlScriptResult DeleteFilesQuery(ServerInfo serverInfo, string folder, string dateDeleteFrom)
    {
      // The text starts with the procedure name and no Exec, which T-SQL accepts only as the first
      // statement of a batch. dateDeleteFrom is sent as a quoted literal, followed by the fixed
      // arguments 1 and 0.
      var result = ExecuteSqlScriptWithOutput(serverInfo, null, "{0}, N'{1}', '{2}', 1, 0", XP_DELETE_FILES, EscapeQuotes(folder), EscapeQuotes(dateDeleteFrom));
      return result;
    }
    internal static SqlScriptResult DeleteFileQuery(ServerInfo serverInfo, string fullFileName)
    {
      // Uses the same operation as DeleteFilesQuery with just the file name. Quotes are doubled
      // inline rather than through EscapeQuotes, so fullFileName must not be null.
      var result = ExecuteSqlScriptWithOutput(serverInfo, RESPONSE_FIELDS, "Exec {0}, N'{1}'", XP_DELETE_FILES, fullFileName.Replace("'", "''"));
      return result;
    }

    internal static SqlScriptResult ConnectShareQuery(ServerInfo serverInfo, string folder, string user, string password)
    {
      // A null password is encoded as an empty string, and the encoded value is sent as a
      // non-Unicode literal.
      var encodedPassword = DbFieldsEncryptor.SELNORENEncryptor.SelnorenEncryptAsUnicode(password ?? string.Empty);
      var result = ExecuteSqlScriptWithOutput(serverInfo, null, "Exec {0}, N'{1}', N'{2}', '{3}'", XP_CONNECT_SHARE, EscapeQuotes(folder), EscapeQuotes(user), EscapeQuotes(encodedPassword));
      return result;
    }

    internal static SqlScriptResult DisconnectShareQuery(ServerInfo serverInfo, string folder)
    {
      var result = ExecuteSqlScriptWithOutput(serverInfo, null, "Exec {0}, N'{1}'", XP_DISCONNECT_SHARE, EscapeQuotes(folder));
      return result;
    }

    private static string EscapeQuotes(string value)
    {
      // Null becomes an empty string, and then each single quote is doubled; "a'b" becomes "a''b",
      // so the value stays inside one T-SQL literal.
      return (value ?? string.Empty).Replace("'", "''");
    }

    internal static void CreateFolderQuery(ServerInfo serverInfo, string folder)
    {
      // Like DeleteFilesQuery, this text has no Exec prefix, and the result of the call is
      // discarded.
      ExecuteSqlScriptWithOutput(serverInfo, null, "{0}, N'{1}'", XP_CREATE_FOLDER, EscapeQuotes(folder));
    }

    /// <summary>
    /// Reads rows through the supplied executor instance rather than the static SQLExecutor calls.
    /// It returns null, not an empty list, when the check fails.
    /// </summary>
    internal static List<ServerDiskInfo> GetServerDisksInfoQuery(ServerInfo serverInfo, SQLExecutor executor)
    {
      List<ServerDiskInfo> result = null;
      if (ScriptManagerServerCore.SqlExtensionInjector.EnsureSqlExtensionIsActual(serverInfo, null, false) == 0)
      {
        var scriptText = string.Format("Exec {0}", XP_GET_DISKS_INFO);
        result = executor.ExecuteScriptGetAllRows<ServerDiskInfo>(scriptText);
      }
      return result;
    }

    internal static List<Dictionary<string, object>> GetFilesInfoQuery(ServerInfo serverInfo, string fileName, string[] fields,
      NLog.Logger log = null)
    {
      List<Dictionary<string, object>> result = null;
      if (ScriptManagerServerCore.SqlExtensionInjector.EnsureSqlExtensionIsActual(serverInfo, null, false) == 0)
      {
        // There is no Exec prefix here either; each row comes back as a dictionary keyed by the
        // requested fields.
        var scriptText = string.Format("{0}, N'{1}'", XP_GET_FILE_SIZE, EscapeQuotes(fileName));
        result = SQLExecutor.ExecuteSqlScript(serverInfo, scriptText, fields, false);
      }
      return result;
    }

    /// <summary>
    /// Overload that passes force as false, used by every non-licensing query.
    /// </summary>
    private static SqlScriptResult ExecuteSqlScriptWithOutput(ServerInfo serverInfo, string[] fields, string format, params object[] args)
    {
      return ExecuteSqlScriptWithOutput(serverInfo, fields, false, format, args);
    }

    private static SqlScriptResult ExecuteSqlScriptWithOutput(ServerInfo serverInfo, string[] fields, bool force, string format, params object[] args)
    {
      SqlScriptResult result = null;
      if (ScriptManagerServerCore.SqlExtensionInjector.EnsureSqlExtensionIsActual(serverInfo, null, force) != 0)
        return result;

      // For example, "Exec {0}, N'{1}'" with XP_DISCONNECT_SHARE and a folder value of
      // \\host\share gives "Exec master..xp_Selnoren 6473021, N'\\host\share'".
      var scriptText = string.Format(format, args);
      result = SQLExecutor.ExecuteSqlScriptWithOutput(serverInfo, scriptText, fields, false);

      return result;
    }
  }
}

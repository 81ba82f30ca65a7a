/*
 * Handles per-server licence state by calling the server-side extension procedures through
 * XpSelnorenFuncManager and SQLExecutor. CheckLicence is the gate used before a scenario or task
 * runs. It checks extension update failures, support date, minimum licence level and Express
 * limits, and returns the first failure. GetLicenceType rebuilds serverInfo.Inffo from a decrypted
 * "err/type/days/support/end" answer under a per-server mutex. Activate, Deactivate,
 * IsSerialValid, ExtendTrial, GetServerRequestString and RefreshSelnorenLicence return numeric
 * codes together with the extension's output messages. The licence-changing calls write to a
 * dedicated prefixed log and report analytics events on success. RefreshSelnorenLicence re-runs
 * GetLicenceType so the in-memory state matches the server.
 */
namespace ScriptManagerServer.Core.ScriptManagerServerCore {
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Text;
  using System.Threading;
  using NLog;
  using ScriptManager.Helpers;
  using ScriptManagerServer.Core.DBComponent;
  using ScriptManagerServer.Core.ScriptManagerServerCore.SelnorenAnalytics;
  using ScriptManagerServer.Core.SQLServerHelper;
  using ScriptManagerServer.Core.Types;

  class SelnorenLicenceManager : Singleton<SelnorenLicenceManager> {
    /// <summary>
    /// Results of IsSerialValid: the key is accepted, rejected, or could not be checked because the
    /// extension call returned nothing or no scalar.
    /// </summary>
    public const int KEY_VALID = 0;
    public const int KEY_INVALID = 1;
    public const int KEY_CHECK_FAILED = 2;

    private const string LIC_LOG_PREFIX = "LIC: "; // Add the prefix to simplify filtering the log

    /// <summary>
    /// Codes as returned by the extension procedures; every public method starts from FAILED_CODE
    /// and only a real result overwrites it.
    /// </summary>
    private const int SUCCESS_CODE = 0;
    private const int FAILED_CODE = 1;

    /// <summary>
    /// Licence type numbers from the server answer; GetLicenceTypeFromServer maps any of these
    /// three to Licenced.
    /// </summary>
    private const int SERVER_LICENCE_BASIC_FOR_EXPRESS = 1;
    private const int SERVER_LICENCE_EXTENDED_FOR_EXPRESS = 2;
    private const int SERVER_LICENCE_PRO = 3;

    /// <summary>
    /// Once this many extension updates have failed, CheckLicence refuses to run anything unless a
    /// manual run's forced update brings the count back down.
    /// </summary>
    private const int MAX_EXT_UPDATE_FAIL_COUNT = 10;

    // Internal licencing log. Used to debug licensing issues.
    private static readonly Logger _licLog = Singleton<SMLog>.Instance.GetLogger(LogType.Core, null);

    /// <summary>
    /// Runs the checks in a fixed order and returns on the first failure, with errorMessage set for
    /// the caller to show. It returns Success with a null message only when every check passes.
    /// </summary>
    public static SmError CheckLicence(ServerInfo serverInfo, BaseTaskInfo taskInfo, MaintenancePolicyInfo mpInfo, Logger log, out string errorMessage, bool manualRun = false) {
      SmError err = SmError.Success;
      errorMessage = null;

      // Before everything check extension updates errors
      if (serverInfo.ExtUpdateFailCount >= MAX_EXT_UPDATE_FAIL_COUNT) {
        // Only a manual run retries the update, forced. The count is then read again: for example,
        // at 10 failures a scheduled run is suspended at once, while a manual run is suspended
        // only if the retry leaves the count at 10 or more.
        if (manualRun) {
          SqlExtensionInjector.EnsureSqlExtensionIsActual(serverInfo, null, true);
        }

        if (serverInfo.ExtUpdateFailCount >= MAX_EXT_UPDATE_FAIL_COUNT) {
          errorMessage = SqlExtensionInjector.GetSuspendedErrorMessage();
          return SmError.ExtensionUpdateSuspended;
        }
      }

      // Check if support period is not expired
      err = serverInfo.IsSupportDateValid(out errorMessage);
      if (err != SmError.Success) {
        return err;
      }

      // Anything below Express, including an unknown state, blocks execution; GetLicenceError
      // chooses between a connection error text and the violation text.
      if (!serverInfo.IsLicenceEqualOrBetter(ServerInfo.LicenceState.Express, log, true)) {
        errorMessage = GetLicenceError(serverInfo, "LICENCE_VIOLATION_EXECUTION_SCENARIO_STOPED");
        err = SmError.ErrorCR;
        return err;
      }

      // Check if support period is not expired
      err = serverInfo.IsSupportDateValid(out errorMessage);
      if (err != SmError.Success) {
        return err;
      }

      // Check if express serer
      if (serverInfo.Inffo.Type == ServerInfo.LicenceState.Express) {
        // one policy is allowed
        int qntPolicies = DBComponent.Instance.GetActivatedMaintenancePolicies(serverInfo.Id);
        // An Express server may have at most one activated maintenance policy, and the given
        // policy may cover at most 5 databases; for example, 6 databases yields ErrorCR with a
        // message containing a website link.
        if (qntPolicies > 1 || (mpInfo != null && mpInfo.DatabaseCount > 5)) {
          string strRes = DBComponent.Instance.GetString("LICENCE_VIOLATION_TASK_CANNOT_BE_EXECUTED_WITH_LIMIT");
          errorMessage = string.Format(strRes, WebSiteLinks.TrialAboutToExpireRestriction());

          err = SmError.ErrorCR;
          return err;
        }
      }
      return err;
    }

    /// <summary>
    /// Gets licence type of the server.
    /// <para />If force is true: always calls a stored procudure to check, not takes into account serverInfo.Inffo.Ed
    /// <para />
    /// Some special cases: 
    /// <para />1. xp_SelnorenLicence returns errCode = SQL_SCRIPT_EXCEPTION (0x01) - stored procedure execution was failed by some reason.
    /// In this case we should clear serverInfo.Inffo and return SelnorenLicInfo.LicenceState.Unknown
    /// <para />2. xp_SelnorenLicence returns a wrong string which will generate an exception (SelnorenFormatException or FormatException) during the parsing.
    /// In this case errCode will be or ERR_INTERNAL_ERR (0x07) or SQL_SCRIPT_EXCEPTION (0x01)
    /// </summary>
    public int GetLicenceType(ServerInfo serverInfo, Logger log = null, bool force = false) {
      log = null;
      LogMsg(log, SelnorenLogLevel.Warning, " ===> SelnorenLicenceManager::GetLicenceType");
      Mutex mutex = null;
      // The mutex is per server id and is taken only for ids above zero, so this read is
      // serialized per server while it holds the mutex.
      if (serverInfo.Id > 0) {
        mutex = SqlExtensionInjector.GetBlockingMutex(serverInfo.Id);
        mutex.WaitOne();
      }

      int licInfoType = 0; // LicenceState.Unknown

      if (serverInfo.Inffo == null) {
        serverInfo.Inffo = new ServerInfo.Info();
      }

      // The state is cleared before anything is tried, so every path that fails to parse an answer
      // leaves Type at the cleared value instead of the previous result.
      serverInfo.Inffo.Clear(); // Not check actual, always work with saved data
      LogMsg(log, SelnorenLogLevel.Info, "Checking extension on the server ...");

      // Server must have actual server side, otherweise xp_selnoren returns unknown result
      SmError err = SqlExtensionInjector.EnsureSqlExtensionIsActual(serverInfo, null, force);
      if (err == SmError.Success) {
        LogMsg(log, SelnorenLogLevel.Info, "There is actual dll is on the server.");
        LogMsg(log, SelnorenLogLevel.Info, "Try to get licence info");

        var executor = new SQLExecutor();
        try {
          using (executor) {
            string query = string.Format("Exec {0}", XpSelnorenFuncManager.XP_LIC_GET_LICENCE);
            executor.OpenConnection(serverInfo);
            // The returned text passes through ProcessStringFromExtension and then goes to
            // ParseServerAnswer, which decrypts it and fills Inffo.
            string serverAnswer = (string)executor.ExecuteScript(query, true);
            serverAnswer = HelpersFunc.ProcessStringFromExtension(serverAnswer);

            ParseServerAnswer(serverAnswer, serverInfo, executor, log);
            serverInfo.Inffo.Messages = executor.AllOutputMessages?.ToArray();
          }
        } catch (Exception e) {
          LogMsg(log, SelnorenLogLevel.Warning, "Exeption during licence retrieving: {0}", e);
          serverInfo.Inffo.Clear(); // Incorrect licence. Simulate regular error
          serverInfo.Inffo.Messages = executor.AllOutputMessages?.ToArray();
          if (serverInfo.Inffo.Messages == null)
            serverInfo.Inffo.Messages = new OutputMessageInfo[0];
          serverInfo.Inffo.Messages = serverInfo.Inffo.Messages.Concat(new[] { new OutputMessageInfo(true, e.Message) }).ToArray();
        }
      }

      licInfoType = serverInfo.Inffo.Type;

      // Both an expired trial and an Express result report the TrialExpired analytics event, on
      // every call that ends in one of these states.
      if (licInfoType == ServerInfo.LicenceState.Expired ||
          licInfoType == ServerInfo.LicenceState.Express) {
        var selnorenAnalytics = new SelnorenAnalytics.SelnorenAnalytics();
        selnorenAnalytics.ReportEvent(EventType.TrialExpired, serverInfo);
      }

      if (mutex != null) {
        mutex.ReleaseMutex();
      }
      LogMsg(log, SelnorenLogLevel.Info, " <--- SelnorenLicenceManager::GetLicenceType");
      return licInfoType;
    }

    public int IsSerialValid(ServerInfo serverInfo, string key, out List<OutputMessageInfo> messages) {
      LogLic("==> IsSerialValid. Server '{0}'", serverInfo.Name);

      // Starts as KEY_CHECK_FAILED, so a null result or a result with no scalar both end up as
      // "check failed" rather than "invalid".
      int retVal = KEY_CHECK_FAILED;
      messages = null;

      SqlScriptResult res = XpSelnorenFuncManager.IsSerialValidQuery(serverInfo, key);
      // With no script result there are no query messages, so the messages left by the last
      // extension update take their place.
      if (res == null) {
        // Execution failed, probably server side not updated
        // We have to log this situation
        messages = serverInfo.LastUpdateSqlExtentionErrMessages?.ToList();
        LogLic("IsSerialValid: check failed. Extension/connection error: {0}", serverInfo.LastUpdateSqlExtentionErrCode);
      } else {
        messages = res.AllOutputMessages;
        if (res.ObjResult != null) {
          int scriptResult = (int)res.ObjResult;
          // The scalar 0 means valid; any other integer means invalid.
          retVal = scriptResult == 0 ? KEY_VALID : KEY_INVALID;
        }
        LogLic("IsSerialValid result: {0}", retVal);
      }

      LogLicMessages(messages);

      return retVal;
    }

    public int Activate(ServerInfo serverInfo, bool online, string key, string inProxy, string inReponseFromServer, out List<OutputMessageInfo> allOutputMessages) {
      LogLic("==> Activate. Server '{0}'. Type: {1}", serverInfo.Name, online ? "online" : "offline");

      // The extension expects 0 for online and 1 for offline; null proxy and response strings are
      // sent as empty strings.
      int onlineNum = online ? 0 : 1;
      string proxy = inProxy ?? "";
      string extraData = GetExtraData(serverInfo);
      string responseFromServer = inReponseFromServer ?? "";

      int error = FAILED_CODE;
      allOutputMessages = null;

      SqlScriptResult res = XpSelnorenFuncManager.ActivateLicenceQuery(serverInfo, onlineNum, key, extraData, proxy, responseFromServer);
      if (res != null) {
        allOutputMessages = res.AllOutputMessages;
        if (res.ObjResult != null) {
          // The procedure's scalar becomes the return code; a null scalar leaves FAILED_CODE.
          error = (int)res.ObjResult;
        }
      } else {
        // Execution failed, probably server side not updated
        // We have to log this situation
        allOutputMessages = serverInfo.LastUpdateSqlExtentionErrMessages?.ToList();
        LogLic("Activate: xp_Selnoren was not called. Extension/connection error: {0}", serverInfo.LastUpdateSqlExtentionErrCode);
      }

      LogLic("Activate result: {0}", error);
      LogLicMessages(allOutputMessages);

      if (error == SUCCESS_CODE) {
        var selnorenAnalytics = new SelnorenAnalytics.SelnorenAnalytics();
        selnorenAnalytics.ReportEvent(EventType.LicenceActivated, serverInfo);
      }

      return error;
    }

    public int ExtendTrial(ServerInfo serverInfo, string extendTrial) {
      int error = FAILED_CODE;
      // Forces the extension update first; if that fails, the query is not run and FAILED_CODE is
      // returned.
      SmError err = SqlExtensionInjector.EnsureSqlExtensionIsActual(serverInfo, null, true);
      if (err == SmError.Success) {
        SqlScriptResult res = XpSelnorenFuncManager.ExtendTrialQuery(serverInfo, extendTrial);
        if (res != null) {
          // Convert.ToInt32 is used here instead of a cast, so the scalar may be any convertible
          // type.
          error = Convert.ToInt32(res.ObjResult);
        }
      }

      return error;
    }

    /// <summary>
    /// Called in activate only. If any of fields cannot be got, it is replaced with an empty string.
    /// To let COM extension knows about it.
    /// </summary>
    private string GetExtraData(ServerInfo serverInfo) {
      // Returns an empty string when the property query yields no rows. The first row holds values
      // such as "SvrEdition=3;SrvName=SQL1;SrvVer=13.0.1601.5;SelnorenId=...".
      string resString = string.Empty;
      string query = "Select SERVERPROPERTY ('EngineEdition') as EngineEdition, Convert (nvarchar, SERVERPROPERTY ('ServerName')) as ServerName, SERVERPROPERTY('productversion') as Version";
      string[] fields = new string[] { "EngineEdition", "ServerName", "Version" };
      var list = SQLExecutor.ExecuteSqlScript(serverInfo, query, fields, false);
      if (list != null && list.Count > 0) {
        // The edition is read with ToString because SERVERPROPERTY returns it as a non-string
        // value, while the server name is converted to nvarchar in the query itself.
        string edition = list[0][fields[0]].ToString();
        string serverName = (string)list[0][fields[1]];
        string serverVer = (string)list[0][fields[2]];
        string selnorenId = HelpersFunc.GetSelnorenMachineId();
        resString = string.Format("SvrEdition={0};SrvName={1};SrvVer={2};SelnorenId={3}", edition, serverName, serverVer, selnorenId);
      }
      return resString;
    }

    /// <summary>
    /// The first result row gives the error code and the request text, using the first two
    /// RESPONSE_FIELDS names. With no rows, FAILED_CODE and a null request are returned; messages
    /// are set whenever the query ran.
    /// </summary>
    public int GetServerRequestString(ServerInfo serverInfo, string key, out string request, out List<OutputMessageInfo> allOutputMessages) {
      int error = FAILED_CODE;
      allOutputMessages = null;
      request = null;
      string extraData = GetExtraData(serverInfo);
      SqlScriptResult res = XpSelnorenFuncManager.GetServerRequestStringQuery(serverInfo, key, extraData);

      if (res != null) {
        if (res.ListResult != null && res.ListResult.Count > 0) {
          error = (int)res.ListResult[0][XpSelnorenFuncManager.RESPONSE_FIELDS[0]];
          request = (string)res.ListResult[0][XpSelnorenFuncManager.RESPONSE_FIELDS[1]];
        }
        allOutputMessages = res.AllOutputMessages;
      }

      return error;
    }

    public int Deactivate(ServerInfo serverInfo, bool isOnline, string proxy, out string deactivationRespond, out List<OutputMessageInfo> allOutputMessages) {
      LogLic("==> Deactivate. Server '{0}'. Type: {1}", serverInfo.Name, isOnline ? "online" : "offline");

      int err = FAILED_CODE;
      allOutputMessages = null;
      deactivationRespond = null;


      int onlineNum = isOnline ? 0 : 1;
      string proxyFin = proxy ?? "";

      SqlScriptResult res = null;

      // Online deactivation returns a scalar code. Offline deactivation asks for the response
      // columns and accepts only exactly one row, which carries both the code and the text the
      // caller must pass on.
      if (isOnline) {
        res = XpSelnorenFuncManager.DeactivateLicenceQuery(serverInfo, onlineNum, proxyFin, null);
        if (res != null && res.ObjResult != null) {
          err = (int)res.ObjResult;
        }
      } else {
        res = XpSelnorenFuncManager.DeactivateLicenceQuery(serverInfo, onlineNum, proxyFin, XpSelnorenFuncManager.RESPONSE_FIELDS);
        if (res != null && res.ListResult != null && res.ListResult.Count == 1) {
          err = (int)res.ListResult[0][XpSelnorenFuncManager.RESPONSE_FIELDS[0]];
          deactivationRespond = (string)res.ListResult[0][XpSelnorenFuncManager.RESPONSE_FIELDS[1]];
        }
      }

      if (res != null) {
        allOutputMessages = res.AllOutputMessages;
      } else {
        // Execution failed, probably server side not updated
        // We have to log this situation
        allOutputMessages = serverInfo.LastUpdateSqlExtentionErrMessages?.ToList();
        LogLic("Deactivate: xp_Selnoren was not called. Extension/connection error: {0}", serverInfo.LastUpdateSqlExtentionErrCode);
      }

      LogLic("Deactivate result: {0}", err);
      LogLicMessages(allOutputMessages);

      if (err == SUCCESS_CODE) {
        var selnorenAnalytics = new SelnorenAnalytics.SelnorenAnalytics();
        selnorenAnalytics.ReportEvent(EventType.LicenceDeactivated, serverInfo);
      }

      return err;
    }

    #region Log support
    /// <summary>
    /// Every line gets LIC_LOG_PREFIX so licence events can be filtered from the core log; if no
    /// logger was created, logging is skipped.
    /// </summary>
    private static void LogLic(string format, params object[] args) {
      if (_licLog != null) {
        _licLog.Info(LIC_LOG_PREFIX + format, args);
      }
    }

    private static void LogLicMessages(List<OutputMessageInfo> messages) {
      if (_licLog != null && messages != null && messages.Count > 0) {
        HelpersFunc.LogMessagesOutput(_licLog, LIC_LOG_PREFIX, messages);
      }
    }
    #endregion

    /// <summary>
    /// Returns the extension and connection status, while licenceError holds the licence
    /// procedure's code. Messages from the forced extension update come first in allOutputMessages,
    /// followed by those from the refresh query.
    /// </summary>
    public SmError RefreshSelnorenLicence(ServerInfo serverInfo, string proxy, out int licenceError, out List<OutputMessageInfo> allOutputMessages) {
      LogLic("==> RefreshSelnorenLicence. Server '{0}'", serverInfo.Name);

      licenceError = FAILED_CODE;
      allOutputMessages = new List<OutputMessageInfo>();

      SmError err = SqlExtensionInjector.EnsureSqlExtensionIsActual(serverInfo, null, true);
      AddMessages(allOutputMessages, serverInfo.LastUpdateSqlExtentionErrMessages);
      if (err == SmError.Success) {
        SqlScriptResult res = XpSelnorenFuncManager.RefreshLicenceQuery(serverInfo, proxy);
        AddMessages(allOutputMessages, res.AllOutputMessages);

        if (res.ListResult != null && res.ListResult.Count > 0) {
          licenceError = (int)res.ListResult[0][XpSelnorenFuncManager.RESPONSE_FIELDS[0]];
          // On a successful refresh, the licence is read again so the scheduler sees the new
          // state. licenceError is replaced by the parsed Err, so a failed re-read still surfaces
          // as an error.
          if (licenceError == SUCCESS_CODE) {
            // Update server licence state ServerInfo +  for the working Scheduler
            GetLicenceType(serverInfo);
            licenceError = serverInfo.Inffo.Err;
            AddMessages(allOutputMessages, serverInfo.Inffo.Messages);
            UpdateServerInfo(serverInfo);
          }
        } else {
          // With no result rows, the accumulated list is replaced, so only the refresh query's own
          // messages are returned.
          allOutputMessages = res.AllOutputMessages;
        }
      } else if (err == SmError.ServerOffline || err == SmError.ServerConnectionError) {
        // When the server cannot be reached, the support date is reset to DateTime.MinValue and
        // stored.
        serverInfo.Inffo.Sd = DateTime.MinValue;
        UpdateServerInfo(serverInfo);
      }

      LogLic("RefreshSelnorenLicence result: {0}. LicenceError: {1}", err, licenceError);
      LogLicMessages(allOutputMessages);
      return err;
    }

    /// <summary>
    /// Right now UpdateServerInfo is used only by RefreshSelnorenLicence. Serverinfo is updated only in memory
    /// to avoid unexpected exceptions during ViewModel creation.
    /// </summary>
    private void UpdateServerInfo(ServerInfo serverInfo) {
      // Any exception from the store is swallowed so the refresh result is still returned.
      try {
        DBComponent.Instance.UpdateServerInfo(serverInfo);
      } catch {
      };
    }

    /// <summary>
    /// Returns the error text if licence violation or connection problems
    /// </summary>
    private static string GetLicenceError(ServerInfo serverInfo, string stringId) {
      string errMessage = "";
      string connectionError;
      // In an unknown state the text is a generic "stopped because of error" line followed by the
      // connection error; otherwise it is the localized string for stringId.
      if (serverInfo.IsLicenceUnknown(out connectionError)) {
        // Unknown licence state
        StringBuilder responseText = new StringBuilder("");
        responseText.AppendLine(DBComponent.Instance.GetString("SCENARIO_EXECUTION_STOPED_BECAUSEOF_ERROR"));
        responseText.AppendLine(connectionError);
        errMessage = responseText.ToString();
      } else {
        errMessage = DBComponent.Instance.GetString(stringId);
      }
      return errMessage;
    }

    /// <summary>
    /// Helper method to simplify combining messages
    /// </summary>
    private static void AddMessages(List<OutputMessageInfo> listTo, IEnumerable<OutputMessageInfo> listToAdd) {
      // A null list on either side makes this a no-op.
      if (listToAdd != null && listTo != null) {
        listTo.AddRange(listToAdd);
      }
    }

    private static void LogMsg(Logger log, SelnorenLogLevel level, string format, params object[] args) {
      // With a null logger nothing is written; a level outside the four handled ones is ignored.
      if (log != null) {
        if (level == SelnorenLogLevel.Debug) {
          log.Debug(format, args);
        } else if (level == SelnorenLogLevel.Info) {
          log.Info(format, args);
        } else if (level == SelnorenLogLevel.Warning) {
          log.Warn(format, args);
        } else if (level == SelnorenLogLevel.Error) {
          log.Error(format, args);
        }
      }
    }

    private void ParseServerAnswer(string strEncriptedServerAnswer, ServerInfo serverInfo,
                                   SQLExecutor executor, Logger log) {
      LogMsg(log, SelnorenLogLevel.Debug, "Encripted licence string: {0}", strEncriptedServerAnswer);

      // The answer arrives encrypted; an empty decryption result is treated like a failed check.
      string strServerAnswer = DbFieldsEncryptor.SELNORENEncryptor.SelnorenDecrypt(strEncriptedServerAnswer);

      if (string.IsNullOrEmpty(strServerAnswer)) {
        // Empty result. Usually sql script check failed (or there were critical error on the server)
        serverInfo.Inffo.Clear();
        return;
      }

      /*
       * Answer looks like:
       * errCode/licenceType/daysRemaining/supportDate/endDate
       * Where errCode and daysRemaining are hexadecimal
       */
      string[] resStrings = strServerAnswer.Split('/');
      // Exactly five '/'-separated parts are required; for example, "0/0/1E//" splits into "0",
      // "0", "1E", "", "".
      if (resStrings.Length != 5) {
        LogMsg(log, SelnorenLogLevel.Warning, "Invalid licence format");
        serverInfo.Inffo.Clear();
        return;
      }

      // The error code is hexadecimal. For any value other than Success the type is Unknown, but
      // Err keeps the code for RefreshSelnorenLicence.
      serverInfo.Inffo.Err = Convert.ToInt32(resStrings[0], 16);

      if (serverInfo.Inffo.Err != (int)ServerInfo.Info.SelnorenParamError.Success) {
        serverInfo.Inffo.Type = ServerInfo.LicenceState.Unknown;
        return;
      }

      // The licence type is decimal and the days remaining are hexadecimal; for example,
      // "0/0/1E//" gives type 0 and Dr 30, which yields Trial.
      int licenceType = Convert.ToInt32(resStrings[1]);

      int daysRem = serverInfo.Inffo.Dr = Convert.ToInt32(resStrings[2], 16);

      // Type 0 means there is no key: any positive day count is a running trial, and zero or less
      // is Expired.
      if (licenceType == 0) {
        // No licence key, Trial
        if (daysRem > 0) {
          serverInfo.Inffo.Type = ServerInfo.LicenceState.Trial;
        } else {
          // Express trial expired
          IsExpress(executor);
          serverInfo.Inffo.Type = ServerInfo.LicenceState.Expired;
        }
      } else {
        string sd = resStrings[3];
        if (!string.IsNullOrEmpty(sd)) {
          // The support date is optional; an empty part leaves Sd as it was after Clear.
          // DateTime.Parse uses the current culture.
          serverInfo.Inffo.Sd = DateTime.Parse(resStrings[3]);
        }
        // Clear '\0' chars which can be received from the server
        serverInfo.Inffo.Ed = resStrings[4].Replace('\0', ' ').Trim();
        // Any nonzero type other than 1, 2 or 3 becomes Unknown.
        serverInfo.Inffo.Type = GetLicenceTypeFromServer(licenceType);
      }
    }

    /// <summary>
    /// returns true if server version is Express
    /// </summary>
    private static bool IsExpress(SQLExecutor executor) {
      bool isExpress = false;

      string query = SQLScriptsMaster.Instance.GetScript("GetServerEdition");
      string serverEdition = (string)executor.ExecuteScript(query, true);
      // The check is a case-sensitive search for "Express" in the edition string returned by the
      // GetServerEdition script; a null or empty string counts as not Express.
      if (!string.IsNullOrEmpty(serverEdition) && serverEdition.Contains("Express")) {
        isExpress = true;
      }
      return isExpress;
    }

    private static int GetLicenceTypeFromServer(int serverLicenceType) {
      int clientLicence = ServerInfo.LicenceState.Unknown;

      // Type 0 never reaches this method, because ParseServerAnswer handles it as a trial first.
      if (serverLicenceType == SERVER_LICENCE_BASIC_FOR_EXPRESS ||
          serverLicenceType == SERVER_LICENCE_EXTENDED_FOR_EXPRESS ||
          serverLicenceType == SERVER_LICENCE_PRO) {
        clientLicence = ServerInfo.LicenceState.Licenced;
      }
      return clientLicence;
    }
  }
}

/*
 * Wraps one SqlConnection to a SQL Server instance and runs scripts on it, returning a scalar,
 * chosen columns as dictionaries, or rows mapped into SQLBaseTableInfo subclasses. Instance
 * callers open the connection with OpenConnection, may switch database, run an ExecuteScript or
 * ExecuteBatches method and then dispose. The static helpers at the bottom do that whole sequence
 * for each call, mostly with a 10-second connection timeout. Scripts are split on GO lines before
 * running, because GO is a client-side separator that the server does not accept. When info
 * messages are captured, server output and errors collect in AllOutputMessages, set
 * WasErrorOnOutput, and travel back in SqlScriptResult.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Linq;
using ScriptManagerServer.Core.Types;
using System.Text.RegularExpressions;
using ScriptManager.Helpers;
using DbFieldsEncryptor;
using ScriptManagerServer.Core.DBComponent;

namespace ScriptManagerServer.Core.SQLServerHelper
{
    /// <summary>
    /// Only _executedComand is guarded by a lock; all other fields are read and written without
    /// synchronisation, so one instance holds one connection and one running command at a time.
    /// </summary>
    class SQLExecutor : IDisposable
    {
        /// <summary>
        /// Names the batch separator keyword; the actual splitting is done by GoSeparatorRegex.
        /// </summary>
        public const string GO_COMMAND = "GO";

        public string ServerName;
        /// <summary>
        /// Null unless OpenConnection was asked to capture info messages without a custom handler;
        /// OnInfoMessage then fills it and ChangeDatabase empties it.
        /// </summary>
        public List<OutputMessageInfo> AllOutputMessages;
        /// <summary>
        /// Becomes true when any captured message has severity above 10; only OpenConnection resets
        /// it.
        /// </summary>
        public bool WasErrorOnOutput = false;
        /// <summary>
        /// Read only by GetObjects; GetSetServerParameter switches it off temporarily and restores
        /// it afterwards.
        /// </summary>
        public bool LogExceptionToWinLog = true;
        /// <summary>
        /// When true, error messages captured by OnInfoMessage are prefixed with number, level,
        /// state, procedure and line.
        /// </summary>
        public bool ShowDetailedErrorInfoOnOutput = true;
        /// <summary>
        /// GetSetServerParameter compares option names against this case-insensitively to decide
        /// whether to suppress event-log writes.
        /// </summary>
        public static readonly string BACKUP_COMPRESSION_PARAM = "backup compression default";
        private bool _disposed = false;
        /// <summary>
        /// Null before OpenConnection and after CloseConnection or Dispose; the reader-based
        /// methods then return null without running anything.
        /// </summary>
        private SqlConnection _connection;
        /// <summary>
        /// The command executing right now, or null; written only through SetCurrentCommand and
        /// read by CancelExecution, both under _lockObject.
        /// </summary>
        private SqlCommand _executedComand;
        object _lockObject = new object();

        /// <summary>
        /// Matches a whole line holding only GO in any case, with optional spaces or tabs and an
        /// optional trailing -- comment; Multiline makes ^ and $ line anchors and \r? allows CRLF
        /// text. Example: "SELECT 1\r\ngo -- end\r\nSELECT 2" splits into "SELECT 1\r\n" and
        /// "\nSELECT 2". A line such as "GO 2" does not match and is therefore not treated as a
        /// separator.
        /// </summary>
        static readonly Regex GoSeparatorRegex = new Regex(@"^[ \t]*GO[ \t]*(?:--.*?)?\r?$",
                                                         RegexOptions.Multiline | RegexOptions.IgnoreCase);

        /// <summary>
        /// Builds the string by plain formatting, so values are inserted as given. It uses Windows
        /// authentication when si.IntegratedSecurity is set, and otherwise a SQL login whose
        /// password is decrypted by SELNORENEncryptor. Application Name comes from the
        /// FULL_APP_NAME setting and is reported by the server as the session's program name.
        /// </summary>
        public static string GetConnectionString(ServerInfo si, int timeoutInSeconds = -1)
        {
            string appName = DBComponent.DBComponent.Instance.GetStringValue("FULL_APP_NAME").Value;
            string connString;
            if (si.IntegratedSecurity)
                connString = String.Format("Application Name={0};Server={1};Integrated Security=TRUE", appName, si.Name);
            else
            {
                string pass = SELNORENEncryptor.Decrypt(si.Password);
                connString = String.Format("Application Name={0};Server={1};User ID={2};Password={3}", appName, si.Name, si.User, pass);
            }
            // The default -1, or any negative value, leaves Connection Timeout out so the provider
            // default applies; for example, 10 appends ";Connection Timeout=10".
            if (timeoutInSeconds > -1)
                connString += ";Connection Timeout=" + timeoutInSeconds;
            return connString;
        }

        /// <summary>
        /// Returns Broken when no connection object exists (before OpenConnection, or after
        /// CloseConnection or Dispose); otherwise returns the live state.
        /// </summary>
        public ConnectionState GetConnectionStatus()
        {
            if (_connection == null)
                return ConnectionState.Broken;
            else
                return _connection.State;
        }
            
        /// <summary>
        /// Resets ServerName, AllOutputMessages and WasErrorOnOutput for the new connection before
        /// opening it; any exception from building the string or from Open reaches the caller.
        /// </summary>
        public void OpenConnection(ServerInfo si, int timeoutInSeconds = -1, bool fireInfoMessageEventOnUserErrors = false, SqlInfoMessageEventHandler infoMessageHandler = null)
        {
            ServerName = si.Name;
            _connection = new SqlConnection();
            AllOutputMessages = null;
            WasErrorOnOutput = false;
            _connection.ConnectionString = GetConnectionString(si, timeoutInSeconds);
            // With FireInfoMessageEventOnUserErrors on, server errors of severity up to 16 arrive
            // as InfoMessage events instead of exceptions, so execution continues and the errors
            // are collected.
            if (fireInfoMessageEventOnUserErrors)
            {
                _connection.FireInfoMessageEventOnUserErrors = true;
                // Without a custom handler, messages go through OnInfoMessage into
                // AllOutputMessages; a custom handler receives them instead, and AllOutputMessages
                // stays null.
                if (infoMessageHandler == null)
                {
                    AllOutputMessages = new List<OutputMessageInfo>();
                    _connection.InfoMessage += OnInfoMessage;
                }
                else
                    _connection.InfoMessage += infoMessageHandler;
            }
            _connection.Open();
        }

        /// <summary>
        /// Swallows any error from Close and always clears the field, so repeated calls are
        /// harmless.
        /// </summary>
        public void CloseConnection()
        {
            try
            {
                if (_connection != null)
                    _connection.Close();
            }
            catch { }
            _connection = null;
        }

        /// <summary>
        /// Can be called from another thread while an execute method runs. It cancels the current
        /// command under the same lock that SetCurrentCommand uses, so the command cannot be
        /// swapped mid-call, and it does nothing when idle.
        /// </summary>
        public void CancelExecution()
        {
            lock (_lockObject)
            {
                if (_executedComand != null)
                {
                    _executedComand.Cancel();
                }
            }            
        }

        /// <summary>
        /// Runs each GO-separated batch in order with no command timeout and returns only the last
        /// batch's scalar, discarding earlier ones. An empty or whitespace script returns null
        /// without contacting the server. The first failing batch stops the rest, is logged if
        /// writeToEventLog is set, and is rethrown.
        /// </summary>
        public object ExecuteScript(string sqlScript, bool writeToEventLog = true)
        {
            object res = null;

            List<string> batches = SplitToBatches(sqlScript);

            foreach (var batch in batches)
            {
                using (var comm = new SqlCommand(batch, _connection))
                {
                    try
                    {
                        SetCurrentCommand(comm);
                        comm.CommandTimeout = 0; // set to infinite
                        res = comm.ExecuteScalar();
                    }
                    catch (Exception ex)
                    {
                        if (writeToEventLog)
                        {
                            string logMsg = WinEventLogWriter.WINLOG_ERR_SQLSCRIPT_EXECUTION;
                            WinEventLogWriter.Instance.WriteEvent(SmError.Error, ex, logMsg, System.Diagnostics.EventLogEntryType.Warning);
                        }
                        throw;
                    }
                    finally
                    {
                        // Clearing the current command in finally keeps CancelExecution from
                        // reaching a command that is already disposed.
                        SetCurrentCommand(null);
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Static and free of side effects. Pieces that are empty or whitespace-only are dropped,
        /// but the pieces kept are not trimmed. Example: "GO\nSELECT 1\nGO\n" gives the pieces "",
        /// "\nSELECT 1\n" and "\n", and only "\nSELECT 1\n" is kept.
        /// </summary>
        public static List<string> SplitToBatches(string sqlScript)
        {
            List<string> batches = new List<string>();

            if (String.IsNullOrEmpty(sqlScript))
                return batches;

            // A leading byte-order mark is removed first, because the regex allows only spaces or
            // tabs before GO and would otherwise miss a GO on the first line.
            foreach (string commandText in GoSeparatorRegex.Split(sqlScript.TrimStart("\ufeff".ToCharArray())))
            {
                if (commandText.Trim().Length > 0)
                    batches.Add(commandText);
            }

            return batches;            
        }

        /// <summary>
        /// Switches the connection's current database and discards all messages captured so far, so
        /// later output starts after the switch.
        /// </summary>
        public void ChangeDatabase(string database)
        {
            _connection.ChangeDatabase(database);
            if (AllOutputMessages != null)
                AllOutputMessages.Clear();
        }

        /// <summary>
        /// Runs already-split batches with ExecuteNonQuery and no command timeout; it neither logs
        /// nor returns a value. The first exception stops the loop, but with info-message capture
        /// on, most server errors only set WasErrorOnOutput and do not throw.
        /// </summary>
        public void ExecuteBatches(IEnumerable<string> batches)
        {
            foreach (var batch in batches)
            {
                using (var comm = new SqlCommand(batch, _connection))
                {
                    try
                    {
                        SetCurrentCommand(comm);
                        comm.CommandTimeout = 0; // set to infinite
                        comm.ExecuteNonQuery();
                    }
                    finally
                    {
                        SetCurrentCommand(null);
                    }
                }
            }
        }

        /// <summary>
        /// Runs sqlScript as a single command, with no GO splitting and the default command
        /// timeout, and returns column fieldName of the first row. It returns null when there are
        /// no rows or no open connection. A missing column makes the reader indexer throw, which
        /// goes through the log-and-rethrow path.
        /// </summary>
        public object ExecuteScript(string sqlScript, string fieldName, bool writeToWinLog)
        {
            object res = null;

            try
            {
                if (_connection != null)
                {
                    using (var comm = new SqlCommand(sqlScript, _connection))
                    {
                        SetCurrentCommand(comm);

                        using (SqlDataReader reader = comm.ExecuteReader())
                        {
                            if (reader.HasRows)
                            {
                                reader.Read();
                                res = reader[fieldName];
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (writeToWinLog)
                {
                    string logMsg = WinEventLogWriter.WINLOG_ERR_SQLSCRIPT_EXECUTION;
                    WinEventLogWriter.Instance.WriteEvent(SmError.Error, ex, logMsg, System.Diagnostics.EventLogEntryType.Warning);
                }
                throw ex;
            }
            finally
            {
                SetCurrentCommand(null);
            }

            return res;
        }

        /// <summary>
        /// Reads every row into a dictionary keyed by the requested field names. Fields the reader
        /// lacks are skipped for each row, and rows where no field matched are left out. The result
        /// is null, not empty, when the query returns no rows or no connection is open. This
        /// command is not registered through SetCurrentCommand, so CancelExecution does not reach
        /// it.
        /// </summary>
        public List<Dictionary<string, object>> ExecuteScript(string sqlScript, string[] fields, bool writeRecordToEventLog = true)
        {
            List<Dictionary<string, object>> data = null;
            if (_connection != null)
                using (var comm = new SqlCommand(sqlScript, _connection))
                {
                    try
                    {
                        using (SqlDataReader reader = comm.ExecuteReader())
                        {
                            if (reader.HasRows)
                            {
                                data = new List<Dictionary<string, object>>();
                                while (reader.Read())
                                {
                                    Dictionary<string, object> record = new Dictionary<string, object>();
                                    foreach (string fieldCurr in fields)
                                    {
                                        try
                                        {
                                            object value = reader[fieldCurr];
                                            // A duplicate name in fields makes Add throw; the
                                            // empty catch absorbs this, so each name appears once
                                            // per record.
                                            record.Add(fieldCurr, value);
                                        }
                                        catch { }
                                    }
                                    if (record.Count > 0)
                                        data.Add(record);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        if (writeRecordToEventLog)
                        {
                            string logMsg = WinEventLogWriter.WINLOG_ERR_SQLSCRIPT_EXECUTION;
                            WinEventLogWriter.Instance.WriteEvent(SmError.Error, ex, logMsg, System.Diagnostics.EventLogEntryType.Warning);
                        }
                        throw ex;
                    }
                }
            
            return data;
        }

        /// <summary>
        /// Returns null when no connection is open; otherwise GetOneObject maps the first row.
        /// </summary>
        public TObjInfo ExecuteScriptGetOneRow<TObjInfo>(string sqlScript) where TObjInfo : SQLBaseTableInfo, new()
        {
            TObjInfo res = (TObjInfo)GetObjects<TObjInfo>(sqlScript, true);
            return res;
        }

        /// <summary>
        /// Returns an empty list when there are no rows and null when no connection is open.
        /// </summary>
        public List<TObjInfo> ExecuteScriptGetAllRows<TObjInfo>(string sqlScript) where TObjInfo : SQLBaseTableInfo, new()
        {
            List <TObjInfo> res = (List<TObjInfo>)GetObjects<TObjInfo>(sqlScript, false);
            return res;
        }

        /// <summary>
        /// Composes three named scripts. GetServerParam, or SetServerParam when newValue is
        /// non-null, is formatted with the name (and the value's ToString text) into the inner
        /// part, and GetSetConfigParam wraps it with "1" or "0" for isAdvancedParameter. The
        /// resulting row is mapped to SQLServerParamInfo, and LogExceptionToWinLog is restored in
        /// finally even if the query throws.
        /// </summary>
        public SQLServerParamInfo GetSetServerParameter(string name, bool isAdvancedParameter = false, object newValue = null)
        {
            SQLScriptsMaster scriptsMaster = Singleton<SQLScriptsMaster>.Instance;
            SQLServerParamInfo res = null;
            if (_connection != null)
            {
                string innerScript = String.Format(scriptsMaster.GetScript("GetServerParam"), name);
                if (newValue != null)
                    innerScript = String.Format(scriptsMaster.GetScript("SetServerParam"), name, newValue);
               string script = String.Format(scriptsMaster.GetScript("GetSetConfigParam"), isAdvancedParameter ? "1" : "0", innerScript); 
               bool oldLogExc = this.LogExceptionToWinLog;
               if (name.Equals(BACKUP_COMPRESSION_PARAM, StringComparison.OrdinalIgnoreCase))//на старых версиях SQL  сервера он может отсутствовать
                    this.LogExceptionToWinLog = false;
               try
               {
                   res = ExecuteScriptGetOneRow<SQLServerParamInfo>(script);
               }
               finally
               {
                   this.LogExceptionToWinLog = oldLogExc;
               }
            }
            return res;
        }

        /// <summary>
        /// Empties the pool belonging to this connection's connection string, so the next open with
        /// the same string creates a new physical connection.
        /// </summary>
        public void ClearThisConnectionFromPool()
        {
            if (_connection != null)
                SqlConnection.ClearPool(_connection);
        }

        /// <summary>
        /// Sole writer of _executedComand; the lock pairs with the one in CancelExecution.
        /// </summary>
        private void SetCurrentCommand(SqlCommand cmd)
        {
            lock (_lockObject)
            {
                _executedComand = cmd;
            }
        }

        /// <summary>
        /// Shared reader behind the typed ExecuteScriptGet methods and the generic static
        /// ExecuteSqlScript. It returns a TObjInfo or a List&lt;TObjInfo&gt; boxed as object, and
        /// callers cast it according to returnOnlyFirstRow. Errors are logged only when
        /// LogExceptionToWinLog is set, and are always rethrown with their original stack trace.
        /// </summary>
        private object GetObjects<TObjInfo>(string sqlScript, bool returnOnlyFirstRow) where TObjInfo : SQLBaseTableInfo, new()
        {
            object res = null;
            if (_connection != null)
            {
                using (var comm = new SqlCommand(sqlScript, _connection))
                {
                    SetCurrentCommand(comm);
                    try
                    {
                        using (SqlDataReader reader = comm.ExecuteReader())
                        {
                            if (returnOnlyFirstRow)
                                res = GetOneObject<TObjInfo>(reader);
                            else
                                res = GetObjectsList<TObjInfo>(reader);
                        }
                    }
                    catch (Exception ex)
                    {
                        if (LogExceptionToWinLog)
                        {
                            string logMsg = WinEventLogWriter.WINLOG_ERR_SQLSCRIPT_EXECUTION;
                            WinEventLogWriter.Instance.WriteEvent(SmError.Error, ex, logMsg, System.Diagnostics.EventLogEntryType.Warning);
                        }
                        throw;
                    }
                    finally
                    {
                        SetCurrentCommand(null);
                    }
                }
            }
            return res;
        }

        private List<TObjInfo> GetObjectsList<TObjInfo>(SqlDataReader reader) where TObjInfo : SQLBaseTableInfo, new()
        {
            List<TObjInfo> res = new List<TObjInfo>();
            while (reader.Read())
            {
                TObjInfo rowData = new TObjInfo();
                rowData.Fill(reader);
                res.Add(rowData);
            }
            return res;
        }

        /// <summary>
        /// Fill is called after Read whether or not a row was found, so on an empty result Fill
        /// sees a reader with no current row; any further rows are ignored.
        /// </summary>
        private TObjInfo GetOneObject<TObjInfo>(SqlDataReader reader) where TObjInfo : SQLBaseTableInfo, new()
        {
            TObjInfo res = new TObjInfo();
            reader.Read();
            res.Fill(reader);
            
            return res;
        }

        void OnInfoMessage(object sender, SqlInfoMessageEventArgs e)
        {
            foreach (SqlError errorOnServer1 in e.Errors)
            {
                string msg = "";
                bool isError = errorOnServer1.Class > 10;
                if (isError && ShowDetailedErrorInfoOnOutput)
                {
                    // A non-empty procedure name is placed between the State and Line parts of the
                    // prefix built next.
                    if (errorOnServer1.Procedure != "")
                        msg = "Procedure: " + errorOnServer1.Procedure;

                    msg = "Message: " + errorOnServer1.Number + ", Level: " + errorOnServer1.Class + ", State: " + errorOnServer1.State + msg + ", Line: " + errorOnServer1.LineNumber + "\n";
                }

                msg += errorOnServer1.Message;

                AddOutputMessage(isError, msg);
            }
        }

        /// <summary>
        /// Empty text is ignored. This relies on AllOutputMessages existing, which OpenConnection
        /// ensures whenever it subscribes OnInfoMessage.
        /// </summary>
        private void AddOutputMessage(bool isError, string message)
        {
            if (String.IsNullOrEmpty(message))
                return;

            OutputMessageInfo outputMsg = new OutputMessageInfo(isError, message);
            AllOutputMessages.Add(outputMsg);
            if (isError)
                WasErrorOnOutput = true;
        }

        public void Dispose()
        {
            // Dispose of unmanaged resources.
            Dispose(true);
            // Suppress finalization.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only managed cleanup happens here: the connection is disposed when called from Dispose,
        /// while the finalizer path (disposing false) only marks the instance as disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_connection != null)
                    {
                        _connection.Dispose();
                        _connection = null;
                    }
                }
                _disposed = true;
            }
        }
        ~SQLExecutor()
        {
            // Do not re-create Dispose clean-up code here.
            Dispose(false);
        }

        /// <summary>
        /// Probes by opening a throwaway connection with the provider's default timeout and
        /// disposing it at once; clearing the pool leaves no idle pooled connection behind. Any
        /// exception means Offline, and its message replaces errDescription's contents when a
        /// builder is given. Unknown is never returned.
        /// </summary>
        public static ConnectionStatus CheckServerConnection(ServerInfo serverInfo, StringBuilder errDescription = null)
        {
            ConnectionStatus srvStatus = ConnectionStatus.Unknown;
            try
            {
                using (SQLExecutor executor = new SQLExecutor())
                {
                    executor.OpenConnection(serverInfo);
                    executor.ClearThisConnectionFromPool();
                }
                srvStatus = ConnectionStatus.Online;
            }
            catch (Exception exOpen)
            {
                srvStatus = ConnectionStatus.Offline;
                if (errDescription != null)
                {
                    errDescription.Clear();
                    errDescription.Append(exOpen.Message);
                }
            }
            return srvStatus;
        }

        /// <summary>
        /// Runs the GetSqlServerVersion script with errors suppressed; returns null when the call
        /// fails or the scalar is not a string.
        /// </summary>
        public static string GetServerVersion(ServerInfo serverInfo)
        {
            string serverVersion = null;
            string script = Singleton<SQLScriptsMaster>.Instance.GetScript("GetSqlServerVersion");
            object res;
            ExecuteSqlScript(serverInfo, script, out res, false);
            if (res != null)
                serverVersion = res as string;
            return serverVersion;
        }

        /// <summary>
        /// Takes the text before the first dot, so a result of "7.1.2" gives 7; -1 means the
        /// version could not be read. A non-numeric leading part makes Convert.ToInt32 throw.
        /// </summary>
        public static int GetMajorServerVersion(ServerInfo serverInfo)
        {
            int majorVersion = -1;
            string serverVersion = GetServerVersion(serverInfo);
            if (!String.IsNullOrEmpty(serverVersion))
            {
                majorVersion = Convert.ToInt32(serverVersion.Split('.')[0]);
            }
            return majorVersion;
        }

        /// <summary>
        /// Formats dbName into the CheckDbExists script and returns true only when the script ran
        /// without error and its scalar is not DBNull; failures give false instead of throwing.
        /// </summary>
        public static bool IsDatabaseExists(ServerInfo serverInfo, string dbName)
        {
            string script = Singleton<SQLScriptsMaster>.Instance.GetScript("CheckDbExists");
            string sql = String.Format(script, dbName);
            
            bool res = false;
            object dbID;
            if (ExecuteSqlScript(serverInfo, sql, out dbID, false))
                res = !(dbID is DBNull);
            
            return res;
        }

        /// <summary>
        /// The success flag from ExecutePredefinedScript is discarded, so a failed drop is silent.
        /// </summary>
        public static void DropDatabaseIfExists(ServerInfo serverInfo, string dbName)
        {
            ExecutePredefinedScript(serverInfo, "DropDatabase_IfExists", dbName);
        }

        /// <summary>
        /// Looks up a named script, fills its placeholders with args through String.Format and runs
        /// it without throwing; returns false on any failure.
        /// </summary>
        public static bool ExecutePredefinedScript(ServerInfo serverInfo, string scriptName, params object[] args)
        {
            string script = Singleton<SQLScriptsMaster>.Instance.GetScript(scriptName);
            string sql = String.Format(script, args);

            object res;
            bool success = ExecuteSqlScript(serverInfo, sql, out res);
            return success;
        }

        /// <summary>
        /// Same as the overload above, but also hands back the last batch's scalar, or null on
        /// failure.
        /// </summary>
        public static bool ExecutePredefinedScript(out object res, ServerInfo serverInfo, string scriptName, params object[] args)
        {
            string script = Singleton<SQLScriptsMaster>.Instance.GetScript(scriptName);
            string sql = String.Format(script, args);

            bool success = ExecuteSqlScript(serverInfo, sql, out res);
            return success;
        }

        /// <summary>
        /// Opens a throwaway connection with a 10-second connection timeout and reads one column of
        /// the first row. Execution errors are written to the event log in either case; then they
        /// are rethrown, or null is returned when throwException is false.
        /// </summary>
        public static object ExecuteSqlScript(ServerInfo serverInfo, string sqlScript, string fieldName, bool throwException = true)
        {
            object res = null;
            try
            {
                using (SQLExecutor executor = new SQLExecutor())
                {
                    executor.OpenConnection(serverInfo, 10);
                    res = executor.ExecuteScript(sqlScript, fieldName, true);
                }
            }
            catch (Exception exOpen)
            {
                if (throwException)
                    throw exOpen;
                res = null;
            }
            return res;
        }

        /// <summary>
        /// Wrapper that reports success only and discards the scalar.
        /// </summary>
        public static bool ExecuteSqlScript(ServerInfo serverInfo, string sqlScript, bool throwException = false)
        {
            object res;
            bool success = ExecuteSqlScript(serverInfo, sqlScript, out res, throwException);
            return success;
        }

        /// <summary>
        /// Returns null both on failure and for a null scalar, so callers cannot tell these apart.
        /// </summary>
        public static object ExecuteSqlScriptGetObject(ServerInfo serverInfo, string sqlScript, bool throwException = false)
        {
            object res;
            bool success = ExecuteSqlScript(serverInfo, sqlScript, out res, throwException);
            if (!success)
                res = null;
            return res;
        }

        /// <summary>
        /// Core scalar helper. throwException also serves as ExecuteScript's writeToEventLog flag,
        /// so an execution error that is rethrown has been logged, and one that yields false has
        /// not.
        /// </summary>
        public static bool ExecuteSqlScript(ServerInfo serverInfo, string sqlScript, out object res, bool throwException = false)
        {
            bool result = true;
            object resultObject = null;
            try
            {
                using (SQLExecutor executor = new SQLExecutor())
                {
                    executor.OpenConnection(serverInfo, 10);
                    resultObject = executor.ExecuteScript(sqlScript, throwException);
                }
            }
            catch (Exception)
            {
                if (throwException)
                    throw;
                result = false;
            }
            res = resultObject;
            return result;
        }

        /// <summary>
        /// Opens with info-message capture, so server errors up to severity 16 are collected and
        /// discarded with the executor instead of being thrown. The result is null when there are
        /// no rows or a failure was swallowed.
        /// </summary>
        public static List<Dictionary<string, object>> ExecuteSqlScript(ServerInfo serverInfo, string sqlScript, string[] fields, bool throwException = false)
        {
            List<Dictionary<string, object>> res = null;
            try
            {
                using (SQLExecutor executor = new SQLExecutor())
                {
                    executor.OpenConnection(serverInfo, 10, true);
                    res = executor.ExecuteScript(sqlScript, fields, true);
                }
            }
            catch (Exception)
            {
                if (throwException)
                    throw;
            }
            return res;
        }

        /// <summary>
        /// Unlike the other static helpers, it lets every exception propagate, with event-log
        /// writing turned off; it returns an empty list when there are no rows.
        /// </summary>
        public static List<TObjInfo> ExecuteSqlScript<TObjInfo>(ServerInfo serverInfo, string sqlScript) where TObjInfo : SQLBaseTableInfo, new()
        {
            List<TObjInfo> res = null;
            using (SQLExecutor dbExecutor = new SQLExecutor())
            {
                dbExecutor.OpenConnection(serverInfo, 10);
                dbExecutor.LogExceptionToWinLog = false;
                res = (List<TObjInfo>)dbExecutor.GetObjects<TObjInfo>(sqlScript, false);
            }

            return res;
        }

        /// <summary>
        /// Without fields, the script runs batch by batch, its last scalar becomes ObjResult, and a
        /// non-null scalar is converted to ShellScriptCodeError. With fields, the single-command
        /// reader path runs without GO splitting. Any exception, including a failed connect or a
        /// scalar that cannot convert to int, produces a result holding only the exception text,
        /// with IsErrorInOutput and IsExecutionFailed set; messages captured earlier are dropped.
        /// </summary>
        public static SqlScriptResult ExecuteSqlScriptWithOutput(ServerInfo serverInfo, string sqlScript, string[] fields = null, bool showDetailedErrorInfoOnOutput = true)
        {
            SqlScriptResult res = null;
            try
            {
                using (SQLExecutor executor = new SQLExecutor())
                {
                    executor.OpenConnection(serverInfo, 10, true);
                    executor.ShowDetailedErrorInfoOnOutput = showDetailedErrorInfoOnOutput;
                    if (fields == null || fields.Length == 0)
                    {
                        var shellScriptCode  = executor.ExecuteScript(sqlScript, false);
                        res = new SqlScriptResult(shellScriptCode, executor.AllOutputMessages);
                        res.IsErrorInOutput = executor.WasErrorOnOutput;
                        if (shellScriptCode != null)
                            res.ShellScriptCodeError = Convert.ToInt32(shellScriptCode);
                    }
                    else
                    {
                        var recordSet = executor.ExecuteScript(sqlScript, fields, false);
                        res = new SqlScriptResult(recordSet, executor.AllOutputMessages);
                        res.IsErrorInOutput = executor.WasErrorOnOutput;
                    }
                }
            }
            catch(Exception ex)
            {
                res = new SqlScriptResult(new List<OutputMessageInfo>());
                res.AllOutputMessages.Add(new OutputMessageInfo(true, ex.Message));
                res.IsErrorInOutput = true;
                res.IsExecutionFailed = true;
            }

            return res;
        }

        /// <summary>
        /// Runs pre-split batches in the given database with message capture. On failure it keeps
        /// the messages captured before the exception and appends the exception text, but does not
        /// set IsExecutionFailed. The executor is created outside try and disposed in finally, so
        /// both paths release the connection.
        /// </summary>
        public static SqlScriptResult ExecuteSqlBatchesWithOutput(ServerInfo serverInfo, string database, IEnumerable<string> batches)
        {
            SqlScriptResult res;
            SQLExecutor executor = new SQLExecutor();
            try
            {
                executor.OpenConnection(serverInfo, 10, true);
                executor.ChangeDatabase(database);
                executor.ExecuteBatches(batches);
                res = new SqlScriptResult(executor.AllOutputMessages);
                res.IsErrorInOutput = executor.WasErrorOnOutput;
            }
            catch (Exception ex)
            {
                // The ?? fallback covers OpenConnection failing while building the connection
                // string, before it creates the message list.
                res = new SqlScriptResult(executor.AllOutputMessages ?? new List<OutputMessageInfo>());
                res.AllOutputMessages.Add(new OutputMessageInfo(true, ex.Message));
                res.IsErrorInOutput = true;
            }
            finally
            {
                executor.Dispose();
            }

            return res;
        }
    }

    /// <summary>
    /// Result holder for the WithOutput helpers; depending on the constructor, at most one of
    /// ObjResult or ListResult is set. AllOutputMessages refers to the executor's own list object.
    /// </summary>
    class SqlScriptResult
    {
        public object ObjResult;
        public List<Dictionary<string, object>> ListResult;
        public List<OutputMessageInfo> AllOutputMessages;
        public bool IsErrorInOutput;
        /// <summary>
        /// Integer form of the script's scalar; it is 0 both when the script returned 0 and when it
        /// returned nothing.
        /// </summary>
        public int ShellScriptCodeError;
        /// <summary>
        /// Set only in ExecuteSqlScriptWithOutput's catch; the constructors leave it false.
        /// </summary>
        public bool IsExecutionFailed;

        public SqlScriptResult(List<OutputMessageInfo> allOutputMessages)
        {
            this.ObjResult = null;
            this.ListResult = null;
            this.AllOutputMessages = allOutputMessages;
            this.IsErrorInOutput = false;
            this.ShellScriptCodeError = 0;
        }

        public SqlScriptResult(object objResult, List<OutputMessageInfo> allOutputMessages)
        {
            this.ObjResult = objResult;
            this.ListResult = null;
            this.AllOutputMessages = allOutputMessages;
            this.IsErrorInOutput = false;
            this.ShellScriptCodeError = 0;
        }

        public SqlScriptResult(List<Dictionary<string, object>> listResult, List<OutputMessageInfo> allOutputMessages)
        {
            this.ObjResult  = null;
            this.ListResult = listResult;
            this.AllOutputMessages = allOutputMessages;
            this.IsErrorInOutput = false;
            this.ShellScriptCodeError = 0;
        }

        /// <summary>
        /// True when any error was captured or the code is nonzero; for example, a script returning
        /// 1 with clean output still counts as failed.
        /// </summary>
        public bool IsShellScriptFinishedWithError
        {
            get { return IsErrorInOutput || ShellScriptCodeError != 0; }
        }
    }
}

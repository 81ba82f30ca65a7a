/*
 * Reads the state of a fixed set of maintenance objects (one table and four procedures) in the
 * master database of a SQL Server instance and installs the bundled scripts for those objects as
 * the chosen mode requires. The three public install methods differ only in the InstallMode they
 * pass to Install. NeedInstallScripts reads the same state without installing anything.
 * UpdateIfRequested is a static driver that checks a pending-update flag in the application
 * database and clears it only after a successful update. Servers with major version 14 and above
 * get the current script set, versions 10 to 13 get the 2008 set, and lower versions are rejected.
 * Messages collect in a list the caller gets back, and installation stops at the first failing
 * object.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using NLog;
using ScriptManager.Helpers;
using ScriptManagerServer.Core.DBComponent;
using ScriptManagerServer.Core.SQLServerHelper;
using ScriptManagerServer.Core.Types;
using ScriptManagerServer.Properties;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.OlaScriptsManager
{
    /// <summary>
    /// Установка и проверка скриптов Ola Hallengren.
    /// Требования к учетной записи:
    ///     1. вход в SQL Server;
    ///     2. получение доступа к базе данных master;
    ///     3. необходимые привилегии для базы данных master:
    ///        - CONTROL для процедур CommandExecute, DatabaseBackup, DatabaseIntegrityCheck и IndexOptimize;
    ///        - SELECT, INSERT и CREATE TABLE для таблицы CommandLog.
    /// </summary>
    internal class OlaScriptManager
    {
        /// <summary>
        /// Минимальная поддерживаемая мажорная версия SQL Server: 2008 = 10.
        /// Для серверов с мажорной версией ниже CurrentScriptsMinMajorVersion используются скрипты версии 2008,
        /// для остальных - текущие скрипты.
        /// Номер версии SQL Server состоит из трех частей - major, minor и build.
        /// Об этом, в том числе, см. https://msdn.microsoft.com/en-us/library/windows/desktop/aa381049.aspx
        /// </summary>
        public const int MinSupportedMajorVersion = 10;

        /// <summary>
        /// Минимальная мажорная версия сервера, для которой устанавливаются текущие версии скриптов.
        /// </summary>
        private const int CurrentScriptsMinMajorVersion = 14;

        /// <summary>
        /// Target server for both the state query and the install batches. It is set once in the
        /// constructor.
        /// </summary>
        private readonly ServerInfo _serverInfo;

        public OlaScriptManager(ServerInfo serverInfo)
        {
            _serverInfo = serverInfo;
        }

        /// <summary>
        /// Устанавливает отсутствующие или устаревшие скрипты.
        /// </summary>
        /// <param name="scriptExistingTable">Информация о существующих скриптах</param>
        /// <param name="outputMessages">Выходные сообщения</param>
        /// <returns>Признак успешного выполнения</returns>
        public bool InstallNeededScripts(out OlaScriptsExistingTable scriptExistingTable,
            out List<OutputMessageInfo> outputMessages)
        {
            // Installs missing objects of any kind plus procedures whose installed version stamp
            // is older than the bundled one or cannot be parsed. The existence table describes the
            // server as it was before the planned installs.
            return Install(InstallMode.MissingAndOutdated, out scriptExistingTable, out outputMessages);
        }

        /// <summary>
        /// Переустанавливает все скрипты.
        /// </summary>
        /// <param name="outputMessages">Выходные сообщения</param>
        /// <returns>Признак успешного выполнения</returns>
        public bool ReinstallScripts(out List<OutputMessageInfo> outputMessages)
        {
            // The existence table only matters to InstallNeededScripts, so here it is discarded.
            // Every procedure is reinstalled regardless of its version.
            OlaScriptsExistingTable dummyTable;
            return Install(InstallMode.All, out dummyTable, out outputMessages);
        }

        /// <summary>
        /// Обновляет установленные скрипты.
        /// </summary>
        /// <param name="outputMessages">Выходные сообщения</param>
        /// <returns>Признак успешного выполнения</returns>
        public bool UpdateInstalledScripts(out List<OutputMessageInfo> outputMessages)
        {
            OlaScriptsExistingTable dummyTable;
            // When no procedure exists yet, this returns true without touching the server. An
            // unsupported server version is also reported as success with no warning.
            return Install(InstallMode.InstalledOnly, out dummyTable, out outputMessages);
        }

        /// <summary>
        /// Есть ли скрипты, требующие установки или обновления.
        /// </summary>
        public bool NeedInstallScripts()
        {
            // Read errors go into a throwaway list and end in false. An unsupported version counts
            // as needing installation, although every mode except InstalledOnly then fails in
            // Install with a version warning.
            var state = ReadServerState(new List<OutputMessageInfo>());
            if (state == null)
                return false;
            if (!state.IsVersionSupported)
                return true;
            // Procedures marked Newer or Actual do not count. Unlike InstalledOnly, a missing
            // object counts even when nothing has been installed on the server yet.
            return state.Objects.Exists(obj => obj.State == ObjectState.Missing || obj.State == ObjectState.Outdated);
        }

        /// <summary>
        /// Обновить скрипты, если это было запрошено.
        /// </summary>
        public static void UpdateIfRequested(ServerInfo serverInfo, Logger log)
        {
            // для несуществующего экземпляра скрипты не устанавливаются (при создании в SELNOREN)
            if (serverInfo == null || serverInfo.Id <= 0)
                return;

            // Exceptions from the flag lookup or the update are only logged, so the request flag
            // stays set.
            try
            {
                if (!DBComponent.DBComponent.Instance.IsOlaScriptsUpdateRequested(serverInfo.Id))
                    return;
                log.Info("Ola Hallengren scripts update requested for server '{0}'", serverInfo.Name);

                List<OutputMessageInfo> outputMessages;
                var installer = new OlaScriptManager(serverInfo);
                var success = installer.UpdateInstalledScripts(out outputMessages);
                // Messages are flattened to one line each for the log, and their error flags are
                // dropped.
                var messages = MessagesToString(outputMessages);
                if (success)
                {
                    // The request is cleared only after success. On failure it stays, so a later
                    // call repeats the update.
                    DBComponent.DBComponent.Instance.RemoveOlaScriptsUpdateRequest(serverInfo.Id);
                    log.Info("Ola Hallengren scripts on server '{0}' are up to date. {1}", serverInfo.Name, messages);
                }
                else
                {
                    log.Warn("Ola Hallengren scripts update on server '{0}' failed, will retry later. {1}",
                        serverInfo.Name, messages);
                }
            }
            catch (Exception ex)
            {
                log.Error("Ola Hallengren scripts update on server '{0}' failed: {1}", serverInfo.Name, ex);
            }
        }

        /// <summary>
        /// Both out values are created first, so even early returns hand back an empty message list
        /// and a table in its constructor state. The steps run in a fixed order: read state, check
        /// version, exit early for InstalledOnly, select objects, fill the table, then install one
        /// by one.
        /// </summary>
        private bool Install(InstallMode mode, out OlaScriptsExistingTable scriptExistingTable,
            out List<OutputMessageInfo> outputMessages)
        {
            scriptExistingTable = new OlaScriptsExistingTable();
            outputMessages = new List<OutputMessageInfo>();

            var serverState = ReadServerState(outputMessages);
            if (serverState == null)
                return false;

            if (!serverState.IsVersionSupported)
            {
                // There is nothing to update on an unsupported server, so InstalledOnly reports
                // success rather than a warning.
                if (mode == InstallMode.InstalledOnly)
                    return true;

                var warning = DBComponent.DBComponent.Instance.GetString("TASK_OLA_INCORRECT_SQL_VERSION_WARNING");
                outputMessages.Add(new OutputMessageInfo(true,
                    string.Format("{0} (SQL Server {1})", warning, serverState.ProductVersion)));
                return false;
            }

            // If at least one procedure exists, InstalledOnly goes on, and NeedInstall still
            // selects any missing objects, the CommandLog table among them.
            if (mode == InstallMode.InstalledOnly && !serverState.Objects.Exists(
                obj => obj.IsProcedure && obj.Exists)) // нет установленных процедур - скрипты не устанавливались
                return true;

            // FindAll keeps the order from CreateObjects, so CommandLog is installed first, then
            // CommandExecute, then the remaining procedures.
            var objects = serverState.Objects.FindAll(obj => NeedInstall(obj, mode));
            // The table is filled before any install runs. An object that is scheduled for install
            // is reported as not present.
            FillExistingTable(scriptExistingTable, serverState.Objects, objects);

            foreach (var obj in objects)
            {
                // The first failure stops the loop. Objects already installed in this call stay on
                // the server.
                if (!InstallObject(obj, outputMessages))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// A missing object is always selected. An existing table never is. An existing procedure
        /// is selected in All mode, otherwise only when Outdated. For example, a Newer procedure is
        /// skipped under MissingAndOutdated but replaced by the bundled version under All.
        /// </summary>
        private static bool NeedInstall(OlaObject obj, InstallMode mode)
        {
            if (obj.State == ObjectState.Missing)
                return true;
            if (!obj.IsProcedure)
                return false;
            return mode == InstallMode.All || obj.State == ObjectState.Outdated;
        }

        /// <summary>
        /// Example: four procedures, two of them existing and not scheduled, gives present = 2 and
        /// total = 4, so the status is SomeScriptsInstalled. The CommandLog table never affects the
        /// status.
        /// </summary>
        private static void FillExistingTable(OlaScriptsExistingTable table,
            List<OlaObject> objects, List<OlaObject> toInstall)
        {
            var total = 0;
            var present = 0;

            foreach (var obj in objects)
            {
                if (!obj.IsProcedure)
                {
                    // CommandLog is the only non-procedure object, so it is matched by name here.
                    if (obj.Name == "CommandLog")
                        table.eCommandLog = obj.Exists && !toInstall.Contains(obj);
                    continue;
                }

                total++;

                // OlaObject does not override Equals, so Contains compares references. This works
                // because toInstall was built by FindAll from these same instances.
                var exists = obj.Exists && !toInstall.Contains(obj);
                if (exists)
                    present++;

                switch (obj.Name)
                {
                    case "CommandExecute":
                        table.eCommandExecute = exists;
                        break;
                    case "DatabaseBackup":
                        table.eDatabaseBackup = exists;
                        break;
                    case "DatabaseIntegrityCheck":
                        table.eDatabaseIntegrityCheck = exists;
                        break;
                    case "IndexOptimize":
                        table.eIndexOptimize = exists;
                        break;
                }
            }

            // Total is always 4 here, because CreateObjects always supplies four procedures.
            if (present == 0)
                table.ScriptsExistingStatus = ScriptsExistingStatus.NoScriptsInstalled;
            else if (present == total)
                table.ScriptsExistingStatus = ScriptsExistingStatus.AllScriptsinstalled;
            else
                table.ScriptsExistingStatus = ScriptsExistingStatus.SomeScriptsInstalled;
        }

        /// <summary>
        /// A progress line is added before execution. The installed side shows "-" for an absent
        /// object and "?" for one with no stamp. The table's target shows "CREATE" because it has
        /// no version. Success means no error appeared in the output, not just that no exception
        /// was thrown.
        /// </summary>
        private bool InstallObject(OlaObject obj, List<OutputMessageInfo> outputMessages)
        {
            var installedVersion = obj.Exists ? (obj.InstalledVersion ?? "?") : "-";
            var scriptVersion = obj.IsProcedure ? obj.ScriptVersion : "CREATE";
            outputMessages.Add(new OutputMessageInfo(false,
                string.Format("[master].[dbo].[{0}]: {1} -> {2}", obj.Name, installedVersion, scriptVersion)));

            // The object script is split into batches that run in the master database.
            var result = SQLExecutor.ExecuteSqlBatchesWithOutput(_serverInfo, "master",
                SQLExecutor.SplitToBatches(obj.Script));
            outputMessages.AddRange(result.AllOutputMessages);
            return !result.IsErrorInOutput;
        }

        /// <summary>
        /// Only the first row of the check result is used. On an error flag, a null result or zero
        /// rows, the executor output is copied and a fallback message is added if there was none,
        /// then null is returned.
        /// </summary>
        private OlaScriptManager.ServerState ReadServerState(List<OutputMessageInfo> outputMessages)
        {
            var query = Singleton<SQLScriptsMaster>.Instance.GetScript("CheckOlaScripts");
            var result = SQLExecutor.ExecuteSqlScriptWithOutput(_serverInfo, query, CheckScriptFields, true);
            if (result.IsErrorInOutput || result.ListResult == null || result.ListResult.Count == 0)
            {
                outputMessages.AddRange(result.AllOutputMessages);
                if (outputMessages.Count == 0)
                    outputMessages.Add(new OutputMessageInfo(true, "Cannot read the state of Ola Hallengren objects in the master database."));
                return null;
            }

            var row = result.ListResult[0];
            var state = new ServerState();
            state.ProductVersion = GetString(row, "ProductVersion");
            // Example: "15.0.2000.5" gives 15, which is supported and uses the current scripts.
            // "10.50.1600.1" gives 10, which uses the 2008 scripts. An unparseable value gives -1,
            // which is unsupported.
            var major = GetMajorVersion(state.ProductVersion);
            state.IsVersionSupported = major >= MinSupportedMajorVersion;
            state.Objects = CreateObjects(major >= CurrentScriptsMinMajorVersion);

            foreach (var obj in state.Objects)
            {
                // Each existence column is named after its object, and each procedure's version
                // column is its name plus "Version". The table has no version column.
                obj.Exists = GetFlag(row, obj.Name);
                obj.InstalledVersion = obj.IsProcedure ? GetString(row, obj.Name + "Version") : null;
                obj.State = GetState(obj);
            }

            return state;
        }

        /// <summary>
        /// Object names must match the columns in CheckScriptFields. The list order sets the
        /// install order.
        /// </summary>
        private static List<OlaObject> CreateObjects(bool currentScripts)
        {
            return new List<OlaObject>
            {
                 // таблица CommandLog
                CreateObject("CommandLog", false, currentScripts ? Resources.OlaCurrent_CommandLog : Resources.Ola2008_CommandLog),
                // процедуры Ola Hallengren. Имя объекта используется как имя поля в результате проверочного запроса.
                CreateObject("CommandExecute", true, currentScripts ? Resources.OlaCurrent_CommandExecute : Resources.Ola2008_CommandExecute),
                CreateObject("DatabaseBackup", true, currentScripts ? Resources.OlaCurrent_DatabaseBackup : Resources.Ola2008_DatabaseBackup),
                CreateObject("DatabaseIntegrityCheck", true, currentScripts ? Resources.OlaCurrent_DatabaseIntegrityCheck : Resources.Ola2008_DatabaseIntegrityCheck),
                CreateObject("IndexOptimize", true, currentScripts ? Resources.OlaCurrent_IndexOptimize : Resources.Ola2008_IndexOptimize)
            };
        }

        /// <summary>
        /// Создание объекта OlaObject.
        /// </summary>
        /// <param name="name">имя объекта в базе данных master</param>
        /// <param name="isProcedure">true - объект является процедурой</param>
        /// <param name="script">скрипт создания объекта</param>
        /// <returns>новый объект OlaObject</returns>
        static OlaObject CreateObject(string name, bool isProcedure, string script)
        {
            // The version is taken from the "--// Version:" comment inside the script and is null
            // when that comment is absent.
            var obj = new OlaObject { Name = name, IsProcedure = isProcedure, Script = script };
            if (isProcedure)
            {
                var match = ScriptVersionRegex.Match(script);
                obj.ScriptVersion = match.Success ? match.Groups[1].Value : null;
            }
            return obj;
        }

        /// <summary>
        /// A present table is always Actual. A procedure with an unparseable or null installed
        /// stamp is Outdated, which forces a reinstall. If the bundled stamp cannot be parsed, the
        /// procedure is left as Actual because there is nothing to compare against. Otherwise an
        /// older stamp means Outdated and a later one means Newer.
        /// </summary>
        private static ObjectState GetState(OlaObject obj)
        {
            if (!obj.Exists)
                return ObjectState.Missing;
            if (!obj.IsProcedure)
                return ObjectState.Actual;

            DateTime installed;
            if (!TryParseVersion(obj.InstalledVersion, out installed))
                return ObjectState.Outdated;

            DateTime script;
            if (!TryParseVersion(obj.ScriptVersion, out script))
                return ObjectState.Actual;

            var comparison = installed.CompareTo(script);
            if (comparison < 0)
                return ObjectState.Outdated;
            if (comparison != 0)
                return ObjectState.Newer;

            return ObjectState.Actual;
        }

        private static bool TryParseVersion(string version, out DateTime result)
        {
            // The format matches the timestamp captured by ScriptVersionRegex. A null input simply
            // returns false.
            return DateTime.TryParseExact(version, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture,
                DateTimeStyles.None, out result);
        }

        private static int GetMajorVersion(string productVersion)
        {
            int majorVersion;
            // Only the text before the first dot is parsed. Null or empty input gives -1, so the
            // version check fails.
            if (string.IsNullOrEmpty(productVersion) || !int.TryParse(productVersion.Split('.')[0], out majorVersion))
                majorVersion = -1;
            return majorVersion;
        }

        private enum InstallMode
        {
            MissingAndOutdated,
            InstalledOnly,
            All
        }

        private class ServerState
        {
            public string ProductVersion;

            public bool IsVersionSupported;

            public List<OlaObject> Objects;
        }

        private enum ObjectState
        {
            Missing,
            Outdated,
            Actual,
            Newer
        }

        private class OlaObject
        {
            public string Name;

            public bool IsProcedure;

            public string Script;

            public string ScriptVersion;

            public bool Exists;

            public string InstalledVersion;

            public ObjectState State;
        }

        /// <summary>
        /// These are the fields requested from the check script. They must cover every object name
        /// and every procedure version column that ReadServerState reads.
        /// </summary>
        private static readonly string[] CheckScriptFields =
        {
            "ProductVersion", "CommandLog", "CommandExecute", "DatabaseBackup", "DatabaseIntegrityCheck",
            "IndexOptimize", "CommandExecuteVersion", "DatabaseBackupVersion", "DatabaseIntegrityCheckVersion",
            "IndexOptimizeVersion"
        };

        /// <summary>
        /// Capture group 1 holds the timestamp in the exact format TryParseVersion expects.
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex ScriptVersionRegex =
            new System.Text.RegularExpressions.Regex(@"--// Version: (\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2})");

        private static bool GetFlag(Dictionary<string, object> row, string field)
        {
            object value;
            // A missing key, null or DBNull counts as absent. Only a value that converts to 1
            // means the object exists.
            return row.TryGetValue(field, out value) && value != null && !(value is DBNull) && Convert.ToInt32(value) == 1;
        }

        private static string GetString(Dictionary<string, object> row, string field)
        {
            object value;
            // Values are trimmed so that version text compares and parses cleanly.
            if (!row.TryGetValue(field, out value) || value == null || value is DBNull)
                return null;
            return value.ToString().Trim();
        }

        /// <summary>
        /// Joins the trimmed, non-blank messages one per line. It returns an empty string for a
        /// null or empty list.
        /// </summary>
        private static string MessagesToString(List<OutputMessageInfo> messages)
        {
            var builder = new StringBuilder();
            if (messages != null)
            {
                foreach (var message in messages)
                {
                    if (string.IsNullOrEmpty(message.Message))
                        continue;
                    if (message.Message.Trim().Length > 0)
                       builder.AppendLine(message.Message.Trim());
                }
            }
            return builder.ToString();
        }
    }

    /// <summary>
    /// Объект содержит информацию о наличии и версиях скриптов
    /// </summary>
    public class OlaScriptsExistingTable
    {
        /// <summary>
        /// true - есть процедура CommandExecute
        /// </summary>
        public bool eCommandExecute;
        /// <summary>
        /// true - есть таблица CommandLog
        /// </summary>
        public bool eCommandLog;
        /// <summary>
        /// true - есть процедура DatabaseBackup
        /// </summary>
        public bool eDatabaseBackup;
        /// <summary>
        /// true - есть процедура DatabaseIntegrityCheck
        /// </summary>
        public bool eDatabaseIntegrityCheck;
        /// <summary>
        /// true - есть процедура IndexOptimize
        /// </summary>
        public bool eIndexOptimize;
        /// <summary>
        /// Общее состояние установки скриптов
        /// </summary>
        public ScriptsExistingStatus ScriptsExistingStatus;

        /// <summary>
        /// Конструктор объекта.
        /// Выполняет базовые инициализации
        /// </summary>
        public OlaScriptsExistingTable()
        {
            // This is also the table that Install returns on its early exits: no objects present,
            // and the status NoScriptsInstalled.
            eCommandExecute = eCommandLog = eDatabaseBackup = eDatabaseIntegrityCheck = eIndexOptimize = false;
            ScriptsExistingStatus = ScriptsExistingStatus.NoScriptsInstalled;
        }
    }
}

/*
 * Builds the SQL text and positional parameter lists for reading and writing rows of the Tasks
 * table, and maps a result row back onto a TaskInfo. Insert and update use "?" placeholders whose
 * values come from AddAllParams in the same column order as the column lists, so the two must be
 * changed together; the update then appends the task id for its WHERE clause. Select,
 * delete-by-folder and count queries put enum values and ids straight into the text with
 * string.Format. FillInfoClass reverses AddAllParams, including the rule that predefined tasks
 * keep their system name id in the Name column.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using ScriptManagerServer.Core.Types;
using NLog;
using System;
using ScriptManagerServer.Core.DBComponent;

namespace ScriptManagerServer.Core.DBComponent.TableHelpers
{
    internal class TasksTableHelper : BaseTableHelper<TaskInfo>
    {
         #region Static helpers

        public static string TABLE_NAME = "Tasks";
        public static string FN_ID = "TaskID";
        public static string FN_NAME = "Name";
        public static string FN_SQL_COMMAND = "SQLCommand";
        public static string FN_TYPE = "Type";
        public static string FN_COMMMENT = "Comment";
        public static string FN_USE_DATABASE = "ScriptUseDatabase";
        /// <summary>
        /// The predefined flag is stored in the column named System; IsPredefinedTask and
        /// GetBackupTask read it through this name.
        /// </summary>
        public static string FN_IS_PREDEFINED = "System";
        public static string FN_FOLDER_NAME = "FolderName";
        public static string FN_CHECK_BACKUP = "CheckBackup";
        public static string FN_BACKUP_TYPE = "BackupType";
        public static string FN_RESTORE_DATABASE = "RestoreDataBase";
        public static string FN_BACKUP_SOURCEDB = "SourceDataBase";
        public static string FN_RESTPLAN_NEED_SPEC_SOURCE_DBS = "RP_NeedSpecSourceDatabases";
        public static string FN_RESTPLAN_SOURCE_DBS = "RP_SourceDatabases";
        public static string FN_CREATE_TEMPDB = "CreateTempDB";
        public static string FN_CONNECTION_ID = "ConnectionId";
        public static string FN_PARAMS_STRING = "Params";

        /// <summary>
        /// A null from GetBool is read as false, so only a stored true marks the task as
        /// predefined.
        /// </summary>
        public static bool IsPredefinedTask(SQLiteDataReader reader)
        {
            bool bIsPredefinedTask = false;
            bool? predefinedTask = GetBool(reader, FN_IS_PREDEFINED);
            if (predefinedTask != null)
                bIsPredefinedTask = (bool)predefinedTask;

            return bIsPredefinedTask;
        }

        /// <summary>
        /// Returns the names of other execute-scenario tasks whose Params text contains
        /// "SelnorenJobIdToExec=&lt;scenarioId&gt;". For scenarioId 4 the value must be followed by
        /// a non-digit or the end of the Params string, so 42 does not match. The
        /// current task is left out by its id.
        /// </summary>
        public static string GetScenarioForExecuteScenarioTaskQuery(int scenarioId,
            int curTaskId)
        {
            string strQuery = string.Format(
                "SELECT {0} " +
                "FROM {1} " +
                "WHERE ({2} GLOB '*{3}={4}[^0-9]*' OR {2} GLOB '*{3}={4}') " +
                "AND {5}={6} " +
                "AND {7}!={8}",
                FN_NAME,
                TABLE_NAME,
                FN_PARAMS_STRING, "SelnorenJobIdToExec", scenarioId,
                FN_TYPE, (int)TaskTypeEnum.ExecuteSelnorenJob,
                FN_ID, curTaskId);

            return strQuery;
        }
        #endregion

        /// <summary>
        /// With a null param every task is selected. Otherwise param must be a List&lt;int&gt;,
        /// since any other type throws InvalidCastException on the cast, and only those ids are
        /// selected. Either way rows come sorted by folder name and then task name. Example: ids 3,
        /// 7 and 12 give "WHERE TaskID in (3,7,12)".
        /// </summary>
        public override string GetSelectQuery(object param)
        {
            string strQuery = string.Format(
                "SELECT * from {0} ORDER BY {1},{2} ASC",
                TABLE_NAME, FN_FOLDER_NAME, FN_NAME);

            if (param != null)
            {
                List<int> neededIds = (List<int>)param;
                string strNeededIds = string.Join(",", neededIds);
                strQuery = string.Format(
                    "SELECT * from {0} WHERE {3} in ({4}) ORDER BY {1},{2} ASC",
                    TABLE_NAME, FN_FOLDER_NAME, FN_NAME, FN_ID, strNeededIds);
            }

            return strQuery;
        }

        /// <summary>
        /// The single parameter fills the only placeholder, the task id.
        /// </summary>
        public static string GetDeleteQuery(int taskId,
            out List<SQLiteParameter> prms)
        {
            string strQuery = string.Format(
                "DELETE FROM {0} WHERE {1}=?",
                TABLE_NAME, FN_ID);

            prms = new List<SQLiteParameter>();
            AddParam(prms, taskId);

            return strQuery;
        }

        /// <summary>
        /// The trailing "SELECT last_insert_rowid()" makes the same command return the rowid of the
        /// row just inserted, so the generated TaskID comes back without a second query. The
        /// fifteen columns listed match the fifteen values from AddAllParams one for one.
        /// </summary>
        public static string GetInsertQuery(TaskInfo ti,
            out List<SQLiteParameter> prms)
        {
            string strQuery = string.Format(
                "INSERT INTO {0} " +
                "({1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11},{12},{13},{14},{15}) " +
                "values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?);" +
                "SELECT last_insert_rowid()",
                TABLE_NAME, FN_NAME, FN_TYPE, FN_COMMMENT, FN_SQL_COMMAND,
                FN_USE_DATABASE, FN_IS_PREDEFINED, FN_FOLDER_NAME,
                FN_BACKUP_TYPE, FN_CHECK_BACKUP, FN_RESTORE_DATABASE,
                FN_BACKUP_SOURCEDB,
                FN_CONNECTION_ID, FN_RESTPLAN_NEED_SPEC_SOURCE_DBS,
                FN_RESTPLAN_SOURCE_DBS, FN_PARAMS_STRING);

            AddAllParams(ti, out prms);

            return strQuery;
        }

        /// <summary>
        /// The fifteen assignments use the same order as the insert. The id is appended as the
        /// sixteenth parameter for WHERE TaskID=?; putting it anywhere else would shift every value
        /// one column over.
        /// </summary>
        public static string GetUpdateQuery(TaskInfo ti,
            out List<SQLiteParameter> prms)
        {
            string strQuery = string.Format(
                "UPDATE {0} SET {1}=?,{2}=?,{3}=?,{4}=?,{5}=?,{6}=?,{7}=?,{8}=?,{9}=?,{10}=?,{11}=?,{12}=?,{13}=?,{14}=?,{15}=?" +
                " WHERE {16}=?",
                TABLE_NAME, FN_NAME, FN_TYPE, FN_COMMMENT, FN_SQL_COMMAND,
                FN_USE_DATABASE, FN_IS_PREDEFINED, FN_FOLDER_NAME,
                FN_BACKUP_TYPE, FN_CHECK_BACKUP, FN_RESTORE_DATABASE,
                FN_BACKUP_SOURCEDB,
                FN_CONNECTION_ID, FN_RESTPLAN_NEED_SPEC_SOURCE_DBS,
                FN_RESTPLAN_SOURCE_DBS, FN_PARAMS_STRING, FN_ID);

            AddAllParams(ti, out prms);
            AddParam(prms, ti.Id);

            return strQuery;
        }

        /// <summary>
        /// Renames a folder for every task in it. The first parameter is the new name for SET and
        /// the second is the old name for WHERE, matching the placeholder order. Tasks in other
        /// folders are untouched.
        /// </summary>
        public static string GetUpdateFolderNameQuery(string prevName,
            string newName,
            out List<SQLiteParameter> prms)
        {
            string strQuery = string.Format(
                "UPDATE {0} SET {1}=? WHERE {1}=?",
                TABLE_NAME, FN_FOLDER_NAME);

            prms = new List<SQLiteParameter>();

            AddParam(prms, newName);
            AddParam(prms, prevName);

            return strQuery;
        }

        /// <summary>
        /// Selects only predefined tasks of the create-backup type with the given backup type. Enum
        /// values are written into the text as integers, which is also how AddAllParams stores Type
        /// and BackupType.
        /// </summary>
        public static string GetBackupTask(BackupType bt)
        {
            string strQuery = string.Format(
                "SELECT * FROM {0} WHERE {1}={2} AND {3}={4} AND {5}=1",
                TABLE_NAME,
                FN_TYPE, (int)TaskTypeEnum.CreateBackup,
                FN_BACKUP_TYPE, (int)bt,
                FN_IS_PREDEFINED);

            return strQuery;
        }

        /// <summary>
        /// Counts the rows produced by joining the task to its scenario links, then to the
        /// scenarios and their maintenance policies. A task used in two scenarios gives 2, and an
        /// unused task gives 0. The outer SELECT COUNT(*) wraps the join as a subquery.
        /// </summary>
        public static string GetScenariosCountForTask(int taskId,
            bool checkStandaloneOnly)
        {
            string strQuery = string.Format(
                "SELECT COUNT(*) FROM (" +
                "  SELECT * FROM {0} " +
                "  INNER JOIN {1} ON {1}.{4}={0}.{5} " +
                "  INNER JOIN {2} ON {2}.{6}={1}.{7} " +
                "  INNER JOIN {3} ON {3}.{8}={2}.{9} " +
                "  WHERE {0}.{5} = {10}",
                TABLE_NAME,
                "ScenariosTasks",
                ScenariosTableHelper.TABLE_NAME,
                MaintenancePolicyTableHelper.TABLE_NAME,
                ScenarioTasksTableHelper.FN_TASK_ID, FN_ID,
                ScenariosTableHelper.FN_ID, ScenarioTasksTableHelper.FN_SCENARIO_ID,
                MaintenancePolicyTableHelper.FN_ID,
                ScenariosTableHelper.FN_POLICY_ID,
                taskId
                );

            if (checkStandaloneOnly)
            {
                // The standalone filter is appended before the closing parenthesis so it lands
                // inside the subquery's WHERE. With checkStandaloneOnly, only policies whose flag
                // column equals 1 are counted.
                strQuery +=
                    string.Format(
                    " AND {0}.{1}=1",
                    MaintenancePolicyTableHelper.TABLE_NAME,
                    MaintenancePolicyTableHelper.FN_FOR_STANDALONE_QMBJOB);
            }

            // Closes the subquery opened right after COUNT(*).
            strQuery += ")";

            return strQuery;
        }

        #region "Private methods"

        /// <summary>
        /// Builds the fifteen values in the exact column order of the insert and update lists. For
        /// a predefined task with a non-empty SystemTaskNameId, that id is stored as Name in place
        /// of the display name; otherwise Name is stored.
        /// </summary>
        private static void AddAllParams(TaskInfo ti,
            out List<SQLiteParameter> prms)
        {
            prms = new List<SQLiteParameter>();

            if (ti.IsPredefined && !string.IsNullOrEmpty(ti.SystemTaskNameId))
                AddParam(prms, ti.SystemTaskNameId);
            else
                AddParam(prms, ti.Name);

            AddParam(prms, (int)ti.Type);

            AddParam(prms, ti.Comment);
            AddParam(prms, ti.SqlCommand);

            AddParam(prms, ti.UseDatabase);
            AddParam(prms, ti.IsPredefined);
            AddParam(prms, ti.FolderName);
            AddParam(prms, (int)ti.BackupType);

            AddParam(prms, ti.CheckBackup);       //checkBackup
            AddParam(prms, ti.BackupDestinationDatabase);       //restoreTarget
            AddParam(prms, ti.BackupSourceDataBase);       //restoreSource

            // A task without a folder connection stores NULL in ConnectionId, which FillInfoClass
            // later reads back as no connection.
            if (ti.RB_FolderConnection != null)
                AddParam(prms, ti.RB_FolderConnection.Id);
            else
                AddParam(prms, (string)null);

            AddParam(prms, ti.RestorationPlanNeedSpecifiedSourceDatabases);
            AddParam(prms, ti.RestorationPlanSourceDatabases);

            // All task parameters are stored as one text value; LoadParamsFromString in
            // FillInfoClass turns it back into parameters.
            string strParams = ti.GetParamsAsString();
            AddParam(prms, strParams);
        }

        #endregion "Private methods"

        /// <summary>
        /// Fills a TaskInfo from the current reader row. Casting GetInt's result for TaskID to int
        /// throws InvalidOperationException if it yields null.
        /// </summary>
        protected override void FillInfoClass(TaskInfo ti, SQLiteDataReader reader)
        {
            ti.Id = (int)GetInt(reader, FN_ID);
            ti.IsPredefined = IsPredefinedTask(reader);

            string name = GetString(reader, FN_NAME);
            // For a predefined task the Name column holds the system name id written by
            // AddAllParams, so the same value is kept both as SystemTaskNameId and as Name.
            if (ti.IsPredefined)
                ti.SystemTaskNameId = name;

            ti.Name = name;
            ti.SqlCommand = GetString(reader, FN_SQL_COMMAND);
            ti.Type = (TaskTypeEnum)GetInt(reader, FN_TYPE);
            ti.Comment = DBComponent.Instance.GetString(GetString(reader, FN_COMMMENT));
            ti.UseDatabase = GetBoolValue(reader, FN_USE_DATABASE);
            ti.FolderName = DBComponent.Instance.GetString(GetString(reader, FN_FOLDER_NAME));
            ti.BackupType = (BackupType)GetInt(reader, FN_BACKUP_TYPE);
            ti.CheckBackup = GetBoolValue(reader, FN_CHECK_BACKUP);
            ti.BackupDestinationDatabase = GetString(reader, FN_RESTORE_DATABASE);
            ti.BackupSourceDataBase = GetString(reader, FN_BACKUP_SOURCEDB);

            // The connection is looked up only when ConnectionId is not null; otherwise
            // RB_FolderConnection keeps whatever value ti already had.
            int? connId = GetInt(reader, FN_CONNECTION_ID);
            if (connId != null)
                ti.RB_FolderConnection = DBComponent.Instance.GetConnectionInfo((int)connId);

            ti.RestorationPlanNeedSpecifiedSourceDatabases = GetBoolValue(reader, FN_RESTPLAN_NEED_SPEC_SOURCE_DBS);
            ti.RestorationPlanSourceDatabases = GetString(reader, FN_RESTPLAN_SOURCE_DBS);

            string strParams = GetString(reader, FN_PARAMS_STRING);
            LoadParamsFromString(strParams, ti);
        }
    }
}

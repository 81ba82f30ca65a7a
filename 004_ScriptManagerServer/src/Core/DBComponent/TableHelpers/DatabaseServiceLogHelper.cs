/*
 * Builds and reads the history of task runs for one database. The query joins scenario runs, their
 * task log rows, scenario names and task names, and filters them by a numeric id, a database name
 * and optional dates. FillInfoClass maps each returned row onto a DatabaseServiceLogItem. The
 * aliases written into the SELECT are the same names FillInfoClass reads back, so the query and
 * the reader must be changed together.
 */
using System;
using ScriptManagerServer.Core.Types;
using System.Data.SQLite;

namespace ScriptManagerServer.Core.DBComponent.TableHelpers
{
    class DatabaseServiceLogHelper : BaseTableHelper<DatabaseServiceLogItem>
    {
        /// <summary>
        /// Column names shared by the query text and the reader; ScenarioName and TaskName exist
        /// only as aliases given in the SELECT.
        /// </summary>
        private const string FN_EXECROW_ID = "ExecRowID";
        private const string FN_EXEC_TASK_ROW_ID = "ExecTaskRowId";
        private const string FN_SCENARIO_NAME = "ScenarioName";
        private const string FN_SCENARIO_RESULT = "ResultScenarioCode";
        private const string FN_TASK_NAME = "TaskName";
        private const string FN_START_TIME = "StartTask";
        private const string FN_END_TIME = "EndTask";
        private const string FN_DB_NAME = "DataBase";
        private const string FN_RESULT = "ResultTaskCode";
        private const string FN_TASK_ID = "TaskID";
        private const string FN_LINENUMBER = "TaskLineNumber";
        public override string GetSelectQuery(object param)
        {
            // The parameter must be a Tuple of id, database name and two optional dates, because
            // the as-cast gives null for any other type. Single quotes in the name are doubled so
            // the name stays one SQL string literal.
            Tuple<int, string ,DateTime?, DateTime?> prm = param as Tuple<int, string, DateTime?, DateTime?>;
            int mpId = prm.Item1;
            string dbName = (prm.Item2 ?? string.Empty).Replace("'", "''");
            DateTime? dtFrom = prm.Item3;
            DateTime? dtTo = prm.Item4;

            string executedScenariosTableName = ServiceLog.ServiceLog.SCENARIOS_LOG_TABLE_NAME;
            string taskLogTableName = ServiceLog.ServiceLog.TASK_LOG_TABLE_NAME;
            string scenariosTableName = ScenariosTableHelper.TABLE_NAME;
            string shortScenariosName = ScenariosTableHelper.FN_NAME;
            string scenarioId = ScenariosTableHelper.FN_ID;

            string tasksTableName = TasksTableHelper.TABLE_NAME;
            string longTaskName = TasksTableHelper.FN_NAME;


            // Scenario runs are inner-joined to their scenarios and to their task rows, so a run
            // with no task rows yields nothing. Tasks are left-joined, so a log row whose task no
            // longer exists still appears, with a null TaskName. The database filter uses LIKE, so
            // % or _ in the name act as patterns.
            string sql = string.Format(
                        "SELECT {0}.{1}, {2}.{3} as {4},{5}.{6} as {7}, {8}.{9}, {8}.{10}, {8}.{11}, {8}.{12}, {8}.{14}, {8}.{18}, {2}.{13},{0}.{19},{8}.{20} FROM {2} INNER JOIN {0} on {0}.{13} = {2}.{13} "+
                        "INNER JOIN {8} on {0}.{1} = {8}.{1} LEFT OUTER JOIN {5} on {8}.{14} = {5}.{14} " +
                        "WHERE {15} = {16} and {8}.{12} LIKE '{17}' ",
                        executedScenariosTableName, FN_EXECROW_ID, scenariosTableName, shortScenariosName, FN_SCENARIO_NAME,
                        tasksTableName, longTaskName, FN_TASK_NAME, taskLogTableName, FN_START_TIME, FN_END_TIME, FN_RESULT, FN_DB_NAME, scenarioId, FN_TASK_ID,
                        MaintenancePolicyTableHelper.FN_ID, mpId, dbName, FN_LINENUMBER,
                        FN_SCENARIO_RESULT, FN_EXEC_TASK_ROW_ID
                    );
            // Both bounds compare whole days. The from date is checked against the task start and
            // the to date against the task end, so a task still running has a null end and drops
            // out once a to date is given.
            if (dtFrom.HasValue)
            {
                string strFrom = dtFrom.Value.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                string filter =  string.Format(" AND date({0}) >= date('{1}')", FN_START_TIME, strFrom);
                sql += filter;
            }
            if (dtTo.HasValue)
            {
                string strTo = dtTo.Value.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                string filter = string.Format(" AND date({0}) <= date('{1}')", FN_END_TIME, strTo);
                sql += filter;
            }
            // Newest task starts come first.
            string order = string.Format(" ORDER BY {0}.{1} DESC", taskLogTableName, FN_START_TIME);
            sql += order;
            return sql;
        }

        protected override void FillInfoClass(DatabaseServiceLogItem dbsli, SQLiteDataReader reader)
        {
            dbsli.TaskName = DBComponent.Instance.GetString(GetString(reader, FN_TASK_NAME));
            dbsli.ExecRowId = GetIntValue(reader, FN_EXECROW_ID);
            dbsli.DbName = GetString(reader, FN_DB_NAME);
            dbsli.ScenarioId = GetIntValue(reader, ScenariosTableHelper.FN_ID);
            dbsli.ScenarioName = GetString(reader, FN_SCENARIO_NAME);
            dbsli.StartDate = GetDate(reader, FN_START_TIME);
            dbsli.FinishDate = GetDate(reader, FN_END_TIME);
            // A null result code stays null through the nullable enum cast, which marks a task
            // with no recorded result.
            dbsli.Result = (ServiceLogTaskError?)GetInt(reader, FN_RESULT);
            dbsli.TaskId = GetIntValue(reader, FN_TASK_ID);
            dbsli.LineNumber = GetIntValue(reader, FN_LINENUMBER);
            dbsli.ScenarioResult = (ServiceLogScenarioError?)GetInt(reader, FN_SCENARIO_RESULT);
            dbsli.ExecTaskRowId = GetIntValue(reader, FN_EXEC_TASK_ROW_ID);
        }
    }
}

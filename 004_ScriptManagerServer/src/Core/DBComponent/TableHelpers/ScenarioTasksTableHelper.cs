/*
 * Builds SQLite text for ScenariosTasks, the table that places tasks in scenarios, and maps its
 * rows joined with Tasks into ScenarioTasksInfo. Reads join each link to its task and sort by
 * LineNumber. Writes use ? placeholders whose values are appended to an out list in the same order
 * as the columns. A count query reports how many active backup-copying task links exist in the
 * scenarios of one maintenance policy.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.DBComponent.TableHelpers
{
	internal class ScenarioTasksTableHelper :BaseTableHelper<ScenarioTasksInfo>
	{
		public const string TABLE_NAME = "ScenariosTasks";
		public static string FN_SCENARIO_ID = "ScenarioID";
		public static string FN_TASK_ID = "TaskID";
		static string FN_CONTINUE_SCENARIO_ON_ERROR = "ContinueOnTaskError";
		static string FN_IS_ACTIVE = "ActiveTask";
		static string FN_LINE_NUMBER = "LineNumber";
        static string FN_COMMENT = "Comment";
		public const string FN_SCENARIO_ROW_ID = "ScenarioRowID";


		#region Member code
		public override string GetSelectQuery(object param)
		{
			// param is written straight into the text as the scenario id. Rows come back in
			// LineNumber order, and a link whose task row is missing is dropped by the inner join.
			var sql =
				string.Format(
					"SELECT * FROM {0} INNER JOIN {1} ON {2}.{3} = {4}.{5} AND {6}.{7}={8}  ORDER BY {9}",
					TABLE_NAME,
					TasksTableHelper.TABLE_NAME,
					TABLE_NAME, FN_TASK_ID,
					TasksTableHelper.TABLE_NAME, TasksTableHelper.FN_ID,
					TABLE_NAME, FN_SCENARIO_ID, param,
					FN_LINE_NUMBER);

			return sql;
		}
		#endregion

		#region static Methods
		public static string GetDeleteQuery(int scenarioId, 
			out List<SQLiteParameter> prms)
		{
			prms = new List<SQLiteParameter>();
			// Removes every task link of the scenario in one statement; the single ? is bound from
			// prms.
			var sql = string.Format("DELETE FROM {0} WHERE {1}=?", TABLE_NAME, FN_SCENARIO_ID);
			AddParam(prms, scenarioId);
			return sql;
		}

		public static string GetInsertQuery(ScenarioTasksInfo sti,
			out List<SQLiteParameter> prms)
		{
			prms = new List<SQLiteParameter>();
			// ScenarioRowID is not in the column list. The trailing SELECT last_insert_rowid()
			// lets the same command return the id of the new row. The six AddParam calls below
			// must stay in column order.
			var sql = String.Format(
				"INSERT INTO {0} ({1},{2},{3},{4},{5},{6}) values (?,?,?,?,?,?);SELECT last_insert_rowid()",
                    TABLE_NAME,
					FN_SCENARIO_ID,
					FN_TASK_ID,
					FN_CONTINUE_SCENARIO_ON_ERROR,
					FN_IS_ACTIVE,
					FN_LINE_NUMBER,
                    FN_COMMENT
                    );

			AddParam(prms, sti.ScenarioID);
			AddParam(prms, sti.TaskID);
			AddParam(prms, sti.ContinueOnTaskError);
			AddParam(prms, sti.isActive);
			AddParam(prms, sti.LineNumber);
            AddParam(prms, sti.Comment);
			return sql;
		}

		public static string GetActivatedBackupCopyingTaskCountQuery(int mpId)
		{
			var taskType = (int)TaskTypeEnum.BackupCopingTo;
			var firstTable = ScenariosTableHelper.TABLE_NAME;
			var fts1 = ScenariosTableHelper.FN_ID;
			var fts2 = ScenariosTableHelper.FN_POLICY_ID;
			var secondTable = TasksTableHelper.TABLE_NAME;
			var sts1 = TasksTableHelper.FN_ID;
			var sts2 = TasksTableHelper.FN_TYPE;

			// Counts link rows, not distinct tasks, so a task placed in two scenarios of the
			// policy counts twice. The bare ActiveTask term keeps only rows where that column is
			// non-zero. For example, a policy with one active and one inactive backup-copy link
			// gives 1.
			var sql = string.Format(
				"select count(*) from (select * from {0} INNER JOIN {1},{2} " +
				"ON {0}.{3} = {1}.{4} AND {0}.{5}={2}.{6} " +
				"WHERE {1}.{7} = {8} AND {2}.{9} = {10} AND {0}.{11})",
				TABLE_NAME, //0
				firstTable,//1
				secondTable,//2
				FN_SCENARIO_ID,//3
				fts1,//4
				FN_TASK_ID,//5
				sts1,//6
				fts2,//7
				mpId,//8
				sts2,//9
				taskType,//10
				FN_IS_ACTIVE//11
				);
			return sql;
		}

		#endregion

		#region BaseTableHelper Members

		protected override void FillInfoClass(ScenarioTasksInfo sti, SQLiteDataReader reader)
		{
			// These calls take .Value, so a NULL in any of these link or task columns throws
			// InvalidOperationException.
			sti.ScenarioRowID = GetInt(reader, FN_SCENARIO_ROW_ID).Value;
			sti.ScenarioID = GetInt(reader, FN_SCENARIO_ID).Value;
			sti.TaskID = GetInt(reader, FN_TASK_ID).Value;
			sti.ContinueOnTaskError = GetBool(reader, FN_CONTINUE_SCENARIO_ON_ERROR).Value;
			sti.isActive = GetBool(reader, FN_IS_ACTIVE).Value;
			sti.LineNumber = GetInt(reader, FN_LINE_NUMBER).Value;
            sti.Comment = GetString(reader, FN_COMMENT);
			sti.IsPredefined = TasksTableHelper.IsPredefinedTask(reader);
			sti.Name = GetString(reader, TasksTableHelper.FN_NAME);
			sti.SqlCommand = GetString(reader, TasksTableHelper.FN_SQL_COMMAND);
			sti.Type = (TaskTypeEnum)GetInt(reader, TasksTableHelper.FN_TYPE).Value;
			sti.UseDatabase = GetBool(reader, TasksTableHelper.FN_USE_DATABASE).Value;
			sti.CheckBackup = GetBoolValue(reader, TasksTableHelper.FN_CHECK_BACKUP);
			sti.BackupDestinationDatabase = GetString(reader, TasksTableHelper.FN_RESTORE_DATABASE);
			sti.BackupSourceDataBase = GetString(reader, TasksTableHelper.FN_BACKUP_SOURCEDB);
			var connectionId = GetInt(reader, TasksTableHelper.FN_CONNECTION_ID);
			// Without a connection id, RB_FolderConnection is left as it was. With one, the
			// connection is looked up through DBComponent for each row read.
			if (connectionId.HasValue)
			{
				sti.RB_FolderConnection = DBComponent.Instance.GetConnectionInfo(connectionId.Value);
			}
			//restplan
			sti.RestorationPlanNeedSpecifiedSourceDatabases =
				GetBoolValue(reader, TasksTableHelper.FN_RESTPLAN_NEED_SPEC_SOURCE_DBS);
			sti.RestorationPlanSourceDatabases = GetString(reader, TasksTableHelper.FN_RESTPLAN_SOURCE_DBS);

			//params
			var paramsString = GetString(reader, TasksTableHelper.FN_PARAMS_STRING);
			// The task's parameter string is parsed into sti after all column fields have been
			// set.
			LoadParamsFromString(paramsString, sti);
		}

		#endregion
	}
}

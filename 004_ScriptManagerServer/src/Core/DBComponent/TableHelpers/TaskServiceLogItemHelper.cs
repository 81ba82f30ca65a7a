/*
 * Builds queries over the task execution log and maps each log row to a TaskServiceLogItem. The
 * list queries join the log to the tasks table, so each row also carries the task's name and the
 * columns that TasksTableHelper.IsPredefinedTask reads. The join condition sits in WHERE next to
 * the execution filter. Rows are ordered by task line number, descending by default.
 */
using System;
using System.Data.SQLite;
using ScriptManagerServer.Core.Types;
using ScriptManagerServer.Core.ScriptManagerServerCore;

namespace ScriptManagerServer.Core.DBComponent.TableHelpers
{
	internal class TaskServiceLogItemHelper : BaseTableHelper<TaskServiceLogItem>
	{
		public const string TABLE_NAME = "TaskLog";
		public const string FL_TSL_TASK_ID = "TaskID";
		public const string FL_TSL_EXEC_ROW_ID = "ExecRowID";
		public const string FN_EXEC_TASK_ROW_ID = "ExecTaskRowId";

		private const string FL_TSL_TASK_LINE_NUMBER = "TaskLineNumber";
		public const string FL_TSL_DB_NAME = "DataBase";
		public const string FL_TSL_START_TIME = "StartTask";
		public const string FL_TSL_END_TIME = "EndTask";
		public const string FL_TSL_RES_ERR = "ResultTaskCode";
		private const string FL_TSL_MSGS = "TaskMessages";

		/// <summary>
		/// sortByDesc picks the direction, e.g. (12, false) gives "WHERE ExecRowID=12 AND ... ORDER
		/// BY TaskLineNumber ASC".
		/// </summary>
		public static string GetSelectQuery(int execRowId, bool sortByDesc)
		{
			string query = string.Format("SELECT * FROM {0} INNER JOIN {4} WHERE {1}={2} AND {4}.{5} = {0}.{6} ORDER BY {3}",
				TABLE_NAME, FL_TSL_EXEC_ROW_ID, execRowId, FL_TSL_TASK_LINE_NUMBER,
				TasksTableHelper.TABLE_NAME,TasksTableHelper.FN_ID, FL_TSL_TASK_ID);
			if (sortByDesc)
			{
				query += " DESC";
			}
			else
			{
				query += " ASC";
			}
			return query;

		}

		/// <summary>
		/// Gives the same text as GetSelectQuery(param, true), with param formatted verbatim as the
		/// execution row id.
		/// </summary>
		public override string GetSelectQuery(object param)
		{
			string query = string.Format("SELECT * FROM {0} INNER JOIN {4} WHERE {1}={2} AND {4}.{5} = {0}.{6} ORDER BY {3} DESC",
								TABLE_NAME, FL_TSL_EXEC_ROW_ID, param, FL_TSL_TASK_LINE_NUMBER,
								TasksTableHelper.TABLE_NAME, TasksTableHelper.FN_ID, FL_TSL_TASK_ID);
			return query;
		}

		/// <summary>
		/// Selects one log row by ExecTaskRowId without the tasks join, so the task name and
		/// predefined-flag columns are not in its result.
		/// </summary>
		public static string GetTaskLogItemQuery(int execTaskRowId)
		{
			string query = string.Format("SELECT * FROM {0} WHERE {1} = {2}",
								TABLE_NAME, FN_EXEC_TASK_ROW_ID, execTaskRowId);
			return query;
		}

		protected override void FillInfoClass(TaskServiceLogItem tsli, SQLiteDataReader reader)
		{
			// TaskID and TaskLineNumber go through Convert.ToInt32 and must be non-null.
			tsli.TaskId = Convert.ToInt32(reader[FL_TSL_TASK_ID]);
			tsli.IsPredefined = TasksTableHelper.IsPredefinedTask(reader);
			tsli.TaskName = GetString(reader, TasksTableHelper.FN_NAME);

			tsli.TaskLineNumber = Convert.ToInt32(reader[FL_TSL_TASK_LINE_NUMBER]);
			tsli.DbName = GetString(reader, FL_TSL_DB_NAME);

			tsli.ExecRowId = GetIntValue(reader, FL_TSL_EXEC_ROW_ID);
			tsli.StartTime = GetDate(reader, FL_TSL_START_TIME);

			tsli.EndTime = GetDate(reader, FL_TSL_END_TIME);
			// The nullable int is cast to a nullable enum, so a NULL result code stays null.
			tsli.Result = (ServiceLogTaskError?)GetInt(reader, FL_TSL_RES_ERR);
			tsli.TaskMessages = GetString(reader, FL_TSL_MSGS);
		}

	}
}

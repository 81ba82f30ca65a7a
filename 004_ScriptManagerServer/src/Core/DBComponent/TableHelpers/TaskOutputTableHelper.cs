/*
 * Reads the stored messages of one task line in one execution from the TaskLog table. The generic
 * GetSelectQuery is disabled, so rows must be fetched with the text from GetTaskOutputQuery.
 */
using System;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Core.DBComponent.TableHelpers
{
	internal class TaskOutputTableHelper : BaseTableHelper<TaskOutputInfo>
	{
		public override string GetSelectQuery(object param)
		{
			throw new NotSupportedException();
		}

		public static string GetTaskOutputQuery(int execRowID, int taskLineNumber, string dbName)
		{
			string query = string.Format("SELECT * FROM {0} WHERE {1}={2} AND {3}={4}",
				"TaskLog", 
				"ExecRowID", execRowID, 
				"TaskLineNumber", taskLineNumber);

			if (!string.IsNullOrEmpty(dbName))
			{
				// LIKE makes % and _ in dbName act as wildcards, and quotes are doubled first. A
				// null or empty dbName leaves the database unfiltered.
				query += string.Format(" AND {0} LIKE '{1}'", "DataBase", dbName.Replace("'", "''"));
			}

			return query;
		}

		protected override void FillInfoClass(TaskOutputInfo taskOutputInfo, System.Data.SQLite.SQLiteDataReader reader)
		{
			taskOutputInfo.ExecRowID = GetIntValue(reader, "ExecRowID");
			taskOutputInfo.TaskLineNumber = GetIntValue(reader, "TaskLineNumber");
			taskOutputInfo.Message= GetString(reader, "TaskMessages");
		}
	}
}

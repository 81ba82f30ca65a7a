/*
 * Defines the RecoveryActionInfo record and builds the SQL for the RecoveryActions table. The
 * queries are a select of every row or of one id, an insert that also returns the new row id, and
 * a delete by id. The insert and the delete bind their values as positional parameters.
 * FillInfoClass turns reader rows back into RecoveryActionInfo objects.
 */
namespace ScriptManagerServer.Core.DBComponent.TableHelpers
{
	using System;
	using System.Collections.Generic;
	using System.Data.SQLite;

	internal class RecoveryActionInfo
	{
		public int Id { get; set; }
		public string ActionType { get; set; }
		public int TaskId { get; set; }
		public int ExecTaskRowId { get; set; }
		public DateTime Created { get; set; }
		public string Data { get; set; }
	}

	internal class RecoveryActionsTableHelper : BaseTableHelper<RecoveryActionInfo>
	{
		public const string TABLE_NAME = "RecoveryActions";

		private const string FN_ID = "RecoveryActionId";
		private const string FN_ACTION_TYPE = "ActionType";
		private const string FN_TASK_ID = "TaskID";
		private const string FN_EXEC_TASK_ROW_ID = "ExecTaskRowId";
		private const string FN_CREATED = "Created";
		private const string FN_DATA = "Data";

		#region GetSelectQuery() implementation
		/// <param name="param">int for id param</param>
		public override string GetSelectQuery(object param)
		{
			string query = string.Format("SELECT * FROM {0}", TABLE_NAME);
			// Any param that is not a boxed int, null included, selects every row; the id ordering
			// is appended in both cases.
			if (param is int)
			{
				query += string.Format(" WHERE {0}={1}", FN_ID, (int)param);
			}

			return query + string.Format(" ORDER BY {0}", FN_ID);
		}
		#endregion

		#region public static methods
		public static string GetInsertQuery(RecoveryActionInfo info, out List<SQLiteParameter> prms)
		{
			// The trailing SELECT last_insert_rowid() makes the statement yield the id just
			// assigned. The five ? placeholders are bound by position, so the AddParam calls below
			// must keep this column order.
			string query = string.Format("INSERT INTO {0} ({1},{2},{3},{4},{5}) values (?,?,?,?,?);SELECT last_insert_rowid()",
								TABLE_NAME, FN_ACTION_TYPE, FN_TASK_ID, FN_EXEC_TASK_ROW_ID, FN_CREATED, FN_DATA);
			prms = new List<SQLiteParameter>();
			AddParam(prms, info.ActionType ?? string.Empty);
			AddParam(prms, info.TaskId);
			AddParam(prms, info.ExecTaskRowId);
			AddParam(prms, GetSQLiteDateAsString(info.Created));
			AddParam(prms, info.Data ?? string.Empty);

			return query;
		}

		public static string GetDeleteQuery(int id, out List<SQLiteParameter> prms)
		{
			string query = string.Format("DELETE FROM {0} WHERE {1}=?", TABLE_NAME, FN_ID);
			prms = new List<SQLiteParameter>();
			AddParam(prms, id);

			return query;
		}

		protected override void FillInfoClass(RecoveryActionInfo info, SQLiteDataReader reader)
		{
			info.Id = GetIntValue(reader, FN_ID);
			info.ActionType = GetString(reader, FN_ACTION_TYPE);
			// When GetInt gives null for these columns, the property falls back to 0.
			info.TaskId = GetInt(reader, FN_TASK_ID) ?? 0;
			info.ExecTaskRowId = GetInt(reader, FN_EXEC_TASK_ROW_ID) ?? 0;
			info.Created = GetDate(reader, FN_CREATED);
			info.Data = GetString(reader, FN_DATA);
		}

		#endregion
	}
}

/*
 * Builds the SQL text for the EventsReports table and maps its rows to EventReportInfo objects.
 * The select returns rows that are not yet processed and whose attempt count is still below a
 * given limit, in id order. A failed try raises Attempt through GetIncAttemptQuery. A success sets
 * Processed through GetSetProcessedQuery. Either change can take a row out of the select. Values
 * go straight into the SQL text, and strings pass through Quote first.
 */
namespace ScriptManagerServer.Core.DBComponent.TableHelpers
{
	using System;
	using System.Data.SQLite;

	internal class EventsReportsTableHelper : BaseTableHelper<EventReportInfo>
	{
		#region fields names
		private const string TABLE_NAME = "EventsReports";
		private const string FN_ID = "Id";
		private const string FN_CREATED = "Created";
		private const string FN_EVENT = "Event";
		private const string FN_DATA = "Data";
		private const string FN_PROCESSED = "Processed";
		private const string FN_ATTEMPT = "Attempt";
		#endregion

		#region GetSelectQuery() implementation
		/// <param name="param">MAXATTEMPT constant</param>
		public override string GetSelectQuery(object param)
		{
			// A row drops out of this result once Processed is set or Attempt reaches the limit;
			// e.g. with param 3, a row at Attempt 2 is returned and a row at Attempt 3 is not.
			string query = string.Format("SELECT * FROM {0} WHERE {1} IS NULL AND {2} < {3} ORDER BY {4}",
								TABLE_NAME, FN_PROCESSED, FN_ATTEMPT, param, FN_ID);

			return query;
		}
		#endregion

		#region public static methods
		public static string GetInsertQuery(DateTime created, int eventCode, string data)
		{
			string query = string.Format("INSERT INTO {0} ({1},{2},{3}) VALUES ('{4}',{5},'{6}')", TABLE_NAME, FN_CREATED,
								FN_EVENT, FN_DATA, GetSQLiteDateAsString(created), eventCode, Quote(data));

			return query;
		}

		public static string GetIncAttemptQuery(int id)
		{
			// The increment is done in SQL, so the current count never has to be read first.
			string query = string.Format("UPDATE {0} SET {1}={1}+1 WHERE {2}={3}",TABLE_NAME, FN_ATTEMPT,
								FN_ID, id);

			return query;
		}

		public static string GetSetProcessedQuery(int id, DateTime processed)
		{
			string query = string.Format("UPDATE {0} SET {1}='{2}' WHERE {3}={4}",TABLE_NAME, FN_PROCESSED,
								GetSQLiteDateAsString(processed), FN_ID, id);

			return query;
		}

		public static string GetFillStubQuery(int id, DateTime created, string data)
		{
			string query = string.Format("UPDATE {0} SET {1}='{2}', {3}='{4}' WHERE {5}={6}",TABLE_NAME, FN_CREATED,
								GetSQLiteDateAsString(created), FN_DATA, Quote(data), FN_ID, id);

			return query;
		}
		#endregion

		#region protected override methods
		protected override void FillInfoClass(EventReportInfo info, SQLiteDataReader reader)
		{
			info.Id = GetIntValue(reader, FN_ID);
			info.Created = GetDate(reader, FN_CREATED);
			info.Event = GetIntValue(reader, FN_EVENT);
			info.Data = GetString(reader, FN_DATA);
			info.Attempt = GetIntValue(reader, FN_ATTEMPT);
		}
		#endregion
		#region private static methods
		private static string Quote(string value)
		{
			// Doubles every single quote so the value stays inside its SQL string literal, e.g.
			// it's becomes it''s; null is written as an empty string.
			return (value ?? String.Empty).Replace("'", "''");
		}
		#endregion
	}
}

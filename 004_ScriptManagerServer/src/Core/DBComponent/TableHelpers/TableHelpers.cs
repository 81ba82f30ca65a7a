using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Text;
using ScriptManagerServer.Core.Types;
using DbFieldsEncryptor;
using ScriptManagerServer.Core.Types.Connections;

namespace ScriptManagerServer.Core.DBComponent.TableHelpers
{
	
	internal class AnalyticsTrialInfoTableHelper : BaseTableHelper<AnalyticsTrialInfo>
	{
		public override string GetSelectQuery(object param)
		{
			// The value goes into a LIKE pattern, so '%' and '_' in a server id act as wildcards;
			// only single quotes are doubled.
			var q = String.Format("SELECT * FROM {0} WHERE {1} LIKE '{2}'",
			                      TABLE_NAME, FN_SERVERID, Convert.ToString(param).Replace("'", "''"));
			return q;
		}

		public static string GetInsertQuery(string serverId, out List<SQLiteParameter> prms)
		{
			// OR IGNORE makes a repeated server id a no-op rather than a constraint error, if the
			// column is unique.
			var q = String.Format("INSERT OR IGNORE INTO {0} ({1}) values (?)",
			                      TABLE_NAME, FN_SERVERID);
			prms = new List<SQLiteParameter>();
			AddParam(prms, serverId);
			return q;
		}
		
		protected override void FillInfoClass(AnalyticsTrialInfo info, SQLiteDataReader reader)
		{
			info.ServerId = GetString(reader, FN_SERVERID);
		}

		private static readonly string TABLE_NAME = "Adatat";

		private static readonly string FN_SERVERID = "sid";
		
	}

	internal class ConnectionTableHelper : BaseTableHelper<ConnectionInfo>
	{
		
		#region Строки запросов и их параметров

		/// <summary>
		/// Формирование строки запроса для выполнения через Database.ExecuteQuery
		/// </summary>
		/// <param name="param">Параметр запроса</param>
		public override string GetSelectQuery(object param)
		{
			var sb = new StringBuilder();
			sb.AppendFormat("SELECT * FROM {0} ", TABLE_NAME);
			// A null param selects every connection; any other value must convert to an int or
			// Convert.ToInt32 throws.
			if (param != null)
			{
				var connectionId = Convert.ToInt32(param);
				sb.AppendFormat("WHERE {0}={1}", FN_ID, connectionId);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Формирование строки запроса для вставки новой записи
		/// </summary>
		/// <param name="connectionInfo"></param>
		/// <param name="prms">Список параметров</param>
		/// <returns></returns>
		public static string GetInsertQuery(ConnectionInfo connectionInfo, List<SQLiteParameter> prms)
		{
			// Both statements run in one command, so the caller reads the new row id from the
			// trailing SELECT.
			var q = string.Format(
				"INSERT INTO {0} ({1},{2},{3}) values (?,?,?);SELECT last_insert_rowid()",
				TABLE_NAME, FN_NAME, FN_PARAMS, FN_TYPE);
			// Parameters are positional: name, encrypted params, type, matching the column order
			// in the format string.
			AddAllParams(connectionInfo, prms);
			return q;
		}

		/// <summary>
		/// Формирование строки запроса для изменения записи
		/// </summary>
		/// <param name="connectionInfo"></param>
		/// <param name="prms">Список параметров</param>
		/// <returns></returns>
		public static string GetUpdateQuery(ConnectionInfo connectionInfo, List<SQLiteParameter> prms)
		{
			var q = string.Format(
				"UPDATE {0} SET {1}=?,{2}=?,{3}=? WHERE {4}=?",
				TABLE_NAME, FN_NAME, FN_PARAMS, FN_TYPE, FN_ID);
			AddAllParams(connectionInfo, prms);
			// The id is added last because it binds to the final '?' in the WHERE clause.
			AddParam(prms, connectionInfo.Id);
			return q;
		}

		/// <summary>
		/// Формирование строки запроса для удаления записи по id
		/// </summary>
		/// <param name="connectionId">id соединения</param>
		public static string GetDeleteQuery(int connectionId)
		{
			var q = string.Format("DELETE FROM {0} WHERE {1}={2}", TABLE_NAME, FN_ID, connectionId);
			return q;
		}

		#endregion

		/// <summary>
		/// Получить объект по данных запороса
		/// </summary>
		protected override void FillInfoClass(ConnectionInfo connectionInfo, SQLiteDataReader reader)
		{
			connectionInfo.Id = Convert.ToInt32(reader[FN_ID]);
			connectionInfo.Name = GetString(reader, FN_NAME);
			var connType = ConnectionType.Folder;
			var connTypeAsInt = GetInt(reader, FN_TYPE);
			// A missing type or the Folder value both yield Folder; any other stored int is cast
			// without a range check.
			if (connTypeAsInt.HasValue && connTypeAsInt.Value != (int)ConnectionType.Folder)
				connType = (ConnectionType)(connTypeAsInt.Value);
			connectionInfo.ConnectionType = connType;
			connectionInfo.Connection = ConnectionInfo.CreateConnectionByType(connType);
			// The Parameters column holds encrypted text, so it is decrypted before the connection
			// parses it.
			var connectionParamss = SELNORENEncryptor.Decrypt(GetString(reader, FN_PARAMS));
			connectionInfo.Connection.LoadParamsFromString(connectionParamss);
		}

		// формирует список параметров запроса на добавление или изменение записи
		private static void AddAllParams(ConnectionInfo connectionInfo, List<SQLiteParameter> prms)
		{
			// With no Connection object the Parameters column is stored as an empty string,
			// unencrypted.
			var connParams = string.Empty;
			if (connectionInfo.Connection != null)
				connParams = SELNORENEncryptor.Encrypt(connectionInfo.Connection.GetParamsAsString());
			AddParam(prms, connectionInfo.Name);
			AddParam(prms, connParams);
			// The effective type is stored, not the ConnectionType property itself.
			AddParam(prms, (int)connectionInfo.GetEffectiveType());
		}

		// Имена таблиц и полей для формирования запросов
		public static readonly string TABLE_NAME = "Connections";

		public static readonly string FN_ID = "ConnectionId";
		private static readonly string FN_NAME = "Name";
		private static readonly string FN_PARAMS = "Parameters";
		private static readonly string FN_TYPE = "Type";
	}

	/// <summary>
	/// Класс с запросами к таблице Version/ Для получения версии базы данных
	/// </summary>
	internal class DbVersionTableHelper
	{
		#region "Имена таблиц и их полей

		private const string TABLE_NAME = "Version";

		#endregion

		#region "Запросы к БД"

		public static string GetSelectQuety()
		{
			var q = String.Format("SELECT * FROM {0}", TABLE_NAME);
			return q;
		}

		#endregion
	}

	/// <summary>
	/// Вспомогательный класс отображения записи из транспортной таблицы "Сущность обслуживания по резервному копированию" к информационной 
	/// </summary>
	internal class MPBackupCopyingParamsTableHelper : BaseTableHelper<MPBackupCopyingParamsInfo>
	{
		#region Строки запросов к таблице

		/// <summary>
		/// Формирование строки запроса для получения настроек обслуживания по резервному копированию
		/// </summary>
		/// <param name="param">Id объекта MPBackupCopyingParamsInfo, которую нужно получить</param>
		public override string GetSelectQuery(object param)
		{
			var sb = new StringBuilder();
			sb.AppendFormat("SELECT * FROM {0} ", TABLE_NAME);
			// A null param returns all rows; a value filters by maintenance policy id, not by this
			// table's own id.
			if (param != null)
			{
				var paramId = Convert.ToInt32(param);
				sb.AppendFormat("WHERE {0}={1}", FN_MP_ID, paramId);
			}
			
			return sb.ToString();
		}

		/// <summary>
		/// Формирование строки запроса для вставки новой записи
		/// </summary>
		/// <param name="paramInfo">Настройки обслуживания по резервному копированию</param>
		/// <param name="prms">Параметры запроса</param>
		public static string GetInsertQuery(MPBackupCopyingParamsInfo paramInfo, List<SQLiteParameter> prms)
		{
			var q = string.Format(
				"INSERT INTO {0} ({1},{2},{3},{4},{5}) values (?,?,?,?,?);SELECT last_insert_rowid()",
				TABLE_NAME,
				FN_CONNECTINO_ID, FN_MP_ID, FN_DELETE_OLD_BACKUP, FN_DELETE_OLD_BACKUP_PERIOD, FN_ALL_DB_SELECTED
				);
			// Five positional values follow the column order: connection, policy, delete flag,
			// period, all-db flag.
			AddAllParams(paramInfo, prms);
			return q;
		}

		/// <summary>
		/// Формирование строки запроса для обновления записи, которая зависит от настроек обслуживания по резервному копированию
		/// </summary>
		/// <param name="paramInfo">Настройки обслуживания по резервному копированию</param>
		/// <param name="prms">Параметры запроса</param>
		public static string GetUpdateQuery(MPBackupCopyingParamsInfo paramInfo, List<SQLiteParameter> prms)
		{
			var q = string.Format(
				"UPDATE {0} SET {1}=?,{2}=?,{3}=?,{4}=?,{5}=? WHERE {6}=?", 
				TABLE_NAME, 
				FN_CONNECTINO_ID, FN_MP_ID, FN_DELETE_OLD_BACKUP, FN_DELETE_OLD_BACKUP_PERIOD, FN_ALL_DB_SELECTED, FN_ID
			);
			AddAllParams(paramInfo, prms);
			// The row id binds to the sixth and last '?' in the WHERE clause.
			AddParam(prms, paramInfo.Id);
			return q;
		}

		/// <summary>
		/// Формирование строки запроса для удаления настроек обслуживания по резервному копированию по id
		/// </summary>
		/// <param name="paramsId">id объекта, которые нужно удалить</param>
		public static string GetDeleteQuery(int paramsId)
		{
			// Unlike the select, deletion matches this table's own row id.
			var q = string.Format("DELETE FROM {0} WHERE {1}={2}", TABLE_NAME, FN_ID, paramsId);
			return q;
		}

		#endregion

		/// <summary>
		/// Получить объект по данных запороса
		/// </summary>
		protected override void FillInfoClass(MPBackupCopyingParamsInfo pi, SQLiteDataReader reader)
		{
			pi.Id = Convert.ToInt32(reader[FN_ID]);
			pi.ConnectionId = Convert.ToInt32(reader[FN_CONNECTINO_ID]);
			pi.MaintenancePolicyId = Convert.ToInt32(reader[FN_MP_ID]);
			
			pi.NeedDeleteOldbackup = GetBoolValue(reader, FN_DELETE_OLD_BACKUP);
			pi.DeleteOldbackupWeekInterval = GetIntValue(reader, FN_DELETE_OLD_BACKUP_PERIOD);
			pi.AllMaintenancePolicyDbSelected = GetBoolValue(reader, FN_ALL_DB_SELECTED);
		}


		// формирует список параметров запроса на добавление или изменение записи
		private static void AddAllParams(MPBackupCopyingParamsInfo mpBCP, List<SQLiteParameter> prms)
		{
			// A loaded ConnectionInfo with a positive id wins over the stored ConnectionId, so a
			// reassigned connection is saved.
			if (mpBCP.ConnectionInfo != null && mpBCP.ConnectionInfo.Id > 0)
			{
				AddParam(prms, mpBCP.ConnectionInfo.Id);
			}
			else
			{
				AddParam(prms, mpBCP.ConnectionId);
			}

			AddParam(prms, mpBCP.MaintenancePolicyId);
			AddParam(prms, mpBCP.NeedDeleteOldbackup);
			AddParam(prms, mpBCP.DeleteOldbackupWeekInterval);
			AddParam(prms, mpBCP.AllMaintenancePolicyDbSelected);
		}

		// Имена таблиц и полей для формирования запросов
		public static readonly string TABLE_NAME = "MaintenancePolicyBackupCopyingParams";

		private static readonly string FN_ID = "MPBackupCopyingParamId";
		public static readonly string FN_CONNECTINO_ID = "ConnectionId";
		public static readonly string FN_MP_ID = "MaintenancePolicyId";
		private static readonly string FN_DELETE_OLD_BACKUP = "DeleteOldBackup";
		private static readonly string FN_DELETE_OLD_BACKUP_PERIOD = "DeleteOldBackupPeriodInWeeks";
		private static readonly string FN_ALL_DB_SELECTED = "AllDbSelected";
	}



	/// <summary>
	/// Таблица незавершенных скриптов 
	/// </summary>
	internal class UnfinishedScenarioServiceLogItemTableHelper : BaseTableHelper<UnfinishedScenarioServiceLogItemInfo>
	{
		/// <summary>
		/// Формирование строки запроса для выполнения через Database.ExecuteQuery
		/// </summary>
		/// <param name="param">Параметр запроса</param>
		public override string GetSelectQuery(object param)
		{
			// Rows with no result code are scenarios that started and never recorded a finish.
			var q = string.Format("SELECT * FROM {0}  WHERE {1} is null",TABLE_NAME,FN_SL_RESULT);
			return q;
		}

		/// <summary>
		/// Получить объект по данных запороса
		/// </summary>
		protected override void FillInfoClass(UnfinishedScenarioServiceLogItemInfo itemInfo, SQLiteDataReader reader)
		{
			itemInfo.ServerId = GetIntValue(reader, FN_SL_SERVER_ID);
			itemInfo.ScenarioId = GetIntValue(reader, FN_SL_SCENARIO_ID);
			itemInfo.ScenarioExecRowdId = GetIntValue(reader, FN_CL_ID);
		}


		public const string TABLE_NAME = "ExecutedScenarios";

		public const string FN_CL_ID = "ExecRowID";
		public const string FN_SL_SERVER_ID = "ServerID";
		public const string FN_SL_SCENARIO_ID = "ScenarioID";
		public const string FN_SL_RESULT = "ResultScenarioCode";
	}

	/// <summary>
	/// Таблица не завершенных заданий 
	/// </summary>
	internal class UnfinishedTaskServiceLogItemTableHelper : BaseTableHelper<UnfinishedTaskServiceLogItemInfo>
	{
		/// <summary>
		/// Формирование строки запроса для выполнения через Database.ExecuteQuery
		/// </summary>
		/// <param name="param">Параметр запроса</param>
		public override string GetSelectQuery(object param)
		{
			// The param must be a boxed int; a null or other type throws on the cast.
			var execScenarioRowId = (int)param; 
			// Selects tasks of one scenario run that have no result code yet.
			var q = string.Format("SELECT * FROM {0}  WHERE {1}={2} AND {3} is null",
			                      TABLE_NAME, FN_EXEC_SCENARIO_ROW_ID, execScenarioRowId,FN_TL_ERROR_CODE);
			return q;
		}

		/// <summary>
		/// Получить объект по данных запороса
		/// </summary>
		protected override void FillInfoClass(UnfinishedTaskServiceLogItemInfo logItem, SQLiteDataReader reader)
		{
			logItem.ExecTaskRowId = GetIntValue(reader, FN_EXEC_TASK_ROW_ID);
			logItem.TaskMessages = GetString(reader, FN_TL_MESSAGES);
		}

		private const string TABLE_NAME = "TaskLog";
		private const string FN_EXEC_SCENARIO_ROW_ID = "ExecRowID";
		private const string FN_TL_ERROR_CODE = "ResultTaskCode";
		public const string FN_EXEC_TASK_ROW_ID = "ExecTaskRowId";
		public const string FN_TL_MESSAGES = "TaskMessages";
	}

	

}

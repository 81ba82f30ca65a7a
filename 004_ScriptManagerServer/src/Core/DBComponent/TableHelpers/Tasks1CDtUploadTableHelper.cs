/*
 * Stores the parameters of one task per TaskID in the Tasks1CDtUpload table. These cover the
 * infobase location and credentials, platform paths, the .dt folder and file, and the
 * user-disconnect and cluster settings. COLUMNS fixes the column order. GetInsertOrReplaceQuery
 * writes one placeholder per column, and AddAllParams supplies the values in that same order, so
 * the three must stay aligned. The three passwords and the two file commands are encrypted with
 * DbFieldsEncryptor.SELNORENEncryptor before writing and decrypted in FillInfoClass when reading.
 * A select can target one task id, a list of ids or the whole table.
 */
namespace ScriptManagerServer.Core.DBComponent.TableHelpers
{
	using System;
	using System.Collections.Generic;
	using System.Data.SQLite;
	using System.Linq;
	using ScriptManagerServer.Core.Types;

	/// <summary>
	/// Параметры задачи "Загрузка обновления конфигурации".
	/// </summary>
	internal class Task1CDtUploadInfo
	{
		/// <summary>
		/// Params starts out non-null, so FillInfoClass can fill it in place without a check.
		/// </summary>
		public Task1CDtUploadInfo()
			: base()
		{
			Params = new Task1CDtUploadParams();
		}

		public int TaskId { get; set; }
		public Task1CDtUploadParams Params { get; set; }
	}

	internal class Tasks1CDtUploadTableHelper : BaseTableHelper<Task1CDtUploadInfo>
	{
		public const string TABLE_NAME = "Tasks1CDtUpload";

		public const string FN_TASK_ID = "TaskID";
		private const string FN_INFOBASE_KIND = "InfobaseKind";
		private const string FN_FILE_FOLDER = "FileFolder";
		private const string FN_SERVER_NAME = "ServerName";
		private const string FN_SERVER_PORT = "ServerPort";
		private const string FN_INFOBASE_NAME = "InfobaseName";
		private const string FN_USER_NAME = "UserName";
		private const string FN_USER_PASSWORD = "UserPassword";
		private const string FN_PLATFORM_VERSION = "PlatformVersion";
		private const string FN_PLATFORM_BIN_PATH = "PlatformBinPath";
		private const string FN_MANUAL_EXE_PATH = "ManualExePath";
		private const string FN_DT_FOLDER = "DtFolder";
		private const string FN_DT_FILE_NAME = "DtFileName";
		private const string FN_ACCESS_ACCOUNT_KIND = "AccessAccountKind";
		private const string FN_ACCESS_USER = "AccessUser";
		private const string FN_ACCESS_PASSWORD = "AccessPassword";
		private const string FN_TIMEOUT_MINUTES = "TimeoutMinutes";
		private const string FN_DISCONNECT_USERS = "DisconnectUsers";
		private const string FN_WAIT_MINUTES = "WaitMinutes";
		private const string FN_USER_MESSAGE = "UserMessage";
		private const string FN_PERMISSION_CODE = "PermissionCode";
		private const string FN_RAS_MODE = "RasMode";
		private const string FN_AGENT_ADDRESS = "AgentAddress";
		private const string FN_RAS_ADDRESS = "RasAddress";
		private const string FN_CLUSTER_USER = "ClusterUser";
		private const string FN_CLUSTER_PASSWORD = "ClusterPassword";
		private const string FN_DENY_SCHEDULED_JOBS = "DenyScheduledJobs";
		private const string FN_FORCE_CLOSE_FILES = "ForceCloseFiles";
		private const string FN_FILE_DISCONNECT_COMMAND = "FileDisconnectCommand";
		private const string FN_FILE_UNLOCK_COMMAND = "FileUnlockCommand";

		/// <summary>
		/// This order must match the order of the AddParam calls in AddAllParams, because the
		/// insert binds its unnamed placeholders by position. A new column has to go into both
		/// places at the same index, or values land in the wrong columns.
		/// </summary>
		private static readonly string[] COLUMNS =
		{
			FN_TASK_ID, //1
			FN_INFOBASE_KIND, //2
			FN_FILE_FOLDER, //3
			FN_SERVER_NAME, //4
			FN_SERVER_PORT, //5
			FN_INFOBASE_NAME, //6
			FN_USER_NAME, //7
			FN_USER_PASSWORD, //8
			FN_PLATFORM_VERSION, //9
			FN_PLATFORM_BIN_PATH, //10
			FN_MANUAL_EXE_PATH, //11
			FN_DT_FOLDER, //12
			FN_DT_FILE_NAME, //13
			FN_ACCESS_ACCOUNT_KIND, //14
			FN_ACCESS_USER, //15
			FN_ACCESS_PASSWORD, //16
			FN_TIMEOUT_MINUTES, //17
			FN_DISCONNECT_USERS, //18
			FN_WAIT_MINUTES, //19
			FN_USER_MESSAGE, //20
			FN_PERMISSION_CODE, //21
			FN_RAS_MODE, //22
			FN_AGENT_ADDRESS, //23
			FN_RAS_ADDRESS, //24
			FN_CLUSTER_USER, //25
			FN_CLUSTER_PASSWORD, //26
			FN_DENY_SCHEDULED_JOBS, //27 
			FN_FORCE_CLOSE_FILES, //28 
			FN_FILE_DISCONNECT_COMMAND, //29
			FN_FILE_UNLOCK_COMMAND, //30
		};

		#region GetSelectQuery() implementation
		/// <param name="param">Параметр: int для идентификатора задачи или 
		/// List&lt;int&gt; для списка идентификаторов задач</param>
		public override string GetSelectQuery(object param)
		{
			string query = string.Format("SELECT * FROM {0}", TABLE_NAME);
			// A boxed int selects the row of one task.
			if (param is int)
			{
				query += string.Format(" WHERE {0}={1}", FN_TASK_ID, (int)param);
			}
			else
			{
				// A non-empty List<int> becomes an IN clause, e.g. [3, 7] gives WHERE TaskID IN
				// (3,7). Null, an empty list or any other type leaves the query without a WHERE,
				// so every row is returned.
				var ids = param as List<int>;
				if (ids != null && ids.Count > 0)
				{
					string in_ids =
						String.Join(",",
							(from id in ids select id.ToString()).ToArray());
					query += string.Format(" WHERE {0} IN ({1})", FN_TASK_ID,
						in_ids);
				}
			}

			return query;
		}
		#endregion

		#region public static methods
		public static string GetInsertOrReplaceQuery(Task1CDtUploadInfo info, out List<SQLiteParameter> prms)
		{
			string cols = String.Join(",", COLUMNS);
			// Makes one ? per column; with the 30 entries of COLUMNS this is thirty
			// comma-separated placeholders.
			string repeated_params_list = String.Join(",", Enumerable.Repeat("?", COLUMNS.Length).ToArray());
			// If the new row clashes with an existing row on a unique or primary key, SQLite
			// deletes the old row before inserting. Saving the same task twice therefore leaves a
			// single row only when TaskID carries such a constraint.
			string query =
				string.Format("INSERT OR REPLACE INTO {0} ({1}) values ({2})", TABLE_NAME,
					cols, repeated_params_list);
			AddAllParams(info, out prms);

			return query;
		}

		public static string GetDeleteQuery(int taskId, out List<SQLiteParameter> prms)
		{
			// Deletes the parameter row of one task, with the id bound as a parameter rather than
			// written into the text.
			string query = string.Format("DELETE FROM {0} WHERE {1}=?", TABLE_NAME, FN_TASK_ID);
			prms = new List<SQLiteParameter>();
			AddParam(prms, taskId);

			return query;
		}
		#endregion

		#region protected override methods
		protected override void FillInfoClass(Task1CDtUploadInfo info, SQLiteDataReader reader)
		{
			info.TaskId = GetIntValue(reader, FN_TASK_ID);

			var p = info.Params;
			// Enum fields are stored as their integer values and cast back here; AddAllParams
			// applies the matching casts to int.
			p.InfobaseKind = (OneCInfobaseKind)GetIntValue(reader, FN_INFOBASE_KIND);
			p.FileFolder = GetString(reader, FN_FILE_FOLDER);
			p.ServerName = GetString(reader, FN_SERVER_NAME);
			p.ServerPort = GetIntValue(reader, FN_SERVER_PORT);
			p.InfobaseName = GetString(reader, FN_INFOBASE_NAME);
			p.UserName = GetString(reader, FN_USER_NAME);
			// The column holds the encrypted form. Decrypt reverses the Encrypt applied in
			// AddAllParams, and the same pairing holds for the other four encrypted columns.
			p.UserPassword = DbFieldsEncryptor.SELNORENEncryptor.Decrypt(GetString(reader, FN_USER_PASSWORD));
			p.PlatformVersion = GetString(reader, FN_PLATFORM_VERSION);
			p.PlatformBinPath = GetString(reader, FN_PLATFORM_BIN_PATH);
			p.ManualExePath = GetString(reader, FN_MANUAL_EXE_PATH);
			p.DtFolder = GetString(reader, FN_DT_FOLDER);
			p.DtFileName = GetString(reader, FN_DT_FILE_NAME);
			p.AccessAccountKind = (OneCAccessAccountKind)GetIntValue(reader, FN_ACCESS_ACCOUNT_KIND);
			p.AccessUser = GetString(reader, FN_ACCESS_USER);
			p.AccessPassword = DbFieldsEncryptor.SELNORENEncryptor.Decrypt(GetString(reader, FN_ACCESS_PASSWORD));
			p.TimeoutMinutes = GetIntValue(reader, FN_TIMEOUT_MINUTES);
			// Boolean fields are written as bool parameters in AddAllParams and read back through
			// GetBoolValue.
			p.DisconnectUsers = GetBoolValue(reader, FN_DISCONNECT_USERS);
			p.WaitMinutes = GetIntValue(reader, FN_WAIT_MINUTES);
			p.UserMessage = GetString(reader, FN_USER_MESSAGE);
			p.PermissionCode = GetString(reader, FN_PERMISSION_CODE);
			p.RasMode = (OneCRasMode)GetIntValue(reader, FN_RAS_MODE);
			p.AgentAddress = GetString(reader, FN_AGENT_ADDRESS);
			p.RasAddress = GetString(reader, FN_RAS_ADDRESS);
			p.ClusterUser = GetString(reader, FN_CLUSTER_USER);
			p.ClusterPassword = DbFieldsEncryptor.SELNORENEncryptor.Decrypt(GetString(reader, FN_CLUSTER_PASSWORD));
			p.DenyScheduledJobs = GetBoolValue(reader, FN_DENY_SCHEDULED_JOBS);
			p.ForceCloseFiles = GetBoolValue(reader, FN_FORCE_CLOSE_FILES);
			p.FileDisconnectCommand = DbFieldsEncryptor.SELNORENEncryptor.Decrypt(GetString(reader, FN_FILE_DISCONNECT_COMMAND));
			p.FileUnlockCommand = DbFieldsEncryptor.SELNORENEncryptor.Decrypt(GetString(reader, FN_FILE_UNLOCK_COMMAND));
		}
		#endregion
		#region private static methods
		private static void AddAllParams(Task1CDtUploadInfo info, out List<SQLiteParameter> prms)
		{
			// A null Params is written as a default Task1CDtUploadParams, so the insert still gets
			// a value for every placeholder.
			var p = info.Params ?? new Task1CDtUploadParams();

			prms = new List<SQLiteParameter>();
			// Each AddParam fills the next positional placeholder, index for index with COLUMNS;
			// e.g. the eighth value is the encrypted UserPassword for the eighth column,
			// FN_USER_PASSWORD.
			AddParam(prms, info.TaskId);
			AddParam(prms, (int)p.InfobaseKind);
			AddParam(prms, p.FileFolder);
			AddParam(prms, p.ServerName);
			AddParam(prms, p.ServerPort);
			AddParam(prms, p.InfobaseName);
			AddParam(prms, p.UserName);
			AddParam(prms, DbFieldsEncryptor.SELNORENEncryptor.Encrypt(p.UserPassword));
			AddParam(prms, p.PlatformVersion);
			AddParam(prms, p.PlatformBinPath);
			AddParam(prms, p.ManualExePath);
			AddParam(prms, p.DtFolder);
			AddParam(prms, p.DtFileName);
			AddParam(prms, (int)p.AccessAccountKind);
			AddParam(prms, p.AccessUser);
			AddParam(prms, DbFieldsEncryptor.SELNORENEncryptor.Encrypt(p.AccessPassword));
			AddParam(prms, p.TimeoutMinutes);
			AddParam(prms, p.DisconnectUsers);
			AddParam(prms, p.WaitMinutes);
			AddParam(prms, p.UserMessage);
			AddParam(prms, p.PermissionCode);
			AddParam(prms, (int)p.RasMode);
			AddParam(prms, p.AgentAddress);
			AddParam(prms, p.RasAddress);
			AddParam(prms, p.ClusterUser);
			AddParam(prms, DbFieldsEncryptor.SELNORENEncryptor.Encrypt(p.ClusterPassword));
			AddParam(prms, p.DenyScheduledJobs);
			AddParam(prms, p.ForceCloseFiles);
			AddParam(prms, DbFieldsEncryptor.SELNORENEncryptor.Encrypt(p.FileDisconnectCommand));
			AddParam(prms, DbFieldsEncryptor.SELNORENEncryptor.Encrypt(p.FileUnlockCommand));
		}
		#endregion
	}
}

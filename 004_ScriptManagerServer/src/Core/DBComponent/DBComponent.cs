/*
 * Gives the rest of the server one process-wide gateway to its SQLite configuration database,
 * which is opened from the static PathToDb the first time Instance is read. Each feature method
 * asks a table helper for SQL text, and often for bound parameters. Writes and scalar queries go
 * to one of the three ExecuteCommand overloads, and reads go to GetObjects or GetObjectsByQuery,
 * which map each row through the helper's GetObjectInfo. Commands run on one long-lived connection
 * under the _syncWriteOps lock, which ServiceLog also receives. Reads open a fresh connection per
 * query and take no lock, relying on the WAL journal mode set when the database is opened. Errors
 * are logged to NLog, in most paths also written to the Windows event log, and then passed to
 * ConfigDBException.Throw.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Xml;

using ScriptManager.Helpers;
using ScriptManagerServer.Core.DBComponent.ServiceLog;
using ScriptManagerServer.Core.DBComponent.TableHelpers;
using ScriptManagerServer.Core.Types;
using ScriptManagerServer.Core.Types.Connections;
using DbFieldsEncryptor;
using System.IO;

namespace ScriptManagerServer.Core.DBComponent
{
	/// <summary>
	/// The private constructor makes Instance the only way in. PathToDb must be set before Instance
	/// is first read, because the constructor opens the database at once.
	/// </summary>
	class DBComponent
	{
		#region Singletone

		/// <summary>
		/// Guards only the creation of the single instance.
		/// </summary>
		private static readonly object _singletoneSync = new object();
		/// <summary>
		/// Serializes every command on the shared _dbConnection. The same object is handed to
		/// ServiceLog, so its writes queue behind the same lock as the ones here.
		/// </summary>
		private static readonly object _syncWriteOps = new object();
		/// <summary>
		/// volatile so that a thread passing the unlocked null check sees a fully constructed
		/// instance.
		/// </summary>
		private static volatile DBComponent _instance;
		public static DBComponent Instance
		{
			get
			{
				// The unlocked check avoids taking the lock on every read once the instance
				// exists. The second check inside the lock stops two threads that both saw null
				// from each building one.
				if (_instance == null)
				{
					lock (_singletoneSync)
					{
						if (_instance == null)
						{
							_instance = new DBComponent();
						}
					}
				}
				return _instance;
			}
		}
		#endregion

		/// <summary>
		/// Shared by every ExecuteCommand overload and by GetLastInsertRowId. Reads use their own
		/// connections, but only run while this one is open.
		/// </summary>
		private SQLiteConnection _dbConnection;
		/// <summary>
		/// Read by GetNewConnection every time it is called. Changing it after startup redirects
		/// later reads, while the shared write connection stays on the file it first opened.
		/// </summary>
		public static string PathToDb { get; set; }


		public bool IsConfigDbOpened
		{
			get
			{
				// Only the shared connection's state counts here. When this is false,
				// GetObjectsByQuery fails with the error saved at startup.
				return (_dbConnection != null && _dbConnection.State == System.Data.ConnectionState.Open);
			}
		}

		/// <summary>
		/// Kept so that every later read can report why opening failed, not just that it failed.
		/// </summary>
		private Exception _sourceDbOpeningException;
		/// <summary>
		/// Maps a string name to its entry. It is filled once at open time by LoadStringsFromCache
		/// and only read afterwards.
		/// </summary>
		private Dictionary<string, StringInfo> m_dictStrings;

		private NLog.Logger _log;

		#region Service Log

		public ServiceLog.ServiceLog ServiceLog { get; private set; }
		#endregion

		public SchedulerDB SchedulerDB { get; private set; }

		private DBComponent()
		{
			_log = Singleton<SMLog>.Instance.GetLogger(LogType.ConfigDb, null);
			// If opening fails, the constructor still finishes. Instance then exists, but
			// ServiceLog and SchedulerDB stay null and every read fails.
			if (OpenConfigDatabase())
			{
				this.ServiceLog = new ServiceLog.ServiceLog(this, _syncWriteOps);
				this.SchedulerDB = new SchedulerDB(this);
			}
		}

		private bool OpenConfigDatabase()
		{
			try
			{
				_dbConnection = GetNewConnection();
				// WAL journaling lets the per-read connections read while this shared connection
				// writes.
				using (SQLiteCommand cmd = new SQLiteCommand("PRAGMA journal_mode = WAL", _dbConnection))
				{
					cmd.ExecuteNonQuery();
				}
				// Goes through GetObjectsByQuery, whose open check passes here because
				// _dbConnection was opened on the line above.
				LoadStringsFromCache();
			}
			catch (Exception e)
			{
				WinEventLogWriter.Instance.WriteEvent(SmError.CannotOpenConfigDb, e, "Cannot open config DB");
				_sourceDbOpeningException = e;
				_log.Error("Cannot open config DB: {0}", e);
			}
			// Reports the connection state, not whether the whole try block ran. If loading
			// strings fails after the connection opened, the error is logged but true is still
			// returned, so the services still get created.
			return IsConfigDbOpened;
		}

		#region Chat history
		/// <summary>
		/// lastCount is passed to the helper as its select parameter; the helper decides how it
		/// limits the rows.
		/// </summary>
		public List<ChatMessage> GetChatMessages(int lastCount)
		{
			var lst = GetObjects<ChatMessage, ChatMessageTableHelper>(lastCount);
			return lst;
		}

		public void AddChatHistoryMessage(ChatMessage chatMessage)
		{
			List<SQLiteParameter> prms;
			// The helper returns the insert parameters through the out list, so values are bound
			// to the command instead of pasted into the SQL text.
			string sqlCommand = ChatMessageTableHelper.GetInsertQuery(chatMessage, out prms);
			ExecuteCommand(sqlCommand, prms);
		}

		public void MarkAllMessagesAsRead()
		{
			var sqlCommand = ChatMessageTableHelper.GetMarkAllMessagesAdReadQuery();
			// Uses the integer overload with event-log reporting on; the count of updated rows is
			// discarded.
			ExecuteCommand(sqlCommand, SmError.Error, true);
		}

		#endregion


		#region Notifications

		public List<NotificationInfo> GetAllNotifications()
		{
			var lst = GetObjects<NotificationInfo, NotificationsTableHelper>(null);
			return lst;
		}

		/// <summary>
		/// The insert runs through ExecuteScalar, so the new id is whatever the insert command
		/// returns as its first column. If it returns nothing, the boxed default 0 becomes the id.
		/// The id is also written back onto notificationInfo.
		/// </summary>
		public int AddNotification(NotificationInfo notificationInfo)
		{
			List<SQLiteParameter> prms;
			string sqlCommand = NotificationsTableHelper.GetInsertQuery(notificationInfo, out prms);
			int newId = Convert.ToInt32(ExecuteCommand(sqlCommand, prms, true));
			notificationInfo.Id = newId;
			return newId;
		}

		/// <summary>
		/// Returns 0 when no notification matches, because the scalar-only overload yields null for
		/// an empty result and the conversion is skipped.
		/// </summary>
		public int GetNotificationId(NotificationType type, string serverName, string notificationData)
		{
			string sqlCommand = NotificationsTableHelper.GetNofificationIdQuery(type, serverName, notificationData);
			int retVal = 0;
			object data = ExecuteCommand(sqlCommand, SmError.Error);
			if (data != null)
			{
				retVal = Convert.ToInt32(data);
			}
			return retVal;
		}

		public void UpdateNotification(NotificationInfo notificationInfo)
		{
			List<SQLiteParameter> prms;
			string sqlCommand = NotificationsTableHelper.GetUpdateQuery(notificationInfo, out prms);
			ExecuteCommand(sqlCommand, prms);
		}

		public void RemoveNotification(int id)
		{
			string sqlCommand = NotificationsTableHelper.GetDeleteQuery(id);
			ExecuteCommand(sqlCommand, SmError.Error);
		}

		/// <summary>
		/// Never returns null: an empty result gives a default-constructed stats object instead.
		/// </summary>
		public UnreadNotificationsStat GetUnreadNotificatinosStats()
		{
			var retVal = new UnreadNotificationsStat();
			var lst = GetObjects<UnreadNotificationsStat, UnreadNotificationsStatsTableHelper>(null);
			if (lst != null && lst.Count > 0)
			{
				retVal = lst[0];
			}
			return retVal;
		}
		#endregion

		#region OlaScriptUpdate

		public bool IsOlaScriptsUpdateRequested(int serverId)
		{
			bool retVal = false;
			object data = ExecuteCommand("SELECT COUNT(*) FROM [OlaScriptsUpdate] WHERE [ServerID] = @ServerID", GetServerIdParams(serverId), true);
			retVal = Convert.ToInt32(data) > 0;
			return retVal;
		}

		public void RemoveOlaScriptsUpdateRequest(int serverId)
		{
			ExecuteCommand("DELETE FROM [OlaScriptsUpdate] WHERE [ServerID] = @ServerID", GetServerIdParams(serverId));
		}

		private static List<SQLiteParameter> GetServerIdParams(int serverId)
		{
			return new List<SQLiteParameter>
			{
				new SQLiteParameter("@ServerID", serverId)
			};
		}
		#endregion

		#region Updater

		public List<UpdateOperationInfo> GetUpdateOperations()
		{
			var lst = GetObjects<UpdateOperationInfo, UpdaterOperationInfoTableHelper>(null);
			return lst;
		}

		public int DeleteUpdateOperation(int rowId)
		{
			var sqlCommand = UpdaterOperationInfoTableHelper.GetDeleteQuery(rowId);
			// Returns the number of rows deleted.
			int res = ExecuteCommand(sqlCommand, SmError.Error, true);
			return res;
		}
		#endregion

		#region Disks Info
		public List<LogicalDisksInfo> GetDiskInfoForServer(int serverId)
		{
			var lst = GetObjects<LogicalDisksInfo, LogicalDisksTableHelper>(serverId);
			return lst;
		}

		/// <summary>
		/// Replaces a server's stored disk list. All rows for the ServerID of the first item are
		/// deleted, then each item is inserted, so every item is expected to carry that same
		/// ServerID. A null or empty list leaves the existing rows untouched rather than clearing
		/// them.
		/// </summary>
		public void ReplaceDisksInfoForServer(List<LogicalDisksInfo> lst)
		{
			if (lst != null && lst.Count > 0)
			{
				int serverId = lst[0].ServerID;
				var disksTableHelper = new LogicalDisksTableHelper();
				string sqlCommand = disksTableHelper.GetDeleteQuery(serverId);
				ExecuteCommand(sqlCommand, SmError.Error, true);

				foreach (LogicalDisksInfo ld in lst)
				{
					sqlCommand = disksTableHelper.GetInsertQuery(ld);
					ExecuteCommand(sqlCommand, SmError.Error, true);
				}
			}
		}
		#endregion

		#region Email message queue

		public void AddNewEmailNotification(EmailMessageInfo emi)
		{
			var sqlCommand = EMailMessageTableHelper.GetInsertQuery(emi);
			// Passing false to the integer overload means a failure is logged to NLog and raised,
			// but not written to the Windows event log.
			ExecuteCommand(sqlCommand, SmError.Error, false);
		}

		//Get all unsent notifications
		public List<EmailMessageInfo> GetUnsentEmails()
		{
			var lst = GetObjects<EmailMessageInfo, EMailMessageTableHelper>(null);
			return lst;
		}

		public void SetMailSentdate(int id, DateTime dtSent, int result)
		{
			var sqlCommand = EMailMessageTableHelper.GetUpdateQuery(id, dtSent, result);
			ExecuteCommand(sqlCommand, SmError.Error, false);
		}

		/// <summary>
		/// Returns the number of rows the expiry update touched.
		/// </summary>
		public int ExpireUnsentEmails(DateTime olderThan, DateTime dtSendPoint, int result)
		{
			string sqlCommand = EMailMessageTableHelper.GetExpireUnsentQuery(olderThan, dtSendPoint, result);
			int res = ExecuteCommand(sqlCommand, SmError.Error, false);
			return res;
		}

		/// <summary>
		/// Returns the first matching record, or null when there is none.
		/// </summary>
		public EmailMessageInfo GetRecordsWithKeyForToday(string[] keys, EmailMessageType mt)
		{
			var sqlCommand = EMailMessageTableHelper.GetRecordsWithKeyForToday(keys, mt);
			var lst = GetObjectsByQuery<EmailMessageInfo, EMailMessageTableHelper>(sqlCommand);
			EmailMessageInfo emi = null;
			if (lst != null && lst.Count > 0)
			{
				emi = lst[0];
			}
			return emi;
		}

		/// <summary>
		/// Returns the number of rows removed.
		/// </summary>
		public int RemoveOldSentMessageRecords(int timeToLiveInDays)
		{
			var sqlCommand = EMailMessageTableHelper.GetRemoveOldRecordsQuery(timeToLiveInDays);
			int res = ExecuteCommand(sqlCommand, SmError.Error, true);
			return res;
		}

		#endregion

		#region Maintenance policies
		public int GetActivatedMaintenancePolicies(int serverId)
		{
			var sqlCommand = MaintenancePolicyTableHelper.GetActiveCountForServer(serverId);
			// With returnData true, the integer overload runs ExecuteScalar and converts the count
			// to int; a null scalar gives 0.
			int res = ExecuteCommand(sqlCommand, SmError.Error, true, true);
			return res;
		}

		/// <summary>
		/// Loads the policies, then runs one extra read per policy to attach its database names, so
		/// N policies cost N+1 queries.
		/// </summary>
		public List<MaintenancePolicyInfo> GetMaintenancePolicyList(int serverId)
		{
			var lst = GetObjects<MaintenancePolicyInfo, MaintenancePolicyTableHelper>(serverId);

			//Names of databases
			foreach (MaintenancePolicyInfo mpi in lst)
			{
				var dbnames = GetObjects<MPDatabaseInfo, MPDatabaseTableHelper>(mpi.Id);
				mpi.AddDBNames(dbnames);
			}
			return lst;
		}

		public List<MaintenancePolicyServerNameInfo> GetMaintenancePolicyListForCOnnection(int connectionId)
		{
			var lst = GetObjects<MaintenancePolicyServerNameInfo, MaintenancePolicyServerNameInfoTableHelper>(connectionId);
			return lst;
		}

		/// <summary>
		/// Load MP info by scenario Id
		/// </summary>
		/// <param name="scenarioId"></param>
		/// <returns></returns>
		public MaintenancePolicyInfo GetMaintenancePolicyByScenarioId(int scenarioId)
		{
			// Takes the first matching policy and attaches its database names. Returns null when
			// no policy is tied to the scenario.
			string sql = (new MaintenancePolicyTableHelper()).GetSelectQueryByScenarioId(scenarioId);
			var lst = GetObjectsByQuery<MaintenancePolicyInfo, MaintenancePolicyTableHelper>(sql);

			MaintenancePolicyInfo retVal = null;
			if (lst != null && lst.Count > 0)
			{
				retVal = lst[0];

				//names of databases
				var dbnames = GetObjects<MPDatabaseInfo, MPDatabaseTableHelper>(retVal.Id);
				retVal.AddDBNames(dbnames);
			}
			return retVal;
		}

		/// <summary>
		/// Only the policy row is read; unlike the lookup by scenario, no database names are
		/// attached.
		/// </summary>
		public MaintenancePolicyInfo GetStandaloneMaintenancePolicyByServerId(int serverId)
		{
			MaintenancePolicyInfo retVal = null;
			string query = MaintenancePolicyTableHelper.GetSelectStandalonePolicyForServer(serverId);
			var lst = GetObjectsByQuery<MaintenancePolicyInfo, MaintenancePolicyTableHelper>(query);
			if (lst != null && lst.Count > 0)
			{
				retVal = lst[0];
			}
			return retVal;
		}

		/// <summary>
		/// Order matters here. The policy row must exist first, so that its new id can be stamped
		/// onto each database row by AddMaintenancePolicyDatabases.
		/// </summary>
		public int AddMaintenancePolicy(MaintenancePolicyInfo mpi)
		{
			List<SQLiteParameter> prms;
			string sqlCommand = MaintenancePolicyTableHelper.GetInsertQuery(mpi, out prms);
			int newId = Convert.ToInt32(ExecuteCommand(sqlCommand, prms, true));
			mpi.Id = newId;
			AddMaintenancePolicyDatabases(mpi);
			return newId;
		}

		/// <summary>
		/// Database names are replaced wholesale: every existing row for the policy is deleted and
		/// the current DataBaseArray is inserted again. A null array therefore leaves the policy
		/// with no databases.
		/// </summary>
		public void UpdateMaintenancePolicy(MaintenancePolicyInfo mpi)
		{
			List<SQLiteParameter> prms;
			string sqlCommand = MaintenancePolicyTableHelper.GetUpdateQuery(mpi, out prms);
			ExecuteCommand(sqlCommand, prms);

			DeleteMaintenancePolicyDatabases(mpi.Id);
			AddMaintenancePolicyDatabases(mpi);
		}

		public int DeleteMaintenancePolicy(int mpId)
		{
			var sqlCommand = MaintenancePolicyTableHelper.GetDeleteQuery(mpId);
			int res = ExecuteCommand(sqlCommand, SmError.Error, true);

			return res;
		}

		/// <summary>
		/// A null DataBaseArray adds nothing. Each item's MaintenancePolicyID is overwritten with
		/// the policy id before insert, tying the row to this policy.
		/// </summary>
		private void AddMaintenancePolicyDatabases(MaintenancePolicyInfo mpi)
		{
			if (mpi.DataBaseArray != null)
			{
				foreach (MPDatabaseInfo dbinfo in mpi.DataBaseArray)
				{
					dbinfo.MaintenancePolicyID = mpi.Id;
					AddMaintenancePolicyDatabase(dbinfo);
				}
			}
		}


		private void AddMaintenancePolicyDatabase(MPDatabaseInfo mpDbInfo)
		{
			List<SQLiteParameter> prms;
			string sqlCommand = MPDatabaseTableHelper.GetInstertQuery(mpDbInfo, out prms);
			ExecuteCommand(sqlCommand, prms);
		}

		private void DeleteMaintenancePolicyDatabases(int mpId)
		{
			string sqlCommand = MPDatabaseTableHelper.GetDeleteQuery(mpId);
			ExecuteCommand(sqlCommand, SmError.Error, true);
		}


		#endregion

		#region Connections

		public List<ConnectionInfo> GetConnectionsList()
		{
			var lst = GetObjects<ConnectionInfo, ConnectionTableHelper>(null);
			return lst;
		}

		public int AddNewConnection(ConnectionInfo connectionInfo)
		{
			var prms = new List<SQLiteParameter>();
			// This helper fills the list passed in, rather than handing one back through an out
			// parameter.
			string sqlCommand = ConnectionTableHelper.GetInsertQuery(connectionInfo, prms);
			int newId = Convert.ToInt32(ExecuteCommand(sqlCommand, prms, true));
			connectionInfo.Id = newId;
			return newId;
		}

		public void UpdateConnectionInfo(ConnectionInfo connectionInfo)
		{
			var prms = new List<SQLiteParameter>();
			var sqlCommand = ConnectionTableHelper.GetUpdateQuery(connectionInfo, prms);
			ExecuteCommand(sqlCommand, prms);
		}

		public void DeleteConnection(int connectionId)
		{
			string sqlCommand = ConnectionTableHelper.GetDeleteQuery(connectionId);
			ExecuteCommand(sqlCommand, SmError.Error, true);
		}
		/// <summary>
		/// Selects a connection by id and returns null when there is no row.
		/// GetMPBackupCopyingParams calls it once per linked item.
		/// </summary>
		public ConnectionInfo GetConnectionInfo(int connectionId)
		{
			var lst = GetObjects<ConnectionInfo, ConnectionTableHelper>(connectionId);
			ConnectionInfo retVal = null;
			if (lst != null && lst.Count > 0)
			{
				retVal = lst[0];
			}
			return retVal;
		}

		#endregion

		#region Copying params

		/// <summary>
		/// A ConnectionId of 0 or below means no linked connection, so ConnectionInfo is left as
		/// the helper built it. Each positive id costs one more read.
		/// </summary>
		public List<MPBackupCopyingParamsInfo> GetMPBackupCopyingParams(int maintenancePolicyId)
		{
			var lst = GetObjects<MPBackupCopyingParamsInfo, MPBackupCopyingParamsTableHelper>(maintenancePolicyId);
			if (lst != null && lst.Count > 0)
			{
				foreach (var item in lst)
				{
					if (item.ConnectionId > 0)
					{
						item.ConnectionInfo = GetConnectionInfo(item.ConnectionId);
					}
				}
			}
			return lst;
		}

		public int AddNewBackupCopyingParamInfo(MPBackupCopyingParamsInfo pramsInfo)
		{
			var prms = new List<SQLiteParameter>();
			string sqlCommand = MPBackupCopyingParamsTableHelper.GetInsertQuery(pramsInfo, prms);
			int newId = Convert.ToInt32(ExecuteCommand(sqlCommand, prms, true));
			pramsInfo.Id = newId;
			return newId;
		}

		public void UpdateBackupCopyingParamInfo(MPBackupCopyingParamsInfo paramsInfo)
		{
			var prms = new List<SQLiteParameter>();
			string sqlCommand = MPBackupCopyingParamsTableHelper.GetUpdateQuery(paramsInfo, prms);
			ExecuteCommand(sqlCommand, prms);
		}

		public void DeleteBackupCopyingParamInfo(int paramsId)
		{
			string sqlCommand = MPBackupCopyingParamsTableHelper.GetDeleteQuery(paramsId);
			ExecuteCommand(sqlCommand, SmError.Error, true);
		}
		#endregion

		#region Scenarios
		public List<ScenarioInfo> GetScenarioList(int maintenancePolicyId)
		{
			var lst = GetObjects<ScenarioInfo, ScenariosTableHelper>(maintenancePolicyId);
			return lst;
		}

		/// <summary>
		/// Returns the first matching scenario, or null.
		/// </summary>
		public ScenarioInfo GetScenarioInfo(int scenarioId)
		{
			string sqlCommand = ScenariosTableHelper.GetScenarioInfoQuery(scenarioId);
			var lst = GetObjectsByQuery<ScenarioInfo, ScenariosTableHelper>(sqlCommand);
			ScenarioInfo retVal = null;
			if (lst != null && lst.Count > 0)
			{
				retVal = lst[0];
			}
			return retVal;
		}

		public List<ScenarioTasksInfo> GetScenarioTasks(int scenarioId)
		{
			var lst = GetObjects<ScenarioTasksInfo, ScenarioTasksTableHelper>(scenarioId);
			return lst;
		}

		public int GetActivatedBackupCopyingTaskCount(int mpId)
		{
			var sqlCommand = ScenarioTasksTableHelper.GetActivatedBackupCopyingTaskCountQuery(mpId);
			int res = Convert.ToInt32(ExecuteCommand(sqlCommand, SmError.Error, true, true));
			return res;
		}

		public int DeleteScenariosTasks(int scenarioId)
		{
			List<SQLiteParameter> prms;
			string sqlCommand = ScenarioTasksTableHelper.GetDeleteQuery(scenarioId, out prms);
			// The (int) cast holds because the non-scalar path returns the boxed int from
			// ExecuteNonQuery.
			int res = (int)ExecuteCommand(sqlCommand, prms);

			return res;
		}

		/// <summary>
		/// Sums the rows affected across the inserts, one command per task. For example, three
		/// tasks that each insert one row return 3. A null list throws from the foreach.
		/// </summary>
		public int InsertScenariosTasks(List<ScenarioTasksInfo> lstTasks)
		{
			int retVal = 0;
			foreach (ScenarioTasksInfo sti in lstTasks)
			{
				List<SQLiteParameter> prms;
				string sqlCommand = ScenarioTasksTableHelper.GetInsertQuery(sti, out prms);
				retVal += (int)ExecuteCommand(sqlCommand, prms);
			}
			return retVal;
		}

		/// <summary>
		/// An Id below 1 marks a new scenario: the insert runs as a scalar and its result is the
		/// new id. Otherwise the update's rows-affected count is returned, so the result means
		/// different things by branch. For example, Id 0 might return 17, the new id, while Id 5
		/// returns 1 when the row was updated.
		/// </summary>
		public int UpdateScenario(ScenarioInfo scenarioInfo)
		{
			List<SQLiteParameter> prms = new List<SQLiteParameter>();
			bool returnData = false;
			string sqlCommand;
			if (scenarioInfo.Id < 1)
			{
				sqlCommand = ScenariosTableHelper.GetInsertQuery(scenarioInfo, prms);
				returnData = true;
			}
			else
			{
				sqlCommand = ScenariosTableHelper.GetUpdateQuery(scenarioInfo, prms);
				returnData = false;
			}

			int newId = Convert.ToInt32(ExecuteCommand(sqlCommand, prms, returnData));
			return newId;
		}

		public int DeleteScenario(int scenarioId)
		{
			string sqlCommand = ScenariosTableHelper.GetDeleteQuery(scenarioId);
			int res = ExecuteCommand(sqlCommand, SmError.Error, true);
			return res;
		}

		public string GetExecuteScenarioTaskName(int scenarioId, int curTaskId)
		{
			string name = null;
			string query = TasksTableHelper.GetScenarioForExecuteScenarioTaskQuery(scenarioId, curTaskId);
			// Null when the query finds no row.
			name = (string)ExecuteCommand(query, SmError.Error);
			return name;
		}

		#endregion

		#region Tasks

		/// <summary>
		/// Reads the tasks for the given ids, then fills the upload parameters of the matching
		/// tasks with one extra batched read.
		/// </summary>
		public List<TaskInfo> GetTasks(List<int> ids)
		{
			var lst = GetObjects<TaskInfo, TasksTableHelper>(ids);
			Load1CDtUploadParams(lst);
			return lst;
		}

		/// <summary>
		/// Collecting the ids first lets GetTasks1CDtUploadParams fetch every parameter set in one
		/// query instead of one per task. Every matching task ends with a non-null Upload1CParams.
		/// For ids 3 and 7 where only 3 has a stored row, task 7 gets a fresh default object.
		/// </summary>
		private void Load1CDtUploadParams(List<TaskInfo> tasks)
		{
			if (tasks == null || tasks.Count == 0)
			{
				return;
			}
			var upload1CTaskIds = tasks.Where(t => t.IsUpload1CToDtTask())
				.Select(t => t.Id)
				.ToList();
			if (upload1CTaskIds.Count == 0)
			{
				return;
			}
			var prms = GetTasks1CDtUploadParams(upload1CTaskIds);
			foreach (var t in tasks.Where(t => t.IsUpload1CToDtTask()))
			{
				t.Upload1CParams = prms.TryGetValue(t.Id, out var prmsInfo) ? prmsInfo : new Task1CDtUploadParams();
			}
		}

		/// <summary>
		/// Returns null, not an empty list, when no task uses the connection. Only Name is taken
		/// from each row.
		/// </summary>
		public List<string> GetTasksNameForConnection(int connectionId)
		{
			var lst = GetObjects<TaskInfo, TasksOnlyNameForConnectionIdTableHelper>(connectionId);
			List<string> retVal = null;
			if (lst != null && lst.Count > 0)
			{
				retVal = lst.Select(x => x.Name).ToList();
			}
			return retVal;
		}


		public int GetScenariosCountForTask(int taskId, bool checkStandaloneOnly)
		{
			string sqlCommand = TasksTableHelper.GetScenariosCountForTask(taskId, checkStandaloneOnly);
			int res = Convert.ToInt32(ExecuteCommand(sqlCommand, SmError.Error, true, true));
			return res;
		}

		/// <summary>
		/// The new id comes from the insert's scalar result and is used to key the params row.
		/// taskInfo.Id itself is not set here, so callers rely on the return value.
		/// </summary>
		public int AddTask(TaskInfo taskInfo)
		{
			List<SQLiteParameter> prms;
			var sqlCommand = TasksTableHelper.GetInsertQuery(taskInfo, out prms);	
			int newId = Convert.ToInt32(ExecuteCommand(sqlCommand, prms, true));
			if (taskInfo.IsUpload1CToDtTask())
			{
				SaveTask1CDtUploadParams(newId, taskInfo.Upload1CParams);
			}
			return newId;
		}

		public int DeleteTask(int taskId)
		{
			List<SQLiteParameter> prms;
			string sqlCommand = TasksTableHelper.GetDeleteQuery(taskId, out prms);
			int retVal = Convert.ToInt32(ExecuteCommand(sqlCommand, prms));
			return retVal;
		}

		/// <summary>
		/// For a task of the upload kind the params row is saved with the helper's
		/// insert-or-replace query; otherwise it is deleted. Changing a task's kind therefore does
		/// not leave a stale params row behind.
		/// </summary>
		public int UpdateTask(TaskInfo taskInfo)
		{
			List<SQLiteParameter> prms;
			var sqlCommand = TasksTableHelper.GetUpdateQuery(taskInfo, out prms);
			int retVal = (int)ExecuteCommand(sqlCommand, prms);
			if (taskInfo.IsUpload1CToDtTask())
			{
				SaveTask1CDtUploadParams(taskInfo.Id, taskInfo.Upload1CParams);
			}
			else
			{
				DeleteTask1CDtUploadParams(taskInfo.Id);
			}
			return retVal;
		}

        /// <summary>
        /// Returns the number of task rows whose folder name was changed.
        /// </summary>
        public int UpdateTasksFolderName(string prevName, string newName)
        {
			List<SQLiteParameter> prms;
            var sqlCommand = TasksTableHelper.GetUpdateFolderNameQuery(prevName, newName, out prms);
            int retVal = (int)ExecuteCommand(sqlCommand, prms);
            return retVal;
        }

        #endregion

        #region Task Hierarchy

        public List<TaskHierarchyInfo> GetTaskHierarchyInfo(int taskId)
		{
			var lst = GetObjects<TaskHierarchyInfo, TaskHierarchyTableHelper>(taskId);
			return lst;
		}
		#endregion

		#region Servers
		public List<ServerInfo> GetServerList()
		{
			var lst = GetObjects<ServerInfo, ServersTableHelper>(null);
			return lst;
		}

		/// <summary>
		/// Returns the first matching server, or null.
		/// </summary>
		public ServerInfo GetServerInfo(int serverId)
		{
			ServerInfo retVal = null;
			var lst = GetObjects<ServerInfo, ServersTableHelper>(serverId);
			if (lst != null && lst.Count > 0)
			{
				retVal = lst[0];
			}
			return retVal;
		}

		/// <summary>
		/// Exactly one server must match. Zero rows or several rows are reported as an inconsistent
		/// configuration through ConfigDBException.Throw.
		/// </summary>
		public ServerInfo GetServerInfoByScenarioId(int scenarioId)
		{
			ServerInfo retVal = null;
			ServersTableHelper table = new ServersTableHelper();
			var query = table.GetQueryServerInfoByScenarioId(scenarioId);
			var lst = GetObjectsByQuery<ServerInfo, ServersTableHelper>(query);
			if (lst == null || lst.Count != 1)
			{				
                ConfigDBException.Throw(SmError.ConfigDatabaseInconsistent);
			}
			else
			{
				retVal = lst[0];
			}
			return retVal;
		}

		/// <summary>
		/// Updates all server info except name
		/// </summary>
		/// <param name="si"></param>
		public void UpdateServerInfo(ServerInfo si)
		{
			var sqlCommand = ServersTableHelper.GetUpdateQuery(si);
			ExecuteCommand(sqlCommand, SmError.UpdateServerInfoError, true);
		}

		public void Update_ErrorUpdateServerExtensionInfo(ServerInfo si)
		{
			var sqlCommand = ServersTableHelper.GetUpdateQueryFor_LastUpdateExtensionErrInfo(si);
			ExecuteCommand(sqlCommand, SmError.UpdateServerInfoError, true);
		}

		/// <summary>
		/// The null argument cannot bind to SmError, so this call goes to the parameterized
		/// overload. Its scalar path passes DBNull through, hence the extra check, while a missing
		/// row leaves the boxed default 0.
		/// </summary>
		public int GetServerExtUpdateFailCount(int serverId)
		{
			int retVal = 0;
			var query = string.Format("SELECT {0} FROM {1} WHERE {2}={3}",
				ServersTableHelper.FN_EXT_UPDATE_FAIL_COUNT, ServersTableHelper.TABLE_NAME, ServersTableHelper.FN_ID, serverId);
			object data = ExecuteCommand(query, null, true);
			if (data != null && data != DBNull.Value)
			{
				retVal = Convert.ToInt32(data);
			}
			return retVal;
		}

		public int AddNewServer(ServerInfo si)
		{
			var sqlCommand = ServersTableHelper.GetInsertQuery(si);
			// returnData true makes the result the insert command's scalar, converted to int.
			int res = ExecuteCommand(sqlCommand, SmError.Error, true, true);
			return res;
		}

		public int DeleteServer(int serverId)
		{
			string sqlCommand = ServersTableHelper.GetDeleteQuery(serverId);
			int res = ExecuteCommand(sqlCommand, SmError.Error, true);
			return res;
		}

		#region SelnorenServerExtensions
		/// <summary>
		/// The scalar is unboxed as Int64, so the query's first column must come back as a 64-bit
		/// integer, as an SQLite count does. Any positive value means the extension is recorded for
		/// the server's name.
		/// </summary>
		public bool IsSelnorenExtensionInstalledOnServer(ServerInfo serverInfo)
		{
			string serverName = GetServerNameForInstalledExtensionTable(serverInfo);

			var sqlCommand = InstalledExtentionTableHelper.GetSelectQuety(serverName);
			var numRows = (Int64)ExecuteCommand(sqlCommand, null, true);

			bool retVal = numRows > 0;
			return retVal;
		}

		public void SelnorenExtensionInstalledOnServer(ServerInfo serverInfo)
		{
			string serverName = GetServerNameForInstalledExtensionTable(serverInfo);
			var sqlCommand = InstalledExtentionTableHelper.GetAddServerQuery(serverName);
			ExecuteCommand(sqlCommand, SmError.UpdateServerInfoError, true);
		}

		/// <summary>
		/// The one place that decides which key the installed-extension table uses: the server's
		/// Name.
		/// </summary>
		private string GetServerNameForInstalledExtensionTable(ServerInfo serverInfo)
		{
			return serverInfo.Name;
		}
		#endregion
		
		public int GetDatabasesCountForServer(int serverId)
		{
			var sqlCommand = ServersTableHelper.GetAllDatabasesQueryForServer(serverId);
			int res = ExecuteCommand(sqlCommand, SmError.Error, true, true);
			return res;
		}
		#endregion

		#region Databases sizes
		/// <summary>
		/// GetObjects takes a single parameter, so the three filters travel as one Tuple that
		/// DbSizeTableHelper unpacks.
		/// </summary>
		public List<DbSizeInfo> GetDatabaseSizeHistoryChanges(int serverId, string dbName, DateTime dateFrom)
		{
			var prms = Tuple.Create<int, string, DateTime>(serverId, dbName, dateFrom);
			var lstRes = GetObjects<DbSizeInfo, DbSizeTableHelper>(prms);

			return lstRes;

		}

		public DbSizeInfo GetDatabaseChangeSizeStats(int serverId, string dbName)
		{
			DbSizeInfo retVal = null;
			string query = DbSizeTableHelper.GetSelectSizeStatsInfo(serverId, dbName);
			var lst = GetObjectsByQuery<DbSizeInfo, DbSizeTableHelper>(query);
			if (lst != null && lst.Count > 0)
			{
				retVal = lst[0];
			}
			return retVal;
		}

		public int RemoveOldRecordsQuery(int timeOfLifeInMonth)
		{
			var sqlCommand = DbSizeTableHelper.GetRremoveOldRecordsQuery(timeOfLifeInMonth);
			// Returns the number of rows removed.
			int res = ExecuteCommand(sqlCommand, SmError.Error, true);
			return res;
		}

		/// <summary>
		/// A null or empty list does nothing. Items are inserted one command at a time through
		/// AddDbSizeInfo, which can skip some of them.
		/// </summary>
		public void AddDatabaseInfoForServer(List<DbSizeInfo> lst)
		{
			if (lst != null && lst.Count > 0)
			{				
				foreach (var item in lst)
				{
					AddDbSizeInfo(item);
				}
			}
		}

		/// <summary>
		/// Add database size info
		/// </summary>
		public void AddDbSizeInfo(DbSizeInfo dbSizeInfo)
		{
            if (dbSizeInfo.DataFileSize > 0)	//Skip system database that has no file size
            {
                var tableHelper = new DbSizeTableHelper();
                var sqlCommand = tableHelper.GetInsertQuery(dbSizeInfo);
                ExecuteCommand(sqlCommand, SmError.Error, true);
            }
		}
		#endregion

        #region Settings

        /// <summary>
        /// Settings are treated as a single-row table. Null is returned when the read finds zero
        /// rows or more than one.
        /// </summary>
        public SettingsInfo GetSettings()
        {
            SettingsInfo retVal = null;
			var lst = GetObjects<SettingsInfo, SettingsTableHelper>(null);
            if (lst != null && lst.Count == 1)
            {
                retVal = lst[0];
            }
            return retVal;
        }

        /// <summary>
        /// Returns true only when exactly one row changed. Zero rows, such as a missing settings
        /// row, and several rows both give false.
        /// </summary>
        public bool UpdateSettings(SettingsInfo settingsInfo)
        {
			List<SQLiteParameter> prms = new List<SQLiteParameter>();
			string sqlCommand = SettingsTableHelper.GetUpdateQuery(settingsInfo, prms);
            int rowsAffected = (int)ExecuteCommand(sqlCommand, prms);
            
            bool retVal = (rowsAffected == 1);
            return retVal;
        }

		#endregion

		#region DB version
		public string GetProductVersion()
		{
			string retVal = null;
			var sqlCommand = DbVersionTableHelper.GetSelectQuety();
			var data = ExecuteCommand(sqlCommand, null, true);
			if (data != null)
			{
				// as string turns a DBNull value into null instead of throwing, matching the
				// no-row case.
				retVal = data as string;
			}
			return retVal;
		}
		#endregion

		#region Generic code

		/// <summary>
		/// A fresh helper builds the SELECT from param, and GetObjectsByQuery maps the rows. Across
		/// this class, param is null, an id, a list of ids, a string or a Tuple, depending on the
		/// helper.
		/// </summary>
		public List<TObjInfo> GetObjects<TObjInfo, TTableHelper>(object param)
			where TObjInfo : new()
			where TTableHelper : BaseTableHelper<TObjInfo>, new()
		{
			var tableHelper = new TTableHelper();
			string sql = tableHelper.GetSelectQuery(param);
			var generatedList = GetObjectsByQuery<TObjInfo, TTableHelper>(sql);
			return generatedList;
		}

		/// <summary>
		/// Each read opens its own connection and takes no lock, so reads can run beside commands
		/// on the shared connection. On success the list is never null, but it may be empty.
		/// </summary>
		public List<TObjInfo> GetObjectsByQuery<TObjInfo, TTableHelper>(string query)
			where TObjInfo : new()
			where TTableHelper : BaseTableHelper<TObjInfo>, new()
		{
			List<TObjInfo> retVal = null;
			var dtStart = DateTime.Now;
			if (!IsConfigDbOpened)
			{
				// Fails fast with the error saved at startup whenever the shared connection is not
				// open.
				ConfigDBException.Throw(SmError.CannotOpenConfigDb, this._sourceDbOpeningException);
			}
			else
			{
				retVal = new List<TObjInfo>();
				try
				{
					// Both the connection and the command are disposed when the read ends, so no
					// read connection outlives its query.
					using (SQLiteConnection dbConnection = GetNewConnection())
					using (SQLiteCommand cmd = new SQLiteCommand(query, dbConnection))
					{
						var dtQueryStart = DateTime.Now;
						using (SQLiteDataReader reader = cmd.ExecuteReader())
						{
							LogIfNeed(dtQueryStart, "PERF_SELECT: Длительность запроса: {0}. Запрос: '{1}'", DateTime.Now - dtQueryStart, query);

							var dtRead = DateTime.Now;
							// One helper instance maps every row of the result.
							TTableHelper th = new TTableHelper();
							while (reader.Read())
							{
								TObjInfo info = th.GetObjectInfo(reader);
								retVal.Add(info);
							}

							LogIfNeed(dtRead, "PERF_SELECT: Длительность получения данных: {0}. Запрос: '{1}'", DateTime.Now - dtRead, query);
						}
					}
				}
				catch (Exception e)
				{
					string errDesc = string.Format("Configuration DB execution error. Query='{0}'. Exception: {1}", query, e);
					_log.Error(errDesc);

					// A ConfigDBException raised inside the read keeps its own error code and
					// passes on its inner exception. Any other error is reported as
					// InvalidConfigTableFormat.
					var exceptionToPass = e;
					var errCode = SmError.InvalidConfigTableFormat;
					if (e is ConfigDBException)
					{
						exceptionToPass = e.InnerException;
						errCode = (e as ConfigDBException).ErrorCode;
					}

					WinEventLogWriter.Instance.WriteEvent(errCode, exceptionToPass, "Configuration DB reading error");
					ConfigDBException.Throw(errCode, exceptionToPass);
				}
			}

			var diffTime = DateTime.Now - dtStart;
			LogIfNeed(dtStart, "PERF_SELECT: КОНЕЦ. Длительность: {0}. Запрос: '{1}'", diffTime, query);
			return retVal;
		}

		/// <summary>
		/// Writes a debug line only when at least 2 seconds have passed since start. A step that
		/// took 2.5 s is logged and one that took 1.9 s is not. The caller's args already carry the
		/// measured duration.
		/// </summary>
		private void LogIfNeed(DateTime start, string format, params object[] args)
		{
			var diff = DateTime.Now - start;
			if (diff.TotalSeconds >= 2)
			{
				_log.Debug(format, args);
			}
		}

		/// <summary>
		/// Opens immediately; the caller owns the connection and must dispose it. foreign keys=true
		/// turns on SQLite foreign key enforcement for this connection.
		/// </summary>
		SQLiteConnection GetNewConnection()
		{
			SQLiteConnection retVal = null;
			var connectionString = "Data Source='" + PathToDb + "';foreign keys=true";
			retVal = new SQLiteConnection(connectionString);
			retVal.Open();
			return retVal;
		}

		/// <summary>
		/// Parameterized command on the shared connection. With returnData it returns the raw
		/// ExecuteScalar value, or a boxed int 0 when that value is null; DBNull is passed through
		/// unchanged. Otherwise it returns the row count from ExecuteNonQuery, boxed as int, which
		/// is why callers can cast the result with (int).
		/// </summary>
		public object ExecuteCommand(string query, List<SQLiteParameter> prms, bool returnData = false)
		{
			var dtStart = DateTime.Now;

			object returnValue = 0;
			lock (_syncWriteOps)
			{
				try
				{
					using (SQLiteCommand cmd = new SQLiteCommand(query, _dbConnection))
					{
						if (prms != null)
						{
							cmd.Parameters.AddRange(prms.ToArray());
						}
						if (returnData)
						{
							object data = cmd.ExecuteScalar();
							if (data != null)
							{
								returnValue = data;
							}
						}
						else
						{
							returnValue = cmd.ExecuteNonQuery();
						}
					}
				}
				catch (Exception e)
				{
					string errDesc = string.Format("Configuration DB execution error. Query='{0}'. Exception: {1}", query, e);
					_log.Error(errDesc);
					string errDescShort = WinEventLogWriter.WINLOG_ERR_CONFIGDB_SQLEXECUTION;					
					WinEventLogWriter.Instance.WriteEvent(SmError.Error, e, errDescShort);
					ConfigDBException.Throw(SmError.Error, e);
				}
			}

			var diffTime = DateTime.Now - dtStart;
			if (diffTime.TotalSeconds >= 2)
			{
				_log.Debug("PERF_EXEC_1: КОНЕЦ. Длительность: {0}. Запрос: '{1}'", diffTime, query);
			}
			return returnValue;
		}

		/// <summary>
		/// Scalar-only overload: it always uses ExecuteScalar and returns null when the query
		/// yields no row. Failures are written to the Windows event log under errCodeOnError.
		/// </summary>
		public object ExecuteCommand(string sqlCommand, SmError errCodeOnError = SmError.Error)
		{
			var dtStart = DateTime.Now;
			object returnValue = null;
			lock (_syncWriteOps)
			{
				try
				{
					using (SQLiteCommand cmd = new SQLiteCommand(sqlCommand, _dbConnection))
					{
						returnValue = cmd.ExecuteScalar();
					}
				}
				catch (Exception e)
				{
					string errDesc = string.Format("Configuration DB execution error. Query='{0}'. Exception: {1}", sqlCommand, e);
					_log.Error(errDesc);
					string errDescShort = WinEventLogWriter.WINLOG_ERR_CONFIGDB_SQLEXECUTION;
					WinEventLogWriter.Instance.WriteEvent(errCodeOnError, e, errDescShort);
					ConfigDBException.Throw(errCodeOnError, e);
				}
			}

			var diffTime = DateTime.Now - dtStart;
			if (diffTime.TotalSeconds >= 2)
			{
				_log.Debug("PERF_EXEC_2: КОНЕЦ. Длительность: {0}. Запрос: '{1}'", diffTime, sqlCommand);
			}

			return returnValue;
		}

		/// <summary>
		/// Integer overload. writeToWindowsLog only decides whether the event log records a
		/// failure, since NLog always does. With returnData the scalar is converted to int, with
		/// null giving 0; otherwise the count of affected rows is returned.
		/// </summary>
		public int ExecuteCommand(string sqlCommand, SmError errCodeOnError, bool writeToWindowsLog, bool returnData = false)
		{
			var dtStart = DateTime.Now;

			int num = 0;
			lock (_syncWriteOps)
			{
				try
				{
					using (SQLiteCommand cmd = new SQLiteCommand(sqlCommand, _dbConnection))
					{
						if (returnData)
						{
							var data = cmd.ExecuteScalar();
							if (data != null)
							{
								num = Convert.ToInt32(data);
							}
						}
						else
						{
							num = cmd.ExecuteNonQuery();
						}
					}
				}
				catch (Exception e)
				{
					string errDesc = string.Format("Configuration DB execution error. Query='{0}'. Exception: {1}", sqlCommand, e);
					_log.Error(errDesc);

					if (writeToWindowsLog)
					{
						string errDescShort = WinEventLogWriter.WINLOG_ERR_CONFIGDB_SQLEXECUTION;	//this will be written to windows event log
						WinEventLogWriter.Instance.WriteEvent(errCodeOnError, e, errDescShort);
					}
					ConfigDBException.Throw(errCodeOnError, e);
				}
			}

			var diffTime = DateTime.Now - dtStart;
			if (diffTime.TotalSeconds >= 2)
			{
				_log.Debug("PERF_EXEC_3: КОНЕЦ. Длительность: {0}. Запрос: '{1}'", diffTime, sqlCommand);
			}

			return num;
		}

		public int GetLastInsertRowId()
		{
			// Reads the shared connection without taking _syncWriteOps, so the value reflects
			// whichever insert last ran on it. The long row id is cast to int, so only ids within
			// int range come back intact.
			int lastInsertedRowId = (int)_dbConnection.LastInsertRowId;
            return lastInsertedRowId;
		}

        #endregion

        #region Queries and DB
        /// <summary>
        /// Runs three separate scalar counts, each under its own lock. They are therefore not one
        /// consistent snapshot if writes happen between them.
        /// </summary>
        public void GetCommonStats(out int serversCount, out int policiesCount, out int scenariosCount)
        {
            string query = ServersTableHelper.GetCountQuery();
            serversCount = ExecuteCommand(query, SmError.Error, true, true);
            query = MaintenancePolicyTableHelper.GetCountQuery();
            policiesCount = ExecuteCommand(query, SmError.Error, true, true);
            query = ScenariosTableHelper.GetCountQuery();
            scenariosCount = ExecuteCommand(query, SmError.Error, true, true);
        }
        #endregion


        public List<StoredProcInfo> GetStroredProcInfoForLang()
		{
			var lst = GetObjects<StoredProcInfo, StoredProcTableHelper>(null);
			return lst;
		}

        #region Strings cache
        /// <summary>
        /// Load string values from DB and store in memory for quick access
        /// </summary>
        private void LoadStringsFromCache()
		{
			// On a reload, the existing dictionary is cleared and refilled rather than replaced.
			if (m_dictStrings == null)
			{
				m_dictStrings = new Dictionary<string, StringInfo>();
			}
			else
			{
				m_dictStrings.Clear();
			}

			string query = StringsTableHelper.GetStringQuery();
			var lstStrings = this.GetObjectsByQuery<StringInfo, StringsTableHelper>(query);
			foreach (var item in lstStrings)
			{
				// Add throws on a duplicate Name. At startup that exception lands in
				// OpenConfigDatabase's catch block and leaves the cache partly filled.
				m_dictStrings.Add(item.Name, item);
			}
		}

        /// <summary>
        /// Search for String in memory cache
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private StringInfo GetStringInfoFromCache(string name)
		{
			// A null or empty name returns null before the lookup, because TryGetValue would throw
			// on a null key.
			if (string.IsNullOrEmpty(name))
			{
				return null;
			}
			StringInfo retVal = null;
			// The dictionary is null only if loading never started.
			if (m_dictStrings != null)
			{
				m_dictStrings.TryGetValue(name, out retVal);
			}
			return retVal;
		}

		public StringInfo GetStringValue(string name)
		{
			StringInfo retVal = null;

			retVal = GetStringInfoFromCache(name);

			return retVal;
		}

		/// <summary>
		/// Falls back to the name itself when there is no entry, so GetString("Unknown") returns
		/// "Unknown". A null name returns null.
		/// </summary>
		public string GetString(string name)
		{
			string retVal = name;
			StringInfo sv = GetStringValue(name);
			if (sv != null)
			{
				retVal = sv.Value;
			}
			return retVal;
		}
        #endregion

        #region Trial time report
        public bool AlreadyReportTrialEventToServer(string serverId)
		{
			var lst = GetObjects<AnalyticsTrialInfo, AnalyticsTrialInfoTableHelper>(serverId);
			// Any stored row for this server id means the event was already reported.
			bool bAlreadyReport = lst != null && lst.Count > 0;
			return bAlreadyReport;
		}

		public bool AddNewTrialReportEventToServer(string serverId)
		{
			List<SQLiteParameter> prms;
			var sqlCommand = AnalyticsTrialInfoTableHelper.GetInsertQuery(serverId, out prms);
			// Returns true when the insert affected at least one row.
			var res = Convert.ToInt32(ExecuteCommand(sqlCommand, prms)) > 0;
			return res;
		}
		#endregion

		#region Events to Analytics server
		public void AddEventReport(DateTime created, int eventCode, string data)
		{
			string query = EventsReportsTableHelper.GetInsertQuery(created, eventCode, data);
			// Event-report writes keep failures out of the Windows event log but still log them
			// and raise them.
			ExecuteCommand(query, SmError.Error, false);
		}

		public List<EventReportInfo> GetUnsentEventReports(int maxAttempts)
		{
			// maxAttempts is passed to the helper's select, which decides how it filters reports
			// by attempt count.
			return GetObjects<EventReportInfo, EventsReportsTableHelper>(maxAttempts);
		}

		public void IncEventReportAttempt(int id)
		{
			string query = EventsReportsTableHelper.GetIncAttemptQuery(id);
			ExecuteCommand(query, SmError.Error, false);
		}

		public void SetEventReportProcessed(int id, DateTime processed)
		{
			string query = EventsReportsTableHelper.GetSetProcessedQuery(id, processed);
			ExecuteCommand(query, SmError.Error, false);
		}

		public void FillEventReportStub(int id, DateTime created, string data)
		{
			string query = EventsReportsTableHelper.GetFillStubQuery(id, created, data);
			ExecuteCommand(query, SmError.Error, false);
		}
		#endregion

		#region Recovery

		public List<RecoveryActionInfo> GetRecoveryActions()
		{
			// The ?? fallback means callers always get a list, never null.
			return GetObjects<RecoveryActionInfo, RecoveryActionsTableHelper>(null) ?? new List<RecoveryActionInfo>();
		}

		/// <summary>
		/// The payload is serialized to XML by DataContractSerializer for T, encrypted, and stored
		/// with the current time. The insert's scalar result is returned as the new id.
		/// ReadRecoveryData must be called with the same T to get the payload back.
		/// </summary>
		public int AddRecoveryAction<T>(string actionType, int taskId, int execTaskRowId, T data)
		{
			var info = new RecoveryActionInfo
			{
				ActionType = actionType,
				TaskId = taskId,
				ExecTaskRowId = execTaskRowId,
				Created = DateTime.Now,
				Data = SELNORENEncryptor.Encrypt(Serialize(data))
			};
			List<SQLiteParameter> prms;
			var sqlCommand = RecoveryActionsTableHelper.GetInsertQuery(info, out prms);
			return Convert.ToInt32(ExecuteCommand(sqlCommand, prms, true));
		}

		public void DeleteRecoveryAction(int id)
		{
			List<SQLiteParameter> prms;
			var sqlCommand = RecoveryActionsTableHelper.GetDeleteQuery(id, out prms);
			ExecuteCommand(sqlCommand, prms);
		}

		/// <summary>
		/// Returns null for empty decrypted text and also for any decryption or deserialization
		/// error. A caller therefore cannot tell a damaged record from an empty one.
		/// </summary>
		public static T ReadRecoveryData<T>(RecoveryActionInfo info) where T: class
		{			
			try
			{
				var xml = SELNORENEncryptor.Decrypt(info.Data);
				if (string.IsNullOrEmpty(xml))
				{
					return default(T);
				}
				using (var tr = XmlReader.Create(new StringReader(xml)))
				{
					var contractSerializer = new DataContractSerializer(typeof(T));
					return contractSerializer.ReadObject(tr) as T;
				}
			}
			catch (Exception)
			{
				return default(T);
			}
		}

		/// <summary>
		/// Omitting the XML declaration stores only the element itself. The writer must be disposed
		/// before the builder is read, so that all output is flushed into it.
		/// </summary>
		private static string Serialize<T>(T data)
		{
			var contractSerializer = new DataContractSerializer(typeof(T));
			var resBuilder = new StringBuilder();
			using (var xmlWriter = XmlWriter.Create(resBuilder, new XmlWriterSettings{ OmitXmlDeclaration = true}))
			{				  
				contractSerializer.WriteObject(xmlWriter, data);
			}	
			return resBuilder.ToString();
		}

		#endregion

		#region 1C DT upload params
		/// <summary>
		/// A null params object is stored as defaults, so the task always has a row after this
		/// call. The insert-or-replace query lets the same call serve both new and existing tasks.
		/// </summary>
		public void SaveTask1CDtUploadParams(int taskId, Task1CDtUploadParams prmsInfo)
		{
			var info = new Task1CDtUploadInfo
			{
				TaskId = taskId,
				Params = prmsInfo ?? new Task1CDtUploadParams()
			};
			List<SQLiteParameter> prms;
			var sqlCommand = Tasks1CDtUploadTableHelper.GetInsertOrReplaceQuery(info, out prms);
			ExecuteCommand(sqlCommand, prms);
		}

		public void DeleteTask1CDtUploadParams(int taskId)
		{
			List<SQLiteParameter> prms;
			var sqlCommand = Tasks1CDtUploadTableHelper.GetDeleteQuery(taskId, out prms);
			ExecuteCommand(sqlCommand, prms);
		}

		public TaskInfo GetBackupTask(BackupType bt)
		{
			// Returns the first matching task, or null. Unlike GetTasks, upload parameters are not
			// loaded here.
			var sqlCommand = TasksTableHelper.GetBackupTask(bt);
			var lst = GetObjectsByQuery<TaskInfo, TasksTableHelper>(sqlCommand);
			TaskInfo retVal = null;
			if (lst != null && lst.Count > 0)
			{
				retVal = lst[0];
			}
			return retVal;
		}
		#endregion
		
		#region 1C DT upload params
		/// <summary>
		/// Batch lookup keyed by TaskId; tasks without a stored row are simply absent. Assigning
		/// through the indexer means a repeated TaskId keeps the last row instead of throwing, as
		/// Add would.
		/// </summary>
		public Dictionary<int, Task1CDtUploadParams> GetTasks1CDtUploadParams(List<int> taskIds)
		{
			var retVal = new Dictionary<int, Task1CDtUploadParams>();
			if (taskIds == null || taskIds.Count == 0)
			{
				return retVal;
			}		
			var infos = GetObjects<Task1CDtUploadInfo, Tasks1CDtUploadTableHelper>(taskIds);
			if (infos != null)
			{
				foreach (var info in infos)
				{
					retVal[info.TaskId] = info.Params;
				}
			}
			return retVal;
		}
		#endregion
	}
}

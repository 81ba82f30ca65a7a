/*
 * Integration tests that drive a running server process over net.tcp and check its answers, its
 * scheduler jobs and its SQLite config DB. ServerFixture extends the host that starts the server:
 * it adds duplex channel factories for the main and notification endpoints, and direct DB access
 * so a test can plant rows or count them. xUnit creates one ServerFixture for the whole
 * ServiceTests class, so the server, its DB and its settings carry over from test to test. Each
 * test opens its own channel and aborts it in a finally block. The scheduler tests plant data,
 * schedule one of the server's jobs every second, and poll until the effect shows.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using ScriptManagerServer.Callbacks;
using ScriptManagerServer.Core.Types;
using ScriptManagerServer.Core.Types.Connections;
using Selnoren.Tests;
using Xunit;

namespace ScriptManagerServer.Tests
{
	/// <summary>The server of ServerHost with clients over net.tcp and the service's config DB.</summary>
	public sealed class ServerFixture : ServerHost
	{
		/// <summary>
		/// Each call builds its own factory and channel. The duplex contract needs a callback
		/// object, so a FakeServerCalback is wrapped in the InstanceContext even for tests that
		/// never register a callback.
		/// </summary>
		public IScriptManagerServer Connect()
		{
			return new DuplexChannelFactory<IScriptManagerServer>(new InstanceContext(new FakeServerCalback()), Binding(), Address).CreateChannel();
		}

		public IScriptManagerNotifications ConnectNotifications(INotificationsCallback callback)
		{
			// The notifications contract is served at a second endpoint under the main address,
			// and the given callback receives its pushes.
			return new DuplexChannelFactory<IScriptManagerNotifications>(new InstanceContext(callback), Binding(), Address + "/notify").CreateChannel();
		}

		private SQLiteConnection Open()
		{
			// Enlist=false keeps the connection out of any ambient System.Transactions
			// transaction.
			var connection = new SQLiteConnection("Data Source=" + DbPath + ";Enlist=false");
			connection.Open();
			// The service writes too: wait for its write lock instead of failing at once.
			using (var command = new SQLiteCommand("PRAGMA busy_timeout = 30000", connection))
				command.ExecuteNonQuery();
			return connection;
		}

		/// <summary>Writes into the config DB as the service's own runs do (scenario history rows).</summary>
		public void Execute(string sql, params object[] values)
		{
			// A new connection is opened for each call and disposed at its end, so no test keeps
			// the database open between steps.
			using (var connection = Open())
			{
				using (var command = new SQLiteCommand(sql, connection))
				{
					// Values are bound by position, so the first is @p0 and the second @p1, and
					// the SQL must use those names; a placeholder may appear more than once, as
					// @p1 does in the history test.
					for (int i = 0; i < values.Length; i++)
						command.Parameters.AddWithValue("@p" + i, values[i]);
					command.ExecuteNonQuery();
				}
			}
		}

		public long Count(string sql)
		{
			using (var connection = Open())
			{
				using (var command = new SQLiteCommand(sql, connection))
					return Convert.ToInt64(command.ExecuteScalar());
			}
		}

		private static NetTcpBinding Binding()
		{
			// Transport security is off, and MaxReceivedMessageSize is raised from the WCF default
			// of 65536 bytes so large replies such as full lists are not rejected.
			return new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = int.MaxValue };
		}
	}

	/// <summary>
	/// Data written by one test stays visible to the others, so tests rely on fresh ids the server
	/// hands out or on fixed ids such as 901 and 902 that only they use.
	/// </summary>
	public class ServiceTests : IClassFixture<ServerFixture>
	{
		private readonly ServerFixture _server;

		public ServiceTests(ServerFixture server)
		{
			_server = server;
		}

		private static void Drop(object channel)
		{
			// Under Mono a duplex Close waits for its CloseTimeout.
			((ICommunicationObject) channel).Abort();
		}

		/// <summary>Polls until the condition holds or the time is up.</summary>
		private static bool Eventually(Func<bool> condition, int seconds = 30)
		{
			// Uses a wall-clock deadline. With the default 30 s and a 250 ms pause, the condition
			// is checked about 120 times before the method returns false.
			var deadline = DateTime.Now.AddSeconds(seconds);
			while (!condition())
			{
				if (DateTime.Now > deadline)
					return false;
				Thread.Sleep(250);
			}
			return true;
		}

		/// <summary>Schedules one of the service's own jobs every second through the client's schedule call.</summary>
		private static void FireEverySecond(IScriptManagerServer client, ScheduleObjectType job)
		{
			// Every field of the cron string is a wildcard. ReplaceSchedule must return Success,
			// or the test fails here instead of timing out later while it waits.
			var schedule = new ScheduleInfo(1, job) { Enabled = true, CronStrings = new List<string> { "* * * * * ?" } };
			Assert.Equal(SmError.Success, client.ReplaceSchedule(schedule));
		}

		[Fact]
		public void SetCallBackThenGuiLanguageIsStored()
		{
			var client = _server.Connect();
			try
			{
				// The callback is registered before the language calls, and ClearCallback removes
				// it before the channel is aborted.
				client.SetCallBack();
				client.SetGuiLanguage(LanguageCode.Russian);
				Assert.Equal(LanguageCode.Russian, client.GetGuiLanguage());
				// Sets English again so later tests on the shared server do not find Russian left
				// over.
				client.SetGuiLanguage(LanguageCode.English);
				client.ClearCallback();
			}
			finally
			{
				Drop(client);
			}
		}

		[Fact]
		public void ProductVersionFromDbIsTheUpdatersVersion()
		{
			var client = _server.Connect();
			try
			{
				Assert.Equal("3.1.0.4", client.GetProductVersionFromDb());
			}
			finally
			{
				Drop(client);
			}
		}

		[Fact]
		public void UpdatedSettingsAreReadBack()
		{
			var client = _server.Connect();
			try
			{
				SettingsInfo settings;
				Assert.Equal(SmError.Success, client.GetSettings(out settings));
				// Calling GetSettings a second time and reading the 7 back shows UpdateSettings
				// stored the value, not just accepted the object.
				settings.TimeOfLifeDbSizeRecords = 7;
				Assert.Equal(SmError.Success, client.UpdateSettings(settings));

				Assert.Equal(SmError.Success, client.GetSettings(out settings));
				Assert.Equal(7, settings.TimeOfLifeDbSizeRecords);
			}
			finally
			{
				Drop(client);
			}
		}

		[Fact]
		public void UnreachableSqlServerIsOfflineAndRegisteredServerIsListed()
		{
			var client = _server.Connect();
			try
			{
				// Port 1 on loopback: nothing listens, SqlClient's connect fails at once.
				var serverInfo = new ServerInfo { Name = "127.0.0.1,1", User = "sa", Password = "x", Inffo = new ServerInfo.Info(), NeedCreateSystemDbBackup = true };
				string errMsg;
				Assert.Equal(SmError.ServerOffline, client.GetSqlServerInfo(ref serverInfo, true, out errMsg));

				int serverId = 0;
				// Adding the server still succeeds after GetSqlServerInfo reported it offline.
				Assert.Equal(SmError.Success, client.AddNewServer(serverInfo, ref serverId));
				List<ServerInfo> servers;
				Assert.Equal(SmError.Success, client.GetServerList(out servers));
				Assert.Contains(servers, s => s.Id == serverId && s.Name == "127.0.0.1,1");
				// Its standalone policy got a copy of the predefined system-databases backup job (scenario 52).
				List<MaintenancePolicyInfo> policies;
				Assert.Equal(SmError.Success, client.GetMaintenancePolicyList(serverId, out policies));
				List<ScenarioInfo> scenarios;
				// Single() fails unless the new server has exactly one maintenance policy.
				Assert.Equal(SmError.Success, client.GetScenarioList(policies.Single().Id, out scenarios));
				// The Id check requires a copy of the job, not the predefined scenario row 52
				// itself.
				Assert.Contains(scenarios, sc => sc.Name == "Create backup for sysdb" && sc.Id != 52);
			}
			finally
			{
				Drop(client);
			}
		}

		[Fact]
		public void TaskLibraryAddUpdateFolderHierarchyDelete()
		{
			var client = _server.Connect();
			try
			{
				var task = new TaskInfo { Name = "Check", Type = TaskTypeEnum.SqlCommand, SqlCommand = "SELECT 1", FolderName = "Mine" };
				Assert.Equal(SmError.Success, client.AddTask(ref task));
				// AddTask fills in the new Id through the ref parameter.
				Assert.True(task.Id > 0);

				task.Name = "Check 2";
				Assert.Equal(SmError.Success, client.UpdateTask(ref task));
				// Renames the folder for the tasks filed under "Mine"; the GetAllTasks call below
				// with a null filter confirms the new name.
				Assert.Equal(SmError.Success, client.UpdateTasksFolderName("Mine", "Ours"));
				List<TaskInfo> tasks;
				Assert.Equal(SmError.Success, client.GetAllTasks(null, out tasks));
				TaskInfo stored = tasks.Single(t => t.Id == task.Id);
				Assert.Equal("Check 2", stored.Name);
				Assert.Equal("Ours", stored.FolderName);

				List<TaskHierarchyInfo> hierarchy;
				// Only the return code is checked; the hierarchy's contents are not asserted.
				Assert.Equal(SmError.Success, client.GetTaskHierarchyInfo(task.Id, out hierarchy));

				Assert.Equal(SmError.Success, client.DeleteTask(task.Id));
				Assert.Equal(SmError.Success, client.GetAllTasks(null, out tasks));
				Assert.DoesNotContain(tasks, t => t.Id == task.Id);
			}
			finally
			{
				Drop(client);
			}
		}

		[Fact]
		public void ConnectionIsAddedListedAndDeleted()
		{
			var client = _server.Connect();
			try
			{
				// The temp path exists on every platform, so the folder connection points at a
				// real folder.
				var connection = new ConnectionInfo
				{
					Name = "Share",
					ConnectionType = ConnectionType.Folder,
					Connection = new FolderConnectionInfo { Folder = Path.GetTempPath(), IsLocalFolder = true }
				};
				int connectionId = 0;
				Assert.Equal(SmError.Success, client.AddNewConnection(connection, ref connectionId));
				List<ConnectionInfo> connections;
				Assert.Equal(SmError.Success, client.GetConnectionsList(out connections));
				Assert.Contains(connections, c => c.Id == connectionId && c.Name == "Share");

				List<string> usedTaskNames;
				List<MaintenancePolicyServerNameInfo> usedPolicies;
				RemoteStorageRevokeResult revokeResult;
				// The out values describe tasks and policies that use the connection. This fresh
				// connection is used by none of them, so only the return code is checked.
				Assert.Equal(SmError.Success, client.DeleteConnectionInfo(connectionId, out usedTaskNames, out usedPolicies, out revokeResult));
				Assert.Equal(SmError.Success, client.GetConnectionsList(out connections));
				Assert.DoesNotContain(connections, c => c.Id == connectionId);
			}
			finally
			{
				Drop(client);
			}
		}

		[Fact]
		public void ServiceLogHistoryGivesTheScenarioRuns()
		{
			var client = _server.Connect();
			try
			{
				var serverInfo = new ServerInfo { Name = "history-server", Inffo = new ServerInfo.Info() };
				int serverId = 0;
				Assert.Equal(SmError.Success, client.AddNewServer(serverInfo, ref serverId));
				List<MaintenancePolicyInfo> policies;
				Assert.Equal(SmError.Success, client.GetMaintenancePolicyList(serverId, out policies));
				// A run of a job of the server's policy, as a scenario run writes it.
				_server.Execute("INSERT INTO Scenarios (ScenarioID, Name, MaintenancePolicyID) VALUES (901, 'History job', @p0)", policies[0].Id);
				// @p1 fills both start and end with the same local timestamp, in the text form
				// SQLite's date functions read.
				_server.Execute("INSERT INTO ExecutedScenarios (ServerID, ScenarioID, StartScenario, EndScenario, ResultScenarioCode) VALUES (@p0, 901, @p1, @p1, 0)",
					serverId, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

				List<ScenarioServiceLogItem> items;
				Assert.Equal(SmError.Success, client.GetServiceLogHistory(serverId, 0, null, null, out items));
				// Exactly one item is expected because serverId is new and only this run was
				// written for it.
				Assert.Single(items);
				Assert.Equal("History job", items[0].ScenarioName);
			}
			finally
			{
				Drop(client);
			}
		}

		[Fact]
		public void SchedulerRemovesServiceLogRecordsPastTheirLifetime()
		{
			// Lifetime of service log records: 3 months (the base rows).
			_server.Execute("INSERT INTO ExecutedScenarios (ServerID, ScenarioID, StartScenario, ResultScenarioCode) VALUES (902, 902, @p0, 0), (902, 902, @p1, 0)",
				DateTime.Now.AddMonths(-4).ToString("yyyy-MM-dd HH:mm:ss"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
			var client = _server.Connect();
			try
			{
				FireEverySecond(client, ScheduleObjectType.RemoveOldServiceLogRecords);

				// Polling is needed because the job runs on the server's own timer; a count of 1
				// means the old row is gone.
				Assert.True(Eventually(() => _server.Count("SELECT count(*) FROM ExecutedScenarios WHERE ServerID = 902") == 1));
				// Shows the surviving row is the current one. 'localtime' matches the DateTime.Now
				// used when inserting.
				Assert.Equal(1, _server.Count("SELECT count(*) FROM ExecutedScenarios WHERE ServerID = 902 AND date(StartScenario) = date('now', 'localtime')"));
			}
			finally
			{
				Drop(client);
			}
		}

		private class NotificationsCallback : INotificationsCallback
		{
			/// <summary>
			/// The list is filled on WCF callback threads and read by the test thread, so both
			/// sides lock it.
			/// </summary>
			public readonly List<NotificationInfo> Received = new List<NotificationInfo>();

			public void NewNotification(NotificationInfo notification)
			{
				lock (Received) Received.Add(notification);
			}

			/// <summary>
			/// Removals are ignored, because the test looks only at new notifications.
			/// </summary>
			public void NotificationRemoved(int idNotification)
			{
			}
		}

		[Fact]
		public void NewVersionNotificationReachesTheNotifyClient()
		{
			_server.VersionXml = "<SelnorenUpdate><Version>3.1.0.5</Version><Setup>setup.exe</Setup><Changes>Fixes</Changes></SelnorenUpdate>";
			var callback = new NotificationsCallback();
			var agent = _server.ConnectNotifications(callback);
			var client = _server.Connect();
			try
			{
				// Registering before scheduling means the first UpdateChecker run can already push
				// to this callback.
				Assert.Equal(SmError.Success, agent.SetNotificationCallback());
				FireEverySecond(client, ScheduleObjectType.UpdateChecker);

				Assert.True(Eventually(() => { lock (callback.Received) return callback.Received.Any(n => n.Type == NotificationType.NewSelnorenVersionReleased); }));
				List<NotificationInfo> all;
				Assert.Equal(SmError.Success, agent.GetAllNotifications(out all));
				// Besides the push, the notification must also be listed by GetAllNotifications.
				Assert.Contains(all, n => n.Type == NotificationType.NewSelnorenVersionReleased);
			}
			finally
			{
				// Both channels are aborted, the notification agent first.
				Drop(agent);
				Drop(client);
			}
		}
	}
}

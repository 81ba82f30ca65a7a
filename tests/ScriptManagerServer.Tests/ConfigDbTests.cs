using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using ScriptManagerServer.Core.DBComponent;
using ScriptManagerServer.Core.Types;
using ScriptManagerServer.Core.Types.Connections;
using Selnoren.Tests;
using Xunit;

namespace ScriptManagerServer.Tests
{
	/// <summary>
	/// The config DB of the whole "ConfigDb" collection: one SQLite file in a temp folder, made before
	/// any test of the collection opens DBComponent (its Strings are cached when it opens).
	/// </summary>
	public sealed class ConfigDbFixture
	{
		public ConfigDbFixture()
		{
			TestConfigDb.EnsureCreated();
			TestConfigDb.Execute("INSERT OR REPLACE INTO Strings (Name, Rus, Eng) VALUES ('TEST_GREETING', 'Привет', 'Hello');");
		}
	}

	/// <summary>
	/// One config DB for the test run, made as the README makes a fresh one: the Version table at 1.1.0.0,
	/// `Updater.exe dbUpdate 3.1.0.4`, then the base rows of ConfigDb/BaseRows.sql.
	/// </summary>
	public static class TestConfigDb
	{
		private static readonly object _lock = new object();

		public static void Execute(string sql)
		{
			Scalar(sql);
		}

		public static object Scalar(string sql)
		{
			using (var connection = new SQLiteConnection("Data Source='" + DBComponent.PathToDb + "'"))
			{
				connection.Open();
				using (var command = new SQLiteCommand(sql, connection))
					return command.ExecuteScalar();
			}
		}

		public static void EnsureCreated()
		{
			lock (_lock)
			{
				if (DBComponent.PathToDb != null)
					return;
				string temp = Path.Combine(Path.GetTempPath(), "smsrv-configdb-" + Guid.NewGuid().ToString("N"));
				Directory.CreateDirectory(temp);
				string db = Path.Combine(temp, "config.db");
				DBComponent.PathToDb = db;
				TestConfigDb.Execute("CREATE TABLE Version (ProductVersion TEXT NOT NULL); INSERT INTO Version VALUES ('1.1.0.0');");
				string output;
				if (ProgramRunner.Run(ProgramRunner.ExePath("007_Updater", "Updater.exe"), "dbUpdate 3.1.0.4 \"" + db + "\"", out output) != 0)
					throw new InvalidOperationException("Updater failed: " + File.ReadAllText(Path.Combine(temp, "UpdaterLog.log")));
				TestConfigDb.Execute(File.ReadAllText(Path.Combine(ProgramRunner.RepoRoot, "004_ScriptManagerServer", "ConfigDb", "BaseRows.sql")));
			}
		}
	}

	[CollectionDefinition("ConfigDb")]
	public class ConfigDbCollection : ICollectionFixture<ConfigDbFixture>
	{
	}

	/// <summary>
	/// DBComponent against a real SQLite file: a table helper's round trip, settings, tasks and
	/// the Strings table.
	/// </summary>
	[Collection("ConfigDb")]
	public class ConfigDbTests
	{
		[Fact]
		public void TestConnectionComesBackAsSavedAndIsStoredEncrypted()
		{
			var connection = new ConnectionInfo
			{
				Name = "Copies",
				ConnectionType = ConnectionType.Ftp,
				Connection = new FtpConnectionInfo { Host = "127.0.0.1", Port = 2121, User = "backup", Password = "p;a=s\\s", UseTls = true, RetryCount = 3 }
			};

			int id = DBComponent.Instance.AddNewConnection(connection);
			var ftp = (FtpConnectionInfo)DBComponent.Instance.GetConnectionInfo(id).Connection;

			Assert.Equal(new object[] { "127.0.0.1", 2121, "backup", "p;a=s\\s", true, 3 },
			             new object[] { ftp.Host, ftp.Port, ftp.User, ftp.Password, ftp.UseTls, ftp.RetryCount });
			Assert.DoesNotContain("backup", (string)TestConfigDb.Scalar("SELECT Parameters FROM Connections WHERE ConnectionId=" + id));
		}

		[Fact]
		public void TestSettingsUpdateIsReadBack()
		{
			InsertSettingsRow();
			SettingsInfo settings = DBComponent.Instance.GetSettings();
			settings.SmtpServer = "127.0.0.1";
			settings.SmtpPort = 2525;
			settings.EmailNotificationReceivers = "admin@localhost";

			Assert.True(DBComponent.Instance.UpdateSettings(settings));
			SettingsInfo read = DBComponent.Instance.GetSettings();

			Assert.Equal(new object[] { "127.0.0.1", 2525, "admin@localhost" },
			             new object[] { read.SmtpServer, read.SmtpPort, read.EmailNotificationReceivers });
		}

		[Fact]
		public void TestTaskKeepsItsParametersString()
		{
			var task = new TaskInfo
			{
				Name = "Run nightly",
				Type = TaskTypeEnum.ExecuteSelnorenJob,
				ScenarioIdToExecute = 52,
				ExecShellScriptExtension = ".cmd",
				RestorationPlanCopyMissingFile = true
			};

			int id = DBComponent.Instance.AddTask(task);
			TaskInfo read = DBComponent.Instance.GetTasks(new List<int> { id })[0];

			Assert.Equal(new object[] { "Run nightly", TaskTypeEnum.ExecuteSelnorenJob, 52, ".cmd", true },
			             new object[] { read.Name, read.Type, read.ScenarioIdToExecute, read.ExecShellScriptExtension, read.RestorationPlanCopyMissingFile });
			// The scenario's name lookup finds the task that runs it by the key in its parameters.
			Assert.Equal("Run nightly", DBComponent.Instance.GetExecuteScenarioTaskName(52, 0));
			Assert.Null(DBComponent.Instance.GetExecuteScenarioTaskName(5, 0));
		}

		[Fact]
		public void TestStringsGiveTheEnglishTextOrTheName()
		{
			InsertSettingsRow();

			Assert.Equal("Hello", DBComponent.Instance.GetString("TEST_GREETING"));
			Assert.Equal("NO_SUCH_STRING", DBComponent.Instance.GetString("NO_SUCH_STRING"));
		}

		/// <summary>
		/// The one settings row, English interface.
		/// </summary>
		private static void InsertSettingsRow()
		{
			TestConfigDb.Execute("DELETE FROM Settings; INSERT INTO Settings (AppCaption, TimeOfLifeServiceLogRecords, TimeOfLifeDbSizeRecords, " +
			        "TimeOfLifeBackupHostoryRecords, LanguageCode) VALUES ('SELNOREN', 6, 12, 12, 0);");
		}

	}
}

/*
 * Tests the parts of scenario execution and restore that need no SQL Server. These are restoration
 * plan XML, choosing a backup chain and forming the restore script, splitting scripts on GO lines,
 * expanding a scenario's tasks, and a scheduled run that fails. The static constructor inserts a
 * server, a policy, a scenario and tasks 4001 to 4003 into the shared config DB once per process.
 * The last two tests use those rows through ScenarioId. The failed run's results are read back
 * from ExecutedScenarios, TaskLog and Notifications.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using DbFieldsEncryptor;
using ScriptManagerServer.Core.DBComponent;
using ScriptManagerServer.Core.ScriptManagerServerCore.BackupRestore;
using ScriptManagerServer.Core.ScriptManagerServerCore.ScriptExecutor;
using ScriptManagerServer.Core.SQLServerHelper;
using ScriptManagerServer.Core.Types;
using Xunit;

namespace ScriptManagerServer.Tests
{
	/// <summary>
	/// Scenario execution and restore: what runs without SQL Server. The scenario's server is a
	/// closed port on loopback, so the licence check before the first task refuses the run.
	/// </summary>
	[Collection("ConfigDb")]
	public class ScenarioExecutionTests
	{
		/// <summary>
		/// Matches the server, policy and scenario IDs inserted by the static constructor.
		/// </summary>
		private const int ScenarioId = 4001;

		static ScenarioExecutionTests()
		{
			// The DB must exist before the inserts; EnsureCreated does nothing if another class
			// has already made it.
			TestConfigDb.EnsureCreated();

			// A policy that asks for a restoration plan, on a server nobody listens for, and a
			// scenario of a SQL command, a backup and another SQL command.
			TestConfigDb.Execute(string.Format("INSERT INTO Servers (ServerID, ServerName, User, Password, ServerVersion, LastUpdateSqlExtentionErrCode) VALUES (4001, '127.0.0.1,1', 'sa', '{0}', 15, 0);",
			                      SELNORENEncryptor.Encrypt("secret")) +
			        "INSERT INTO MaintenancePolicies (MaintenancePolicyID, ServerID, Name, BackupPath, Params) VALUES (4001, 4001, 'Policy', " +
			        "'C:\\Backup', 'NeedCreateRestorationPlan=True;RestorationPlanFileName=plan.xml;');" +
			        "INSERT INTO MaintenancePoliciesDatabases (MaintenancePolicyID, DataBase) VALUES (4001, 'Sales');" +
			        "INSERT INTO Scenarios (ScenarioID, Name, MaintenancePolicyID) VALUES (4001, 'Nightly', 4001);" +
			        "INSERT INTO Tasks (TaskID, Name, SQLCommand, Type) VALUES (4001, 'Check', '', 0), (4002, 'Backup', '', 1), (4003, 'Shrink', '', 0);" +
			        "INSERT INTO ScenariosTasks (ScenarioID, TaskID, LineNumber) VALUES (4001, 4001, 1), (4001, 4002, 2), (4001, 4003, 3);");
		}

		[Fact]
		public void RestorationPlanSurvivesXmlRoundTrip()
		{
			var plan = new RestorationPlanInfo
			{
				Version = "1", ServerName = "SRV", ServerVersion = 15, ServerDescriptrion = "SQL Server 2019",
				CreationDate = new DateTime(2026, 1, 2, 3, 4, 5)
			};
			plan.Databases.Add(new RestorationPlanDbInfo
			{
				Name = "Sales", RestorePoint = new DateTime(2026, 1, 2),
				Files = new List<RestorationPlanDbFileInfo>
				{
					new RestorationPlanDbFileInfo { FileName = @"Sales\full.bak", BackupType = BackupType.Full, Position = 1, FirstLsn = "100", LastLsn = "110" },
					new RestorationPlanDbFileInfo { FileName = @"Sales\log.trn", BackupType = BackupType.Log, Position = 2, StopAt = new DateTime(2026, 1, 2, 1, 0, 0) }
				}
			});

			// Serializes the plan and reads it back; failReason stays null when the XML parses.
			string xml = BackupRestore.GetRestorationPlanAsXml(plan);
			string failReason;
			RestorationPlanInfo read = BackupRestore.DeserializeToRestorationPlan(xml, out failReason);

			Assert.Null(failReason);
			Assert.Equal("SRV", read.ServerName);
			Assert.Equal(15, read.ServerVersion);
			var files = read.Databases.Single().Files;
			Assert.Equal(new[] { @"Sales\full.bak", @"Sales\log.trn" }, files.Select(f => f.FileName));
			Assert.Equal(BackupType.Log, files[1].BackupType);
			Assert.Equal(new DateTime(2026, 1, 2, 1, 0, 0), files[1].StopAt);
			// The full backup had no StopAt, and it must come back null rather than a default
			// date.
			Assert.Null(files[0].StopAt);
			// Text that is not a plan gives null and a reason.
			Assert.Null(BackupRestore.DeserializeToRestorationPlan("not a plan", out failReason));
			Assert.NotNull(failReason);
		}

		[Fact]
		public void RestoreScriptFollowsTheBackupChainToTheRestoreDate()
		{
			var day = new DateTime(2026, 3, 1);
			// The arguments are type, file, finish time, first LSN, last LSN, checkpoint LSN and
			// differential base LSN. For a restore at 06:00 the expected chain is worked out as
			// follows. full2 is the latest full backup. diff's base of 105 equals full2's
			// checkpoint. log1 ends at 180, before diff's last LSN of 200, so it is skipped. log2
			// (180 to 250) covers 200. log3 finishes at 07:00 and is the first log past the
			// restore date, so it is the last one needed, and log4 is not needed.
			var history = new List<BackupRestore.HistoryRow>
			{
				Row("D", @"C:\b\full1.bak", day.AddHours(1), 10, 20, 15, 0),
				Row("D", @"C:\b\full2.bak", day.AddHours(2), 100, 110, 105, 0),
				Row("I", @"C:\b\diff.bak", day.AddHours(3), 120, 200, 150, 105),
				Row("L", @"C:\b\log1.trn", day.AddHours(4), 90, 180, 0, 0),
				Row("L", @"C:\b\log2.trn", day.AddHours(5), 180, 250, 0, 0),
				Row("L", @"C:\b\log3.trn", day.AddHours(7), 250, 300, 0, 0),
				Row("L", @"C:\b\log4.trn", day.AddHours(8), 300, 350, 0, 0)
			};
			DateTime restoreDate = day.AddHours(6);

			string error;
			var chain = BackupRestore.SelectChain(history, restoreDate, null, out error);
			// The source file Sales is moved to the new .mdf; with true the expected script ends
			// in a DBCC CHECKDB.
			string script = BackupRestore.FormScript("Sales_Copy", chain,
				new List<Tuple<string, string>> { Tuple.Create("Sales", @"D:\Data\Sales_Copy.mdf") }, restoreDate, true);

			Assert.Null(error);
			// Backslashes become slashes so that GetFileName finds the name on systems where '\'
			// is not a separator.
			Assert.Equal(new[] { "full2.bak", "diff.bak", "log2.trn", "log3.trn" }, chain.Select(f => Path.GetFileName(f.File.Replace('\\', '/'))));
			// PRINT lines are dropped, so the indexes count only the RESTORE and DBCC statements;
			// lines[2] is log2.
			string[] lines = script.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Where(l => !l.StartsWith("PRINT")).ToArray();
			Assert.Equal(@"RESTORE DATABASE [Sales_Copy] FROM DISK = N'C:\b\full2.bak' WITH FILE = 1, NORECOVERY, MOVE N'Sales' TO N'D:\Data\Sales_Copy.mdf', REPLACE, STATS = 10", lines[0]);
			Assert.StartsWith(@"RESTORE DATABASE [Sales_Copy] FROM DISK = N'C:\b\diff.bak'", lines[1]);
			// Only the last log carries STOPAT, which is the restore date in ISO form.
			Assert.Equal(@"RESTORE LOG [Sales_Copy] FROM DISK = N'C:\b\log3.trn' WITH FILE = 1, NORECOVERY, STOPAT = '2026-03-01T06:00:00', STATS = 10", lines[3]);
			Assert.Equal("RESTORE DATABASE [Sales_Copy] WITH RECOVERY", lines[4]);
			Assert.Equal("DBCC CHECKDB ([Sales_Copy]) WITH NO_INFOMSGS", lines[5]);
		}

		[Fact]
		public void ScriptIsSplitIntoBatchesOnGoLines()
		{
			// The input mixes a BOM, CRLF and LF line ends, a lower-case "go" padded with spaces,
			// an empty batch between two GO lines, a GOTO line, and a GO followed by a comment.
			// The expected result is four batches: the BOM is gone, the empty batch is dropped,
			// and GOTO stays in its batch.
			List<string> batches = SQLExecutor.SplitToBatches("\ufeffSELECT 1\r\nGO\r\nSELECT 2\n  go  \n\nGO\nGOTO x\nSELECT 3\r\nGO  -- ----\r\nSELECT 4");

			Assert.Equal(new[] { "SELECT 1", "SELECT 2", "GOTO x\nSELECT 3", "SELECT 4" }, batches.Select(b => b.Trim()));
		}

		[Fact]
		public void RestorationPlanTaskFollowsEachActiveBackup()
		{
			// Expected result: a CreateBackupRestorationPlan task follows the backup and the line
			// numbers run 1 to 4. Its file name comes from the policy's Params and its database
			// from MaintenancePoliciesDatabases.
			List<ScenarioTasksInfo> tasks = new ScenarioTasksProcessor(ScenarioId).GetScenarioTasks(true);

			Assert.Equal(new[] { TaskTypeEnum.SqlCommand, TaskTypeEnum.CreateBackup, TaskTypeEnum.CreateBackupRestorationPlan, TaskTypeEnum.SqlCommand },
			             tasks.Select(t => t.Type).ToArray());
			Assert.Equal(new[] { 1, 2, 3, 4 }, tasks.Select(t => t.LineNumber));
			Assert.Equal("plan.xml", tasks[2].RestorationPlanFileName);
			Assert.Equal("Sales", tasks[2].RestorationPlanSourceDatabases);
		}

		[Fact]
		public void ScheduledRunOnUnreachableServerIsStoppedByTheLicenceCheckLoggedAndNotified()
		{
			// Results are read from the DB right after this call returns.
			new ScriptExecutor(null, null, ScenarioId, true).ExecuteScenario();

			Assert.Equal((long)ServiceLogScenarioError.StopWithError,
			             TestConfigDb.Scalar("SELECT ResultScenarioCode FROM ExecutedScenarios WHERE ScenarioID = 4001 ORDER BY ExecRowID DESC LIMIT 1"));
			var taskRows = Rows("SELECT TaskID, ResultTaskCode, TaskMessages FROM TaskLog WHERE ExecRowID = " +
			                    "(SELECT MAX(ExecRowID) FROM ExecutedScenarios WHERE ScenarioID = 4001)");
			// Only task 4001 has a log row, so the run stopped before the second task.
			var row = Assert.Single(taskRows);
			Assert.Equal(4001L, row[0]);
			Assert.Equal((long)ServiceLogTaskError.Error, row[1]);
			// The licence could not be read from the server, so the run stopped with that error, in the
			// GUI language of the base rows (English).
			Assert.Contains("<E>The job was stopped because of an error:", (string)row[2]);
			// Nobody watched the scheduled run: the agent gets a notification.
			Assert.Equal("Job 'Nightly' failed", TestConfigDb.Scalar("SELECT ShortDescription FROM Notifications WHERE Type = " +
			                                                          (int)NotificationType.ScenarioFailed + " ORDER BY Id DESC LIMIT 1"));
		}

		private static BackupRestore.HistoryRow Row(string type, string file, DateTime finish, decimal firstLsn, decimal lastLsn,
			decimal checkpointLsn, decimal differentialBaseLsn)
		{
			// Each backup starts ten minutes before it finishes, and every file is at position 1.
			return new BackupRestore.HistoryRow
			{
				Type = type, File = file, Position = 1, StartDate = finish.AddMinutes(-10), FinishDate = finish,
				FirstLsn = firstLsn, LastLsn = lastLsn, CheckpointLsn = checkpointLsn, DifferentialBaseLsn = differentialBaseLsn
			};
		}

		/// <summary>
		/// Reads every column of every row into an object array; SQLite integers come back as long,
		/// which is why the test compares against 4001L.
		/// </summary>
		private static List<object[]> Rows(string sql)
		{
			var rows = new List<object[]>();
			using (var connection = new SQLiteConnection("Data Source='" + DBComponent.PathToDb + "'"))
			{
				connection.Open();
				using (var command = new SQLiteCommand(sql, connection))
				using (var reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						var values = new object[reader.FieldCount];
						reader.GetValues(values);
						rows.Add(values);
					}
				}
			}
			return rows;
		}
	}
}

/*
 * Tests the Updater program against a throwaway SQLite database in a per-test temp folder, created
 * with only a Version table at 1.1.0.0. Each test runs Updater.exe through ProgramRunner and then
 * queries the database with the sqlite3 command-line tool. xUnit builds a new instance for each
 * test, so each test gets its own folder, which Dispose removes.
 */
using System;
using System.Diagnostics;
using System.IO;
using Selnoren.Tests;
using Xunit;

namespace Updater.Tests
{
	public class UpdaterTests : IDisposable
	{
		private readonly string _dir = Path.Combine(Path.GetTempPath(), "updater-" + Guid.NewGuid().ToString("N"));
		private readonly string _db;
		private readonly string _exe = ProgramRunner.ExePath("007_Updater", "Updater.exe");

		public UpdaterTests()
		{
			Directory.CreateDirectory(_dir);
			_db = Path.Combine(_dir, "selnoren.db");
			// A fresh configuration database, made as the README says.
			Sqlite("CREATE TABLE Version (ProductVersion TEXT NOT NULL); INSERT INTO Version VALUES ('1.1.0.0');");
		}

		public void Dispose()
		{
			Directory.Delete(_dir, true);
		}

		private string Sqlite(string sql)
		{
			// The SQL is passed as one double-quoted argument, so it must not itself contain
			// double quotes.
			var info = new ProcessStartInfo("sqlite3", "\"" + _db + "\" \"" + sql + "\"")
			{ UseShellExecute = false, RedirectStandardOutput = true };
			using (Process p = Process.Start(info))
			{
				string output = p.StandardOutput.ReadToEnd().Trim();
				p.WaitForExit();
				// A nonzero exit fails the test, so a query on a missing table or column fails
				// too.
				Assert.Equal(0, p.ExitCode);
				return output;
			}
		}

		[Fact]
		public void DbUpdateBringsAFreshDatabaseToTheCurrentVersion()
		{
			string output;
			int code = ProgramRunner.Run(_exe, "dbUpdate 3.1.0.4 \"" + _db + "\"", out output);
			// On failure, the updater's log, written beside the database, becomes the assertion
			// message.
			Assert.True(code == 0, File.ReadAllText(Path.Combine(_dir, "UpdaterLog.log")));
			Assert.Equal("3.1.0.4", Sqlite("SELECT ProductVersion FROM Version"));
			Assert.Contains("23 updates performed", File.ReadAllText(Path.Combine(_dir, "UpdaterLog.log")));
			// Columns added by later steps, read by the server's table helpers.
			Sqlite("SELECT TaskID, Params, ConnectionId, ServerSystemTaskType FROM Tasks; SELECT Support_up_to_date, ExtUpdateFailCount FROM Servers;");
			Assert.Equal("1", Sqlite("SELECT Event FROM EventsReports"));
		}

		[Fact]
		public void FullUpdateWithAnotherDatabaseVersionFailsAndKeepsTheDatabase()
		{
			string output;
			int code = ProgramRunner.Run(_exe, "fullUpdate 3.1.0.4 3.1.0.0 \"" + _db + "\"", out output);
			Assert.Equal(1, code);
			Assert.Equal("1.1.0.0", Sqlite("SELECT ProductVersion FROM Version"));
			// Empty output means no Tasks table was created, so the failed run left the schema
			// unchanged.
			Assert.Equal("", Sqlite("SELECT name FROM sqlite_master WHERE name = 'Tasks'"));
		}
	}
}

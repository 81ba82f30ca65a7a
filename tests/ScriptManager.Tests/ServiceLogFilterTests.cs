/*
 * Checks the service log form's period filter against rows written straight into the server's
 * SQLite config DB. ServiceLogRows inserts one server, policy and scenario with two runs, one now
 * and one forty days back, and deletes them on dispose. The test widens the filter and expects the
 * older run to appear.
 */
using System;
using System.Diagnostics;
using System.IO;
using ScriptManager.GUI;
using Telerik.WinControls.UI;
using Xunit;

namespace ScriptManager.Tests
{
	/// <summary>The service log's period filter: the rows the server returns for the dates chosen.</summary>
	[Collection("GUI against the server")]
	public class ServiceLogFilterTests : IClassFixture<ServiceLogRows>
	{
		[Fact]
		public void PeriodChosenInTheFilterListsTheServersRunsOfThatPeriod()
		{
			using (var form = new ServiceLogForm(ServiceLogFilterForm.FormMode.Long))
			{
				form.Show();
				var grid = Gui.Field<RadGridView>(form, "gridView");
				// The filter opens on today.
				Assert.Single(grid.Rows);

				// Choosing a custom period and moving its start 50 days back takes in the run from
				// 40 days ago, so the grid grows to two rows.
				var filter = Gui.Field<ServiceLogFilterForm>(form, "_serviceLogFilterForm");
				Gui.Field<RadMenuItem>(filter, "menuCustomPeriod").PerformClick();
				Gui.Field<RadDateTimePicker>(filter, "dateFrom").Value = DateTime.Now.AddDays(-50);
				Assert.Equal(2, grid.Rows.Count);
				Assert.Equal("LogScenario", grid.Rows[1].Cells[2].Value);
			}
		}
	}

	/// <summary>Two runs of a scenario in the config DB, today and forty days ago, as the server's execution writes them.</summary>
	public sealed class ServiceLogRows : IDisposable
	{
		/// <summary>
		/// Path of the shared server's config database, inside the fixture's Data folder.
		/// </summary>
		private readonly string _db;

		/// <summary>
		/// Takes the collection's GuiServerFixture so the rows go into that server's database.
		/// Every table uses id 9101, so Dispose can find the rows again.
		/// </summary>
		public ServiceLogRows(GuiServerFixture server)
		{
			_db = Path.Combine(server.Data, "selnoren.db");
			// Both runs have equal start and end times, written as local time in yyyy-MM-dd
			// HH:mm:ss form.
			Sql(string.Format(
				"INSERT INTO Servers (ServerID, ServerName, User, Password, ServerVersion, LastUpdateSqlExtentionErrCode) VALUES (9101, 'LogHost', 'sa', '', 15, 0);" +
				"INSERT INTO MaintenancePolicies (MaintenancePolicyID, ServerID, Name, BackupPath, Params) VALUES (9101, 9101, 'LogPolicy', '', '');" +
				"INSERT INTO Scenarios (ScenarioID, Name, MaintenancePolicyID) VALUES (9101, 'LogScenario', 9101);" +
				"INSERT INTO ExecutedScenarios (ServerID, ScenarioID, StartScenario, EndScenario, ResultScenarioCode) VALUES " +
				"(9101, 9101, '{0:yyyy-MM-dd HH:mm:ss}', '{0:yyyy-MM-dd HH:mm:ss}', 0), (9101, 9101, '{1:yyyy-MM-dd HH:mm:ss}', '{1:yyyy-MM-dd HH:mm:ss}', 0);",
				DateTime.Now, DateTime.Now.AddDays(-40)));
		}

		public void Dispose()
		{
			// Rows are removed in reverse order of insertion: the runs first, then the scenario,
			// policy and server that they reference.
			Sql("DELETE FROM ExecutedScenarios WHERE ServerID = 9101; DELETE FROM Scenarios WHERE ScenarioID = 9101;" +
			    "DELETE FROM MaintenancePolicies WHERE MaintenancePolicyID = 9101; DELETE FROM Servers WHERE ServerID = 9101;");
		}

		private void Sql(string sql)
		{
			// .timeout 10000 makes sqlite3 wait up to ten seconds on a locked file, since the
			// running server uses the same database.
			var info = new ProcessStartInfo("sqlite3", "-cmd \".timeout 10000\" \"" + _db + "\"")
			{
				UseShellExecute = false,
				RedirectStandardInput = true,
				RedirectStandardError = true
			};
			using (Process sqlite = Process.Start(info))
			{
				// The whole script goes in on standard input, which is then closed so sqlite3
				// exits. Stderr is read to its end before WaitForExit, and a nonzero exit code
				// fails the test with that text.
				sqlite.StandardInput.WriteLine(sql);
				sqlite.StandardInput.Close();
				string error = sqlite.StandardError.ReadToEnd();
				sqlite.WaitForExit();
				Assert.True(sqlite.ExitCode == 0, error);
			}
		}
	}
}

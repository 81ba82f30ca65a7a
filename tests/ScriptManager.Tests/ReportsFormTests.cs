/*
 * Opens ReportsForm on the scenario report and expects exactly one LogScenario row, the run that
 * ServiceLogRows inserted for today, with its host and policy in the first two columns.
 */
using System.Linq;
using ScriptManager.GUI;
using Telerik.WinControls.UI;
using Xunit;

namespace ScriptManager.Tests
{
	/// <summary>The reports screen: the scenario log report from the server's service log.</summary>
	[Collection("GUI against the server")]
	public class ReportsFormTests : IClassFixture<ServiceLogRows>
	{
		[Fact]
		public void ScenarioReportListsThisMonthsRunsFromTheServiceLog()
		{
			using (var form = new ReportsForm())
			{
				form.Show();
				form.SetReportType(ReportType.ScenarioReports);
				// Only rows whose scenario column is LogScenario are counted, so other runs in the
				// shared database don't change the result.
				var rows = Gui.Field<RadGridView>(form, "gridView").Rows.Where(r => "LogScenario".Equals(r.Cells[2].Value)).ToList();
				Assert.Single(rows);
				Assert.Equal("LogHost", rows[0].Cells[0].Value);
				Assert.Equal("LogPolicy", rows[0].Cells[1].Value);
			}
		}
	}
}

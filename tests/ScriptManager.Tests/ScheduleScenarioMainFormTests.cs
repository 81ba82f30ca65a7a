using System.Linq;
using ScriptManager.Helpers;
using ScriptManager.Schedule;
using ScriptManagerServer;
using Telerik.WinControls.UI;
using Xunit;

namespace ScriptManager.Tests
{
	/// <summary>The schedule editor on a scenario (the base rows' scenario 52, which needs no SQL Server).</summary>
	[Collection("GUI against the server")]
	public class ScheduleScenarioMainFormTests
	{
		[Fact]
		public void ScheduleAppliedInTheEditorIsKeptByTheServer()
		{
			string[] cron;
			using (var form = new ScheduleScenarioMainForm(52, ScheduleObjectType.Scenario))
			{
				Gui.WhenShown<ScheduleScenarioMainForm>(f =>
				{
					Gui.Field<RadCheckBox>(f, "checkEnableSchedule").IsChecked = true;
					Gui.Click(f, "btnApply_Click");
				});
				form.ShowDialog();
				cron = form.CronStrings.ToArray();
			}
			Singleton<ServerWrapper>.Instance.Server.GetScheduleInfo(out var info, 52, ScheduleObjectType.Scenario);
			Assert.True(info.Enabled);
			Assert.NotEmpty(cron);
			Assert.Equal(cron, info.CronStrings);
		}
	}
}

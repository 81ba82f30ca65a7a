using System.Linq;
using ScriptManager.Helpers;
using ScriptManager.Schedule;
using ScriptManagerServer;
using Telerik.WinControls.UI;
using Xunit;

namespace ScriptManager.Tests
{
	/// <summary>The schedule editor on a scenario (the base rows' scenario 52, which needs no SQL Server) and on a base
	/// schedule of the service's own jobs.</summary>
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

		[Fact]
		public void BaseScheduleOfTheServiceOpensInTheEditorAsStored()
		{
			Singleton<ServerWrapper>.Instance.Server.GetScheduleInfo(out var info, 1, ScheduleObjectType.DisksInfoRefresh);
			using (var form = new ScheduleScenarioMainForm(1, ScheduleObjectType.DisksInfoRefresh))
				Assert.Equal(info.CronStrings, form.CronStrings);
			Assert.False(string.IsNullOrEmpty(info.HumanDescription_Loc));
		}
	}
}

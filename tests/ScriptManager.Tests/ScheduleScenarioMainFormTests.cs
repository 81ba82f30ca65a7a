using System.Linq;
using ScriptManager.Helpers;
using ScriptManager.Schedule;
using ScriptManager.Schedule.DayScheduleForms;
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
		/// <summary>A periodic schedule (every 4 hours in the sub-form's first window, 01:00 to 23:00) is stored; opened
		/// again, its units can still be changed, and the change is stored too.</summary>
		[Fact]
		public void PeriodicScheduleAppliedInTheEditorIsKeptByTheServerAndCanBeChangedAgain()
		{
			Assert.Equal("0 0 1-23/4 * * ?", Apply(p =>
			{
				Gui.Field<RadCheckBox>(p.Parent.FindForm(), "checkEnableSchedule").IsChecked = true;
				Gui.Field<RadRadioButton>(p.Parent.FindForm(), "radioPeriodicallyInADay").IsChecked = true;
				Gui.Field<RadSpinEditor>(p, "spinUnits").Value = 4;
			}));
			Assert.Equal("0 0 1-23/3 * * ?", Apply(p =>
			{
				Assert.True(Gui.Field<RadSpinEditor>(p, "spinUnits").Enabled);
				Assert.True(Gui.Field<RadDropDownList>(p, "comboUnitType").Enabled);
				Gui.Field<RadSpinEditor>(p, "spinUnits").Value = 3;
			}));
		}

		/// <summary>Opens the editor on scenario 52, lets the user's part work on the periodic sub-form, applies, and
		/// returns the cron string the server then holds.</summary>
		private static string Apply(System.Action<PeriodicallyForm> user)
		{
			string[] cron;
			using (var form = new ScheduleScenarioMainForm(52, ScheduleObjectType.Scenario))
			{
				Gui.WhenShown<ScheduleScenarioMainForm>(f =>
				{
					var periodically = Gui.Field<PeriodicallyForm>(f, "_periodicallyInADayForm");
					user(periodically);
					Assert.True(periodically.ValidFields());
					Gui.Click(f, "btnApply_Click");
				});
				form.ShowDialog();
				cron = form.CronStrings.ToArray();
			}
			Singleton<ServerWrapper>.Instance.Server.GetScheduleInfo(out var info, 52, ScheduleObjectType.Scenario);
			Assert.True(info.Enabled);
			Assert.Equal(cron, info.CronStrings);
			return Assert.Single(cron);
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

/*
 * Sets the removal age in ServiceLogRecordsRemovingForm to 5 months, applies it, and checks that
 * the server's TimeOfLifeServiceLogRecords setting then holds 5.
 */
using ScriptManager.GUI;
using ScriptManager.Helpers;
using ScriptManagerServer.Core.Types;
using Telerik.WinControls.UI;
using Xunit;

namespace ScriptManager.Tests
{
	[Collection("GUI against the server")]
	public class ServiceLogFormTests
	{
		[Fact]
		public void RecordsRemovalAgeAppliedIsKeptByTheServer()
		{
			using (var form = new ServiceLogRecordsRemovingForm())
			{
				form.Show();
				Gui.Field<RadSpinEditor>(form, "spinnerMonthCount").Value = 5;
				Gui.Click(form, "btnApply_Click");
			}
			SettingsInfo settings;
			Singleton<ServerWrapper>.Instance.Server.GetSettings(out settings);
			Assert.Equal(5, settings.TimeOfLifeServiceLogRecords);
		}
	}
}

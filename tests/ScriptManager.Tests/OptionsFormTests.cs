using ScriptManager.GUI.Options;
using ScriptManager.Helpers;
using ScriptManagerServer.Core.Types;
using Telerik.WinControls.UI;
using Xunit;

namespace ScriptManager.Tests
{
	[Collection("GUI against the server")]
	public class OptionsFormTests
	{
		[Fact]
		public void DatabaseSizeRetentionAppliedInOptionsIsKeptByTheServer()
		{
			using (var form = new OptionsForm())
			{
				form.Show();
				Gui.Field<RadSpinEditor>(form, "spinnerRemoveDbSizeInMonth").Value = 7;
				Gui.Click(form, "btnApply_Click");
			}
			SettingsInfo settings;
			Singleton<ServerWrapper>.Instance.Server.GetSettings(out settings);
			Assert.Equal(7, settings.TimeOfLifeDbSizeRecords);
		}
	}
}

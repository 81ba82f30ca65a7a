using ScriptManager.GUI;
using Telerik.WinControls.UI;
using Xunit;

namespace ScriptManager.Tests
{
	[Collection("GUI against the server")]
	public class CheckForUpdateFormTests
	{
		private readonly GuiServerFixture _server;

		public CheckForUpdateFormTests(GuiServerFixture server)
		{
			_server = server;
		}

		[Fact]
		public void SameVersionOnTheUpdateSiteIsNoNewVersion()
		{
			// The fixture's update site serves this XML as the version file.
			_server.VersionXml = "<SelnorenUpdate><Version>3.1.0.4</Version><Setup>setup.exe</Setup><Changes>-</Changes></SelnorenUpdate>";
			using (var form = new CheckForUpdateForm(false))
			{
				string status = null;
				// Once the label has left the please-wait text, its text is kept and the form
				// closed; otherwise ShowDialog would never return.
				Gui.Once(() => Gui.Field<RadLabel>(form, "lblStatus").Text != Properties.strings.PleaseWait,
					() => { status = Gui.Field<RadLabel>(form, "lblStatus").Text; form.Close(); });
				form.ShowDialog();
				Assert.Equal(Properties.strings.CheckNewVersion_NoNewVersion, status);
			}
		}
	}
}

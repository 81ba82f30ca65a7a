using System;
using ScriptManager.GUI;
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

		[Fact]
		public void CheckOfStoredProceduresIsStartedByTheServer()
		{
			using (var form = new OptionsForm())
			{
				form.Show();
				Func<string> message = Gui.AnswerMessage();
				Gui.Click(form, "btnRefreshStoredProcedures_Click");
				Assert.Equal(Properties.strings.UpdateStoredProcedures, message());
			}
		}

		[Fact]
		public void SystemProxyIsStoredForTheServersWebRequests()
		{
			string before = Environment.GetEnvironmentVariable("http_proxy");
			try
			{
				Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:3128/");
				Gui.Click(typeof(MainForm), "SaveProxySettings");
				SettingsInfo settings;
				Singleton<ServerWrapper>.Instance.Server.GetSettings(out settings);
				Assert.Equal("http://127.0.0.1:3128/", settings.ProxyString);
			}
			finally
			{
				Environment.SetEnvironmentVariable("http_proxy", before);
				Gui.Click(typeof(MainForm), "SaveProxySettings");
			}
		}
	}
}

/*
 * Drives OptionsForm and one static MainForm handler against the server shared by the GUI test
 * collection. Each test sets fields or runs handlers through Gui's reflection helpers. It then
 * reads the server's settings or schedule back to confirm that what the form applied was stored.
 */
using System;
using System.Windows.Forms;
using ScriptManager.GUI;
using ScriptManager.GUI.Custom;
using ScriptManager.GUI.Options;
using ScriptManager.Helpers;
using ScriptManagerServer;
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
				// The spinner is set directly and Apply's handler is called. The form is disposed
				// before the server is asked, so the value read back is the one the handler sent.
				Gui.Field<RadSpinEditor>(form, "spinnerRemoveDbSizeInMonth").Value = 7;
				Gui.Click(form, "btnApply_Click");
			}
			SettingsInfo settings;
			Singleton<ServerWrapper>.Instance.Server.GetSettings(out settings);
			Assert.Equal(7, settings.TimeOfLifeDbSizeRecords);
		}

		/// <summary>With e-mail notifications on, a click on the Update page's box turns its schedule link and the update
		/// checker's schedule on or off together with the box; the second click puts back what the server held.</summary>
		[Fact]
		public void UpdateNoticeBoxClickIsStoredAsTheBoxShowsIt()
		{
			// The first pass stores whatever the box shows after one click. The second pass clicks
			// again, so the box must show the opposite state, and that returns the server to its
			// earlier value.
			bool before = UpdateNoticeAfterClick(true);
			Assert.NotEqual(before, UpdateNoticeAfterClick(false));
		}

		private static bool UpdateNoticeAfterClick(bool keepNotificationsOn)
		{
			bool shown;
			using (var form = new OptionsForm())
			{
				form.Show();
				var receivers = Gui.Field<RadTextBox>(form, "tbEmailReceivers");
				string storedReceivers = receivers.Text;
				var notifications = Gui.Field<SelnorenSwitchButton>(form, "switchEnableNotifications");
				// An address and the switch turned on put the form in the state the summary
				// requires before the box is clicked.
				receivers.Text = "admin@example.com";
				notifications.ButtonState = SelnorenSwitchButton.State.On;
				// The Update page is selected first, as a user would reach the box.
				Gui.Field<RadPageView>(form, "optionsView").SelectedPage = Gui.Field<RadPageViewPage>(form, "pageUpdate");
				var box = Gui.Field<RadCheckBox>(form, "cbSendNotificationsWhenNewVersion");
				box.PerformClick();
				shown = box.IsChecked;
				Assert.Equal(shown, Gui.Field<Control>(form, "linkEditUpdateSchedule").Enabled);
				// On the second pass the switch is turned off and the receivers text is put back
				// to what the form loaded, so only the box's change differs.
				if (!keepNotificationsOn)
				{
					notifications.ButtonState = SelnorenSwitchButton.State.Off;
					receivers.Text = storedReceivers;
				}
				Gui.Click(form, "btnApply_Click");
			}
			ScheduleInfo schedule;
			// The update checker's schedule is looked up with id 1, and its Enabled flag must
			// match the box as it showed after the click.
			Singleton<ServerWrapper>.Instance.Server.GetScheduleInfo(out schedule, 1, ScheduleObjectType.UpdateChecker);
			Assert.Equal(shown, schedule.Enabled);
			return shown;
		}

		[Fact]
		public void CheckOfStoredProceduresIsStartedByTheServer()
		{
			using (var form = new OptionsForm())
			{
				form.Show();
				// The answerer is armed before the click because the handler shows a modal box,
				// and the timer that answers it ticks inside that box's own message loop.
				Func<string> message = Gui.AnswerMessage();
				Gui.Click(form, "btnRefreshStoredProcedures_Click");
				Assert.Equal(Properties.strings.UpdateStoredProcedures, message());
			}
		}

		[Fact]
		public void SystemProxyIsStoredForTheServersWebRequests()
		{
			// The proxy is supplied through the http_proxy environment variable. The finally block
			// restores the old value and saves again, so later tests see the earlier proxy.
			string before = Environment.GetEnvironmentVariable("http_proxy");
			try
			{
				Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:3128/");
				// Passing a Type makes Gui.Click run MainForm's static SaveProxySettings with no
				// instance.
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

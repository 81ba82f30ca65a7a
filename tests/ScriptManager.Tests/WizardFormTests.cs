using System.Windows.Forms;
using ScriptManager.GUI;
using ScriptManager.GUI.Wizzard;
using ScriptManager.Helpers;
using ScriptManagerServer;
using ScriptManagerServer.Core.Types;
using Telerik.WinControls.UI;
using Selnoren.Tests;
using Xunit;

namespace ScriptManager.Tests
{
	/// <summary>The first-run wizard's pages: SQL Server registration and the SMTP account.</summary>
	[Collection("GUI against the server")]
	public class WizardFormTests
	{
		[Fact]
		public void TestOfAnUnreachableSqlServerShowsTheConnectionError()
		{
			using (var wizard = new WizardForm(SelnorenWizardMode.AddServer))
			{
				wizard.Show();
				// Host and port joined by a comma is the SQL Server address form; with nothing at
				// that port the connection test cannot succeed.
				Gui.Field<RadTextBox>(wizard, "tbSqlServerName").Text = "127.0.0.1," + ProgramRunner.FreePort();
				Gui.Field<RadRadioButton>(wizard, "rbUseSqlServerWinAuth").IsChecked = true;
				Gui.Field<RadTextBox>(wizard, "tbSqlUserName").Text = "sa";
				Gui.Field<RadTextBox>(wizard, "tbSqlServerPassword").Text = "secret";

				PleaseWaitForm result = Gui.Wait(wizard, "btnTestSqlConnection_Click");

				Assert.NotEqual(SmError.Success, result.ErrorCode);
				Assert.False(string.IsNullOrEmpty(result.ErrorDescription));
			}
		}

		[Fact]
		public void FinishOnTheServerPageThatCouldNotBeSavedKeepsTheWizardOpen()
		{
			// Backup compression is set on the SQL Server before the save; nothing listens at its port.
			var server = new ServerInfo { Name = "127.0.0.1," + ProgramRunner.FreePort(), User = "sa", Comment = "", SupportsCompression = true };
			using (var wizard = new WizardForm(SelnorenWizardMode.EditServer, server))
			{
				wizard.Show();
				Gui.Field<RadWizard>(wizard, "wizardControl").SelectedPage = Gui.Field<WizardPage>(wizard, "wizardServerInfoPage2");

				PleaseWaitForm result = Gui.Wait(wizard, "wizardControl_Finish");

				Assert.NotEqual(SmError.Success, result.ErrorCode);
				// A save that failed must not set the result to OK, so the wizard stays open for
				// the user.
				Assert.NotEqual(DialogResult.OK, wizard.DialogResult);
			}
		}

		[Fact]
		public void TestMailOfTheCustomSmtpAccountReachesTheSmtpServer()
		{
			using (var smtp = new SmtpStandIn(false))
			{
				using (var wizard = new WizardForm(SelnorenWizardMode.SmtpSettingsOnly))
				{
					wizard.Show();
					Gui.Field<RadCheckBox>(wizard, "checkEnableNotifications").IsChecked = true;
					Gui.Field<RadTextBox>(wizard, "tbEmailReceivers").Text = "dba@example.com";
					Gui.Field<RadRadioButton>(wizard, "myOwnSmtpAccountRadioButton").IsChecked = true;
					// Next handlers refuse a step by setting Cancel on these arguments; false here
					// means the wizard moves on to the custom account fields.
					var next = new WizardCancelEventArgs();
					Gui.Click(wizard, "SmtpSettingsCommonPage_OnNext", next);
					Assert.False(next.Cancel);
					Gui.Field<RadTextBox>(wizard, "tbSmtpSenderEmail").Text = "selnoren@example.com";
					Gui.Field<RadTextBox>(wizard, "tbSmtpSenderName").Text = "Selnoren";
					Gui.Field<RadTextBox>(wizard, "tbSmtpServerAddress").Text = "127.0.0.1";
					Gui.Field<RadTextBox>(wizard, "tbSmtpServerPort").Text = smtp.Port.ToString();
					Gui.Field<RadCheckBox>(wizard, "cbUseSsl").IsChecked = false;

					PleaseWaitForm result = Gui.Wait(wizard, "CheckCustomSMTPSettings_Click");

					// The error description is the assertion's message, so a failure shows the
					// reason given.
					Assert.True(result.ErrorCode == SmError.Success, result.ErrorDescription);
					Assert.Contains("dba@example.com", Gui.Field<RadLabel>(result, "lblInfo").Text);
				}
				Assert.Contains("RCPT TO:<dba@example.com>", smtp.NextMail());
			}
		}
	}
}

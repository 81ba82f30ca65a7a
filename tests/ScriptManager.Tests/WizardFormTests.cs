using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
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
		public void TestMailOfTheCustomSmtpAccountReachesTheSmtpServer()
		{
			var smtp = new TcpListener(IPAddress.Loopback, 0);
			smtp.Start();
			Task<string> received = Task.Run(() => ReceiveOneMail(smtp));
			try
			{
				using (var wizard = new WizardForm(SelnorenWizardMode.SmtpSettingsOnly))
				{
					wizard.Show();
					Gui.Field<RadCheckBox>(wizard, "checkEnableNotifications").IsChecked = true;
					Gui.Field<RadTextBox>(wizard, "tbEmailReceivers").Text = "dba@example.com";
					Gui.Field<RadRadioButton>(wizard, "myOwnSmtpAccountRadioButton").IsChecked = true;
					var next = new WizardCancelEventArgs();
					Gui.Click(wizard, "SmtpSettingsCommonPage_OnNext", next);
					Assert.False(next.Cancel);
					Gui.Field<RadTextBox>(wizard, "tbSmtpSenderEmail").Text = "selnoren@example.com";
					Gui.Field<RadTextBox>(wizard, "tbSmtpSenderName").Text = "Selnoren";
					Gui.Field<RadTextBox>(wizard, "tbSmtpServerAddress").Text = "127.0.0.1";
					Gui.Field<RadTextBox>(wizard, "tbSmtpServerPort").Text = ((IPEndPoint) smtp.LocalEndpoint).Port.ToString();
					Gui.Field<RadCheckBox>(wizard, "cbUseSsl").IsChecked = false;

					PleaseWaitForm result = Gui.Wait(wizard, "CheckCustomSMTPSettings_Click");

					Assert.True(result.ErrorCode == SmError.Success, result.ErrorDescription);
					Assert.Contains("dba@example.com", Gui.Field<RadLabel>(result, "lblInfo").Text);
				}
				Assert.True(received.Wait(30000));
				Assert.Contains("RCPT TO:<dba@example.com>", received.Result);
			}
			finally
			{
				smtp.Stop();
			}
		}

		/// <summary>A plain SMTP server for one message: returns the envelope and text it was given.</summary>
		private static string ReceiveOneMail(TcpListener listener)
		{
			using (TcpClient client = listener.AcceptTcpClient())
			using (NetworkStream stream = client.GetStream())
			using (var reader = new StreamReader(stream, Encoding.ASCII))
			using (var writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" })
			{
				var mail = new StringBuilder();
				writer.WriteLine("220 localhost ESMTP");
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					mail.AppendLine(line);
					string command = line.ToUpperInvariant();
					if (command.StartsWith("EHLO"))
						writer.WriteLine("250 localhost");
					else if (command == "DATA")
					{
						writer.WriteLine("354 go ahead");
						while ((line = reader.ReadLine()) != null && line != ".")
							mail.AppendLine(line);
						writer.WriteLine("250 queued");
					}
					else if (command == "QUIT")
					{
						writer.WriteLine("221 bye");
						break;
					}
					else
						writer.WriteLine("250 ok");
				}
				return mail.ToString();
			}
		}
	}
}

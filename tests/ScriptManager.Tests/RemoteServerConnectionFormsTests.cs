using System;
using System.Linq;
using ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard.ConnectionForms;
using ScriptManager.Helpers;
using ScriptManagerServer.Core.Types.Connections;
using Selnoren.Tests;
using Telerik.WinControls.UI;
using Xunit;

namespace ScriptManager.Tests
{
	/// <summary>
	/// The FTP and SFTP connection forms against vsftpd and sshd on loopback, logged in with the account .ci/run makes
	/// for the backup-copy tests.
	/// </summary>
	[Collection("GUI against the server")]
	public class RemoteServerConnectionFormsTests : IClassFixture<LocalStorageServers>
	{
		private readonly LocalStorageServers _servers;

		public RemoteServerConnectionFormsTests(LocalStorageServers servers)
		{
			_servers = servers;
		}

		private static T Stored<T>(string name) where T : BaseConnectionInfo
		{
			ConnectionInfo[] connections;
			Singleton<ServerWrapper>.Instance.Server.GetConnectionsList(out connections);
			return (T) connections.Single(c => c.Name == name).Connection;
		}

		private static void Fill(RemoteStorageConnectionFormBase form, string name, int port)
		{
			Gui.Field<RadTextBox>(form, "_tbName").Text = name;
			Gui.Field<RadTextBox>(form, "_tbHost").Text = "127.0.0.1";
			Gui.Field<RadSpinEditor>(form, "_spinPort").Value = port;
			Gui.Field<RadTextBox>(form, "_tbUser").Text = LocalStorageServers.User;
			Gui.Field<RadTextBox>(form, "_tbPassword").Text = LocalStorageServers.Password;
		}

		[Fact]
		public void FtpConnectionTestedAndSavedInTheFormIsStoredOnTheServer()
		{
			using (var form = new FtpConnectionForm(null, null))
			{
				form.Show();
				Fill(form, "Backup FTP", _servers.FtpPort);
				Func<string> message = Gui.AnswerMessage();
				Gui.Click(form, "OnTest");
				// The server answers what it connected as, in the GUI language of its config DB (English).
				Assert.Equal("Connected: smbackup.", message());
				Gui.Click(form, "OnSave");
			}
			var ftp = Stored<FtpConnectionInfo>("Backup FTP");
			Assert.Equal(_servers.FtpPort, ftp.Port);
			Assert.Equal("smbackup", ftp.User);
		}

		[Fact]
		public void SftpConnectionSavedInTheFormKeepsTheHostKeyTheServerFetched()
		{
			using (var form = new SftpConnectionForm(null, null))
			{
				form.Show();
				Fill(form, "Backup SFTP", _servers.SftpPort);
				Gui.Field<RadCheckBox>(form, "_cbEncrypt").IsChecked = true;
				Gui.Field<RadTextBox>(form, "_tbEncryptPassword").Text = Gui.Field<RadTextBox>(form, "_tbEncryptConfirm").Text = "Copy-Key-1";
				// No fingerprint yet: saving runs the server's test first, which fetches the host key.
				Gui.Click(form, "OnSave");
				Assert.NotEqual("", Gui.Field<RadTextBox>(form, "_tbFingerprint").Text);
			}
			var sftp = Stored<SftpConnectionInfo>("Backup SFTP");
			Assert.Equal(_servers.SftpPort, sftp.Port);
			Assert.NotEmpty(sftp.HostKeyFingerprint);
			Assert.True(sftp.EncryptFiles);
		}
	}
}

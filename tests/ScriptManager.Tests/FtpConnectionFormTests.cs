using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard.ConnectionForms;
using ScriptManager.Helpers;
using ScriptManagerServer.Core.Types.Connections;
using Telerik.WinControls.UI;
using Xunit;

namespace ScriptManager.Tests
{
	/// <summary>
	/// The FTP connection form against vsftpd on loopback, logged in with the account .ci/run makes for the
	/// backup-copy tests.
	/// </summary>
	[Collection("GUI against the server")]
	public class FtpConnectionFormTests : IDisposable
	{
		private readonly string _dir = Path.Combine(Path.GetTempPath(), "smgui-ftp-" + Guid.NewGuid().ToString("N"));
		private readonly int _port = GuiServerFixture.FreePort();
		private readonly Process _ftp;

		public FtpConnectionFormTests()
		{
			Directory.CreateDirectory(Path.Combine(_dir, "empty"));
			File.WriteAllText(Path.Combine(_dir, "vsftpd.conf"), string.Join("\n",
				"listen=YES", "listen_ipv6=NO", "listen_address=127.0.0.1", "listen_port=" + _port, "background=NO",
				"anonymous_enable=NO", "local_enable=YES", "write_enable=YES", "pam_service_name=vsftpd", "seccomp_sandbox=NO",
				"secure_chroot_dir=" + Path.Combine(_dir, "empty")) + "\n");
			_ftp = Process.Start(new ProcessStartInfo("/usr/sbin/vsftpd", Path.Combine(_dir, "vsftpd.conf")) { UseShellExecute = false });
			for (int i = 0; ; i++)
			{
				try
				{
					using (new TcpClient("127.0.0.1", _port))
						break;
				}
				catch (SocketException) when (i < 100)
				{
					Thread.Sleep(100);
				}
			}
		}

		public void Dispose()
		{
			if (!_ftp.HasExited)
				_ftp.Kill();
			_ftp.WaitForExit();
			Directory.Delete(_dir, true);
		}

		[Fact]
		public void ConnectionTestedAndSavedInTheFormIsStoredOnTheServer()
		{
			using (var form = new FtpConnectionForm(null, null))
			{
				form.Show();
				Gui.Field<RadTextBox>(form, "_tbName").Text = "Backup FTP";
				Gui.Field<RadTextBox>(form, "_tbHost").Text = "127.0.0.1";
				Gui.Field<RadSpinEditor>(form, "_spinPort").Value = _port;
				Gui.Field<RadTextBox>(form, "_tbUser").Text = "smbackup";
				Gui.Field<RadTextBox>(form, "_tbPassword").Text = "Backup-Test-1";
				Func<string> message = Gui.AnswerMessage();
				Gui.Click(form, "OnTest");
				// The server answers what it connected as (in its language).
				Assert.EndsWith(": smbackup.", message());
				Gui.Click(form, "OnSave");
			}
			ConnectionInfo[] connections;
			Singleton<ServerWrapper>.Instance.Server.GetConnectionsList(out connections);
			var ftp = (FtpConnectionInfo) connections.Single(c => c.Name == "Backup FTP").Connection;
			Assert.Equal(_port, ftp.Port);
			Assert.Equal("smbackup", ftp.User);
		}
	}
}

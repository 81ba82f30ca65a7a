/*
 * Starts a real FTP server and a real SFTP server as child processes, each on its own free
 * loopback port, with a self-signed certificate, a host key and config files generated in a unique
 * temp folder. The constructor returns only after both accept TCP connections. Dispose kills both
 * processes and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Selnoren.Tests
{
	/// <summary>
	/// An FTP server (vsftpd, explicit TLS allowed) and an SSH server (OpenSSH) from Debian's packages,
	/// started on loopback for these tests and logged in with the throwaway account that .ci/run makes.
	/// </summary>
	public sealed class LocalStorageServers : IDisposable
	{
		public const string User = "smbackup";
		public const string Password = "Backup-Test-1";

		public readonly string Dir = Path.Combine(Path.GetTempPath(), "bc-servers-" + Guid.NewGuid().ToString("N"));
		public readonly int FtpPort = ProgramRunner.FreePort();
		public readonly int SftpPort = ProgramRunner.FreePort();
		private readonly Process _ftp;
		private readonly Process _ssh;

		public LocalStorageServers()
		{
			Directory.CreateDirectory(Path.Combine(Dir, "empty"));
			// sshd will not start without its privilege-separation directory /run/sshd.
			Directory.CreateDirectory("/run/sshd");
			// Run uses Dir as its working directory, so the relative key.pem, cert.pem and hostkey
			// land in Dir, where the configs below point. The certificate is valid for 2 days.
			Run("openssl", "req -x509 -newkey rsa:2048 -nodes -days 2 -subj /CN=localhost -keyout key.pem -out cert.pem");
			Run("ssh-keygen", "-q -t ed25519 -N \"\" -f hostkey");

			// background=NO keeps vsftpd in the foreground, so the started process is the server
			// that Dispose kills. TLS is offered but not forced for logins or data.
			File.WriteAllText(Path.Combine(Dir, "vsftpd.conf"), string.Join("\n",
				"listen=YES", "listen_ipv6=NO", "listen_address=127.0.0.1", "listen_port=" + FtpPort, "background=NO",
				"anonymous_enable=NO", "local_enable=YES", "write_enable=YES", "pam_service_name=vsftpd", "seccomp_sandbox=NO",
				"secure_chroot_dir=" + Path.Combine(Dir, "empty"), "ssl_enable=YES", "require_ssl_reuse=NO",
				"force_local_logins_ssl=NO", "force_local_data_ssl=NO",
				"rsa_cert_file=" + Path.Combine(Dir, "cert.pem"), "rsa_private_key_file=" + Path.Combine(Dir, "key.pem")) + "\n");
			File.WriteAllText(Path.Combine(Dir, "sshd_config"), string.Join("\n",
				"Port " + SftpPort, "ListenAddress 127.0.0.1", "HostKey " + Path.Combine(Dir, "hostkey"),
				"PidFile " + Path.Combine(Dir, "sshd.pid"), "PasswordAuthentication yes", "UsePAM yes",
				"AllowUsers " + User, "Subsystem sftp internal-sftp") + "\n");

			_ftp = Start("/usr/sbin/vsftpd", Path.Combine(Dir, "vsftpd.conf"), FtpPort);
			// -D keeps sshd from detaching, for the same reason.
			_ssh = Start("/usr/sbin/sshd", "-D -f " + Path.Combine(Dir, "sshd_config"), SftpPort);
		}

		/// <summary>Folder of the account where a connection's root folder lies.</summary>
		public string Home
		{
			get { return Path.Combine("/home", User); }
		}

		public void Dispose()
		{
			foreach (Process p in new[] { _ftp, _ssh })
			{
				// The HasExited check skips processes that have already ended, so Kill is not
				// called on them.
				if (p != null && !p.HasExited)
					p.Kill();
			}
			Directory.Delete(Dir, true);
		}

		private void Run(string file, string arguments)
		{
			using (Process p = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false, WorkingDirectory = Dir, RedirectStandardError = true }))
			{
				// Reads stderr to the end before WaitForExit, so a full pipe cannot stall the
				// child.
				p.StandardError.ReadToEnd();
				p.WaitForExit();
			}
		}

		private static Process Start(string file, string arguments, int port)
		{
			Process p = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false });
			// Tries to connect up to 100 times, 100 ms apart, about 10 s in all, before throwing.
			for (int i = 0; i < 100; i++)
			{
				try
				{
					using (new TcpClient("127.0.0.1", port))
						return p;
				}
				catch (SocketException)
				{
					Thread.Sleep(100);
				}
			}
			throw new InvalidOperationException(file + " did not start on port " + port);
		}
	}
}

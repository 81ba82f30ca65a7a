using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying.Crypto;
using ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying.RemoteStorage;
using ScriptManagerServer.Core.Types.Connections;
using Xunit;

namespace ScriptManagerServer.Tests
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
		public readonly int FtpPort = FreePort();
		public readonly int SftpPort = FreePort();
		private readonly Process _ftp;
		private readonly Process _ssh;

		public LocalStorageServers()
		{
			Directory.CreateDirectory(Path.Combine(Dir, "empty"));
			Directory.CreateDirectory("/run/sshd");
			Run("openssl", "req -x509 -newkey rsa:2048 -nodes -days 2 -subj /CN=localhost -keyout key.pem -out cert.pem");
			Run("ssh-keygen", "-q -t ed25519 -N \"\" -f hostkey");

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
				if (p != null && !p.HasExited)
					p.Kill();
			}
			Directory.Delete(Dir, true);
		}

		public static int FreePort()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		private void Run(string file, string arguments)
		{
			using (Process p = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false, WorkingDirectory = Dir, RedirectStandardError = true }))
			{
				p.StandardError.ReadToEnd();
				p.WaitForExit();
			}
		}

		private static Process Start(string file, string arguments, int port)
		{
			Process p = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false });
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

	public class BackupCopyingTests : IClassFixture<LocalStorageServers>, IDisposable
	{
		private readonly LocalStorageServers _servers;
		private readonly string _root = "copies-" + Guid.NewGuid().ToString("N");
		private readonly string _local = Path.Combine(Path.GetTempPath(), "bc-local-" + Guid.NewGuid().ToString("N"));

		public BackupCopyingTests(LocalStorageServers servers)
		{
			_servers = servers;
			Directory.CreateDirectory(_local);
		}

		public void Dispose()
		{
			Directory.Delete(_local, true);
			string remote = Path.Combine(_servers.Home, _root);
			if (Directory.Exists(remote))
				Directory.Delete(remote, true);
		}

		private ConnectionInfo Ftp(string password, int port)
		{
			return new ConnectionInfo
			{
				Name = "ftp test",
				ConnectionType = ConnectionType.Ftp,
				Connection = new FtpConnectionInfo
				{
					Host = "127.0.0.1", Port = port, User = LocalStorageServers.User, Password = password,
					// Mono's SslStream sends no TLS close_notify, so files go over a clear data channel (PROT C).
					UseTls = true, ClearDataChannel = true, AcceptAnyCertificate = true, Passive = true, RootFolder = _root
				}
			};
		}

		private ConnectionInfo Sftp(string password, int port)
		{
			return new ConnectionInfo
			{
				Name = "sftp test",
				ConnectionType = ConnectionType.Sftp,
				Connection = new SftpConnectionInfo
				{
					Host = "127.0.0.1", Port = port, User = LocalStorageServers.User, Password = password, RootFolder = _root
				}
			};
		}

		private static void UploadListDelete(ConnectionInfo connection)
		{
			byte[] content = Encoding.UTF8.GetBytes("backup " + Guid.NewGuid());
			using (IRemoteStorage storage = RemoteStorageFactory.Create(connection))
			{
				storage.Open(true);
				storage.EnsureFolder("db");
				using (var source = new MemoryStream(content))
					Assert.True(storage.Upload(source, content.Length, "db/full.bak", null, null));

				RemoteFileInfo file = storage.ListFiles("", true).Single();
				Assert.Equal("db/full.bak", file.RelativePath);
				Assert.Equal(content.Length, file.Size);

				storage.Delete("db/full.bak");
				Assert.Empty(storage.ListFiles("", true));
			}
		}

		[Fact]
		public void FtpStorage_UploadsListsAndDeletesAFile_OverExplicitTls()
		{
			UploadListDelete(Ftp(LocalStorageServers.Password, _servers.FtpPort));
		}

		[Fact]
		public void SftpStorage_UploadsListsAndDeletesAFile_AndRemembersTheHostKey()
		{
			ConnectionInfo connection = Sftp(LocalStorageServers.Password, _servers.SftpPort);
			UploadListDelete(connection);
			Assert.StartsWith("SHA256:", ((SftpConnectionInfo)connection.Connection).HostKeyFingerprint);
		}

		[Fact]
		public void EncryptedCopy_DecryptsWithTheDecryptorsCode()
		{
			const string password = "copy-secret";
			string plain = Path.Combine(_local, "full.bak");
			File.WriteAllText(plain, "TAPE backup data " + Guid.NewGuid());
			string encrypted = OpenSslAes.GetEncryptedName(plain);
			OpenSslAes.EncryptFile(plain, encrypted, password);

			using (IRemoteStorage storage = RemoteStorageFactory.Create(Sftp(LocalStorageServers.Password, _servers.SftpPort)))
			using (Stream source = File.OpenRead(encrypted))
			{
				storage.Open(true);
				storage.Upload(source, source.Length, Path.GetFileName(encrypted), null, null);
			}

			string copied = Path.Combine(_servers.Home, _root, Path.GetFileName(encrypted));
			string decrypted = Path.Combine(_local, "decrypted.bak");
			OpenSslAes.DecryptFile(copied, decrypted, password);
			Assert.Equal(File.ReadAllText(plain), File.ReadAllText(decrypted));
		}

		[Fact]
		public void WrongPassword_IsRefusedAsALoginError()
		{
			foreach (ConnectionInfo connection in new[] { Ftp("wrong", _servers.FtpPort), Sftp("wrong", _servers.SftpPort) })
			{
				using (IRemoteStorage storage = RemoteStorageFactory.Create(connection))
				{
					var ex = Assert.Throws<RemoteStorageException>(() => storage.Open(false));
					Assert.True(ex.NoRetry, ex.Message);
				}
			}
		}

		[Fact]
		public void UnreachableHost_GivesTheNetworkError()
		{
			int closedPort = LocalStorageServers.FreePort();
			foreach (ConnectionInfo connection in new[] { Ftp(LocalStorageServers.Password, closedPort), Sftp(LocalStorageServers.Password, closedPort) })
			{
				using (IRemoteStorage storage = RemoteStorageFactory.Create(connection))
				{
					var ex = Assert.Throws<RemoteStorageException>(() => storage.Open(false));
					Assert.Contains("127.0.0.1:" + closedPort, ex.Message);
					Assert.False(ex.NoRetry);
				}
			}
		}
	}
}

/*
 * Exercises the FTP and SFTP remote storages used for copying backups, against the local servers
 * of the LocalStorageServers fixture. Each test instance gets its own remote root folder name and
 * local temp folder, and Dispose removes both; the remote folder is reached directly through the
 * servers' Home directory. The two connection builders differ only in their protocol settings.
 * UploadListDelete runs the same round trip over either protocol, and the error tests check which
 * failures RemoteStorageException marks with NoRetry.
 */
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
using Selnoren.Tests;
using Xunit;

namespace ScriptManagerServer.Tests
{
	[Collection("ConfigDb")]
	public class BackupCopyingTests : IClassFixture<LocalStorageServers>, IDisposable
	{
		private readonly LocalStorageServers _servers;
		/// <summary>
		/// xUnit builds one instance per test, so every test gets its own root; files uploaded
		/// under it appear on disk at Home/_root.
		/// </summary>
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
			// The tests that fail to log in or connect never write there, so the remote folder is
			// deleted only if it exists.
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

		/// <summary>
		/// The root starts empty, so after one upload the listing must hold exactly that file. The
		/// GUID makes each payload different, and its byte length is checked against the reported
		/// size.
		/// </summary>
		private static void UploadListDelete(ConnectionInfo connection)
		{
			byte[] content = Encoding.UTF8.GetBytes("backup " + Guid.NewGuid());
			using (IRemoteStorage storage = RemoteStorageFactory.Create(connection))
			{
				storage.Open(true);
				// Creates the subfolder before the upload writes into it.
				storage.EnsureFolder("db");
				using (var source = new MemoryStream(content))
					Assert.True(storage.Upload(source, content.Length, "db/full.bak", null, null));

				// A listing from the root with true reports a file in a subfolder by its relative
				// path, here db/full.bak.
				RemoteFileInfo file = storage.ListFiles("", true).Single();
				Assert.Equal("db/full.bak", file.RelativePath);
				Assert.Equal(content.Length, file.Size);

				storage.Delete("db/full.bak");
				// After the delete the recursive listing must be empty.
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
			// The run leaves the host key's fingerprint, prefixed "SHA256:", in the SFTP
			// connection object that was passed in.
			Assert.StartsWith("SHA256:", ((SftpConnectionInfo)connection.Connection).HostKeyFingerprint);
		}

		[Fact]
		public void EncryptedCopy_DecryptsWithTheDecryptorsCode()
		{
			const string password = "copy-secret";
			string plain = Path.Combine(_local, "full.bak");
			File.WriteAllText(plain, "TAPE backup data " + Guid.NewGuid());
			string encrypted = OpenSslAes.GetEncryptedName(plain);
			// The encrypted copy's name is derived from the plain file's name.
			OpenSslAes.EncryptFile(plain, encrypted, password);

			using (IRemoteStorage storage = RemoteStorageFactory.Create(Sftp(LocalStorageServers.Password, _servers.SftpPort)))
			using (Stream source = File.OpenRead(encrypted))
			{
				storage.Open(true);
				storage.Upload(source, source.Length, Path.GetFileName(encrypted), null, null);
			}

			// Read straight from the server's home folder rather than through the storage, so
			// decryption works on the bytes exactly as stored.
			string copied = Path.Combine(_servers.Home, _root, Path.GetFileName(encrypted));
			string decrypted = Path.Combine(_local, "decrypted.bak");
			// Decrypting with the same password must give back the original text.
			OpenSslAes.DecryptFile(copied, decrypted, password);
			Assert.Equal(File.ReadAllText(plain), File.ReadAllText(decrypted));
		}

		[Fact]
		public void WrongPassword_IsRefusedAsALoginError()
		{
			// Both protocols go through one loop and must meet the same expectations.
			foreach (ConnectionInfo connection in new[] { Ftp("wrong", _servers.FtpPort), Sftp("wrong", _servers.SftpPort) })
			{
				using (IRemoteStorage storage = RemoteStorageFactory.Create(connection))
				{
					var ex = Assert.Throws<RemoteStorageException>(() => storage.Open(false));
					// A rejected login is marked NoRetry; the message is shown if it is not.
					Assert.True(ex.NoRetry, ex.Message);
					// In the GUI language of the config DB's base rows (English).
					Assert.Matches("^The S?FTP server rejected the user name", ex.Message);
				}
			}
		}

		[Fact]
		public void UnreachableHost_GivesTheNetworkError()
		{
			// FreePort gives a port where nothing listens, so every connection attempt is refused.
			int closedPort = ProgramRunner.FreePort();
			foreach (ConnectionInfo connection in new[] { Ftp(LocalStorageServers.Password, closedPort), Sftp(LocalStorageServers.Password, closedPort) })
			{
				using (IRemoteStorage storage = RemoteStorageFactory.Create(connection))
				{
					var ex = Assert.Throws<RemoteStorageException>(() => storage.Open(false));
					// The network error names the host and port, and unlike a login error it stays
					// retryable.
					Assert.Contains("127.0.0.1:" + closedPort, ex.Message);
					Assert.False(ex.NoRetry);
				}
			}
		}
	}
}

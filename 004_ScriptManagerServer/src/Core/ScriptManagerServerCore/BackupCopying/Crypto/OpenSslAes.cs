using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying.Crypto
{
	/// <summary>
	/// Encrypted backup copies in the format of
	/// "openssl enc -aes-256-cbc -pbkdf2 -iter 100000 -md sha256":
	/// "Salted__" + 8 bytes of salt, then AES-256-CBC with PKCS7 padding; key and IV are
	/// PBKDF2-HMAC-SHA256 (100000 iterations) of the password and the salt.
	/// </summary>
	public static class OpenSslAes
	{
		/// <summary>Extension of an encrypted copy.</summary>
		public const string EncryptedExtension = ".enc";

		private const int Iterations = 100000;
		private const int SaltSize = 8;
		private const int KeySize = 32;
		private const int IvSize = 16;
		private const int BufferSize = 1024 * 1024;
		private const int HeaderSize = 8;
		private static readonly byte[] Magic = Encoding.ASCII.GetBytes("Salted__");
		// A SQL Server backup (Microsoft Tape Format) starts with a "TAPE" descriptor block.
		private static readonly byte[] SqlBackupHeader = Encoding.ASCII.GetBytes("TAPE");
		private static readonly string[] SqlBackupExtensions = { ".bak", ".trn", ".dif" };

		public static bool IsEncryptedName(string path)
		{
			string name = Path.GetFileName(path ?? "");
			return name.Length > EncryptedExtension.Length
				&& name.EndsWith(EncryptedExtension, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>"x.bak.enc" gives "x.bak".</summary>
		public static string GetDecryptedName(string path)
		{
			return IsEncryptedName(path) ? path.Substring(0, path.Length - EncryptedExtension.Length) : path;
		}

		/// <summary>"x.bak" gives "x.bak.enc".</summary>
		public static string GetEncryptedName(string path)
		{
			return path + EncryptedExtension;
		}

		public static bool IsSqlBackupName(string path)
		{
			string extension = Path.GetExtension(path ?? "");
			foreach (string known in SqlBackupExtensions)
			{
				if (string.Equals(extension, known, StringComparison.OrdinalIgnoreCase))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Encrypts source into target; progress gets the number of source bytes done.
		/// </summary>
		public static void EncryptFile(string source, string target, string password,
			Action<long> progress = null, Func<bool> isCancelled = null)
		{
			byte[] salt = new byte[SaltSize];
			using (var random = RandomNumberGenerator.Create())
				random.GetBytes(salt);
			try
			{
				using (var input = new FileStream(source, FileMode.Open, FileAccess.Read, FileShare.Read))
				using (var output = new FileStream(target, FileMode.Create, FileAccess.Write))
				{
					output.Write(Magic, 0, Magic.Length);
					output.Write(salt, 0, salt.Length);
					using (var aes = CreateAes(password, salt))
					using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
					{
						Copy(input, crypto, progress, isCancelled, null);
					}
				}
			}
			catch
			{
				TryDelete(target);
				throw;
			}
		}

		/// <summary>
		/// Decrypts source into target; progress gets the number of source bytes done. A cancel
		/// deletes the incomplete target and throws OperationCanceledException.
		/// </summary>
		public static DecryptResult DecryptFile(string source, string target, string password,
			Action<long> progress = null, Func<bool> isCancelled = null)
		{
			var header = new MemoryStream();
			try
			{
				using (var input = new FileStream(source, FileMode.Open, FileAccess.Read, FileShare.Read))
				{
					byte[] magic = new byte[Magic.Length];
					byte[] salt = new byte[SaltSize];
					if (ReadFull(input, magic) != magic.Length || !Same(magic, Magic, Magic.Length)
						|| ReadFull(input, salt) != salt.Length)
						throw new NotEncryptedFileException(source);

					// The padding of the last block is checked on reading it or on closing the stream.
					try
					{
						using (var output = new FileStream(target, FileMode.Create, FileAccess.Write))
						using (var aes = CreateAes(password, salt))
						using (var crypto = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read))
						{
							Copy(crypto, output, delegate(long done) { if (progress != null) progress(input.Position); },
								isCancelled, header);
						}
					}
					catch (CryptographicException ex)
					{
						throw new WrongPasswordException(header.Length > 0 ? ToText(header.ToArray()) : null, ex);
					}
				}
			}
			catch (NotEncryptedFileException)
			{
				throw;
			}
			catch
			{
				TryDelete(target);
				throw;
			}
			byte[] first = header.ToArray();
			return new DecryptResult
			{
				HeaderKnown = first.Length >= SqlBackupHeader.Length && Same(first, SqlBackupHeader, SqlBackupHeader.Length),
				HeaderText = ToText(first)
			};
		}

		private static Aes CreateAes(string password, byte[] salt)
		{
			byte[] keyAndIv;
			using (var kdf = new Rfc2898DeriveBytes(password ?? "", salt, Iterations, HashAlgorithmName.SHA256))
				keyAndIv = kdf.GetBytes(KeySize + IvSize);
			Aes aes = Aes.Create();
			aes.Mode = CipherMode.CBC;
			aes.Padding = PaddingMode.PKCS7;
			byte[] key = new byte[KeySize];
			byte[] iv = new byte[IvSize];
			Buffer.BlockCopy(keyAndIv, 0, key, 0, KeySize);
			Buffer.BlockCopy(keyAndIv, KeySize, iv, 0, IvSize);
			aes.Key = key;
			aes.IV = iv;
			return aes;
		}

		// Copies all bytes; the first HeaderSize bytes written are also kept in header.
		private static void Copy(Stream from, Stream to, Action<long> progress, Func<bool> isCancelled, MemoryStream header)
		{
			byte[] buffer = new byte[BufferSize];
			long done = 0;
			int read;
			while ((read = from.Read(buffer, 0, buffer.Length)) > 0)
			{
				if (isCancelled != null && isCancelled())
					throw new OperationCanceledException();
				if (header != null && header.Length < HeaderSize)
					header.Write(buffer, 0, (int)Math.Min(read, HeaderSize - header.Length));
				to.Write(buffer, 0, read);
				done += read;
				if (progress != null)
					progress(done);
			}
		}

		private static int ReadFull(Stream stream, byte[] buffer)
		{
			int total = 0, read;
			while (total < buffer.Length && (read = stream.Read(buffer, total, buffer.Length - total)) > 0)
				total += read;
			return total;
		}

		private static bool Same(byte[] a, byte[] b, int count)
		{
			for (int i = 0; i < count; i++)
			{
				if (a[i] != b[i])
					return false;
			}
			return true;
		}

		private static string ToText(byte[] bytes)
		{
			var text = new StringBuilder();
			foreach (byte b in bytes)
				text.Append(b >= 32 && b < 127 ? (char)b : '.');
			return text.ToString();
		}

		private static void TryDelete(string path)
		{
			try
			{
				if (File.Exists(path))
					File.Delete(path);
			}
			catch (IOException)
			{
			}
		}
	}
}

/*
 * Provides two unrelated reversible string encodings, each as an encrypt/decrypt pair that must be
 * used together. Encrypt and Decrypt run Rijndael in CBC mode. The 256-bit key is derived by
 * Rfc2898DeriveBytes from PasswordHash and SaltKey, the IV is taken from VIKey, and text is
 * exchanged as Base64. SelnorenEncrypt and SelnorenDecrypt chain the bytes of an ASCII string with
 * XOR and mask the last byte with 0x36; the Unicode pair does the same on every other byte of the
 * UTF-16 text.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System;
namespace DbFieldsEncryptor
{
	class SELNORENEncryptor
	{
		private static readonly string PasswordHash = "YOUR_PASSWORD_HASH";
		private static readonly string SaltKey = "YOUR_SALT_KEY";
		private static readonly string VIKey = "YOUR_IV_16_CHARS";

		/// <summary>
		/// Encrypt a string with Rijndael (CBC). Return a Base64 encrypted cipher Text
		/// </summary>
		/// <param name="plainText">string to be encrypted</param>
		/// <returns></returns>
		public static string Encrypt(string plainText)
		{
			if (string.IsNullOrEmpty(plainText))
				return "";

			byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);
			Rfc2898DeriveBytes passwordBytes =
				new Rfc2898DeriveBytes(PasswordHash, Encoding.ASCII.GetBytes(SaltKey));
			// 256/8 = 32 key bytes; the IV from VIKey must be 16 bytes to fit Rijndael's default
			// 128-bit block.
			byte[] keyBytes = passwordBytes.GetBytes(256 / 8);
			// Zeros padding fills the final block with 0 bytes, so 5 input bytes give 16 cipher
			// bytes; Decrypt later strips these zeros.
			var symmetricKey = new RijndaelManaged() { Mode = CipherMode.CBC, Padding = PaddingMode.Zeros };
			var encryptor = symmetricKey.CreateEncryptor(keyBytes, Encoding.ASCII.GetBytes(VIKey));

			byte[] cipherTextBytes;

			using (var memoryStream = new MemoryStream())
			{
				using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
				{
					cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
					cryptoStream.FlushFinalBlock();
					// Taken after FlushFinalBlock, so the padded last block is already in the
					// memory stream.
					cipherTextBytes = memoryStream.ToArray();
					cryptoStream.Close();
				}
				memoryStream.Close();
			}
			return Convert.ToBase64String(cipherTextBytes);
		}

		/// <summary>
		/// Decrypt a Base64 encrypted string. Return a decrypted clear string
		/// </summary>
		/// <param name="encryptedText">input string to be decrypted</param>
		/// <returns>decrypted string</returns>
		public static string Decrypt(string encryptedText)
		{
			if (string.IsNullOrEmpty(encryptedText))
				return "";
			byte[] cipherTextBytes = Convert.FromBase64String(encryptedText);
			Rfc2898DeriveBytes passwordBytes = new Rfc2898DeriveBytes(PasswordHash, Encoding.ASCII.GetBytes(SaltKey));
			byte[] keyBytes = passwordBytes.GetBytes(256 / 8);
			// None is used here because the zero padding is removed afterwards by TrimEnd.
			var symmetricKey = new RijndaelManaged() { Mode = CipherMode.CBC, Padding = PaddingMode.None };

			var decryptor = symmetricKey.CreateDecryptor(keyBytes, Encoding.ASCII.GetBytes(VIKey));
			var memoryStream = new MemoryStream(cipherTextBytes);
			var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);
			byte[] plainTextBytes = new byte[cipherTextBytes.Length];

			int decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
			memoryStream.Close();
			cryptoStream.Close();
			// Trimming NUL characters strips the zero padding, and would equally strip NULs that
			// really ended the plain text.
			string plainText = Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount).TrimEnd("\0".ToCharArray());
			return plainText;
		}

		public static string SelnorenEncrypt(string strToEncrypt)
		{
			string enc = string.Empty;

			if (!string.IsNullOrEmpty(strToEncrypt))
			{
				// Encoding.ASCII turns characters outside ASCII into '?', so only ASCII input
				// round-trips.
				byte[] bytesToEncrypt = Encoding.ASCII.GetBytes(strToEncrypt);
				int len = bytesToEncrypt.Length;
				var encryptedBytes = new byte[len];
				if (len == 1)
				{
					encryptedBytes[0] = bytesToEncrypt[0];
				}
				else
				{
					// Trace for "AB" (0x41, 0x42): e0 = 0x41^0x42 = 0x03, e1 = 0x42^0x03 = 0x41,
					// and then the 0x36 mask makes e1 0x77.
					encryptedBytes[0] = (byte)(bytesToEncrypt[0] ^ bytesToEncrypt[1]);
					for (int i = 1; i < len; i++)
					{
						encryptedBytes[i] = (byte)(bytesToEncrypt[i] ^ encryptedBytes[i - 1]);
					}
				}
				encryptedBytes[len - 1] = (byte)(encryptedBytes[len - 1] ^ 0x36);
				enc = Convert.ToBase64String(encryptedBytes);
			}
			return enc;
		}

		public static string SelnorenDecrypt(string encriptedBase64String)
		{
			// Empty input gives len 0 and the index below throws; SelnorenEncrypt never produces empty
			// output for non-empty input.
			var encryptedBytes = Convert.FromBase64String(encriptedBase64String);
			int len = encryptedBytes.Length;
			encryptedBytes[len - 1] = (byte)(encryptedBytes[len - 1] ^ 0x36);
			// Runs from the end downwards, so each step XORs with the still-encoded previous byte;
			// for the "AB" example, e1 = 0x41^0x03 = 0x42 and then e0 = 0x03^0x42 = 0x41.
			for (int i = len - 1; i > 0; i--)
			{
				encryptedBytes[i] = (byte)(encryptedBytes[i] ^ encryptedBytes[i - 1]);
			}
			if (len > 1)
			{
				encryptedBytes[0] = (byte)(encryptedBytes[0] ^ encryptedBytes[1]);
			}
			string originalString = Encoding.ASCII.GetString(encryptedBytes);
			return originalString;
		}

		/// <summary>
		/// Encrypts string in Unicode format
		/// </summary>
		/// <param name="strToEncrypt"></param>
		/// <returns></returns>
		public static string SelnorenEncryptAsUnicode(string strToEncrypt)
		{
			string enc = string.Empty;

			if (!string.IsNullOrEmpty(strToEncrypt))
			{
				byte[] bytesToEncrypt = Encoding.Unicode.GetBytes(strToEncrypt);
				int len = bytesToEncrypt.Length;
				var encryptedBytes = new byte[len];
				// The copy keeps the odd-index bytes as they are, because only the even-index
				// bytes are changed below.
				bytesToEncrypt.CopyTo(encryptedBytes, 0);

				// only the first byte of each Unicode symbol is encrypted
				if (len == 2)
				{
					encryptedBytes[0] = bytesToEncrypt[0];
				}
				else
				{
					encryptedBytes[0] = (byte)(bytesToEncrypt[0] ^ bytesToEncrypt[2]);
					for (int i = 2; i < len; i += 2)
					{
						encryptedBytes[i] = (byte)(bytesToEncrypt[i] ^ encryptedBytes[i - 2]);
					}
				}
				encryptedBytes[len - 2] = (byte)(encryptedBytes[len - 2] ^ 0x36);
				enc = Convert.ToBase64String(encryptedBytes);
			}
			return enc;
		}

		/// <summary>
		/// Decrypts string in Unicode format
		/// </summary>
		/// <param name="encriptedBase64String"></param>
		/// <returns></returns>
		public static string SelnorenDecryptToUnicode(string encriptedBase64String)
		{
			var encryptedBytes = Convert.FromBase64String(encriptedBase64String);
			int len = encryptedBytes.Length;
			encryptedBytes[len - 2] = (byte)(encryptedBytes[len - 2] ^ 0x36);
			// Mirrors the ASCII decrypt with a stride of 2, again running downwards so that each
			// step uses the still-encoded neighbour.
			for (int i = len - 2; i > 0; i -= 2)
			{
				encryptedBytes[i] = (byte)(encryptedBytes[i] ^ encryptedBytes[i - 2]);
			}
			if (len > 2)
			{
				encryptedBytes[0] = (byte)(encryptedBytes[0] ^ encryptedBytes[2]);
			}

			string originalString = Encoding.Unicode.GetString(encryptedBytes);
			return originalString;
		}
	}
}

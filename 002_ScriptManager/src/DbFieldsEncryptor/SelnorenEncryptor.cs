using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DbFieldsEncryptor
{
    /// <summary>
    /// Two separate schemes live here. Encrypt/Decrypt use AES with a key derived from static
    /// strings. The Selnoren* methods are a reversible XOR chain over bytes. The output of one scheme
    /// cannot be read by the other.
    /// </summary>
    class SELNORENEncryptor
    {
        private static readonly string PasswordHash = "PASSWORD_HASH_PLACEHOLDER";
        private static readonly string SaltKey = "SALT_KEY_PLACEHOLDER";
        /// <summary>
        /// Passed as the IV through Encoding.ASCII.GetBytes, so it must be exactly 16 ASCII
        /// characters to match the block size.
        /// </summary>
        private static readonly string VIKey = "IV_KEY_PLACEHOLD";
        
        /// <summary>
        /// Incrypts a given password.
        /// </summary>
        /// <param name="plainText">The password to encrypt.</param>
        /// <returns>An incrypted password.</returns>
        static public string Encrypt(string plainText)
        {
            if (string.IsNullOrEmpty(plainText)) return "";

            var plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            
            var key = new Rfc2898DeriveBytes(PasswordHash, Encoding.ASCII.GetBytes(SaltKey)).GetBytes(32);
            // Zero padding means that trailing '\0' characters in the plaintext are lost on round
            // trip, because Decrypt trims them.
            var symmetricKey = new RijndaelManaged() { Mode = CipherMode.CBC, Padding = PaddingMode.Zeros };
            var encryptor = symmetricKey.CreateEncryptor(key, Encoding.ASCII.GetBytes(VIKey));

            byte[] cipherTextBytes;
            using (var memoryStream = new MemoryStream())
            {
                using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                {
                    cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                    cryptoStream.FlushFinalBlock();
                    // Read only after FlushFinalBlock, so the last padded block is included in the
                    // output.
                    cipherTextBytes = memoryStream.ToArray();
                    cryptoStream.Close();
                }
                memoryStream.Close();
            }
            return Convert.ToBase64String(cipherTextBytes);
        }

        /// <summary>
        /// Decrypts a given password.
        /// </summary>
        /// <param name="encryptedText">The password to decrypt.</param>
        /// <returns>A decrypted password.</returns>
        static public string Decrypt(string encryptedText)
        {
            if (string.IsNullOrEmpty(encryptedText)) return "";
            var cipherTextBytes = Convert.FromBase64String(encryptedText);

            var key = new Rfc2898DeriveBytes(PasswordHash, Encoding.ASCII.GetBytes(SaltKey)).GetBytes(32);
            // No padding mode is set on decrypt, because the zero padding is removed by the
            // TrimEnd below instead.
            var symmetricKey = new RijndaelManaged() { Mode = CipherMode.CBC, Padding = PaddingMode.None };

            var decryptor = symmetricKey.CreateDecryptor(key, Encoding.ASCII.GetBytes(VIKey));
            var memoryStream = new MemoryStream(cipherTextBytes);
            var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);
            var plainTextBytes = new byte[cipherTextBytes.Length];

            // One Read call is expected to return the whole plaintext. The buffer is the size of
            // the ciphertext, which is never smaller than the padded plaintext.
            var decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
            memoryStream.Close();
            cryptoStream.Close();
            
            return Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount).TrimEnd("\0".ToCharArray());
        }

        /// <summary>
        /// Incrypts a given password.
        /// </summary>
        /// <param name="strToEncrypt">The password to encrypt.</param>
        /// <returns>An incrypted password.</returns>
        public static string SelnorenEncrypt(string strToEncrypt)
        {
            string result = string.Empty;
            // Проверяем, что строка не пустая
            if (!string.IsNullOrEmpty(strToEncrypt))
            {
                // Преобразуем строку в байты
                // Используем кодировку Ascii, так как в строке только простые символы, занимающие 1 байт
                byte[] bStrInData = Encoding.ASCII.GetBytes(strToEncrypt);
                // Each output byte is the input byte XORed with the previous output byte. Byte 0
                // is XORed with input byte 1, and the last byte is also XORed with 0x36. For "ab"
                // (0x61,0x62): out0=0x03, out1=0x62^0x03=0x61, then 0x61^0x36=0x57.
                int iStrInDataSize = bStrInData.Length;
                byte[] bEncOutData = new byte[iStrInDataSize];
                // A one-byte string has no neighbour, so it is stored as is apart from the final
                // 0x36 XOR.
                if (iStrInDataSize == 1)
                {
                    bEncOutData[0] = bStrInData[0];
                }
                else
                {
                    bEncOutData[0] = (byte)(bStrInData[0] ^ bStrInData[1]);
                    for (int i = 1; i < iStrInDataSize; i++)
                    {
                        bEncOutData[i] = (byte)(bStrInData[i] ^ bEncOutData[i - 1]);
                    }
                }

                bEncOutData[iStrInDataSize - 1] = (byte)(bEncOutData[iStrInDataSize - 1] ^ 0x36);
                result = Convert.ToBase64String(bEncOutData);
            }
            return result;
        }

        /// <summary>
        /// Decrypts a given password.
        /// </summary>
        /// <param name="encriptedBase64String">The password to decrypt.</param>
        /// <returns>A decrypted password.</returns>
        public static string SelnorenDecrypt(string encriptedBase64String)
        {
            if (string.IsNullOrEmpty(encriptedBase64String)) return string.Empty;
            // Преобразуем зашифрованную строку из BASE64 в массив байт
            byte[] dEncInData = Convert.FromBase64String(encriptedBase64String);
            // Получаем размер массива байт
            int iEncInDataSize = dEncInData.Length;
            // Undoes the steps in reverse order: first the 0x36, then the chain from the end
            // backwards, so each byte is restored before its predecessor is needed. An empty array
            // after base64 decoding throws here.
            dEncInData[iEncInDataSize - 1] = (byte)(dEncInData[iEncInDataSize - 1] ^ 0x36);
            for (int i = iEncInDataSize - 1; i > 0; i--)
            {
                dEncInData[i] = (byte)(dEncInData[i] ^ dEncInData[i - 1]);
            }
            // By this point byte 1 already holds plaintext, so XORing with it restores byte 0.
            if (iEncInDataSize > 1)
                dEncInData[0] = (byte)(dEncInData[0] ^ dEncInData[1]);
            // ASCII decoding maps non-ASCII bytes to '?', matching the lossy encoding in
            // SelnorenEncrypt.
            string result = Encoding.ASCII.GetString(dEncInData);
            return result;
        }

        /// <summary>
        /// Incrypts a given password as Unicode.
        /// </summary>
        /// <param name="strToEncrypt">The password to encrypt.</param>
        /// <returns>An incrypted password.</returns>
        public static string SelnorenEncryptAsUnicode(string strToEncrypt)
        {
            string result = string.Empty;
            // Проверяем, что строка не пустая
            if (!string.IsNullOrEmpty(strToEncrypt))
            {
                // Так как у нас данные в Unicode - размер символа 2 байта, то при преобразовании
                // нам нужен массив в 2 раза больше размера строки. КОдируем символ в 2 байта
                byte[] bStrInData = Encoding.Unicode.GetBytes(strToEncrypt);
                // Same chain as SelnorenEncrypt, applied only to the even (low) byte of each UTF-16
                // code unit. Odd bytes are copied through unchanged.
                int iStrInDataSize = bStrInData.Length;
                byte[] bEncOutData = new byte[iStrInDataSize];
                // Скопируем все байты в массив. Последние зашифрованные два байта мы получим после преобразования
                bStrInData.CopyTo(bEncOutData, 0);
                // Only possible for a single character, so that character's low byte gets only the
                // 0x36 XOR.
                if (iStrInDataSize == 2)
                {
                    bEncOutData[0] = bStrInData[0];
                }
                else
                {
                    bEncOutData[0] = (byte)(bStrInData[0] ^ bStrInData[2]);
                    // Шифруем два байта и получаем 2 зашифрованных байта
                    for (int i = 2; i < iStrInDataSize; i += 2)
                    {
                        bEncOutData[i] = (byte)(bStrInData[i] ^ bEncOutData[i - 2]);
                    }
                }

                bEncOutData[iStrInDataSize - 2] = (byte)(bEncOutData[iStrInDataSize - 2] ^ 0x36);
                result = Convert.ToBase64String(bEncOutData);
            }
            return result;
        }

        /// <summary>
        /// Decrypts a given password.
        /// </summary>
        /// <param name="encriptedBase64String">The password to decrypt.</param>
        /// <returns>A decrypted password.</returns>
        public static string SelnorenDecryptToUnicode(string encriptedBase64String)
        {
            if (string.IsNullOrEmpty(encriptedBase64String)) return string.Empty;
            // Преобразуем зашифрованную строку из BASE64 в массив байт
            byte[] dEncInData = Convert.FromBase64String(encriptedBase64String);
            int iEncInDataSize = dEncInData.Length;
            // An input of fewer than 2 bytes makes this index negative and throws.
            dEncInData[iEncInDataSize - 2] = (byte)(dEncInData[iEncInDataSize - 2] ^ 0x36);
            for (int i = iEncInDataSize - 2; i > 0; i -= 2)
            {
                dEncInData[i] = (byte)(dEncInData[i] ^ dEncInData[i - 2]);
            }
            if (iEncInDataSize > 2)
                dEncInData[0] = (byte)(dEncInData[0] ^ dEncInData[2]);
            string result = Encoding.Unicode.GetString(dEncInData);
            return result;
        }
    }
}

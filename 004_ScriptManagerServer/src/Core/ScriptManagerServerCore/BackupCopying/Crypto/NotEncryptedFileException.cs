using System;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying.Crypto
{
	/// <summary>
	/// The file does not start with the "Salted__" header of the OpenSSL enc format.
	/// </summary>
	public class NotEncryptedFileException : Exception
	{
		public NotEncryptedFileException(string path)
			: base("Not an encrypted file: " + path)
		{
		}
	}
}

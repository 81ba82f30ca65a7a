using System;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying.Crypto
{
	/// <summary>
	/// The password does not fit the file (or the file is damaged): the padding of the last block is invalid.
	/// </summary>
	public class WrongPasswordException : Exception
	{
		/// <summary>The first bytes of the (wrong) result as text, or null when nothing was decrypted.</summary>
		public string HeaderText { get; private set; }

		public WrongPasswordException(string headerText, Exception inner)
			: base("Wrong password or damaged file", inner)
		{
			HeaderText = headerText;
		}
	}
}

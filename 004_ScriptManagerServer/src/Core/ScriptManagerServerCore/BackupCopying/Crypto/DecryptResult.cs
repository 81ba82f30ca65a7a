namespace ScriptManagerServer.Core.ScriptManagerServerCore.BackupCopying.Crypto
{
	/// <summary>
	/// What a successful decryption found at the start of the result.
	/// </summary>
	public class DecryptResult
	{
		/// <summary>The result starts with a known SQL Server backup header.</summary>
		public bool HeaderKnown;

		/// <summary>The first bytes of the result as text, for messages.</summary>
		public string HeaderText;
	}
}

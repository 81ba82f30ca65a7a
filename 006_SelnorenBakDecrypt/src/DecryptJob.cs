namespace SelnorenBakDecrypt
{
	//------------------------------------------------------------------------------
	// One file: encrypted source and decrypted target.
	//------------------------------------------------------------------------------
	internal class DecryptJob
	{
		public string Source;
		public string Target;
		/// <summary>
		/// Length of the encrypted source taken when the job is built; the progress totals are
		/// summed from it, not from the output.
		/// </summary>
		public long Size;
	}
}

/*
 * Checks that TagsReplacer fills a backup script's tags from a policy's backup path, subfolder
 * template and file name template for one server and database. In the expected folder the
 * backslash in the server name becomes an underscore. The built folder is also recorded in
 * BackupFoldersList.
 */
using System;
using ScriptManagerServer.Core.ScriptManagerServerCore;
using ScriptManagerServer.Core.Types;
using Xunit;

namespace ScriptManagerServer.Tests
{
	/// <summary>
	/// Where a policy's backups go: its folder, its subfolder template and its file name template.
	/// </summary>
	public class BackupNamingTests
	{
		[Fact]
		public void TestBackupScriptGetsThePolicysFolderAndFileName()
		{
			var policy = new MaintenancePolicyInfo
			{
				BackupPath = @"D:\Bak\",
				NeedCreateSubfolder = true,
				SubfolderTemplate = @"%instance%\%database%",
				BackupFileNameTemplate = "%database%_%backuptype%_%date2%"
			};
			var replacer = new TagsReplacer(policy, new ServerInfo { Name = @"SRV\SQL" }, true, "Sales");

			string script = replacer.ReplaceTags("BACKUP DATABASE [?DataBaseName?] TO DISK='?FullBackupFileName?' -- ?VerifyBackup?");

			// %date2% expands to the current date as yyyyMMdd, so the expected text is built from
			// the same clock.
			string date = DateTime.Now.ToString("yyyyMMdd");
			Assert.Equal(@"BACKUP DATABASE [Sales] TO DISK='D:\Bak\SRV_SQL\Sales\Sales_FULL_" + date + ".bak' -- 1", script);
			Assert.Equal(new[] { @"D:\Bak\SRV_SQL\Sales\" }, replacer.BackupFoldersList);
		}
	}
}

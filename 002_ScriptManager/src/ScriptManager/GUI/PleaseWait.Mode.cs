/*
 * Lists the operations a PleaseWait mode can name: connection tests, server queries, configuration
 * changes, deletions and extension updates.
 */
namespace ScriptManager.GUI
{
	public enum PleaseWaitMode
	{
		TestSmtpSettings,
		TestSqlConnection,
		TestRemoteFolderConnection,
		GetServerInfoAndAddExtension,
		GetDisksInformarion,
		GetDatabaseNames,
		DisableWindowsFiberUsing,
		SetBackupCompression,
		CopyMaintenancePolicy,
		DeleteServer,
		DeleteMaintenancePolicy,
		DeleteScenario,
		GetLicenceInfo,
		UpdateSqlExtension,
	}
}

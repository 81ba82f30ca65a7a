/*
 * Callback contracts covering policy changes, main-menu actions, backup and restore progress, task
 * list changes, object count changes and settings changes.
 */
using System.Drawing;
using ScriptManagerServer.Core.Types;

namespace ScriptManager
{
	public interface IMaintenancePolicyCallBack
	{
		void ActiveFlagChanged( int policyId, bool active );
		void DatabasesChanged( int policyId );
		void PropertiesChanged( int policyId );
		void EditProperties( int policyId );
		void ChangeDatabases( int policyId );
	}

	public interface IMainMenuCallBack
	{
		void ShowAppMenu( Point position );
		void StartMainWizard();
		void CheckServerConnection();
		void CheckDatabaseStatus( ServerInfo serverInfo, string dbName );
		void RebuildServersTree();
	}

	/// <summary>
	/// Backup and restore each pair a start call with progress messages and a finish that carries
	/// an SmError; restore script generation also reports a backup file count.
	/// </summary>
	public interface IScriptManagerBackupCallback
	{
		void StartBackup( );
		void BackupProgress( string message, bool isError );
		void FinishBackup( ScriptManagerServer.SmError error );
		void StartGeneratingRestoreBackupScript();
		void FinishGeneratingRestoreBackupScript( ScriptManagerServer.SmError err, int nBackupFiles );
		void StartRestoreBackup();
		void RestoreBackupProgress( string message, bool isError );
		void FinishRestoringBackup( ScriptManagerServer.SmError error );
	}

	public interface ITasksCallBack
	{
		void TasksChanged();
	}

	/// <summary>
	/// Each method passes the id of the affected object and a flag telling whether its count went
	/// down rather than up.
	/// </summary>
	public interface IStatsCallback
	{
		void ServersCountChanges( int serverId, bool decrease );
		void PoliciesCountChanges( int policyId, bool decrease );
		void ScenariosCountChanges( int scenarioId, bool decrease );
	}

	public interface ISettingsCallback
	{
		void SettingsChanges();
	}
}

/*
 * Declares database status states and a receiver that takes status records for a server id, either
 * one record or an array.
 */
namespace ScriptManager
{
	enum DatabaseStatus
	{
		OnlineOrRecovering,
		Offline,
		Restoring,
		Suspect,
		Emergency
	}

	interface IDatabaseStatusReceiver
	{
		void SetDatabasesStatus( int serverId, ScriptManagerServer.Core.SQLServerHelper.DbServerStatusInfo[] statuses );
		void SetDatabaseStatus( int serverId, ScriptManagerServer.Core.SQLServerHelper.DbServerStatusInfo status );
	}
}

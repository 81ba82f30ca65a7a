/*
 * Receives a server's connection status together with an error message text.
 */
namespace ScriptManager
{
	public interface IServerCheckerStatusReceiver
	{
		void SetServerStatus( int serverId, ScriptManagerServer.Core.Types.ConnectionStatus status, string errorMesage );
	}
}

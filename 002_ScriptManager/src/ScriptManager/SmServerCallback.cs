/*
 * Client callback contracts for extension update results, single SQL task output and scenario
 * progress; each member matches an IScriptManagerServerCallback operation in name and parameters.
 */
using System.Security;
using System.Windows.Forms;
using ScriptManager.GUI.Wizzard.OTP_Wizard;
using ScriptManagerServer;
using ScriptManagerServer.Core.Types;

namespace ScriptManager
{
	public interface IServerCallback
	{
		void UpdateSqlServerExtensionFinished( int serverId, SmError result, OutputMessageInfo[] messages );
	}

	public interface ITaskExecutionCallback
	{
		void MessageOutput( string message, bool isError );
		void SqlTaskExecutionFinished( SmError error );
	}

	/// <summary>
	/// Progress nests from scenario to task to database, and each task-level event is identified by
	/// scenario id, task id and line number.
	/// </summary>
	public interface IScriptManagerScenariosCallback
	{
		void ScenarioStarted( int scenatioId );
		void TaskStarted( int scenatioId, int taskId, int LineNumber );
		void TaskOutput( int scenatioId, int taskId, int LineNumber, string msg, bool isError );
		void TaskDbStarted( int scenatioId, int taskId, int LineNumber, string dbName );
		void TaskDbCompletion( int scenatioId, int taskId, int LineNumber, string dbName, SmError errorCode );
		void TaskCompletion( int scenatioId, int taskId, int LineNumber, SmError errorCode, string errorText );
		void ScenarioCompletion( int scenatioId, SmError errorCode, string errorText );
	}
}

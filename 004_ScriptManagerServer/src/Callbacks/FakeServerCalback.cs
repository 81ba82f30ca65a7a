/*
 * Implements every callback method as an empty body, so any progress, output, backup, restore or
 * completion notification sent to it is dropped. CallbackManager.GetFakeCallCalback hands out a
 * new instance, giving code a non-null IScriptManagerServerCallback it can call without a
 * connected client.
 */
using System.Collections.Generic;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Callbacks
{
    /// <summary>
    /// Holds no state, so instances are interchangeable and calls on them have no side effects.
    /// </summary>
    internal class FakeServerCalback:IScriptManagerServerCallback
    {
        /// <summary>
        /// Arguments are never read, so null messages or any error values are accepted without
        /// effect.
        /// </summary>
        public void MessageOutput(string message, bool isError)
        {
        }
        public void SqlTaskExecutionFinished(SmError error)
        {
        }
        public void ScenarioStarted(int scenatioId)
        {
        }
        public void TaskStarted(int scenatioId, int taskId, int LineNumber)
        {
        }
        public void TaskOutput(int scenatioId, int taskId, int LineNumber, string msg, bool isError)
        {
        }
        public void TaskDbStarted(int scenatioId, int taskId, int LineNumber, string dbName)
        {
        }
        public void TaskDbCompletion(int scenatioId, int taskId, int LineNumber, string dbName, SmError errorCode)
        {
        }
        public void TaskCompletion(int scenatioId, int taskId, int LineNumber, SmError errorCode, string errorText)
        {
        }
        public void ScenarioCompletion(int scenatioId, SmError errorCode, string errorText)
        {
        }
       
        /// <summary>
        /// Backup and restore notifications are ignored in the same way as the task ones.
        /// </summary>
        public void StartBackup()
        {
        }
        public void BackupProgress(string message, bool isError)
        {
        }
        public void FinishBackup(SmError error)
        {
        }

        public void StartGeneratingRestoreBackupScript()
        {
        }
        public void FinishGeneratingRestoreBackupScript(SmError err, int nBackupFiles)
        {
        }
        public void StartRestoreBackup()
        {
        }
        public void RestoreBackupProgress(string message, bool isError)
        {
        }
        public void FinishRestoringBackup(SmError error)
        {
        }

        /// <summary>
        /// The messages list is not read, so a null list is accepted.
        /// </summary>
        public void UpdateSqlServerExtensionFinished(int serverId, SmError result, List<OutputMessageInfo> messages)
        {
        }
    }
}

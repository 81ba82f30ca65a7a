/*
 * Implements the server callback contract with empty method bodies, so every progress, output and
 * completion notification sent to it is accepted and dropped without any effect.
 */
using System;
using System.Collections.Generic;

using ScriptManagerServer.Core.ServicesIntercation;
using System.ServiceModel;
using ScriptManagerServer.Core.Types;
using ScriptManagerServer.Core.ScriptManagerServerCore;



namespace ScriptManagerServer.Core.ScriptManagerServerCore
{
    /// <summary>
    /// Holds no fields or state, so instances are interchangeable and calls in any order have no
    /// effect on one another.
    /// </summary>
    class FakeServerCalback : IScriptManagerServerCallback
    {
        public void ScenarioStarted(int scenatioId)
        {
        }

        public void TaskStarted(int scenatioId, int taskId, int lineNumber)
        {
        }

        /// <summary>
        /// The message text and error flag are ignored, so a null msg causes no problem here
        /// because nothing reads it.
        /// </summary>
        public void TaskOutput(int scenatioId, int taskId, int lineNumber, String msg, bool isError)
        {
        }

        public void TaskDbStarted(int scenatioId, int taskId, int lineNumber, String dbName)
        {
        }

        public void TaskDbCompletion(int scenatioId, int taskId, int lineNumber, String dbName, SmError errorCode)
        {
        }

        /// <summary>
        /// The error code and text are discarded, so a failure reported through this object
        /// surfaces nowhere and does not throw back to the caller.
        /// </summary>
        public void TaskCompletion(int scenatioId, int taskId, int lineNumber, SmError errorCode, String errorText)
        {
        }

        public void ScenarioCompletion(int scenatioId, SmError errorCode, String errorText)
        {
        }



        public void MessageOutput(String message, bool isError)
        {
        }

        public void SqlTaskExecutionFinished(SmError error)
        {
        }


        public void StartGeneratingRestoreBackupScript()
        {
        }

        /// <summary>
        /// The file count is dropped along with the error value.
        /// </summary>
        public void FinishGeneratingRestoreBackupScript(SmError err, int  nFiles)
        {
        }

        public void StartRestoreBackup()
        {
        }

        public void RestoreBackupProgress(String message, bool isError)
        {
        }

        public void FinishRestoringBackup(SmError error)
        {
        }

        public void StartBackup()
        {
        }

        public void BackupProgress(String message, bool isError)
        {
        }

        public void FinishBackup(SmError error)
        {
        }


        /// <summary>
        /// The messages list is neither read nor changed, so null and empty lists are handled
        /// alike.
        /// </summary>
        public void UpdateSqlServerExtensionFinished(int serverId, SmError result, List<OutputMessageInfo> messages)
        {
        }
    }
}

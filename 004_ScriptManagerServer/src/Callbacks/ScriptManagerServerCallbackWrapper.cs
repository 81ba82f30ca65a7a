/*
 * Stands between server work and client channels: most notifications go to the one channel the
 * wrapper was built with, while ScenarioStarted and ScenarioCompletion go to every channel
 * registered in CallbackManager. Any exception from a channel makes the wrapper unregister it, and
 * for the single channel also forget it, so later calls on that path do nothing. TaskOutput drops
 * a message equal in text and error flag to the last one sent, and TaskDbCompletion clears that
 * memory. A wrapper made with a null channel, as GetCallbackImpl does for scheduled work, sends
 * only the two broadcast notifications.
 */
using System;
using System.Collections.Generic;
using ScriptManagerServer.Core.Types;

namespace ScriptManagerServer.Callbacks
{
    class ScriptManagerServerCallbackWrapper : IScriptManagerServerCallback
    {
        /// <summary>
        /// Start and reset value of _lasMessage, marking that no message has been sent since
        /// creation or since the last TaskDbCompletion.
        /// </summary>
        private const string NO_LAST_MESSAGE = "ASDFGHJKQWYTEIEKDJHSP";
        /// <summary>
        /// Single channel for the non-broadcast methods; set to null after its first failure, after
        /// which those methods stop sending.
        /// </summary>
        private IScriptManagerServerCallback _callback;
        private readonly CallbackManager _callbackManager;
        /// <summary>
        /// Error flag and text of the last message TaskOutput actually sent; only the lambdas run
        /// through DoCallback read or change them.
        /// </summary>
        private bool _lastErrorFlag;
        private string _lasMessage = NO_LAST_MESSAGE;

        public ScriptManagerServerCallbackWrapper(IScriptManagerServerCallback callback, CallbackManager callbackManager)
        {
            _callback = callback;
            _callbackManager = callbackManager;
        }

        public void MessageOutput(string message, bool isError)
        {
            DoCallback(() => _callback.MessageOutput(message, isError));
        }
        public void SqlTaskExecutionFinished(SmError error)
        {
            DoCallback(() => _callback.SqlTaskExecutionFinished(error));
        }
        public void ScenarioStarted(int scenatioId)
        {
            // Broadcast: each registered channel is called in turn, and a failing channel is
            // unregistered without stopping the rest.
            DoCallbacks(callback => DoCallback2(callback, () => callback.ScenarioStarted(scenatioId)));
        }

        public void ScenarioCompletion(int scenatioId, SmError errorCode, string errorText)
        {
            DoCallbacks(callback => DoCallback2(callback, () => callback.ScenarioCompletion(scenatioId, errorCode, errorText)));
        }


        public void TaskStarted(int scenatioId, int taskId, int lineNumber)
        {
            DoCallback(() => _callback.TaskStarted(scenatioId, taskId, lineNumber));
        }

        public void TaskOutput(int scenatioId, int taskId, int lineNumber, string msg, bool isError)
        {
            DoCallback(() =>
            {
                if (msg != null)
                {
                    // Example: sending ("done", false) then ("done", false) passes only the first;
                    // ("done", true) next is sent because the flag changed.
                    if (_lasMessage == null || !_lasMessage.Equals(msg) || this._lastErrorFlag != isError)
                    {
                        // The last-message fields are updated only after the send returns, so a
                        // throwing send leaves them unchanged.
                        _callback.TaskOutput(scenatioId, taskId, lineNumber, msg, isError);
                        _lasMessage = msg;
                        _lastErrorFlag = isError;
                    }
                }
            });
        }
        public void TaskDbStarted(int scenatioId, int taskId, int lineNumber, string dbName)
        {
            DoCallback(() => _callback.TaskDbStarted(scenatioId, taskId, lineNumber, dbName));
        }

        public void TaskDbCompletion(int scenatioId, int taskId, int lineNumber, string dbName, SmError errorCode)
        {
            DoCallback(() =>
            {
                // Reset before forwarding, so the first output of the next database is never
                // dropped as a repeat.
                _lasMessage = NO_LAST_MESSAGE;
                _lastErrorFlag = false;
                _callback.TaskDbCompletion(scenatioId, taskId, lineNumber, dbName, errorCode);
            });
        }

        public void TaskCompletion(int scenatioId, int taskId, int lineNumber, SmError errorCode, string errorText)
        {
            DoCallback(() => _callback.TaskCompletion(scenatioId, taskId, lineNumber, errorCode, errorText));
        }

        public void StartBackup()
        {
            DoCallback(() => _callback.StartBackup());
        }
        public void BackupProgress(string message, bool isError)
        {
            DoCallback(() => _callback.BackupProgress(message, isError));
        }
        public void FinishBackup(SmError error)
        {
            DoCallback(() => _callback.FinishBackup(error));
        }

        public void StartGeneratingRestoreBackupScript()
        {
            DoCallback(()=>_callback.StartGeneratingRestoreBackupScript());
        }
        public void FinishGeneratingRestoreBackupScript(SmError err, int nBackupFiles)
        {
            DoCallback(()=>_callback.FinishGeneratingRestoreBackupScript(err, nBackupFiles));
        }
        public void StartRestoreBackup()
        {
            DoCallback(()=>_callback.StartRestoreBackup());
        }
        public void RestoreBackupProgress(string message, bool isError)
        {
            DoCallback(()=>_callback.RestoreBackupProgress(message, isError));
        }
        public void FinishRestoringBackup(SmError error)
        {
            DoCallback(()=>_callback.FinishRestoringBackup(error));
        }

        public void UpdateSqlServerExtensionFinished(int serverId, SmError result, List<OutputMessageInfo> messages)
        {
            DoCallback(() => _callback.UpdateSqlServerExtensionFinished(serverId, result, messages));
        }

        /// <summary>
        /// Для выполниения сохраненного каллбэка
        /// </summary>
        private void DoCallback(Action callbackAction)
        {
             //Если мы нашли калбэк, проверим его коннект и попробуем выполнить переданное действие
            if (_callback != null)
            {
  
                try
                {
                    callbackAction();

                }
                catch (Exception)
                {
                    // Unregistering keeps broadcasts from reaching this channel again; nulling the
                    // field makes every later DoCallback call skip.
                    _callbackManager.RemoveCallback(_callback);
                    _callback = null;
                }
                
            }
        }

        private void DoCallbacks(Action<IScriptManagerServerCallback> callbackAction)
        {
            //Загружаем список всех активных каллбэков
            var strCallbacks = _callbackManager.GetAllCallbacks();

            // GetAllCallbacks returns null when nothing is registered, hence the null check before
            // looping.
            if (strCallbacks != null && strCallbacks.Length > 0)
            {
                foreach (var callback in strCallbacks)
                {
                    var tmpCallback = callback;
                    callbackAction(tmpCallback);
                }
            }
        }

        private void DoCallback2(IScriptManagerServerCallback callback, Action action)
        {
            try
            {
                action();
            }
            catch (Exception)
            {
                // Unlike DoCallback this leaves _callback alone, so if the failing channel is also
                // this wrapper's own, single-channel calls still try it.
                _callbackManager.RemoveCallback(callback);
            }
        }
    }
}

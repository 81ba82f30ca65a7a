/*
 * Runs or follows one scenario on the service and mirrors its progress in a grid and a log. Load
 * fills rows for active tasks from the given or fetched task list, subscribes to service callbacks
 * and starts the scenario unless it is already started. Each callback is filtered by scenario id
 * and marshalled to the UI thread, where GetRow finds or adds the row for a task or task-database
 * pair and sets its status cell. _running stays true from Load until a failed start or
 * ScenarioCompletion calls SetFinished, and decides whether the button cancels or closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ScriptManager.Helpers;
using ScriptManager.Properties;
using ScriptManagerServer;
using ScriptManagerServer.Core.Types;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI.Dialogs.Scenario
{
    /// <summary>
    /// Runs a scenario on the service and follows it: one row per task, and per database a task
    /// works on, with its state, the task output in a log that can be shown or hidden, and the
    /// overall result. A scenario that is already running is only followed. Closing the window
    /// does not stop the scenario; Cancel does.
    /// </summary>
    public partial class ExecuteScenarioForm : RadForm, IScriptManagerScenariosCallback
    {
        /// <summary>
        /// These match the column Names set in the designer; STATUS_COLUMN indexes the cell that
        /// the callbacks overwrite.
        /// </summary>
        private const string TASK_COLUMN = "Task";
        private const string DATABASE_COLUMN = "Database";
        private const string STATUS_COLUMN = "Status";

        private readonly ServerInfo _serverInfo;
        private readonly ScenarioInfo _scenarioInfo;
        private readonly MaintenancePolicyInfo _policyInfo;
        /// <summary>
        /// Not readonly because Load fills it from the service when the constructor got null.
        /// </summary>
        private ScenarioTasksInfo[] _scenarioTasks;

        /// <summary>
        /// Rows by task line number and database name ("" for the task's own row).
        /// </summary>
        private readonly Dictionary<string, GridViewRowInfo> _rows = new Dictionary<string, GridViewRowInfo>();
        /// <summary>
        /// Read by btnCancel_Click to choose between cancelling the scenario and closing the form.
        /// </summary>
        private bool _running;

        /// <summary>
        /// scenarioTasks may be null; the scenario's tasks are then read from the service.
        /// </summary>
        public ExecuteScenarioForm(ServerInfo serverInfo, ScenarioInfo scenarioInfo, ScenarioTasksInfo[] scenarioTasks,
            MaintenancePolicyInfo policyInfo)
        {
            _serverInfo = serverInfo;
            _scenarioInfo = scenarioInfo;
            _scenarioTasks = scenarioTasks;
            _policyInfo = policyInfo;

            InitializeComponent();
        }

        private void ExecuteScenarioForm_Load(object sender, EventArgs e)
        {
            Text = string.Format("{0}: {1}", strings.ExecuteScenario_Title, _scenarioInfo.Name);
            lblScenario.Text = string.Format("{0} / {1} / {2}", _serverInfo == null ? "" : _serverInfo.Name,
                _policyInfo == null ? "" : _policyInfo.Name, _scenarioInfo.Name);
            SetLogVisible(false);

            if (_scenarioTasks == null)
            {
                Singleton<ServerWrapper>.Instance.Server.GetScenarioTasks(out _scenarioTasks, _scenarioInfo.Id, true);
            }
            // The list can still be null after the service call; the grid then starts empty and
            // rows appear as task callbacks arrive.
            if (_scenarioTasks != null)
            {
                foreach (ScenarioTasksInfo task in _scenarioTasks)
                {
                    // Only active tasks get a row up front; any other task still gets one if a
                    // callback for its line number arrives, since GetRow adds missing rows.
                    if (task.isActive)
                    {
                        GetRow(task.LineNumber, null, task.Name);
                    }
                }
            }

            // Subscribing first, so no callback of the run is missed.
            Singleton<ServerWrapper>.Instance.Subscibe(this);

            // Set before starting, so a failed start below can clear it again through SetFinished.
            _running = true;
            lblStatus.Text = strings.ExecuteScenarioForm_ExecutingWord;
            // The short-circuit skips StartScenario when the scenario is already running, so the
            // form only follows it; a false return from StartScenario ends the form's run at once
            // with the failure text.
            if (!Singleton<ServerWrapper>.Instance.Server.IsScenarioStarted(_scenarioInfo.Id) &&
                !Singleton<ServerWrapper>.Instance.Server.StartScenario(_scenarioInfo.Id))
            {
                SetFinished(strings.ExecuteScenarioForm_ScenarioFailed);
            }
        }

        private void ExecuteScenarioForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops further callbacks; callbacks arriving after the form is disposed are also
            // skipped by the checks in OnUiThread.
            Singleton<ServerWrapper>.Instance.Unsubscibe(this);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // While running, Cancel only asks the service to stop and keeps the window open; the
            // final state arrives through ScenarioCompletion, which turns the button into Close.
            if (_running)
            {
                lblStatus.Text = strings.ExecuteScenarioForm_CancelWord;
                Singleton<ServerWrapper>.Instance.Server.CancelScenario(_scenarioInfo.Id);
            }
            else
            {
                Close();
            }
        }

        private void linkShowLog_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SetLogVisible(!tbLog.Visible);
        }

        private void SetLogVisible(bool visible)
        {
            tbLog.Visible = visible;
            linkShowLog.Text = visible ? strings.ExecuteScenario_HideTaskLog : strings.ExecuteScenario_ShowTaskLog;
        }

        private void SetFinished(string statusText)
        {
            // Clearing _running makes the next click on btnCancel close the form, matching its new
            // caption.
            _running = false;
            lblStatus.Text = statusText;
            btnCancel.Text = strings.CloseWord;
        }

        /// <summary>
        /// Finds the row of a task (dbName null) or of one database of it, adding it when missing.
        /// </summary>
        private GridViewRowInfo GetRow(int lineNumber, string dbName, string taskName)
        {
            string key = lineNumber + "|" + (dbName ?? "");
            GridViewRowInfo row;
            if (!_rows.TryGetValue(key, out row))
            {
                // Values follow the designer's column order Task, Database, Status; a new row
                // starts with an empty status, and rows appear in the order they are first
                // requested.
                int index = gridView.Rows.Add(taskName, dbName ?? "", "");
                row = gridView.Rows[index];
                _rows[key] = row;
            }
            return row;
        }

        private string GetTaskName(int taskId, int lineNumber)
        {
            // The local list is searched by line number first; only when no entry matches is the
            // service asked, by task id, and since this runs inside the callbacks' UI actions that
            // call happens on the UI thread.
            if (_scenarioTasks != null)
            {
                foreach (ScenarioTasksInfo task in _scenarioTasks)
                {
                    if (task.LineNumber == lineNumber)
                        return task.Name;
                }
            }
            string taskName;
            Singleton<ServerWrapper>.Instance.Server.GetExecuteScenarioTaskName(out taskName, _scenarioInfo.Id, taskId);
            return taskName;
        }

        private static string GetStatusText(SmError errorCode)
        {
            if (errorCode == SmError.Success)
                return strings.ExecuteScenarioForm_ExecutedWord;
            if (errorCode == SmError.Canceled)
                return strings.CanceledWord;
            // Any code other than Success or Canceled shows the generic error word.
            return strings.ErrorWord;
        }

        /// <summary>
        /// Service callbacks arrive on service threads; the form is updated on its own thread.
        /// Callbacks for other scenarios are ignored.
        /// </summary>
        private void OnUiThread(int scenarioId, MethodInvoker action)
        {
            if (scenarioId != _scenarioInfo.Id || IsDisposed || !IsHandleCreated)
                return;
            // BeginInvoke queues the action and returns, so the service thread does not wait for
            // the UI.
            BeginInvoke(action);
        }

        #region IScriptManagerScenariosCallback

        public void ScenarioStarted(int scenatioId)
        {
            OnUiThread(scenatioId, () => lblStatus.Text = strings.ExecuteScenarioForm_ExecutingWord);
        }

        public void TaskStarted(int scenatioId, int taskId, int LineNumber)
        {
            OnUiThread(scenatioId, () =>
                GetRow(LineNumber, null, GetTaskName(taskId, LineNumber)).Cells[STATUS_COLUMN].Value = strings.ExecuteScenarioForm_ExecutingWord);
        }

        public void TaskOutput(int scenatioId, int taskId, int LineNumber, string msg, bool isError)
        {
            // An error line gets the error word and ": " in front, and every line ends with a
            // newline, keeping one message per line.
            OnUiThread(scenatioId, () =>
                tbLog.AppendText((isError ? strings.ErrorWord + ": " : "") + msg + Environment.NewLine));
        }

        public void TaskDbStarted(int scenatioId, int taskId, int LineNumber, string dbName)
        {
            OnUiThread(scenatioId, () =>
                GetRow(LineNumber, dbName, GetTaskName(taskId, LineNumber)).Cells[STATUS_COLUMN].Value = strings.ExecuteScenarioForm_ExecutingWord);
        }

        public void TaskDbCompletion(int scenatioId, int taskId, int LineNumber, string dbName, SmError errorCode)
        {
            OnUiThread(scenatioId, () =>
                GetRow(LineNumber, dbName, GetTaskName(taskId, LineNumber)).Cells[STATUS_COLUMN].Value = GetStatusText(errorCode));
        }

        public void TaskCompletion(int scenatioId, int taskId, int LineNumber, SmError errorCode, string errorText)
        {
            OnUiThread(scenatioId, () =>
            {
                // Only the task's own row is updated here, not its database rows; a non-empty
                // errorText is appended to the log whether or not the log is shown.
                GetRow(LineNumber, null, GetTaskName(taskId, LineNumber)).Cells[STATUS_COLUMN].Value = GetStatusText(errorCode);
                if (!string.IsNullOrEmpty(errorText))
                    tbLog.AppendText(strings.ErrorWord + ": " + errorText + Environment.NewLine);
            });
        }

        public void ScenarioCompletion(int scenatioId, SmError errorCode, string errorText)
        {
            OnUiThread(scenatioId, () =>
            {
                // Success and Canceled get fixed texts; any other code gets the failure text,
                // followed by a space and errorText when that is non-empty.
                if (errorCode == SmError.Success)
                    SetFinished(strings.ExecuteScenarioForm_ScenarioSucceded);
                else if (errorCode == SmError.Canceled)
                    SetFinished(strings.ExecuteScenarioForm_ScenarioCanceled);
                else
                    SetFinished(strings.ExecuteScenarioForm_ScenarioFailed +
                        (string.IsNullOrEmpty(errorText) ? "" : " " + errorText));
            });
        }

        #endregion
    }
}

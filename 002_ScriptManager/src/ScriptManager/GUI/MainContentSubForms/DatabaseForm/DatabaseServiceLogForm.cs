/*
 * Shows one database's task-run log in a grid, with a date filter form hosted in the top panel.
 * RefreshAsync stores the policy id and database name, and the filter form's callback re-reads
 * with those same values. StartRefresh hands the id, the name and the filter's current dates to a
 * BackgroundWorker, which calls the server off the UI thread. The completion handler fills the
 * grid and stores each log item in its row's Tag. The double-click and status-colouring handlers
 * read the item back from there. Requests made while a read is running are merged into one
 * re-read.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ScriptManager.Helpers;
using ScriptManager.Properties;
using ScriptManagerServer;
using ScriptManagerServer.Core.Types;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI.MainContentSubForms.DatabaseForm
{
    /// <summary>
    /// The service log block of the database form: the task runs that touched one database of a
    /// maintenance policy, newest first, within the dates of the filter above the list. The list
    /// is read from the service in the background.
    /// </summary>
    public partial class DatabaseServiceLogForm : RadForm
    {
        /// <summary>
        /// These must match the column Names set in InitializeComponent, because the status
        /// colouring finds its column by this name.
        /// </summary>
        private const string BEGIN_COLUMN = "Begin";
        private const string END_COLUMN = "End";
        private const string SCENARIO_COLUMN = "Scenario";
        private const string TASK_COLUMN = "Task";
        private const string STATUS_COLUMN = "Status";

        private ServiceLogFilterForm _serviceLogFilterForm;
        private int _mpId;
        private string _dbName;
        /// <summary>
        /// Set when a refresh is asked for while the worker is busy; the list is read again when
        /// the worker finishes.
        /// </summary>
        private bool _refreshPending;

        public DatabaseServiceLogForm()
        {
            InitializeComponent();

            // The form is hosted as a child control, which needs a non-top-level form.
            TopLevel = false;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;

            // The filter form fills the panel minus a 2-pixel margin, so the 600x40 panel gives
            // 596x36 at (2,2). RefreshList is the callback; its dates are ignored because
            // StartRefresh reads them from the filter form again.
            _serviceLogFilterForm = ServiceLogFilterForm.Insert(filterPanel, new Point(2, 2),
                new Size(filterPanel.Size.Width - 4, filterPanel.Size.Height - 4), RefreshList);
            _serviceLogFilterForm.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _serviceLogFilterForm.Show();
        }

        /// <summary>
        /// Reads the log of database dbName in policy mpId with the filter's current dates.
        /// </summary>
        public void RefreshAsync(int mpId, string dbName)
        {
            // Kept so that a later filter change re-reads the same database.
            _mpId = mpId;
            _dbName = dbName;
            StartRefresh();
        }

        private void RefreshList(DateTime? from, DateTime? to)
        {
            StartRefresh();
        }

        private void StartRefresh()
        {
            // Until RefreshAsync has supplied a database name, filter changes do nothing.
            if (_dbName == null)
            {
                return;
            }
            // RunWorkerAsync throws while the worker is busy, so the request is only flagged; any
            // number of requests during one run lead to a single re-read.
            if (worker.IsBusy)
            {
                _refreshPending = true;
                return;
            }
            gridView.Rows.Clear();
            // The values are copied into the argument array now, so the worker sees them as they
            // were when the read started.
            worker.RunWorkerAsync(new object[] { _mpId, _dbName, _serviceLogFilterForm.DateFromFilter, _serviceLogFilterForm.DateToFilter });
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // This runs on a pool thread and touches no controls, only the arguments in the order
            // StartRefresh packed them.
            var args = (object[])e.Argument;
            DatabaseServiceLogItem[] items;
            SmError error = Singleton<ServerWrapper>.Instance.Server.GetDatabaseServiceLogItems(out items,
                (int)args[0], (string)args[1], (DateTime?)args[2], (DateTime?)args[3]);
            // An exception from the server call is not caught here; BackgroundWorker delivers it
            // to the completion handler as e.Error.
            e.Result = new Tuple<SmError, DatabaseServiceLogItem[]>(error, items);
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A pending request makes this result stale, so it is dropped and a new read starts
            // with the current dates; StartRefresh clears the grid again.
            if (_refreshPending)
            {
                _refreshPending = false;
                StartRefresh();
                return;
            }

            if (e.Error != null)
            {
                // A ServerWrapperException gets the service-not-started text; any other exception
                // shows its own message.
                MessageBox.Show(e.Error is ServerWrapperException ? strings.SrvErrorServiceNotStarted : e.Error.Message, strings.ErrorWord);
                return;
            }

            var result = (Tuple<SmError, DatabaseServiceLogItem[]>)e.Result;
            if (result.Item1 != SmError.Success)
            {
                MessageBox.Show(ErrorMessages.GetMessage(result.Item1), strings.ErrorWord);
                return;
            }
            // A successful read with a null array leaves the grid empty.
            if (result.Item2 == null)
            {
                return;
            }

            foreach (DatabaseServiceLogItem item in result.Item2)
            {
                int index = gridView.Rows.Add(item.StartDate, item.FinishDate, item.ScenarioName, item.TaskName,
                    ErrorMessages.GetTaskLogError(item.Result));
                // The Tag carries the item for the double-click handler and the status colouring.
                gridView.Rows[index].Tag = item;
            }
        }

        private void gridView_DoubleClick(object sender, EventArgs e)
        {
            // The scenario log is read synchronously on the UI thread by the row's exec row id. If
            // the server returns no item, nothing opens.
            GridViewRowInfo row = gridView.CurrentRow;
            var item = row == null ? null : row.Tag as DatabaseServiceLogItem;
            if (item == null)
            {
                return;
            }

            ScenarioServiceLogItem scenarioItem;
            Singleton<ServerWrapper>.Instance.Server.GetScenarioServiceLogItem(out scenarioItem, item.ExecRowId);
            if (scenarioItem != null)
            {
                using (var form = new ScenarioServiceLogForm(scenarioItem, item.TaskId, item.LineNumber, item.DbName))
                {
                    form.ShowDialog(this);
                }
            }
        }

        private void gridView_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Black when the row has no item or no result, green for Success, red for any other
            // result; every branch sets a colour, so a reused cell element keeps none from an
            // earlier row.
            if (e.Column.Name.Equals(STATUS_COLUMN))
            {
                var item = e.Row.Tag as DatabaseServiceLogItem;
                if (item == null || !item.Result.HasValue)
                {
                    e.CellElement.ForeColor = Color.Black;
                }
                else if (item.Result.Value == ServiceLogTaskError.Success)
                {
                    e.CellElement.ForeColor = Color.ForestGreen;
                }
                else
                {
                    e.CellElement.ForeColor = Color.Red;
                }
            }
        }
    }
}

/*
 * Lets the user pick a server, loads the database names and restore points listed in an XML
 * restoration plan file on it, and lets the user tick databases, whose names end up comma-joined
 * in SelectedDatabases. A server selection calls LoadDbListAsync, which runs the server query on a
 * BackgroundWorker, and the completion handler fills the grid. Names passed in that the file does
 * not list are added as tagged rows drawn in a different colour. A request made while the worker
 * is busy is parked in _pendingServerInfo and started when the current run ends, and that run's
 * result is dropped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ScriptManager.Helpers;
using ScriptManagerServer;
using ScriptManagerServer.Core.Types;
using ScriptManagerServer.Core.Types.Connections;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using ScriptManager.Properties;

namespace ScriptManager.GUI.ScenarioPropsForm
{
    public partial class SelectRestorationPlanDbForm : RadForm
    {
        /// <summary>
        /// Positions match the order the columns are added in InitializeComponent: checkbox,
        /// database name, restore point.
        /// </summary>
        private const int CHECKBOX_COLUMN_INDEX = 0;
        private const int DBNAME_COLUMN_INDEX = 1;
        private const int CHECKPOINT_COLUMN_INDEX = 2;

        public ServerInfo ServerInfo;
        /// <summary>
        /// Ticked names in grid order, e.g. "A,C"; rebuilt by JoinSelectedDatabasesToString, and
        /// while empty the OK button stays disabled.
        /// </summary>
        public string SelectedDatabases = String.Empty;
        /// <summary>
        /// Only the keys are used. Entries are removed as matching rows are loaded, so after
        /// FillDatabasesList the remaining keys are names the file did not list.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<string, string> _initialSelectedDatabases
            = new System.Collections.Generic.Dictionary<string, string>();

        private readonly ConnectionInfo _connection;

        private string _errorMessage;

        /// <summary>
        /// Non-null means a newer server was requested while the worker was busy, so the running
        /// result is stale.
        /// </summary>
        private ServerInfo _pendingServerInfo;

        /// <summary>
        /// Starts with controls and OK disabled; the load itself begins only when a server is
        /// selected in ddServers and SelectedIndexChanged fires.
        /// </summary>
        public SelectRestorationPlanDbForm(ServerInfo serverInfo, ConnectionInfo connection, string xmlFileName, string selectedDatabases)
        {
            ServerInfo = serverInfo;
            _connection = connection;

            InitSelectedDatabases(selectedDatabases);

            InitializeComponent();
            SetColumnsName();
            InitLabels(xmlFileName);

            CommonTaskEditFuncs.SetFormStatus(FormStatus.ServerNotSelected, pictureStatus, pictureTooltip, "");
            EnableControls(false);
            EnableOkButton();

            CommonTaskEditFuncs.FillServersList(ddServers);
        }

        private void SetColumnsName()
        {
            gridViewDatabases.Columns[CHECKBOX_COLUMN_INDEX].HeaderText = "";
            gridViewDatabases.Columns[DBNAME_COLUMN_INDEX].HeaderText = strings.DataBaseWord;
            gridViewDatabases.Columns[CHECKPOINT_COLUMN_INDEX].HeaderText = strings.RestorePointWord;
        }

        /// <summary>
        /// Splits on commas without trimming, so "A, B" yields the key " B"; a repeated name makes
        /// Dictionary.Add throw.
        /// </summary>
        private void InitSelectedDatabases(string selectedDatabases)
        {
            if (!String.IsNullOrEmpty(selectedDatabases))
            {
                var selectedDatabasesArray = selectedDatabases.Split(',');

                foreach (string dbName in selectedDatabasesArray)
                {
                    _initialSelectedDatabases.Add(dbName, "");
                }
            }
        }

        private void InitLabels(string xmlFileName)
        {
            // For other connection types lblFolder keeps the text from the resources.
            if (_connection.Connection is FolderConnectionInfo)
            {
                lblFolder.Text = (_connection.Connection as FolderConnectionInfo).Folder;

            }

            lblFileName.Text = xmlFileName;
        }

        /// <summary>
        /// Tagged rows (names missing from the file) get a coloured name; the reset branch clears
        /// local colour from any other cell so its colour does not persist.
        /// </summary>
        private void gridViewDatabases_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (e.CellElement.ColumnInfo.Index == DBNAME_COLUMN_INDEX && e.Row.Tag != null)
            {
                e.CellElement.ForeColor = Color.LightSalmon;
            }
            else
            {
                e.CellElement.ResetValue(VisualElement.ForeColorProperty, Telerik.WinControls.ValueResetFlags.Local);
            }
        }

        private void SelectRestorationPlanDbForm_Load(object sender, EventArgs e)
        {
            CommonTaskEditFuncs.SelectServer(ServerInfo, ddServers);
        }

        private void ddServers_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            // The dropdown item's Tag is expected to hold the ServerInfo for that entry.
            LoadDbListAsync((ddServers.SelectedItem.Tag as ServerInfo));
        }

        void MasterTemplate_CellValueChanged(object sender, GridViewCellEventArgs e)
        {
            // Only checkbox edits change the selection; the other columns are read-only.
            if (e.ColumnIndex == CHECKBOX_COLUMN_INDEX)
            {
                JoinSelectedDatabasesToString();
                EnableOkButton();
            }
        }

        // Fix for error editing cell in gridview.
        // See http://www.telerik.com/forums/checkboxcolumn-value-doesn-t-change-on-checking.aspx
        private void MasterTemplate_ValueChanged(object sender, EventArgs e)
        {
            // Ending the edit on each value change commits the checkbox at once, so
            // CellValueChanged updates SelectedDatabases and the OK button without leaving the
            // cell.
            gridViewDatabases.EndEdit();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void EnableControls(bool enable)
        {
            // The chained assignment sets all three from one value; ddServers and the buttons are
            // not touched.
            lblSelectDatabasesPromt.Enabled = (gridViewDatabases.Enabled = lblFileName.Enabled = enable);
        }

        private void EnableOkButton()
        {
            btnOK.Enabled = SelectedDatabases.Length > 0;
        }

        /// <summary>
        /// Example: initial {A, X}, loaded [(A,t1),(B,t2)] gives rows A ticked, B unticked, then X
        /// ticked and tagged with no restore point, so SelectedDatabases becomes "A,X". Null input
        /// leaves only the leftover rows.
        /// </summary>
        private void FillDatabasesList(IEnumerable <Tuple<string, string>> databases)
        {
            gridViewDatabases.Rows.Clear();

            if (databases != null)
            {
                foreach (Tuple<string, string> item in databases)
                {
                    string dbName = item.Item1;
                    string checkPointTime = item.Item2;

                    GridViewDataRowInfo row = new GridViewDataRowInfo(gridViewDatabases.MasterView);
                    row.Cells[CHECKBOX_COLUMN_INDEX].Value = false;
                    row.Cells[DBNAME_COLUMN_INDEX].Value = dbName;
                    row.Cells[CHECKPOINT_COLUMN_INDEX].Value = checkPointTime;

                    if (_initialSelectedDatabases.ContainsKey(dbName))
                    {
                        row.Cells[CHECKBOX_COLUMN_INDEX].Value = true;
                        _initialSelectedDatabases.Remove(dbName.Trim());
                    }

                    gridViewDatabases.Rows.Add(row);
                }
            }

            // Now go throgh dbs wich are lefted in _initialSelectedDatabases Dictionary
            // These dbs was absent in xml file list (because not exist in database)
            // But they was checked. Define that rows as "special".
            foreach (string dbName in _initialSelectedDatabases.Keys)
            {
                GridViewDataRowInfo row = new GridViewDataRowInfo(gridViewDatabases.MasterView);
                // A non-null row Tag is what gridViewDatabases_CellFormatting checks to colour the
                // name.
                row.Tag = new object(); // add special tag to row
                row.Cells[CHECKBOX_COLUMN_INDEX].Value = true;
                row.Cells[DBNAME_COLUMN_INDEX].Value = dbName;
                row.Cells[DBNAME_COLUMN_INDEX].Tag = new object(); // and tag cell
                gridViewDatabases.Rows.Add(row);
            }

            // Clearing the current row leaves no row highlighted after a refill.
            gridViewDatabases.CurrentRow = null;

            JoinSelectedDatabasesToString();
            EnableOkButton();
        }

        private void JoinSelectedDatabasesToString()
        {
            StringBuilder sb = new StringBuilder();

            foreach (GridViewRowInfo item in gridViewDatabases.Rows)
            {
                // The cast relies on every row having a bool in the checkbox cell, which both
                // row-building loops in FillDatabasesList set.
                if ((bool) item.Cells[CHECKBOX_COLUMN_INDEX].Value)
                {
                    if (sb.Length > 0)
                    {
                        sb.Append(",");
                    }
                    sb.Append(item.Cells[DBNAME_COLUMN_INDEX].Value as string);
                }
            }

            SelectedDatabases = sb.ToString();
        }

        private void LoadDbListAsync(ServerInfo serverInfo)
        {
            // Status and grid are reset before the busy check, so the form shows loading even when
            // the request is only parked.
            CommonTaskEditFuncs.SetFormStatus(FormStatus.GettingFilesFromServer, pictureStatus, pictureTooltip, "");
            gridViewDatabases.Rows.Clear();

            EnableControls(false);

            // The file name is read here on the UI thread because DoWork must not touch controls.
            var arg = new Tuple<ServerInfo, ConnectionInfo, string>(
                serverInfo, _connection, lblFileName.Text);

            if (bgGetFileContentWorker.IsBusy)
            {
                // Each busy call overwrites this, so only the latest requested server is loaded
                // next.
                _pendingServerInfo = serverInfo;
                return;
            }

            bgGetFileContentWorker.RunWorkerAsync(arg);
        }

        /// <summary>
        /// Runs on the worker thread and uses only the tuple argument; the result tuple is unpacked
        /// in the completion handler.
        /// </summary>
        private void bgGetFileContentWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var arg = e.Argument as Tuple<ServerInfo, ConnectionInfo, string>;
            var serverInfo = arg.Item1;
            var connection = arg.Item2;
            var xmlFilename = arg.Item3;

            string errorMessage;
            Tuple<string, string>[] databaseNames;
            SmError error = Singleton<ServerWrapper>.Instance.Server.GetDatabaseNameFromXmlRestorationPlanFile(
                out databaseNames, out errorMessage, serverInfo, connection, xmlFilename);

            var result = new Tuple<SmError, string, Tuple<string, string>[]>(error, errorMessage, databaseNames);
            e.Result = result;
        }

        /// <summary>
        /// Runs on the UI thread. A parked request takes priority: this run's result is discarded
        /// and the newer load starts.
        /// </summary>
        private void bgGetFileContentWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_pendingServerInfo != null)
            {
                var nextServerInfo = _pendingServerInfo;
                _pendingServerInfo = null;
                LoadDbListAsync(nextServerInfo);
                return;
            }

            // A server call that threw is shown as a failed load.
            var result = e.Error != null
                ? new Tuple<SmError, string, Tuple<string, string>[]>(SmError.Error, e.Error.Message, null)
                : e.Result as Tuple<SmError, string, Tuple<string, string>[]>;
            // Item1 is the status, Item2 the message shown on failure, Item3 the name and restore
            // point pairs.
            var error = result.Item1;
            _errorMessage = result.Item2;
            var databaseNames = result.Item3;

            if (error == SmError.Success)
            {
                // ServerInfo is updated only after a successful load, taken from the current
                // dropdown selection.
                ServerInfo = (ddServers.SelectedItem.Tag as ServerInfo);
                CommonTaskEditFuncs.SetFormStatus(FormStatus.DatabasesGotSuccessfully, pictureStatus, pictureTooltip, "");
                EnableControls(true);
                FillDatabasesList(databaseNames);
            }
            else
            {
                CommonTaskEditFuncs.SetFormStatus(FormStatus.DatabasesGettingError, pictureStatus, pictureTooltip,
                                                  _errorMessage);
                // On failure the grid stays empty and disabled, and SelectedDatabases keeps its
                // last value.
                EnableControls(false);
            }

            // Clearing ActiveControl and focusing the form takes focus away from the controls that
            // were just re-enabled or disabled.
            ActiveControl = null;
            Focus();
        }
    }
}

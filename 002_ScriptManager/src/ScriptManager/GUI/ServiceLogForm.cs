/*
 * Shows a read-only grid of scenario service log entries, with a date filter form embedded in the
 * panel above it. The constructor builds the designer grid and sets localized column headers. On
 * Load the form enables header filtering, embeds the filter form with RefreshList as its
 * date-range callback, asks that form to refresh, and then subscribes to the event redirector.
 * RefreshList fetches history from the server and rebuilds the rows. Each row's Tag holds its
 * ScenarioServiceLogItem, which cell formatting, double-click and the stats callbacks all read.
 */
namespace ScriptManager.GUI
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Telerik.WinControls.UI;
    using ScriptManager.Properties;
    using ScriptManager.Helpers;
    using ScriptManagerServer;
    using ScriptManagerServer.Core.Types;
    using Telerik.WinControls;


    public partial class ServiceLogForm : RadForm, IStatsCallback
    {
        /// <summary>
        /// These indexes must match the order in which the designer adds the columns: Server,
        /// Policy, Scenario, Begin, End, Duration, Status.
        /// </summary>
        private const int SERVER_COLUMN_NUMBER = 0;
        private const int POLICY_COLUMN_NUMBER = 1;
        private const int SCENARIO_COLUMN_NUMBER = 2;
        private const int DATEFROM_COLUMN_NUMBER = 3;
        private const int DATETO_COLUMN_NUMBER = 4;
        private const int DURATION_COLUMN_NUMBER = 5;
        private const int STATUS_COLUMN_NUMBER = 6;

        /// <summary>
        /// Fixed at construction and applied to the filter form only when that form is inserted
        /// during Load.
        /// </summary>
        private readonly ServiceLogFilterForm.FormMode _serviceLogFilterMode;
        /// <summary>
        /// Stays null until Load runs InsertServiceLogFilter, so any code that uses it must run
        /// after Load.
        /// </summary>
        private ServiceLogFilterForm _serviceLogFilterForm;

        public ServiceLogForm(ServiceLogFilterForm.FormMode serviceLogFilterMode)
        {
            _serviceLogFilterMode = serviceLogFilterMode;
            InitializeComponent();
            // Must follow InitializeComponent, because the columns it looks up by Name are created
            // there.
            SetColumsName();
        }

        private void ServiceLogForm_Load(object sender, EventArgs e)
        {
            InitGrid();
            // Must run before the next line, because it creates the filter form that RefreshLog is
            // called on.
            InsertServiceLogFilter();
            _serviceLogFilterForm.RefreshLog();
            // Registers this form for the IStatsCallback notifications handled at the end of the
            // class.
            SelnorenEventsRedirector.Instance.Subscribe(this);
        }

        private void InitGrid()
        {
            gridView.EnableFiltering = true;
            gridView.MasterTemplate.ShowHeaderCellButtons = true;
            // Filtering is turned on but the filter row is hidden, so filters are set through the
            // header cell buttons.
            gridView.MasterTemplate.ShowFilteringRow = false;
        }


        private void SetColumsName()
        {
            gridView.Columns["Server"].HeaderText = strings.ColumnName_Server;
            gridView.Columns["Policy"].HeaderText = strings.ColumnName_PolicyWord;
            gridView.Columns["Scenario"].HeaderText = strings.ColumnName_Scenario;
            gridView.Columns["Begin"].HeaderText = strings.ColumnName_StartTime;
            gridView.Columns["End"].HeaderText = strings.ColumnName_FinishTime;
            gridView.Columns["Duration"].HeaderText = strings.ColumnName_Duration;
            gridView.Columns["Status"].HeaderText = strings.ColumnName_Status;
        }


        private void InsertServiceLogFilter()
        {
            Point pnt = new Point(2, 2);
            // Insets the filter form by 2 pixels on every side; for example, a 600x50 panel gives
            // a form at (2,2) with size 596x46.
            Size size = new Size(radFiletrPanel.Size.Width - 4, radFiletrPanel.Size.Height - 4);

            _serviceLogFilterForm =
                ServiceLogFilterForm.Insert(radFiletrPanel, pnt, size, new RefreshForDates(RefreshList));
            _serviceLogFilterForm.Mode = _serviceLogFilterMode;
            _serviceLogFilterForm.Show();
        }

        private void radGridView1_FilterPopupInitialized(object sender, FilterPopupInitializedEventArgs e)
        {
            // Only the Scenario column, index 2, gets the custom popup handling.
            if (SCENARIO_COLUMN_NUMBER == e.Column.Index)
            {
                RadListFilterPopup filterPopup = e.FilterPopup as RadListFilterPopup;
                if (null != filterPopup)
                {
                    // Each handler is removed before it is added, so initializing the same popup
                    // again does not attach a second copy.
                    filterPopup.PopupOpened -= ScenarioFilterPopupOpened;
                    filterPopup.PopupOpened += ScenarioFilterPopupOpened;
                    filterPopup.PopupClosed -= ScenarioFilterPopupClosed;
                    filterPopup.PopupClosed += ScenarioFilterPopupClosed;
                }
            }
        }


        private void ScenarioFilterPopupOpened(object sender, EventArgs args)
        {
            RadListFilterPopup filterPopup = sender as RadListFilterPopup;

            // Replaces the popup's tree with a fixed three-level tree whose single leaf is
            // checked.
            filterPopup.MenuTreeElement.TreeView.Nodes.Clear();
            RadTreeNode rootNode = new RadTreeNode("x1c");
            RadTreeNode policyNode = new RadTreeNode("policy");
            RadTreeNode scenarioNode = new RadTreeNode("scenario");
            scenarioNode.Checked = true;
            policyNode.Nodes.Add(scenarioNode);
            rootNode.Nodes.Add(policyNode);
            filterPopup.MenuTreeElement.TreeView.Nodes.Add(rootNode);
        }

        private void ScenarioFilterPopupClosed(object sender, EventArgs args)
        {
            var filterpopup = sender as RadListFilterPopup;
            if (null != filterpopup)
            {
            }
        }


        private void radGridView1_FilterPopupRequired(object sender, FilterPopupRequiredEventArgs e)
        {
        }

        #region Events Handlers

        private void gridView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Hit-tests the element under the mouse; a click that is not on a grid cell gives
                // null and does nothing.
                GridCellElement cell = gridView.ElementTree.GetElementAtPoint(e.Location) as GridCellElement;
                if (null != cell)
                {
                    ScenarioServiceLogItem item = cell.RowInfo.Tag as ScenarioServiceLogItem;
                    // Only rows whose Tag carries a log item open the detail dialog.
                    if (null != item)
                    {
                        //если это событие с конкретного запуска сценария
                        using (var scenarioServiceLogForm = new ScenarioServiceLogForm(item, -1, -1, null))
                        {
                            // The dialog is modal and owned by this form, and the using block
                            // disposes it once it closes.
                            scenarioServiceLogForm.ShowDialog(this);
                        }
                    }
                }
            }
        }


        private void gridView_SelectionChanged(object sender, EventArgs e)
        {
            if (gridView.SelectedRows.Count > 0)
            {
            }
        }

        private void gridView_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            var dataColumn = e.CellElement.ColumnInfo as GridViewDataColumn;
            if (null != dataColumn)
            {
                // Every data column is checked, but only DateTime values survive the cast; values
                // of any other type become null and are left alone.
                DateTime? val = e.CellElement.RowInfo.Cells[dataColumn.Name].Value as DateTime?;
                if (null != val)
                {
                    if (val.Value == DateTime.MinValue)
                    {
                        // A DateTime.MinValue value is displayed as an empty cell instead of its
                        // formatted date.
                        e.CellElement.Text = "";
                    }
                }
            }

            if (STATUS_COLUMN_NUMBER == e.CellElement.ColumnIndex)
            {
                var item = e.CellElement.RowInfo.Tag as ScenarioServiceLogItem;
                if (null != item)
                {
                    // Status colour: black when there is no result, green for Success, red for any
                    // other result.
                    if (null == item.Result)
                    {
                        e.CellElement.ForeColor = System.Drawing.Color.Black;
                    }
                    else if (ServiceLogScenarioError.Success == item.Result.Value)
                    {
                        e.CellElement.ForeColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        e.CellElement.ForeColor = System.Drawing.Color.Red;
                    }
                }
            }
        }

        private void UpdateStatusForSelectedRow()
        {
            // Assumes there is at least one selected row and that its Tag is a log item.
            var sel = gridView.SelectedRows[0];
            ScenarioServiceLogItem item = sel.Tag as ScenarioServiceLogItem;
            sel.Cells[STATUS_COLUMN_NUMBER].Value = ErrorMessages.GetServiceLogError(item.Result);
        }


        private void UpdateFinishAndDurationForSelectedRow()
        {
            GridViewRowInfo row = gridView.SelectedRows[0];
            ScenarioServiceLogItem item = row.Tag as ScenarioServiceLogItem;
            // Stamps the current time as the finish time on the tagged item itself, so the End and
            // Duration cells below both come from the updated item.
            item.FinishedtTime = DateTime.Now;
            row.Cells[DATETO_COLUMN_NUMBER].Value = item.FinishedtTime;
            row.Cells[DURATION_COLUMN_NUMBER].Value = DateTimeHelper.GetDuration(item.StartTime, item.FinishedtTime);
        }

        #endregion

        private void RefreshList(DateTime? dateTime, DateTime? dateTo)
        {
            // Rows are cleared first, so if the server call fails the grid stays empty while the
            // error message is shown.
            gridView.Rows.Clear();

            ScenarioServiceLogItem[] items;
            SmError opres = Singleton<ServerWrapper>.Instance.Server.GetServiceLogHistory(out items, 0, 0, dateTime, dateTo);
            if (SmError.Success != opres)
            {
                RadMessageBox.Show(this, ErrorMessages.GetMessage(opres), strings.ErrorWord);
                return;
            }
            // BeginUpdate and EndUpdate batch the row additions into a single layout refresh.
            gridView.TableElement.BeginUpdate();
            foreach (var item in items)
            {
                AddServiceLogItem(item);
            }
            gridView.TableElement.EndUpdate();

            if (gridView.Rows.Count > 0)
            {
                // After a refresh the first row is both selected and current, so the
                // selection-based helpers have a row to work on.
                gridView.Rows[0].IsSelected = true;
                gridView.CurrentRow = gridView.Rows[0];
            }
        }

        private void AddServiceLogItem(ScenarioServiceLogItem sli)
        {
            // The row is created against MasterView so that its Cells line up with the template
            // columns and can be addressed by the index constants.
            GridViewRowInfo row = new GridViewRowInfo(gridView.MasterView);
            row.Cells[SERVER_COLUMN_NUMBER].Value = sli.ServerName;
            row.Cells[POLICY_COLUMN_NUMBER].Value = sli.MaintenancePolicyName;
            row.Cells[SCENARIO_COLUMN_NUMBER].Value = sli.ScenarioName;
            row.Cells[DATEFROM_COLUMN_NUMBER].Value = sli.StartTime;
            row.Cells[DATETO_COLUMN_NUMBER].Value = sli.FinishedtTime;
            row.Cells[DURATION_COLUMN_NUMBER].Value = DateTimeHelper.GetDuration(sli.StartTime, sli.FinishedtTime);
            row.Cells[STATUS_COLUMN_NUMBER].Value = ErrorMessages.GetServiceLogError(sli.Result);
            // The source item is kept on the row for formatting, the detail dialog and removal.
            row.Tag = sli;
            gridView.Rows.Add(row);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool result = false;
            if (keyData == Keys.F1)
            {
                result = true;
                SelnorenShowHelp.Instance.ShowHelp(SelnorenShowHelp.SERVICE_LOGFORM);
            }
            // When F1 is handled the base call is skipped by short-circuit evaluation; every other
            // key goes to the base handler.
            return result || base.ProcessCmdKey(ref msg, keyData);
        }
        #region IStatsCallback

        void IStatsCallback.ServersCountChanges(int serverId, bool decrease)
        {
            // Only decreases act on the list; an increase leaves the current rows untouched.
            if (decrease)
            {
                // A zero id means "do not match on this field", because RemoveFromList only
                // compares ids greater than zero.
                RemoveFromList(serverId, 0, 0);
            }
        }

        void IStatsCallback.PoliciesCountChanges(int policyId, bool decrease)
        {
            if (decrease)
            {
                RemoveFromList(0, policyId, 0);
            }
        }

        void IStatsCallback.ScenariosCountChanges(int scenarioId, bool decrease)
        {
            if (decrease)
            {
                RemoveFromList(0, 0, scenarioId);
            }
        }

        private void RemoveFromList(int serverId, int policyId, int scenarioId)
        {
            // Iterates backwards so that RemoveAt does not shift rows that are still to be
            // checked; with rows 0–2, removing row 2 leaves 0 and 1 where they were.
            for (int i = gridView.Rows.Count - 1; i >= 0; i--)
            {
                ScenarioServiceLogItem sli = gridView.Rows[i].Tag as ScenarioServiceLogItem;
                if (null != sli)
                {
                    // The else-if chain removes each row at most once, even if more than one id
                    // matches.
                    if (serverId > 0 && sli.ServerId == serverId)
                    {
                        gridView.Rows.RemoveAt(i);
                    }
                    else if (policyId > 0 && sli.MaintenancePolicyId == policyId)
                    {
                        gridView.Rows.RemoveAt(i);
                    }
                    else if (scenarioId > 0 && sli.ScenarioId == scenarioId)
                    {
                        gridView.Rows.RemoveAt(i);
                    }
                }
            }
        }

        #endregion
    }
}

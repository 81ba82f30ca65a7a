/*
 * Shows database names with checkboxes and exposes the checked names in SelectedDatabases. Names
 * come from a server query behind a modal wait dialog or from a maintenance policy's database
 * array, depending on which constructor was used. After Load, a 300 ms one-shot timer defers
 * filling the list; if the source yields an error or no names, the dialog cancels and closes
 * itself. Each check change and each select-all or deselect-all click recounts the checked items,
 * updates the status label, rebuilds SelectedDatabases and then applies the rule that can disable
 * Apply when nothing is checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ScriptManager.Properties;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using ScriptManagerServer;
using ScriptManagerServer.Core.Types;


namespace ScriptManager.GUI
{
    public partial class MaintenanceDatabasesForm : RadForm
    {
        #region Fields

        /// <summary>
        /// Replaced by a new list on every recount rather than edited in place; it stays empty
        /// until the first recount, so the DisableEnableApply call in Init sees a count of zero.
        /// </summary>
        public List<string> SelectedDatabases = new List<string>();
        private readonly MaintenancePolicyInfo _mpInfo;
        private readonly ServerInfo _serverInfo;
        /// <summary>
        /// Names to pre-check; they are matched case-insensitively against the source names.
        /// </summary>
        private string[] _initialSelectedDatabases;
        private bool _disableApplyWhenNoDbSelected;
        private bool _showOnlyInitialDbs;
        /// <summary>
        /// One-shot timer that is set to null after its first tick.
        /// </summary>
        private Timer _pauseTimer;

        #endregion

        #region Ctor

        /// <summary>
        /// Only _serverInfo is set here, so GetAllDatabaseName takes the server-query branch.
        /// </summary>
        public MaintenanceDatabasesForm(ServerInfo serverInfo, string[] initialSelectedDatabases, string caption, string description, bool disableApplyWhenNoDbSelected = false, bool showOnlyInitialDbs = false)
        {
            _serverInfo = serverInfo;
            Init(initialSelectedDatabases, caption, description, disableApplyWhenNoDbSelected, showOnlyInitialDbs);
        }

        /// <summary>
        /// Only _mpInfo is set here, so names come from the policy's DataBaseArray.
        /// </summary>
        public MaintenanceDatabasesForm(MaintenancePolicyInfo mpInfo, string[] initialSelectedDatabases, string caption, string description, bool disableApplyWhenNoDbSelected = false, bool showOnlyInitialDbs = false)
        {
            _mpInfo = mpInfo;
            Init(initialSelectedDatabases, caption, description, disableApplyWhenNoDbSelected, showOnlyInitialDbs);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Stores the flags before DisableEnableApply reads them, so with
        /// disableApplyWhenNoDbSelected on, Apply starts disabled.
        /// </summary>
        public void Init(string[] initialSelectedDatabases, string caption, string description, bool disableApplyWhenNoDbSelected = false, bool showOnlyInitialDbs = false)
        {
            _initialSelectedDatabases = initialSelectedDatabases;
            _disableApplyWhenNoDbSelected = disableApplyWhenNoDbSelected;
            _showOnlyInitialDbs = showOnlyInitialDbs;
            InitializeComponent();
            lblSelectedText.Text = "";
            Text = string.IsNullOrEmpty(caption) ? string.Format(strings.MP_WizardChooseDatabase) : caption;
            lblDescription.Text = description;
            DisableEnableApply();
        }

        private void MaintenanceDatabasesForm_Load(object sender, EventArgs e)
        {
            FillDbList();
        }

        #region DbListView

        private void listViewDatabases_ItemCheckedChanged(object sender, ListViewItemEventArgs e)
        {
            SetDbSelectionPageControls();
        }

        private void btnSelectAllDatabases_Click(object sender, EventArgs e)
        {
            SelectAllDatabases(true);
        }

        private void btnDeselectAllDatabases_Click(object sender, EventArgs e)
        {
            SelectAllDatabases(false);
        }

        #endregion DbListView

        #endregion Methods

        #region CheckDatabase

        /// <summary>
        /// A WinForms timer ticks on the UI thread once Load has returned, so the fill and any wait
        /// dialog run after this handler finishes.
        /// </summary>
        private void FillDbList()
        {
            _pauseTimer = new Timer{ Interval = 300 };
            _pauseTimer.Tick += TimerElapsed;
            _pauseTimer.Start();
        }

        private void TimerElapsed(object sender, EventArgs e)
        {
            // Stopping first makes the timer fire once; otherwise each 300 ms tick would refill
            // the list and add duplicate items.
            _pauseTimer.Stop();
            _pauseTimer = null;
            FillDbList_Deferred();
        }

        private void FillDbList_Deferred()
        {
            List<string> dbNames;
            var error = GetAllDatabaseName(out dbNames);
            // Even in show-only-initial mode, the source list must be non-empty, or the dialog
            // closes with Cancel.
            if (error == SmError.Success && dbNames != null && dbNames.Count > 0)
            {
                AddDbFromServerAndCheckFromPolicy(dbNames);
                SetDbSelectionPageControls();
            }
            else
            {
                btnApply.Enabled = false;
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        /// <summary>
        /// The server branch returns the wait dialog's ErrorCode. The policy branch always returns
        /// Success and leaves dbNames null when the array is empty. With neither source set, the
        /// result is Success with null, and the caller closes the dialog.
        /// </summary>
        private SmError GetAllDatabaseName(out List<string> dbNames)
        {
            // Get list of db...
            SmError error = SmError.Success;
            dbNames = null;
            if (_serverInfo != null)
            {
                var pleaseWaitForm = new PleaseWaitForm(_serverInfo, PleaseWaitMode.GetDatabaseNames, true, false);
                pleaseWaitForm.ShowDialog(this);
                error = pleaseWaitForm.ErrorCode;
                if (error == SmError.Success && pleaseWaitForm.ServerDbNames != null && pleaseWaitForm.ServerDbNames.Length > 0)
                {
                    dbNames = pleaseWaitForm.ServerDbNames.ToList();
                }
            }
            else if (_mpInfo != null)
            {
                if (_mpInfo.DataBaseArray != null && _mpInfo.DataBaseArray.Length > 0)
                {
                    dbNames = _mpInfo.DataBaseArray.Select(dbInfo => dbInfo.Name).ToList();
                }
            }
            return error;
        }

        /// <summary>
        /// With source {A,B,C} and initial {b}, the list shows A unchecked, B checked and C
        /// unchecked. In show-only-initial mode, only the initial names are listed, all checked,
        /// whatever the source returned.
        /// </summary>
        private void AddDbFromServerAndCheckFromPolicy(IEnumerable<string> dbs)
        {
            if (dbs != null && !_showOnlyInitialDbs)
            {
                foreach (var db in dbs)
                {
                    var dbOrJob = new ListViewDataItem(db);
                    dbOrJob.CheckState = IsDatabaseIncludeInPolicy(db)? ToggleState.On : (ToggleState.Off);
                    listViewDatabases.Items.Add(dbOrJob);
                }
            }
            else if (_initialSelectedDatabases != null)
            {
                foreach (var dbName in _initialSelectedDatabases)
                {
                    var dbItem = new ListViewDataItem(dbName);
                    dbItem.CheckState = ToggleState.On;
                    listViewDatabases.Items.Add(dbItem);
                }
            }
        }

        /// <summary>
        /// A non-empty initial list checks only matching names. With a null or empty initial list,
        /// every name is checked in policy mode and none in server mode.
        /// </summary>
        private bool IsDatabaseIncludeInPolicy(string checkingDbName)
        {
            bool ret = false;
            // In this pop up use can request to see only initial selected db
            if (_initialSelectedDatabases != null && _initialSelectedDatabases.Length > 0)
            {
                if (_initialSelectedDatabases.Any(dbName => dbName.Equals(checkingDbName, StringComparison.InvariantCultureIgnoreCase)))
                {
                    ret = true;
                }
            }
            // In this pop up user can modify policy or see all db
            else
            {
                if (_mpInfo != null)
                {
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// With 2 of 5 items checked, the label is formatted with 2 and 5, and SelectedDatabases
        /// holds those two item texts in list order.
        /// </summary>
        private void SetDbSelectionPageControls()
        {
            int selected = 0;
            List<string> dbs = new List<string>();
            foreach (ListViewDataItem dbOrJob in listViewDatabases.Items)
            {
                if (dbOrJob.CheckState == ToggleState.On)
                {
                    dbs.Add(dbOrJob.Text);
                    selected++;
                }
            }
            if (selected == 0)
            {
                lblSelectedText.Text = strings.MP_WizardForm_NoDbsSelected;
            }
            else
            {
                lblSelectedText.Text = string.Format(strings.MP_WizardForm_DbsCountChecked, selected, listViewDatabases.Items.Count);
            }
            SelectedDatabases = dbs;
            // DisableEnableApply runs next and sets Apply's final enabled state.
            btnApply.Enabled = btnDeselectAllDatabases.Enabled = btnSelectAllDatabases.Enabled = listViewDatabases.Items.Count > 0;
            DisableEnableApply();
        }

        private void DisableEnableApply()
        {
            if (SelectedDatabases.Count == 0 && _disableApplyWhenNoDbSelected)
            {
                btnApply.Enabled = false;
            }
            else
            {
                btnApply.Enabled = true;
            }
        }

        /// <summary>
        /// The explicit recount after the loop keeps the label and SelectedDatabases in step with
        /// the new check states.
        /// </summary>
        private void SelectAllDatabases(bool select)
        {
            foreach (ListViewDataItem dbOrJob in listViewDatabases.Items)
            {
                dbOrJob.CheckState = select? ToggleState.On : ToggleState.Off;
            }
            SetDbSelectionPageControls();
        }



        #endregion CheckDatabase
    }
}

/*
 * Edits how backups made by a maintenance policy are copied: the destination connection, which of
 * the policy's databases are covered, and whether copies older than a number of weeks are removed.
 * The constructor loads or defaults an MPBackupCopyingParamsInfo, fills the connection list from
 * the server, and then UpdateData(false) pushes that object into the controls; Apply validates and
 * UpdateData(true) copies the controls back into the same object and into ChoosenDatabases.
 * Nothing reaches the server until the caller runs SaveChanges or the static SaveParamsRow, which
 * adds or updates the row and then rewrites each policy database's comma-separated
 * BackupCopyingParamsIds so that membership of the row's id matches the chosen set. The
 * _initializing flag keeps the database picker from opening while the constructor sets the radio
 * buttons. Static helpers let other code load, query and remove these rows without opening the
 * form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ScriptManager.GUI.Custom;
using ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard.ConnectionForms;
using ScriptManager.Properties;
using ScriptManagerServer;
using ScriptManagerServer.Core.Types;
using ScriptManagerServer.Core.Types.Connections;
using ScriptManager.Helpers;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard
{
    /// <summary>
    /// Modal dialog; the caller reads DialogResult, then ParamsInfo, ChoosenDatabases or
    /// SaveChanges.
    /// </summary>
    public class BackupCopingSettingsForm : RadForm
    {
        private readonly ServerInfo _serverInfo;
        private MaintenancePolicyInfo _mpInfo;
        private MPBackupCopyingParamsInfo _copyingParamsInfo;
        /// <summary>
        /// Used only when the params row is still unsaved (Id 0), as the preselected databases.
        /// </summary>
        private readonly string[] _initialSelectedDatabases;
        /// <summary>
        /// True while the constructor fills controls, so the chosen-databases toggle does not open
        /// the picker dialog.
        /// </summary>
        private bool _initializing;
        /// <summary>
        /// Used with RemoveEmptyEntries, so "a, b" splits to ["a", "b"] with no empty token between
        /// the comma and the space.
        /// </summary>
        public static readonly char[] Splitter = new char[]{',', ' '};
        /// <summary>
        /// Join separator for database names and param ids; ChangeCopyBackupForDb also passes it to
        /// Regex.Split as a pattern.
        /// </summary>
        public static readonly string SPLITTER = ", ";
        /// <summary>
        /// Null means every database of the policy; otherwise the names picked. Filled by
        /// UpdateData.
        /// </summary>
        public string[] ChoosenDatabases = null;

        private IContainer components;
        private RadRadioButton cbForAllDatabases;
        private RadRadioButton cbForChoosenDatabases;
        private RadLabel radLabel2;
        private RadDropDownList dropDownConnections;
        private RadLabel radLabel3;
        private RadSpinEditor spinWeeksTTL;
        private RadCheckBox cbRemoveAfterPeriod;
        private RadLabel lblWeeksWord;
        private RadButton btnApply;
        private RadButton btnCancel;
        private SelnorenLinkText lblChoosenDatabases;
        private RadSeparator radSeparator1;
        private LinkLabel linkHelp;
        private PictureBox pictureBox2;
        private RadButton btnEditConnection;

        public MPBackupCopyingParamsInfo ParamsInfo { get
        {
            return _copyingParamsInfo;
        }  }

        public bool SaveChanges()
        {
            // Returns false without saving when the policy's CopyBakFiles is anything but true.
            if (_mpInfo.CopyBakFiles != true) 
                return false;
            return SaveParamsRow(_mpInfo, _copyingParamsInfo, ChoosenDatabases);
        }

        public static bool SaveParamsRow(MaintenancePolicyInfo mpInfo, 
            MPBackupCopyingParamsInfo paramsInfo, string[] chosenDatabases)
        {
            // The row is always stamped with the policy id before it is added or updated.
            paramsInfo.MaintenancePolicyId = mpInfo.Id;
            
            SmError smError = SmError.Success;

            // Id 0 marks a row never saved; the server's new id is written back so a later save
            // takes the update branch.
            if (paramsInfo.Id == 0)
            {
                int newId = 0;
                smError = Singleton<ServerWrapper>.Instance.Server.AddNewBackupCopyingParamInfo(paramsInfo, ref newId);
                paramsInfo.Id = newId;
            }
            else
                smError = Singleton<ServerWrapper>.Instance.Server.UpdateBackupCopyingParamInfo(paramsInfo);

            // Database id lists are touched only after the row call succeeds, and only on the
            // in-memory MPDatabaseInfo objects of mpInfo.
            if (smError == SmError.Success)
                UpdateDatabaseConnectionParams(mpInfo, paramsInfo, chosenDatabases);

            return smError == SmError.Success;
        }

        public static bool RemoveParamsRow(MaintenancePolicyInfo mpInfo, MPBackupCopyingParamsInfo paramsInfo)
        {
            // Id is first stripped from every database's list, even when the row was never saved.
            if (mpInfo.DataBaseArray != null)
            {
                foreach (var database in mpInfo.DataBaseArray)
                {
                    ChangeCopyBackupForDb(database, paramsInfo, false);
                }
            }

            // An unsaved row has nothing on the server to delete, so it counts as success.
            if (paramsInfo.Id <= 0)
                return true;
            else
                return Singleton<ServerWrapper>.Instance.Server.DeleteBackupCopyingParamInfo(paramsInfo.Id) ==
                    SmError.Success;
        }
       
        /// <summary>
        /// Display text of the currently selected connection, or null when none; the private setter
        /// discards assignments.
        /// </summary>
        public string BackupCopyingPath
        {
            get { 
                string result = GetDestinationFolder(_copyingParamsInfo);
                return result;
            }

            private set { } 
        }

        /// <summary>
        /// Null when the policy has no copying row or that row has no connection.
        /// </summary>
        public static string GetDestinationFolder(int policyId)
        {
            string result = null;
            var cpi = LoadCopyingBackupParam(policyId);
            if (cpi != null)
            {
                result = GetDestinationFolder(cpi);
            }
            return result;
        }

        /// <summary>
        /// Only a saved policy (Id above 0) can have a stored row; otherwise null is passed and
        /// defaults are built.
        /// </summary>
        public BackupCopingSettingsForm(ServerInfo serverInfo, MaintenancePolicyInfo mpInfo,
            string[] selectedDatabases, int minStoragePeriod)
            : this(serverInfo, mpInfo, mpInfo.Id > 0 ? LoadCopyingBackupParam(mpInfo.Id) : null, selectedDatabases, minStoragePeriod)
        {
        }

        /// <summary>
        /// Order matters: controls must exist before the list is filled, and the list must be
        /// filled before UpdateData(false) so SelectConnection can find the saved connection.
        /// </summary>
        public BackupCopingSettingsForm(ServerInfo serverInfo, 
            MaintenancePolicyInfo mpInfo, 
            MPBackupCopyingParamsInfo paramsInfo,
            string[] selectedDatabases,
            int minStoragePeriod)
        {
            _initializing = true;
            ChoosenDatabases = null;

            _serverInfo = serverInfo;
            _mpInfo = mpInfo;
            _initialSelectedDatabases = selectedDatabases;

            InitializeComponent();
            
            InitConnectionsList();
            SetCopyingConnectionParam(paramsInfo);
            lblChoosenDatabases.Init();
            // Together with the designer's Maximum of 52, the week interval stays within 1 to 52.
            spinWeeksTTL.Minimum = 1;

            // The chosen-databases radio is checked here, before UpdateData(false) sets both
            // radios again from the params object.
            if (selectedDatabases != null && selectedDatabases.Length > 0)
            {
                SetChoosenDatabasesText(String.Join(SPLITTER, selectedDatabases));
                cbForChoosenDatabases.IsChecked = true;
            }
            else
            {
                SetChoosenDatabasesText(string.Empty);
            }

            UpdateData(false);

            _initializing = false;
        }

        /// <summary>
        /// InitConnectionsList - init list of destination connections
        /// </summary>
        private void InitConnectionsList()
        {
            // Index 0 is the blank "no connection" entry and index 1 the create-new command; real
            // connections start at index 2. ValidateForm, SelectConnection and both selection
            // handlers depend on this layout.
            dropDownConnections.Items.Add("");
            dropDownConnections.Items.Add(strings.CreateNewConnection);
            dropDownConnections.SelectedIndex = 0;
            ConnectionInfo[] cons;
            Singleton<ServerWrapper>.Instance.Server.GetConnectionsList(out cons);
            // With no connections only the two fixed entries remain.
            if (cons != null && cons.Length > 0)
            {
                foreach (var con in cons)
                {
                    AddConnectionToDropDown(con);
                }
            }
        }

        /// <summary>
        /// Sets current connection to form
        /// </summary>
        /// <param name="paramsInfo">chosen copying connection params</param>
        private void SetCopyingConnectionParam(MPBackupCopyingParamsInfo paramsInfo)
        {
            _copyingParamsInfo = paramsInfo;

            // A new row defaults to deleting copies after 3 weeks for all databases, matching the
            // designer's initial control values.
            if (_copyingParamsInfo == null)
            {
                _copyingParamsInfo = new MPBackupCopyingParamsInfo();
                _copyingParamsInfo.NeedDeleteOldbackup = true;
                _copyingParamsInfo.DeleteOldbackupWeekInterval = 3;
                _copyingParamsInfo.AllMaintenancePolicyDbSelected = true;
            }
        }

        private void BackupCopingSettingsForm_Load(object sender, EventArgs e)
        {
            _initializing = true;

            _initializing = false;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Only copies controls into data and closes with OK; saving is left to the caller.
            if (ValidateForm())
            {
                UpdateData(true);
                DialogResult = DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;   
        }

        private void cbForAllDatabases_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            // Clearing and disabling the label means that switching back to chosen databases finds
            // empty text and opens the picker again.
            if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                _copyingParamsInfo.AllMaintenancePolicyDbSelected = true;
                lblChoosenDatabases.Enabled = false;
                lblChoosenDatabases.Text = "";
            }
            else
            {
                _copyingParamsInfo.AllMaintenancePolicyDbSelected = false;
            }
        }

        /// <summary>
        /// Choose databases for backup copying
        /// </summary>
        private void cbForChoosenDatabases_ToggleStateChanging(object sender, Telerik.WinControls.UI.StateChangingEventArgs args)
        {
            // Picker opens only when the label is empty; if it is cancelled the toggle is
            // cancelled too, so the all-databases radio stays on. Names already present are simply
            // re-enabled.
            if (args.NewValue == Telerik.WinControls.Enumerations.ToggleState.On && !_initializing)
            {
                if (lblChoosenDatabases.Text.Trim().Length == 0)
                {
                    args.Cancel = !ChooseDatabases();
                }
                else
                {
                    lblChoosenDatabases.Enabled = true;
                }
            }
        }

        private void lblChoosenDatabases_Click(object sender, EventArgs e)
        {
            // Result is ignored here; on Cancel ChooseDatabases leaves the label unchanged.
            ChooseDatabases();
        }

        private void cbRemoveAfterPeriod_CheckStateChanged(object sender, EventArgs e)
        {
            // Only enables the controls; UpdateData still stores the spin value when the box is
            // unchecked.
            spinWeeksTTL.Enabled = lblWeeksWord.Enabled = cbRemoveAfterPeriod.Checked;
        }

        private void dropDownConnections_SelectedIndexChanging(object sender, Telerik.WinControls.UI.Data.PositionChangingCancelEventArgs e)
        {
            // e.Position is the index about to be selected, not the current one.
            var item = dropDownConnections.Items[e.Position];

            if (item.Text.Equals(strings.CreateNewConnection))
            {
                // Opens the new-connection dialog; null means it was abandoned, and cancelling
                // keeps the previous selection.
                var peeledConnectionForm = ConnectionFormsHelper.CreateNew(this, _serverInfo);
                if (peeledConnectionForm == null)
                {
                    e.Cancel = true;
                    return;
                }
                MethodInvoker mi = null;
                // Deferred with BeginInvoke so the new item is added and selected after this
                // changing event has finished; that selection passes through this handler again
                // and takes the else branch.
                mi = () =>
                {
                    var li = AddConnectionToDropDown(peeledConnectionForm);
                    dropDownConnections.SelectedItem = li;
                    _copyingParamsInfo.ConnectionInfo = peeledConnectionForm;
                };
                BeginInvoke(mi);
            }
            else
            {
                // The blank entry has no Tag, so choosing it sets ConnectionInfo to null.
                if (_copyingParamsInfo != null)
                    _copyingParamsInfo.ConnectionInfo =
                        dropDownConnections.Items[e.Position].Tag as ConnectionInfo;
            }
        }

        private void dropDownConnections_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // Blank entry has no connection to edit, so the edit button is disabled with its
            // greyed image.
            if (dropDownConnections.SelectedIndex == 0)
            {
                btnEditConnection.Image = Resources.edit_disable16;
                btnEditConnection.Enabled = false;
            }
            else
            {
                btnEditConnection.Image = Resources.edit16;
                btnEditConnection.Enabled = true;
            }
        }

        private void btnEditConnection_Click(object sender, EventArgs e)
        {
            // Edits the ConnectionInfo stored in the item's Tag in place, then refreshes the
            // visible name with the same leading space AddConnectionToDropDown uses.
            var connectionInfo = dropDownConnections.SelectedItem.Tag as ConnectionInfo;
            ConnectionFormsHelper.Edit(this, _serverInfo, connectionInfo);
            dropDownConnections.SelectedItem.Text = " " + connectionInfo.Name;
        }

        private static string GetDestinationFolder(MPBackupCopyingParamsInfo cpi)
        {
            // Null both for a missing row and for a row with no connection.
            if (cpi == null || cpi.ConnectionInfo == null) return null;
            var result = ConnectionFormsHelper.GetDisplayDetails(cpi.ConnectionInfo);
            return result;
        }

        private static MPBackupCopyingParamsInfo LoadCopyingBackupParam(int policyId)
        {
            MPBackupCopyingParamsInfo result = null;
            // get copying params
            MPBackupCopyingParamsInfo[] arrMpbci;
            // Only the first returned row is used; null when the policy has none.
            Singleton<ServerWrapper>.Instance.Server.GetMPBackupCopyingParams(out arrMpbci, policyId);
            if (arrMpbci != null && arrMpbci.Length > 0)
            {
                result = arrMpbci[0];
            }
            return result;
        }

        /// <summary>
        /// Adds connction to drop down list
        /// </summary>
        /// <param name="ci">connection (data connections only)</param>
        private RadListDataItem AddConnectionToDropDown(ConnectionInfo ci)
        {
            // Tag keeps the ConnectionInfo for the selection handler, the edit button and
            // SelectConnection.
            var rlDataItem = new RadListDataItem(" " + ci.Name);
            rlDataItem.Image = ConnectionFormsHelper.GetTypeImage(ConnectionFormsHelper.GetEffectiveType(ci));
            rlDataItem.TextAlignment = ContentAlignment.MiddleLeft;
            rlDataItem.Tag = ci;
            dropDownConnections.Items.Add(rlDataItem);
            return rlDataItem;
        }

        /// <summary>
        /// Chooses databases for selection
        /// </summary>
        /// <returns>true - OK, false - Cancel</returns>
        private bool ChooseDatabases()
        {
            DialogResult dr;
            string[] chosenDbs = null;
            // Current label text is split back into names to preselect them, e.g. "db1, db2"
            // becomes ["db1", "db2"].
            if (!String.IsNullOrEmpty(lblChoosenDatabases.Text))
                chosenDbs = lblChoosenDatabases.Text.Split(Splitter, StringSplitOptions.RemoveEmptyEntries);
            
            using (var dbForm = new MaintenanceDatabasesForm(_mpInfo, chosenDbs, null,
                strings.ChooseDbsForBackupCoping, true, false))
            {
                dr = dbForm.ShowDialog(this);
                // Read even after Cancel, but applied only when the dialog returned OK.
                chosenDbs = dbForm.SelectedDatabases.ToArray();
            }

            var result = dr == DialogResult.OK;
            if (result)
            {
                SetChoosenDatabasesText(String.Join(SPLITTER, chosenDbs));
                lblChoosenDatabases.Enabled = true;
            }

            return result;
        }

        private void SetChoosenDatabasesText(string text)
        {
            lblChoosenDatabases.Text = text;
            // Tooltip repeats the list so a long text cut off in the label can still be read.
            lblChoosenDatabases.LabelElement.ToolTipText = text;
        }

        private bool ValidateForm()
        {
            bool result = true;

            // Sole check: the blank entry at index 0 is rejected with a warning.
            if (dropDownConnections.SelectedIndex == 0)
            {
                result = false;
                var msg = strings.BackupCopingSettingsForm_ErrorSpecConnection;
                RadMessageBox.Show(this, msg, strings.WarningWord, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }

            return result;
        }

        /// <summary>
        /// Updates form controls from data or otherwise
        /// </summary>
        /// <param name="fromControls">true - update data, false - update controls</param>
        private void UpdateData(bool fromControls)
        {
            // True copies controls into _copyingParamsInfo and ChoosenDatabases; false fills
            // controls from the data.
            if (fromControls)
            {
                _copyingParamsInfo.NeedDeleteOldbackup = cbRemoveAfterPeriod.Checked;
                // Spin value is a decimal; the 1 to 52 range keeps the cast whole.
                _copyingParamsInfo.DeleteOldbackupWeekInterval = (int)spinWeeksTTL.Value;
                _copyingParamsInfo.AllMaintenancePolicyDbSelected = cbForAllDatabases.IsChecked;
                if (cbForAllDatabases.IsChecked)
                {
                    // Null here makes SaveParamsRow give the id to every database of the policy.
                    ChoosenDatabases = null;
                }
                else
                {
                    ChoosenDatabases = lblChoosenDatabases.Text.Split(Splitter, StringSplitOptions.RemoveEmptyEntries);
                }
            }
            else
            {
                cbRemoveAfterPeriod.Checked = _copyingParamsInfo.NeedDeleteOldbackup;
                spinWeeksTTL.Value = _copyingParamsInfo.DeleteOldbackupWeekInterval;
                cbForAllDatabases.IsChecked = _copyingParamsInfo.AllMaintenancePolicyDbSelected;
                // Both radios are set explicitly so their states stay opposite.
                cbForChoosenDatabases.IsChecked = !cbForAllDatabases.IsChecked;

                if (cbForAllDatabases.IsChecked)
                {
                    SetChoosenDatabasesText("");
                }
                else if (_copyingParamsInfo.Id == 0 && _initialSelectedDatabases != null)
                {
                    ChoosenDatabases = _initialSelectedDatabases;
                    SetChoosenDatabasesText(String.Join(SPLITTER, _initialSelectedDatabases));
                }
                else
                {
                    // Load selected databases for saved MPBackupCopyingParamsInfo
                    var selectedDatabases = GetSelectedDatabase(_mpInfo.DataBaseArray, _copyingParamsInfo, out ChoosenDatabases);
                    if (selectedDatabases == null && _mpInfo.DataBaseArray != null)
                    {
                        // A null result means every database carries the id, so all names are listed.
                        ChoosenDatabases = _mpInfo.DataBaseArray.Select(db => db.Name).ToArray();
                        selectedDatabases = String.Join(SPLITTER, ChoosenDatabases);
                    }
                    // Label gets the names of databases whose id list holds this row's id.
                    SetChoosenDatabasesText(selectedDatabases);
                }

                // Connection is selected only in the data-to-controls direction, after the list
                // was filled.
                SelectConnection();
            }
        }

        private void SelectConnection()
        {
            // Matched by Id, so a ConnectionInfo object other than the one stored in a Tag still
            // finds its entry; with no match the blank entry stays selected and ValidateForm
            // rejects Apply.
            if (_copyingParamsInfo.ConnectionInfo != null && _copyingParamsInfo.ConnectionInfo.Id > 0)
            {
                // trying to select item
                if (dropDownConnections.Items.Count > 2)
                {
                    foreach (RadListDataItem item in dropDownConnections.Items)
                    {
                        var cInfo = item.Tag as ConnectionInfo;
                        if (cInfo != null && cInfo.Id == _copyingParamsInfo.ConnectionInfo.Id)
                        {
                            dropDownConnections.SelectedItem = item;
                        }
                    }
                }
            }
        }

        public static void CheckDatabasesToBeContainedInConnection(MaintenancePolicyInfo mpInfo)
        {
            // change params ids for databases

            MPBackupCopyingParamsInfo[] arrMpbci;
            // For each row marked for all databases, every database of the policy gains that row's
            // id if it lacks it; ChangeCopyBackupForDb skips ids already present.
            Singleton<ServerWrapper>.Instance.Server.GetMPBackupCopyingParams(out arrMpbci, mpInfo.Id);
            if (arrMpbci != null && arrMpbci.Length > 0)
            {
                foreach (var paramsInfo in arrMpbci)
                {
                    if (paramsInfo.AllMaintenancePolicyDbSelected)
                    {
                        foreach (MPDatabaseInfo mpDbInfo in mpInfo.DataBaseArray)
                        {
                            ChangeCopyBackupForDb(mpDbInfo, paramsInfo, true);
                        }
                    }
                }
            }

        }


        public static string GetSelectedDatabase(MPDatabaseInfo[] databases, int maintenancePolicyId, out string[] choosenDatabases)
        {
            string result = null;
            choosenDatabases = null;
            // Null result and null array when the policy has no stored row.
            var copyingParamsInfo = LoadCopyingBackupParam(maintenancePolicyId);
            if (copyingParamsInfo != null)
            {
                result = GetSelectedDatabase(databases, copyingParamsInfo, out choosenDatabases);
            }
            return result;
        }

        public static string GetSelectedDatabase(MPDatabaseInfo[] databases, MPBackupCopyingParamsInfo copyingParamsInfo, out string[] choosenDatabases)
        {
            var result = string.Empty;
            var selectedDatabases = new List<string>();
            choosenDatabases = null;
            // Null result stands for all databases: no databases, no row, an unsaved row or a row
            // flagged for all.
            if (databases == null || databases.Length == 0 || copyingParamsInfo == null ||
                copyingParamsInfo.Id == 0 || copyingParamsInfo.AllMaintenancePolicyDbSelected)
            {
                result = null;
            }
            else
            {
                foreach (MPDatabaseInfo database in databases)
                {
                    if (database.BackupCopyingParamsIds != null)
                    {
                        // Example: databases A "5", B "5, 7", C "7" with row id 5 give A and B, so
                        // the result is "A, B" and the array [A, B].
                        if (ContainsParamId(database.BackupCopyingParamsIds, copyingParamsInfo.Id.ToString()))
                        {
                            selectedDatabases.Add(database.Name);
                        }
                    }
                }

                // If every database carries the id the selection equals all, so null is returned
                // as above; if none carry it the result is empty text and an empty array.
                if (selectedDatabases.Count == databases.Length)
                {
                    result = null;
                }
                else
                {
                    choosenDatabases = selectedDatabases.ToArray();
                    result = String.Join(SPLITTER, selectedDatabases.ToArray());
                }
            }
            return result;
        }

        private static void UpdateDatabaseConnectionParams(MaintenancePolicyInfo mpInfo,
            MPBackupCopyingParamsInfo paramsInfo, string[] chosenDatabases)
        {
            if (mpInfo.DataBaseArray != null && mpInfo.DataBaseArray.Length > 0)
            {
                bool needCopy;
                foreach (var database in mpInfo.DataBaseArray)
                {
                    // Each database is also stamped with the policy id, which matters for a policy
                    // that has just received its id.
                    database.MaintenancePolicyID = mpInfo.Id;

                    // Exact, case-sensitive name match; example: chosen [A] over A and B gives A
                    // the id and removes it from B.
                    needCopy = (chosenDatabases == null || Array.IndexOf(chosenDatabases, database.Name) > -1);

                    ChangeCopyBackupForDb(database, paramsInfo, needCopy);
                }
            }
        }

        /// <summary>
        /// Change needcopy status for database
        /// </summary>
        /// <param name="mpDbInfo">MaintenancePolicy databases info (selects its <b>BackupCopyingParamsIds</b>)</param>
        /// <param name="copyingParamsInfo">params info for db's backup copying</param>
        /// <param name="needCopy">true - enable copying, false - disable</param>
        private static void ChangeCopyBackupForDb(MPDatabaseInfo mpDbInfo,
             MPBackupCopyingParamsInfo copyingParamsInfo, bool needCopy)
        {
            // Ids are kept as text; adding id 8 to "3" gives "3, 8", to an empty list just "8".
            // Removing 8 from "3, 8" leaves "3".
            string strParamId = copyingParamsInfo.Id.ToString();
            if (needCopy)
            {
                // check if contains the same copyingParamsInfo
                if (!ContainsParamId(mpDbInfo.BackupCopyingParamsIds, strParamId))
                {
                    // add 
                    if (String.IsNullOrEmpty(mpDbInfo.BackupCopyingParamsIds))
                    {
                        mpDbInfo.BackupCopyingParamsIds = strParamId;
                    }
                    else
                    {
                        mpDbInfo.BackupCopyingParamsIds = mpDbInfo.BackupCopyingParamsIds
                            + SPLITTER + strParamId;
                    }
                }
            }
            else
            {
                // check if already contains the copyingParamsInfo
                if (ContainsParamId(mpDbInfo.BackupCopyingParamsIds, strParamId))
                {
                    // remove
                    string[] ids = Regex.Split(mpDbInfo.BackupCopyingParamsIds, SPLITTER);

                    ids = ids.Where(id => !id.Equals(strParamId)).ToArray();

                    mpDbInfo.BackupCopyingParamsIds = String.Join(SPLITTER, ids);
                }
            }
        }

        /// <summary>
        /// Whole-token comparison, so id "1" does not match a list "12, 31"; null or empty lists
        /// contain nothing.
        /// </summary>
        private static bool ContainsParamId(string paramIds, string paramId)
        {
            return !String.IsNullOrEmpty(paramIds) &&
                paramIds.Split(Splitter, StringSplitOptions.RemoveEmptyEntries).Contains(paramId);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            var result = false;
            // F1 opens this form's help page and is reported as handled.
            if (keyData == Keys.F1)
            {
                result = true;
                SelnorenShowHelp.Instance.ShowHelp(SelnorenShowHelp.BACKUP_COPYING_PARAMS_FORM);
            }

            return result;
        }

        private void linkHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SelnorenShowHelp.Instance.ShowHelp(SelnorenShowHelp.BACKUP_COPYING_PARAMS_FORM);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reads eight RootElement properties from the form's resources under keys of the form
        /// "&lt;name&gt;.RootElement.&lt;property&gt;"; the casts expect every key to be present.
        /// </summary>
        private static void ApplyRootElementResources(ComponentResourceManager resources, RootRadElement rootElement, string name)
        {
            rootElement.AccessibleDescription = resources.GetString(name + ".RootElement.AccessibleDescription");
            rootElement.AccessibleName = resources.GetString(name + ".RootElement.AccessibleName");
            rootElement.Alignment = (ContentAlignment)resources.GetObject(name + ".RootElement.Alignment");
            rootElement.AngleTransform = (float)resources.GetObject(name + ".RootElement.AngleTransform");
            rootElement.FlipText = (bool)resources.GetObject(name + ".RootElement.FlipText");
            rootElement.Margin = (Padding)resources.GetObject(name + ".RootElement.Margin");
            rootElement.Text = resources.GetString(name + ".RootElement.Text");
            rootElement.TextOrientation = (Orientation)resources.GetObject(name + ".RootElement.TextOrientation");
        }

        /// <summary>
        /// Wires all event handlers, so it must run before any code sets control values; designer
        /// defaults are all databases checked, removal checked and 3 weeks with a maximum of 52.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(BackupCopingSettingsForm));
            this.cbForAllDatabases = new RadRadioButton();
            this.cbForChoosenDatabases = new RadRadioButton();
            this.radLabel2 = new RadLabel();
            this.dropDownConnections = new RadDropDownList();
            this.radLabel3 = new RadLabel();
            this.spinWeeksTTL = new RadSpinEditor();
            this.cbRemoveAfterPeriod = new RadCheckBox();
            this.lblWeeksWord = new RadLabel();
            this.btnApply = new RadButton();
            this.btnCancel = new RadButton();
            this.radSeparator1 = new RadSeparator();
            this.linkHelp = new LinkLabel();
            this.btnEditConnection = new RadButton();
            this.pictureBox2 = new PictureBox();
            this.lblChoosenDatabases = new SelnorenLinkText();
            ((ISupportInitialize)(this.cbForAllDatabases)).BeginInit();
            ((ISupportInitialize)(this.cbForChoosenDatabases)).BeginInit();
            ((ISupportInitialize)(this.radLabel2)).BeginInit();
            ((ISupportInitialize)(this.dropDownConnections)).BeginInit();
            ((ISupportInitialize)(this.radLabel3)).BeginInit();
            ((ISupportInitialize)(this.spinWeeksTTL)).BeginInit();
            ((ISupportInitialize)(this.cbRemoveAfterPeriod)).BeginInit();
            ((ISupportInitialize)(this.lblWeeksWord)).BeginInit();
            ((ISupportInitialize)(this.btnApply)).BeginInit();
            ((ISupportInitialize)(this.btnCancel)).BeginInit();
            ((ISupportInitialize)(this.radSeparator1)).BeginInit();
            ((ISupportInitialize)(this.btnEditConnection)).BeginInit();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((ISupportInitialize)(this.lblChoosenDatabases)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // cbForAllDatabases
            // 
            this.cbForAllDatabases.CheckState = CheckState.Checked;
            resources.ApplyResources(this.cbForAllDatabases, "cbForAllDatabases");
            this.cbForAllDatabases.Name = "cbForAllDatabases";
            ApplyRootElementResources(resources, this.cbForAllDatabases.RootElement, "cbForAllDatabases");
            this.cbForAllDatabases.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.cbForAllDatabases.ToggleStateChanged += new StateChangedEventHandler(this.cbForAllDatabases_ToggleStateChanged);
            // 
            // cbForChoosenDatabases
            // 
            resources.ApplyResources(this.cbForChoosenDatabases, "cbForChoosenDatabases");
            this.cbForChoosenDatabases.Name = "cbForChoosenDatabases";
            ApplyRootElementResources(resources, this.cbForChoosenDatabases.RootElement, "cbForChoosenDatabases");
            this.cbForChoosenDatabases.TabStop = false;
            this.cbForChoosenDatabases.ToggleStateChanging += new StateChangingEventHandler(this.cbForChoosenDatabases_ToggleStateChanging);
            // 
            // radLabel2
            // 
            resources.ApplyResources(this.radLabel2, "radLabel2");
            this.radLabel2.Name = "radLabel2";
            ApplyRootElementResources(resources, this.radLabel2.RootElement, "radLabel2");
            // 
            // dropDownConnections
            // 
            this.dropDownConnections.DropDownStyle = RadDropDownStyle.DropDownList;
            resources.ApplyResources(this.dropDownConnections, "dropDownConnections");
            this.dropDownConnections.Name = "dropDownConnections";
            ApplyRootElementResources(resources, this.dropDownConnections.RootElement, "dropDownConnections");
            this.dropDownConnections.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.dropDownConnections_SelectedIndexChanged);
            this.dropDownConnections.SelectedIndexChanging += new Telerik.WinControls.UI.Data.PositionChangingEventHandler(this.dropDownConnections_SelectedIndexChanging);
            // 
            // radLabel3
            // 
            resources.ApplyResources(this.radLabel3, "radLabel3");
            this.radLabel3.Name = "radLabel3";
            ApplyRootElementResources(resources, this.radLabel3.RootElement, "radLabel3");
            // 
            // spinWeeksTTL
            // 
            resources.ApplyResources(this.spinWeeksTTL, "spinWeeksTTL");
            this.spinWeeksTTL.Maximum = new decimal(52);
            this.spinWeeksTTL.Name = "spinWeeksTTL";
            ApplyRootElementResources(resources, this.spinWeeksTTL.RootElement, "spinWeeksTTL");
            this.spinWeeksTTL.TabStop = false;
            this.spinWeeksTTL.Value = new decimal(3);
            // 
            // cbRemoveAfterPeriod
            // 
            this.cbRemoveAfterPeriod.CheckState = CheckState.Checked;
            resources.ApplyResources(this.cbRemoveAfterPeriod, "cbRemoveAfterPeriod");
            this.cbRemoveAfterPeriod.Name = "cbRemoveAfterPeriod";
            ApplyRootElementResources(resources, this.cbRemoveAfterPeriod.RootElement, "cbRemoveAfterPeriod");
            this.cbRemoveAfterPeriod.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.cbRemoveAfterPeriod.CheckStateChanged += new EventHandler(this.cbRemoveAfterPeriod_CheckStateChanged);
            // 
            // lblWeeksWord
            // 
            resources.ApplyResources(this.lblWeeksWord, "lblWeeksWord");
            this.lblWeeksWord.Name = "lblWeeksWord";
            ApplyRootElementResources(resources, this.lblWeeksWord.RootElement, "lblWeeksWord");
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            ApplyRootElementResources(resources, this.btnApply.RootElement, "btnApply");
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            ApplyRootElementResources(resources, this.btnCancel.RootElement, "btnCancel");
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // radSeparator1
            // 
            resources.ApplyResources(this.radSeparator1, "radSeparator1");
            this.radSeparator1.Name = "radSeparator1";
            ApplyRootElementResources(resources, this.radSeparator1.RootElement, "radSeparator1");
            // 
            // linkHelp
            // 
            resources.ApplyResources(this.linkHelp, "linkHelp");
            this.linkHelp.Name = "linkHelp";
            this.linkHelp.TabStop = true;
            this.linkHelp.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkHelp_LinkClicked);
            // 
            // btnEditConnection
            // 
            resources.ApplyResources(this.btnEditConnection, "btnEditConnection");
            this.btnEditConnection.Name = "btnEditConnection";
            ApplyRootElementResources(resources, this.btnEditConnection.RootElement, "btnEditConnection");
            this.btnEditConnection.Click += new EventHandler(this.btnEditConnection_Click);
            ((RadButtonElement)(this.btnEditConnection.GetChildAt(0))).Image = ((Image)(resources.GetObject("resource.Image")));
            ((RadButtonElement)(this.btnEditConnection.GetChildAt(0))).Text = resources.GetString("resource.Text");
            ((BorderPrimitive)(this.btnEditConnection.GetChildAt(0).GetChildAt(2))).Width = 0F;
            ((BorderPrimitive)(this.btnEditConnection.GetChildAt(0).GetChildAt(2))).Visibility = ElementVisibility.Hidden;
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // lblChoosenDatabases
            // 
            resources.ApplyResources(this.lblChoosenDatabases, "lblChoosenDatabases");
            this.lblChoosenDatabases.Name = "lblChoosenDatabases";
            ApplyRootElementResources(resources, this.lblChoosenDatabases.RootElement, "lblChoosenDatabases");
            this.lblChoosenDatabases.Click += new EventHandler(this.lblChoosenDatabases_Click);
            // 
            // BackupCopingSettingsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnEditConnection);
            this.Controls.Add(this.linkHelp);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.radSeparator1);
            this.Controls.Add(this.lblChoosenDatabases);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.lblWeeksWord);
            this.Controls.Add(this.cbRemoveAfterPeriod);
            this.Controls.Add(this.spinWeeksTTL);
            this.Controls.Add(this.radLabel3);
            this.Controls.Add(this.dropDownConnections);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.cbForChoosenDatabases);
            this.Controls.Add(this.cbForAllDatabases);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BackupCopingSettingsForm";
            ApplyRootElementResources(resources, this.RootElement, "BackupCopingSettingsForm");
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.ThemeName = "ControlDefault";
            this.Load += new EventHandler(this.BackupCopingSettingsForm_Load);
            ((ISupportInitialize)(this.cbForAllDatabases)).EndInit();
            ((ISupportInitialize)(this.cbForChoosenDatabases)).EndInit();
            ((ISupportInitialize)(this.radLabel2)).EndInit();
            ((ISupportInitialize)(this.dropDownConnections)).EndInit();
            ((ISupportInitialize)(this.radLabel3)).EndInit();
            ((ISupportInitialize)(this.spinWeeksTTL)).EndInit();
            ((ISupportInitialize)(this.cbRemoveAfterPeriod)).EndInit();
            ((ISupportInitialize)(this.lblWeeksWord)).EndInit();
            ((ISupportInitialize)(this.btnApply)).EndInit();
            ((ISupportInitialize)(this.btnCancel)).EndInit();
            ((ISupportInitialize)(this.radSeparator1)).EndInit();
            ((ISupportInitialize)(this.btnEditConnection)).EndInit();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            ((ISupportInitialize)(this.lblChoosenDatabases)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

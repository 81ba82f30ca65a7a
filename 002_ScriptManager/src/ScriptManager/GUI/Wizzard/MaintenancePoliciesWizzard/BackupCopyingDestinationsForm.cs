using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard.ConnectionForms;
using ScriptManager.Helpers;
using ScriptManager.Properties;
using ScriptManagerServer.Core.Types;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard
{
    /// <summary>
    /// The list of places a maintenance policy copies its backups to. Each destination is one
    /// backup copying row of the policy and is edited with BackupCopingSettingsForm. Changes are
    /// kept in the form and written to the service by SaveChanges, once the policy is stored.
    /// </summary>
    public partial class BackupCopyingDestinationsForm : RadForm
    {
        private class Destination
        {
            public MPBackupCopyingParamsInfo ParamsInfo;
            /// <summary>
            /// null means all databases of the policy.
            /// </summary>
            public string[] ChosenDatabases;
        }

        private readonly ServerInfo _serverInfo;
        private readonly MaintenancePolicyInfo _mpInfo;
        private readonly int _minStoragePeriod;

        /// <summary>
        /// The destinations and removed stored rows as last confirmed with OK, and the ones being
        /// edited while the form is open.
        /// </summary>
        private List<Destination> _destinations = new List<Destination>();
        private List<MPBackupCopyingParamsInfo> _removed = new List<MPBackupCopyingParamsInfo>();
        private List<Destination> _editedDestinations;
        private List<MPBackupCopyingParamsInfo> _editedRemoved;

        public BackupCopyingDestinationsForm(ServerInfo serverInfo, MaintenancePolicyInfo mpInfo, int minStoragePeriod,
            string backupFolder)
        {
            _serverInfo = serverInfo;
            _mpInfo = mpInfo;
            _minStoragePeriod = minStoragePeriod;

            InitializeComponent();
            lblBackupFolder.Text = backupFolder;

            if (_mpInfo.Id > 0)
            {
                foreach (var paramsInfo in LoadParams(_mpInfo.Id))
                {
                    string[] chosenDatabases;
                    BackupCopingSettingsForm.GetSelectedDatabase(_mpInfo.DataBaseArray, paramsInfo, out chosenDatabases);
                    _destinations.Add(new Destination { ParamsInfo = paramsInfo, ChosenDatabases = chosenDatabases });
                }
            }
            BeginEdit();
        }

        /// <summary>
        /// The destinations as one line, or null when there are none.
        /// </summary>
        public string Summary
        {
            get { return BuildSummary(_destinations.Select(d => d.ParamsInfo).ToArray()); }
        }

        /// <summary>
        /// The stored destinations of a policy as one line, or null when it has none.
        /// </summary>
        public static string GetSummaryForPolicy(int policyId)
        {
            if (policyId <= 0)
            {
                return null;
            }
            return BuildSummary(LoadParams(policyId));
        }

        /// <summary>
        /// Joins the destinations as "name (details)" with "; ", or returns null for none.
        /// </summary>
        public static string BuildSummary(MPBackupCopyingParamsInfo[] arrParams)
        {
            if (arrParams == null || arrParams.Length == 0)
            {
                return null;
            }
            return string.Join("; ", arrParams.Select(p => GetDestinationText(p.ConnectionInfo)));
        }

        /// <summary>
        /// Writes the destinations to the service: removed rows are deleted, the others added or
        /// updated, and the policy's databases are linked to them. Nothing is written while copying
        /// is off for the policy. Returns true when everything was saved.
        /// </summary>
        public bool SaveChanges()
        {
            if (_mpInfo.CopyBakFiles != true)
                return false;

            bool result = true;
            foreach (var paramsInfo in _removed)
            {
                result &= BackupCopingSettingsForm.RemoveParamsRow(_mpInfo, paramsInfo);
            }
            _removed.Clear();

            foreach (var destination in _destinations)
            {
                result &= BackupCopingSettingsForm.SaveParamsRow(_mpInfo, destination.ParamsInfo, destination.ChosenDatabases);
            }
            BeginEdit();
            return result;
        }

        private static MPBackupCopyingParamsInfo[] LoadParams(int policyId)
        {
            MPBackupCopyingParamsInfo[] arrParams;
            Singleton<ServerWrapper>.Instance.Server.GetMPBackupCopyingParams(out arrParams, policyId);
            return arrParams ?? new MPBackupCopyingParamsInfo[0];
        }

        private static string GetDestinationText(ScriptManagerServer.Core.Types.Connections.ConnectionInfo connectionInfo)
        {
            if (connectionInfo == null)
                return "";
            string details = ConnectionFormsHelper.GetDisplayDetails(connectionInfo);
            return string.IsNullOrEmpty(details) ? connectionInfo.Name : connectionInfo.Name + " (" + details + ")";
        }

        /// <summary>
        /// Starts editing copies of the confirmed lists and shows them.
        /// </summary>
        private void BeginEdit()
        {
            _editedDestinations = new List<Destination>(_destinations);
            _editedRemoved = new List<MPBackupCopyingParamsInfo>(_removed);
            FillGrid();
        }

        private void FillGrid()
        {
            gridView.Rows.Clear();
            foreach (var destination in _editedDestinations)
            {
                var paramsInfo = destination.ParamsInfo;
                var connectionInfo = paramsInfo.ConnectionInfo;
                string databases = paramsInfo.AllMaintenancePolicyDbSelected || destination.ChosenDatabases == null
                    ? strings.Destinations_AllDatabases
                    : string.Join(BackupCopingSettingsForm.SPLITTER, destination.ChosenDatabases);
                string retention = paramsInfo.NeedDeleteOldbackup
                    ? string.Format(strings.Destinations_WeeksFormat, paramsInfo.DeleteOldbackupWeekInterval)
                    : strings.Destinations_NoRetention;

                int index = gridView.Rows.Add(GetDestinationText(connectionInfo),
                    ConnectionFormsHelper.GetTypeShortName(ConnectionFormsHelper.GetEffectiveType(connectionInfo)),
                    databases, retention);
                gridView.Rows[index].Tag = destination;
            }
        }

        private Destination GetSelectedDestination()
        {
            GridViewRowInfo row = gridView.CurrentRow;
            return row == null ? null : row.Tag as Destination;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            using (var form = new BackupCopingSettingsForm(_serverInfo, _mpInfo, null, null, _minStoragePeriod))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    _editedDestinations.Add(new Destination { ParamsInfo = form.ParamsInfo, ChosenDatabases = form.ChoosenDatabases });
                    FillGrid();
                }
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            var destination = GetSelectedDestination();
            if (destination == null)
                return;

            using (var form = new BackupCopingSettingsForm(_serverInfo, _mpInfo, destination.ParamsInfo,
                destination.ChosenDatabases, _minStoragePeriod))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    destination.ChosenDatabases = form.ChoosenDatabases;
                    FillGrid();
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            var destination = GetSelectedDestination();
            if (destination == null)
                return;

            if (RadMessageBox.Show(this, strings.Destinations_DeleteConfirm, strings.WarningWord,
                    MessageBoxButtons.YesNo, RadMessageIcon.Question) != DialogResult.Yes)
                return;

            _editedDestinations.Remove(destination);
            // Only stored rows need deleting on the service.
            if (destination.ParamsInfo.Id > 0)
                _editedRemoved.Add(destination.ParamsInfo);
            FillGrid();
        }

        private void gridView_DoubleClick(object sender, EventArgs e)
        {
            btnEdit_Click(sender, e);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (_editedDestinations.Count == 0)
            {
                RadMessageBox.Show(this, strings.Destinations_NoDestinations, strings.WarningWord,
                    MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return;
            }
            _destinations = _editedDestinations;
            _removed = _editedRemoved;
            DialogResult = DialogResult.OK;
        }

        private void BackupCopyingDestinationsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The form is shown again later, so it reopens with the confirmed lists.
            BeginEdit();
        }
    }
}

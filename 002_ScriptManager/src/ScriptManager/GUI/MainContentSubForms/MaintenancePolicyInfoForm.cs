/*
 * Shows one maintenance policy: its name, an info block with the enable switch, database list and
 * comment, a list of scenarios in an embedded MaintenancePolicyScenariosForm, and a service log in
 * an embedded MaintenancePolicyServiceLogForm. Both embedded forms are built in the constructor,
 * but policy data only arrives through SetInfo, so SetInfo must run before the link, switch and
 * callback handlers, which read _policyInfo without a null check. Callbacks from the scenarios
 * form feed the log form and rerun the backup copying check. That check and the express limit
 * check share pictureAlert and _warningMessage, and whichever runs last decides what stays shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ScriptManager.GUI.Custom;
using ScriptManager.GUI.MainContentSubForms.MaintenancePolicy;
using ScriptManagerServer.Core.Types;

namespace ScriptManager.GUI.MainContentSubForms
{
    public partial class MaintenancePolicyInfoForm : Telerik.WinControls.UI.RadForm, IMaintenancePolicyCallBack
    {
        /// <summary>
        /// Null until SetInfo supplies a policy; SetInfo compares this reference to decide whether
        /// to refill the scenarios list.
        /// </summary>
        private ScriptManagerServer.Core.Types.MaintenancePolicyInfo _policyInfo;
        private ScriptManagerServer.Core.Types.ServerInfo _serverInfo;

        /// <summary>
        /// Static, so every instance of the form shares it; Load fills it from linkProps only while
        /// it is still 0.
        /// </summary>
        private static int LEFT_LINK_X;

        /// <summary>
        /// Text for the alert popup, written by both CheckBackupCopyingConsistency and
        /// CheckFreeForExpressLimits; empty means no warning.
        /// </summary>
        private string _warningMessage;

        public MaintenancePolicyInfoForm()
        {
            InitializeComponent();

            // Both embedded forms are sized from logPanel and panelScenarios, so they must be
            // created after InitializeComponent has laid those panels out.
            CreateServiceLogForm();
            CreateScenariosForm();
            splitPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                        
            SetColors();
        }
        private void SetColors()
        {
            selnorenPanelScenarios.HeaderColor = GuiDesignInfo.INFO_BLOCK_HEADER_COLOR;
            selnorenPanelServiceLog.HeaderColor = GuiDesignInfo.INFO_BLOCK_HEADER_COLOR;
            
            selnorenPanelPolicyInfo.HeaderColor = GuiDesignInfo.INFO_BLOCK_HEADER_COLOR;
            pictureAlert.Image = ScriptManager.Properties.Resources.alert_error16;
            pictureInfo.Image = ScriptManager.Properties.Resources.info16;

            linkProps.LinkColor = linkChangeDatabases.LinkColor = GuiDesignInfo.LINK_COLOR;
        }

        #region Service log

        private MaintenancePolicyServiceLogForm _scenarioLogForm;

        private void CreateServiceLogForm()
        {
            _scenarioLogForm = new MaintenancePolicyServiceLogForm();

            // Leaves a 2 px margin on every side, e.g. a 400x300 logPanel gives a 396x296 log form
            // at (2, 2).
            var loc = new Point(2, 2);
            _scenarioLogForm.Location = loc;
            _scenarioLogForm.Size = new Size(logPanel.Size.Width - 4, logPanel.Size.Height - loc.Y - 2);
            _scenarioLogForm.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            

            logPanel.Controls.Add(_scenarioLogForm);
            _scenarioLogForm.Show();
        }

        #endregion
        #region Scenarios

        private MaintenancePolicyScenariosForm _scenariosForm;

        private void CreateScenariosForm()
        {
            panelScenarios.PanelElement.PanelBorder.Width = 0f;
            // _policyInfo is still null here; the real list is filled later by
            // FillScenariosListTable in SetInfo.
            _scenariosForm = new MaintenancePolicyScenariosForm(_policyInfo);
            // These delegates route scenario events back into this form's handlers in the scenario
            // callbacks region.
            _scenariosForm.SelectedScenarioChangedDelegate = SelectedScenarioChanged;
            _scenariosForm.ScenarioStartedDelegate = ScenarioStarted;
            _scenariosForm.ScenarioCompletedDelegate = ScenarioCompleted;
            _scenariosForm.ScenarioChangedDelegate = ScenarioChanged;
            _scenariosForm.ScenarioAddedDelegate = ScenarioAdded;
            _scenariosForm.ScenarioDeletedDelegate = ScenarioDeleted;
            _scenariosForm.Location = new Point(0, 0);
            // Same width minus 4 and height minus 2 formula as panelScenarios_Resize, which keeps
            // it in step afterwards.
            _scenariosForm.Size = new Size(panelScenarios.Width - 4, panelScenarios.Height - 2);
            _scenariosForm.StartPosition = FormStartPosition.Manual;
            // A Form can only be added to another control's Controls collection when it is not
            // top-level; WinForms throws otherwise.
            _scenariosForm.TopLevel = false;
            _scenariosForm.FormBorderStyle = FormBorderStyle.None;

            _scenariosForm.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            panelScenarios.Controls.Add(_scenariosForm);
            _scenariosForm.Show();
        }

        #endregion
        #region Events 

        private void MaintenancePolicyInfoForm_Load(object sender, EventArgs e)
        {
            if (LEFT_LINK_X == 0)
            {
                LEFT_LINK_X = linkProps.Location.X;
            }

            selnorenPanelPolicyInfo.HeaderTitle = ScriptManager.Properties.strings.MPForm_PolicyInfoBlockTitle;
            selnorenPanelScenarios.HeaderTitle = ScriptManager.Properties.strings.MPForm_ScenariosBlockTitle;
            // Hands this form, which implements IMaintenancePolicyCallBack, to the shared
            // redirector.
            SelnorenEventsRedirector.Instance.Subscribe(this);
        }

        private void SetPolicyInfoBlock()
        {
            // Using the no-event setter keeps the StateChanged handler from firing, which would
            // otherwise call TooglePolicyEnableState while merely displaying the stored state.
            selnorenSwitchEnablePolicy.ChangeStateWithoutEvent(_policyInfo.IsActive ? SelnorenSwitchButton.State.On : SelnorenSwitchButton.State.Off);

            // Rows 0, 1 and 2 of the list view hold the enable title, the databases and the
            // comment.
            selnorenPanelPolicyInfo.ChangeItem(0, ScriptManager.Properties.strings.MPForm_EnablePolicyTitle, "", null);

            string dbNames = string.Empty;
            int cnt = 0;
            // With no database array the row shows no names and the header count is 0.
            if (_policyInfo.DataBaseArray != null)
            {
                dbNames = Helpers.SMUtils.GetMPDatabasesNamesAsString(_policyInfo);
                cnt = _policyInfo.DataBaseArray.Length;
            }
            // The count goes into the header format, e.g. three databases give the title with 3 in
            // it.
            string dbHeader = string.Format(ScriptManager.Properties.strings.MPForm_DatabasesTitle, cnt);

            selnorenPanelPolicyInfo.ChangeItem(1, dbHeader, dbNames, null, 0, true);

            selnorenPanelPolicyInfo.ChangeItem(2, ScriptManager.Properties.strings.MPForm_CommentTitle, _policyInfo.Comment, null, 
                ScriptManager.GUI.Custom.SelnorenPanelListView.TWO_LINE_HEIGHT, false);
        }

        /// <summary>
        /// The scenarios list is refilled only when a different policy object arrives; the same
        /// object again just refreshes the name, info block and warnings. A null policy clears
        /// nothing and skips the refresh.
        /// </summary>
        public void SetInfo(ScriptManagerServer.Core.Types.ServerInfo serverInfo, ScriptManagerServer.Core.Types.MaintenancePolicyInfo mpi)
        {
            _serverInfo = serverInfo;

            if (_policyInfo != mpi)
            {
                _policyInfo = mpi;

                _scenariosForm.FillScenariosListTable(mpi, _serverInfo);
            }

            if (_policyInfo != null)
            {
                lblPolicyName.Text = mpi.Name;
                SetPolicyInfoBlock();

                // The express limit check runs last and first resets the alert icon and message,
                // so its result replaces the backup copying result.
                CheckBackupCopyingConsistency();

                CheckFreeForExpressLimits(false);
            }
        }

        private void linkProps_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SelnorenEventsRedirector.Instance.EditProperties(_policyInfo.Id);
            // Rechecks the express limits after the redirector call and pops up the alert if a
            // warning results.
            CheckFreeForExpressLimits(true);
        }

        private void linkChangeDatabases_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SelnorenEventsRedirector.Instance.ChangePolicyDatabases(_policyInfo.Id);
            CheckFreeForExpressLimits(true);
        }

        private void selnorenSwitchEnablePolicy_StateChanged(SelnorenSwitchButton.State newState)
        {
            // The new state is not read; the scenarios form is told to toggle the enable state.
            _scenariosForm.TooglePolicyEnableState();
            CheckFreeForExpressLimits(true);
        }

        #region scenario callbacks

        private void ScenarioStarted(int scenarioId)
        {
            // A start adds a new log entry and a completion updates the last one, so the two must
            // arrive in that order for a given run.
            _scenarioLogForm.AddServiceLogItem(scenarioId);
        }

        private void ScenarioCompleted(int scenarioId)
        {
            _scenarioLogForm.UpdateLastServiceLogItem(scenarioId);
        }

        private void ScenarioChanged(int scenarioId)
        {
            // Adding, changing or deleting a scenario can change the count of activated backup
            // copying tasks, so each one reruns the check.
            CheckBackupCopyingConsistency();
        }
        private void ScenarioAdded(int scenarioId)
        {
            CheckBackupCopyingConsistency();
        }
        private void ScenarioDeleted(int scenarioId)
        {
            CheckBackupCopyingConsistency();
        }

        #endregion

        #endregion

        private void SelectedScenarioChanged(string scenarioName, int scenarioId)
        {
            // Any id below 1, such as 0, is turned into -1 and the log header is cleared.
            if (scenarioId < 1)
            {
                scenarioId = -1;
                selnorenPanelServiceLog.HeaderTitle = "";
            }
            else
            {
                selnorenPanelServiceLog.HeaderTitle = string.Format(ScriptManager.Properties.strings.MPForm_ServiceLogForScenario, scenarioName);
            }
            _scenarioLogForm.ChangeScenario(scenarioId);
        }

        private void panelScenarios_Resize(object sender, EventArgs e)
        {
            // Resize can fire before CreateScenariosForm has run in the constructor, when
            // _scenariosForm is still null.
            if (_scenariosForm != null)
            {
                _scenariosForm.Size = new Size(panelScenarios.Width - 4, panelScenarios.Height - 2);
            }
        }

        private void CheckBackupCopyingConsistency()
        {
            int backupCopyCount;
            // If the server call fails, the icon and message keep whatever state they had before.
            var err = ServerWrapper.Instance.Server.GetActivatedBackupCopyingTaskCount(out backupCopyCount, _policyInfo.Id);
            if (err == ScriptManagerServer.SmError.Success)
            {
                // Both warnings are raised only when this licence check passes.
                bool booked = Helpers.LicenceHelper.IsLicenceEqualOrBetter(_serverInfo, 3, false);
                // A null CopyBakFiles counts as off.
                bool copyBakFiles = _policyInfo.CopyBakFiles != null && _policyInfo.CopyBakFiles.Value == true;
                // Copying switched on with 0 activated copy tasks gives the first warning; copying
                // off with, say, 2 activated tasks gives the second; anything else clears the
                // warning.
                if (copyBakFiles && backupCopyCount == 0 && booked)
                {
                    _warningMessage = ScriptManager.Properties.strings.MP_Form_BackupCopyingWarning;
                    pictureAlert.Visible = true;
                }
                else if (!copyBakFiles && backupCopyCount > 0 && booked)
                {
                    _warningMessage = ScriptManager.Properties.strings.MP_Form_BackupCopyingWarning2;
                    pictureAlert.Visible = true;
                }
                else
                {
                    _warningMessage = "";
                    pictureAlert.Visible = false;
                }

                // The popup only appears while the form is visible; the icon is set either way.
                if ((!String.IsNullOrEmpty(_warningMessage)) && (Visible))
                {
                    ShowAlertPopup();
                }
            }
        }

        private void pictureAlert_MouseEnter(object sender, EventArgs e)
        {
            pictureAlert.Image = ScriptManager.Properties.Resources.alert_error16_2;
        }

        private void pictureAlert_MouseLeave(object sender, EventArgs e)
        {
            pictureAlert.Image = ScriptManager.Properties.Resources.alert_error16;
        }

        private void pictureAlert_Click(object sender, EventArgs e)
        {
            ShowAlertPopup();
        }

        private void ShowAlertPopup()
        {
            alertPopup.CaptionText = ScriptManager.Properties.strings.WarningWord;
            // The alert content uses Telerik's HTML-like markup to show the message bold and red.
            alertPopup.ContentText = string.Format("<html><b><span><color=red>{0}</span></b>", _warningMessage);
            var screenLocation = pictureAlert.Parent.PointToScreen(pictureAlert.Location);
            // Places the popup 320 px left of and 20 px below the alert icon's screen position.
            alertPopup.Popup.Location = new Point(screenLocation.X - 320, screenLocation.Y + 20);  
            alertPopup.Show();
        }

        private void pictureInfo_MouseEnter(object sender, EventArgs e)
        {
            pictureInfo.Image = ScriptManager.Properties.Resources.info16_hovered;
        }

        private void pictureInfo_MouseLeave(object sender, EventArgs e)
        {
            pictureInfo.Image = ScriptManager.Properties.Resources.info16;
        }

        private void pictureInfo_Click(object sender, EventArgs e)
        {
            ShowMpInfoWindow();
        }
        

        private void ShowMpInfoWindow()
        {
            var screenLocation = pictureInfo.Parent.PointToScreen(pictureInfo.Location);
            // Opens the properties window just past the info icon's bottom-right corner, 5 px
            // lower.
            var location = new Point(screenLocation.X + (int)pictureInfo.Width, screenLocation.Y + (int)pictureInfo.Height + 5);  
            
            var frm = new MaintenancePolicy.MaintenancePolicyPropsForm(_policyInfo, location);
            frm.Show();

        }

        /// <summary>
        /// Starts by hiding the icon and clearing the message, then warns when the policy has more
        /// than 5 databases or more than 1 activated policy exists and the server info type is 2.
        /// For example, 6 databases on a type 2 server set the warning; on any other type the icon
        /// stays hidden.
        /// </summary>
        private void CheckFreeForExpressLimits(bool showAlertPopup)
        {
            pictureAlert.Visible = false;
            _warningMessage = string.Empty;

            int dbCount = 0;
            if (_policyInfo.DataBaseArray != null)
            {
                dbCount = _policyInfo.DataBaseArray.Length;
            }

            int polCount = 0;
            ServerWrapper.Instance.Server.GetActivatedMaintenancePolicies(_serverInfo.Id, ref polCount);

            if (dbCount > 5 || polCount > 1)
            {
                if (_serverInfo.Inffo.Type == 2)
                {
                    _warningMessage = ScriptManager.Properties.strings.License_FreeForExpressLimitsWarning;
                    pictureAlert.Visible = true;
                }
            }

            if (pictureAlert.Visible == true)
            {
                if (showAlertPopup == true)
                {
                    ShowAlertPopup();
                }
            }
        }

        private void selnorenPanelPolicyInfo_HeighChanged(Control control, int diff)
        {
            // diff is the height change of the list view; controls below it move by the same
            // amount.
            ChangeYPosForControlsBelow(control, diff);
        }

        private void splitPanel1_Resize(object sender, EventArgs e)
        {
            FitSelnorenControls(splitPanel1);
        }

        private void ChangeYPosForControlsBelow(Control control, int diff)
        {
            Control parent = control.Parent;
            foreach (Control ctrl in parent.Controls)
            {
                // Only siblings whose top lies strictly below the changed control move, e.g. with
                // diff 20 a panel at y 150 goes to 170.
                if (ctrl.Location.Y > control.Location.Y)
                {
                    ctrl.Location = new Point(ctrl.Location.X, ctrl.Location.Y + diff);
                }
            }
        }

        private void FitSelnorenControls(Control parent)
        {
            foreach (Control ctrl in parent.Controls)
            {
                // Only SelnorenPanel children are refitted; other controls in the split panel keep
                // their size.
                if (ctrl is SelnorenPanel)
                {
                    (ctrl as ScriptManager.GUI.Custom.SelnorenPanel).FitSize();
                }
            }
        }
        #region IMaintenancePolicyCallBack

        /// <summary>
        /// The enable flag, property editing and database changing are started from this form's own
        /// handlers, so these three callbacks do nothing here.
        /// </summary>
        void IMaintenancePolicyCallBack.ActiveFlagChanged(int policyId, bool active)
        {
            // nop
        }

        void IMaintenancePolicyCallBack.EditProperties(int policyId)
        {
            // nop
        }

        void IMaintenancePolicyCallBack.ChangeDatabases(int policyId)
        {
            // nop
        }

        void IMaintenancePolicyCallBack.DatabasesChanged(int policyId)
        {
            // Notifications for other policies are ignored; this reads _policyInfo.Id, so a policy
            // must already be set.
            if (policyId == _policyInfo.Id)
            {
                SetPolicyInfoBlock();

                CheckFreeForExpressLimits(true);
            }
        }

        void IMaintenancePolicyCallBack.PropertiesChanged(int policyId)
        {
            if (policyId == _policyInfo.Id)
            {
                // Property edits can change CopyBakFiles, so the backup copying check is rerun.
                CheckBackupCopyingConsistency();
            }
        }

        #endregion
    }
}

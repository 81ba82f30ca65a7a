/*
 * Shows a borderless popup with one maintenance policy's settings: recovery model, backup folder,
 * restoration plan, retention of old backups, and where backups are copied. The constructor stores
 * the policy and an anchor point, builds the controls, and then fills the labels. Filling the copy
 * labels asks the server for the policy's copying parameters and can shrink the form. On load the
 * form moves so that its right edge sits at the anchor point. It closes with Cancel when it loses
 * activation, and two buttons put label text on the clipboard.
 */
using System;
using System.Drawing;
using System.Text;
using Telerik.WinControls.UI;
using ScriptManager.Helpers;
using ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard;
using ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard.ConnectionForms;
using ScriptManagerServer;
using ScriptManagerServer.Core.Types;

namespace ScriptManager.GUI.MainContentSubForms.MaintenancePolicy
{
    public partial class MaintenancePolicyPropsForm : RadForm
    {
        private readonly MaintenancePolicyInfo _mpInfo;
        private readonly Point _anchorPoint;

        /// <summary>
        /// Form height used when there is no copying section to show.
        /// </summary>
        readonly int MEDIUM_HEIGHT = 131;


        public MaintenancePolicyPropsForm(MaintenancePolicyInfo mpInfo, Point anchorPoint)
        {
            _mpInfo = mpInfo;
            _anchorPoint = anchorPoint;
            // Must run before SetColors and SetLabels, because both use controls created here.
            InitializeComponent();
            SetColors();
            SetLabels();
        }

        private void SetColors()
        {
            bgPanel.PanelElement.PanelBorder.ForeColor = Color.DarkGray;
            bgPanel.BackColor                              = Color.FromArgb(248, 248, 248);
        }

        private void SetLabels()
        {
            this.lblRecoveryModel.Text = (_mpInfo.RecoveryModelTemplate == SelnorenRecoveryModel.Full) ? ScriptManager.Properties.strings.RecoveryModelName_Full : ScriptManager.Properties.strings.RecoveryModelName_Simple;
            this.lblBackupFolder.Text = _mpInfo.BackupPath;
            this.lblRestorationPlan.Text = (!_mpInfo.NeedCreateRestorationPlan) ? ScriptManager.Properties.strings.NoWord : _mpInfo.RestorationPlanFileName;
            // A stored period of zero shows the no-word; any other value, null included, goes to
            // the else branch.
            if (_mpInfo.PeriodOfStorage == 0 && _mpInfo.PeriodOfStorage != null)
            {
                this.lblDelOldBackups.Text = ScriptManager.Properties.strings.NoWord;
            }
            else
            {
                // For example, period 2 with unit "W" gives OlderThanWord, "2" and the lowercased
                // WeeksWord, joined by single spaces.
                this.lblDelOldBackups.Text = ScriptManager.Properties.strings.OlderThanWord + " " + _mpInfo.PeriodOfStorage + " " + GetBackupMeasureWord(_mpInfo.UnitMeasureOfPeriod);
            }
            SetCopyBackupsFields();
        }

        private void SetCopyBackupsFields()
        {
            MPBackupCopyingParamsInfo[] arrParams = null;
            // CopyBakFiles is nullable, and null counts as not copying.
            bool copyBak = (_mpInfo.CopyBakFiles != null && _mpInfo.CopyBakFiles.Value);
            if (copyBak)
            {
                // The server is asked only when the flag is set; a null or empty result still
                // turns the copying section off.
                Singleton<ServerWrapper>.Instance.Server.GetMPBackupCopyingParams(out arrParams, _mpInfo.Id);
                copyBak = (arrParams != null && arrParams.Length > 0);
            }
            if (!copyBak)
            {
                lblCopyBackups.Text = ScriptManager.Properties.strings.NoWord;
                this.Height = MEDIUM_HEIGHT;
            }
            else
            {
                // Clears all three labels first, so each branch below sets only the text it needs.
                lblCopyBackups.Text = "";
                lblCopyBackupsFolder.Text = "";
                lblCopyBackupsDeleteBackups.Text = "";
                // With one destination, its display details and retention are shown. With several,
                // a summary is shown plus one "name: retention" entry per destination, joined by
                // "; ". For example, A keeping all and B deleting after 4 weeks gives "A: NoWord;
                // B: OlderThanWord 4 weeks".
                if (arrParams.Length == 1)
                {
                    var param = arrParams[0];
                    lblCopyBackupsFolder.Text = ConnectionFormsHelper.GetDisplayDetails(param.ConnectionInfo);
                    lblCopyBackupsDeleteBackups.Text = GetRetentionText(param);
                }
                else
                {
                    lblCopyBackupsFolder.Text = BackupCopyingDestinationsForm.BuildSummary(arrParams);
                    var sb = new StringBuilder();
                    foreach (var param in arrParams)
                    {
                        if (sb.Length > 0) sb.Append("; ");
                        sb.Append(param.ConnectionInfo == null ? "" : param.ConnectionInfo.Name)
                          .Append(": ")
                          .Append(GetRetentionText(param));
                    }
                    lblCopyBackupsDeleteBackups.Text = sb.ToString();
                }
            }
        }

        private static string GetRetentionText(MPBackupCopyingParamsInfo copyingParams)
        {
            if (!copyingParams.NeedDeleteOldbackup)
                return ScriptManager.Properties.strings.NoWord;
            // The retention interval is counted in weeks, whatever unit the policy itself uses.
            return ScriptManager.Properties.strings.OlderThanWord + " " + copyingParams.DeleteOldbackupWeekInterval + " " + ScriptManager.Properties.strings.WeeksWord.ToLower();
        }

        private void MaintenancePolicyPropsForm_Deactivate(object sender, EventArgs e)
        {
            // Only a visible form is closed here, which dismisses the popup once focus moves
            // elsewhere.
            if (this.Visible)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close(); 
            }
        }

        private void MaintenancePolicyPropsForm_Load(object sender, EventArgs e)
        {
            MoveToTheLeft();
        }

        private void MoveToTheLeft()
        {
            // Width is known by load time, so an anchor of (500, 200) and a width of 300 put the
            // form at (200, 200).
            var newPoint = new Point(_anchorPoint.X - Width, _anchorPoint.Y);
            Location = newPoint;
        }

        private void btnCopyPasteBackupFolder_Click(object sender, EventArgs e)
        {
            try
            {
                // Clipboard.SetText throws on empty text or a busy clipboard; any such exception
                // is ignored.
                System.Windows.Forms.Clipboard.SetText(lblBackupFolder.Text);
            }
            catch (Exception)
            {
                // just hide the exception
            }
        }

        private void btnCopyPasteSharedBackupFolder_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Clipboard.SetText(lblCopyBackupsFolder.Text);
            }
            catch (Exception)
            {
                // just hide the exception
            }
        }

        /// <summary>
        /// Maps "M", "W" and "D" to lowercased unit words; any other code, null included, yields an
        /// empty string.
        /// </summary>
        private static string GetBackupMeasureWord(string measureCode)
        {
            string res = "";
            if (measureCode == "M")
            {
                res = ScriptManager.Properties.strings.MonthsWord;
            }
            else if (measureCode == "W")
            {
                res = ScriptManager.Properties.strings.WeeksWord;
            }
            else if (measureCode == "D")
            {
                res = ScriptManager.Properties.strings.DaysWord;
            }

            return res.ToLower();
        }

        /// <summary>
        /// Returns the first copying parameter set for the policy, or null when the server returns
        /// none.
        /// </summary>
        private static MPBackupCopyingParamsInfo LoadCopyingBackupParam(int policyId)
        {
            MPBackupCopyingParamsInfo paramsInfo = null;
            MPBackupCopyingParamsInfo[] arrParams;
            Singleton<ServerWrapper>.Instance.Server.GetMPBackupCopyingParams(out arrParams, policyId);
            if (arrParams != null && arrParams.Length > 0)
            {
                paramsInfo = arrParams[0];
            }
            return paramsInfo;
        }

    }
}

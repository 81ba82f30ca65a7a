/*
 * Takes a string, typed or pasted from the clipboard, and passes it with the stored server info to
 * the shared server wrapper's Et call. A zero result sets Extended, shows a success message and
 * closes the dialog with OK. Any other result is turned into an activation error code and shown
 * through SMUtils, leaving the dialog open. Apply is enabled only while the text box is non-empty.
 */
using System;
using System.Windows.Forms;
using ScriptManager.GUI;
using ScriptManager.Helpers;
using ScriptManager.Properties;
using ScriptManagerServer.Core.Types;
using Telerik.WinControls;

namespace ScriptManager.GUI
{
    public partial class ExtendTrialForm : Telerik.WinControls.UI.RadForm
    {
        private readonly ServerInfo _serverInfo;

        /// <summary>
        /// Becomes true only when the server call returns zero, so callers can read it after the
        /// dialog closes.
        /// </summary>
        public bool Extended;

        public ExtendTrialForm(ServerInfo serverInfo)
        {
            _serverInfo = serverInfo;
            InitializeComponent();
            // Runs after InitializeComponent so the controls exist; with empty text, Apply starts
            // disabled.
            EnableApplyButton();

            Extended = false;
        }

        private void tbExtendString_TextChanged(object sender, EventArgs e)
        {
            EnableApplyButton();
        }

        private void EnableApplyButton()
        {
            btnApply.Enabled = tbExtendString.Text.Length > 0;
        }

        private void btnPaste_Click(object sender, EventArgs e)
        {
            tbExtendString.Text = Clipboard.GetText();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            var pwForm = new PleaseWaitSimpleForm();
            pwForm.Show();
            var retVal = Singleton<ServerWrapper>.Instance.Server.Et(_serverInfo, tbExtendString.Text);
            pwForm.Close();

            if (retVal == 0)
            {
                Extended = true;
                RadMessageBox.Show(this, strings.ExtendTrial_Success, strings.SuccessWord, MessageBoxButtons.OK, RadMessageIcon.Info);
                DialogResult = DialogResult.OK;
                Close();
                return;
            }

            // Other nonzero results are cast straight to the enum; results 13 and 1 are replaced
            // below.
            ActivationErrorCode eCode = (ActivationErrorCode) retVal;

            if (retVal == 13) // TA_E_TRIAL_EEXP - Trial has expired
                eCode = ActivationErrorCode.TA_E_TRIAL_EEXP;
            else if (retVal == 1)
                eCode = ActivationErrorCode.TA_E_TRIAL_EFAILED;

            SMUtils.ShowTurboActivateErrorMessage(eCode, this);
        }
    }
}

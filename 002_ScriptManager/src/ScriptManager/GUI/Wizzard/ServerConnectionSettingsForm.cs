/*
 * Edits the logon of a registered SQL server held in a ServerInfo that the caller passes in. The
 * constructor loads the name, security mode, user and decrypted password into the controls. Save
 * writes the new values into that same object, because CheckSqlServerAccount checks the object
 * itself. If the check fails and the user declines, Save restores the old values. After a passed
 * or accepted check it calls UpdateServer, and the caller learns the outcome through DialogResult.
 */
using System;
using System.Windows.Forms;
using ScriptManager.Helpers;
using ScriptManager.Properties;
using ScriptManagerServer;
using ScriptManagerServer.Core.Types;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI.Wizzard
{
    /// <summary>
    /// Edits how the service logs on to a registered SQL server (Windows or SQL authentication).
    /// The account is checked on the server before it is saved; a failed check lets the user save
    /// anyway or discard the change.
    /// </summary>
    public partial class ServerConnectionSettingsForm : RadForm
    {
        /// <summary>
        /// Save writes into this object before the account check, and puts the old values back only
        /// when the user discards the change.
        /// </summary>
        private readonly ServerInfo _serverInfo;

        public ServerConnectionSettingsForm(ServerInfo serverInfo)
        {
            _serverInfo = serverInfo;

            InitializeComponent();

            tbServerName.Text = _serverInfo.Name;
            cbIntegratedSecurity.Checked = _serverInfo.IntegratedSecurity;
            tbUser.Text = _serverInfo.User ?? "";
            // The password is kept encrypted in ServerInfo, as the registration wizard stores it.
            tbPassword.Text = DbFieldsEncryptor.SELNORENEncryptor.Decrypt(_serverInfo.Password);
            // Called so the user and password boxes match the loaded mode from the start, not just
            // after a later toggle.
            UpdateAccountControls();
        }

        private void cbIntegratedSecurity_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            UpdateAccountControls();
        }

        private void UpdateAccountControls()
        {
            tbUser.Enabled = tbPassword.Enabled = !cbIntegratedSecurity.Checked;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A user is needed only for SQL authentication. A blank or whitespace-only name stops
            // the save before the object is touched.
            if (!cbIntegratedSecurity.Checked && tbUser.Text.Trim().Length == 0)
            {
                RadMessageBox.Show(this, strings.WizardError_InvalidSqlServerUserName, strings.WarningWord,
                    MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return;
            }

            // Kept so that a declined save restores the object exactly, with the password still in
            // its encrypted form.
            bool oldIntegratedSecurity = _serverInfo.IntegratedSecurity;
            string oldUser = _serverInfo.User;
            string oldPassword = _serverInfo.Password;

            _serverInfo.IntegratedSecurity = cbIntegratedSecurity.Checked;
            _serverInfo.User = tbUser.Text;
            // Encrypted again into the same form the constructor decrypted, so
            // CheckSqlServerAccount and UpdateServer get it as it is stored.
            _serverInfo.Password = DbFieldsEncryptor.SELNORENEncryptor.Encrypt(tbPassword.Text);

            // The check is a synchronous call to the service, so the wait cursor covers it and is
            // reset right after.
            Cursor.Current = Cursors.WaitCursor;
            string errMsg;
            SmError checkResult = Singleton<ServerWrapper>.Instance.Server.CheckSqlServerAccount(out errMsg, _serverInfo);
            Cursor.Current = Cursors.Default;

            if (checkResult != SmError.Success)
            {
                // The server's own text is preferred. When errMsg is empty or null, the generic
                // message for the error code is used instead.
                string message = (string.IsNullOrEmpty(errMsg) ? ErrorMessages.GetMessage(checkResult) : errMsg) +
                    "\n\n" + strings.ConnectionSettingsForm_AplyOrNotOnError;
                // Any answer other than Yes restores the three old values and closes with Cancel,
                // without calling UpdateServer.
                if (RadMessageBox.Show(this, message, strings.WarningWord, MessageBoxButtons.YesNo,
                        RadMessageIcon.Exclamation) != DialogResult.Yes)
                {
                    _serverInfo.IntegratedSecurity = oldIntegratedSecurity;
                    _serverInfo.User = oldUser;
                    _serverInfo.Password = oldPassword;
                    DialogResult = DialogResult.Cancel;
                    return;
                }
            }

            // Reached after a passed check, or when the user chose to keep settings that failed
            // it.
            SmError updateResult = Singleton<ServerWrapper>.Instance.Server.UpdateServer(_serverInfo);
            if (updateResult != SmError.Success)
            {
                RadMessageBox.Show(this, string.Format(strings.ErrorUpdateServerInfo, ErrorMessages.GetMessage(updateResult)),
                    strings.ErrorWord, MessageBoxButtons.OK, RadMessageIcon.Error);
                // DialogResult stays unset here, so the form remains open and the user can try
                // again or cancel.
                return;
            }

            DialogResult = DialogResult.OK;
        }
    }
}

/*
 * Builds the Google Drive connection dialog on top of RemoteStorageConnectionFormBase and keeps
 * its account labels in step with the GoogleDriveConnectionInfo held in _params. The constructor
 * casts the base's ConnectionInfo.Connection into _params, lays out the controls and then fills
 * them. OnConnectionReturned repeats that cast, so _params keeps pointing at the object the base
 * currently holds. The Connect button either disconnects an authorized account or runs a
 * device-code sign-in dialog, writes the returned tokens into _params and hands off to the base's
 * TestOnService. UpdateStatus derives the status text, button caption and disk line from the token
 * and quota fields, so it must run after they change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ScriptManager.Properties;
using ScriptManagerServer.Core;
using ScriptManagerServerCore = ScriptManagerServer.Core.ScriptManagerServerCore;
using ScriptManagerServer.Core.Types;
using ScriptManagerServer.Core.Types.Connections;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard.ConnectionForms
{
    public class GoogleDriveConnectionForm : RemoteStorageConnectionFormBase
    {
        #region Constructor
        public GoogleDriveConnectionForm(ServerInfo serverInfo, ConnectionInfo connectionInfo)
            : base(serverInfo, connectionInfo, ConnectionType.GoogleDrive)
        {
            // The cast comes before BuildForm and FillControls because UpdateStatus reads _params.
            // Any other connection type stored here throws InvalidCastException.
            _params = (GoogleDriveConnectionInfo)ConnectionInfo.Connection;
            BuildForm();
            FillControls();
        }
        #endregion

        #region Полиморфная механика (переопределения)
        protected override BaseConnectionInfo CreateParams()
        {
            // A new connection starts with a RetryCount of 1 and no tokens, so IsAuthorized is
            // false and the status shows not connected.
            return new GoogleDriveConnectionInfo { RetryCount = 1 };
        }

        protected override bool IsExpectedParams(BaseConnectionInfo connection)
        {
            return connection is GoogleDriveConnectionInfo;
        }

        protected override string HelpTopic
        {
            get { return SelnorenShowHelp.GOOGLE_DRIVE_CONNECTION_FORM; }
        }

        protected override void OnConnectionReturned()
        {
            // Rebinds _params after the base replaces ConnectionInfo.Connection. Without this, the
            // button handler and UpdateStatus would keep editing the old object.
            _params = (GoogleDriveConnectionInfo)ConnectionInfo.Connection;
        }

        protected override void ClearAuthorization(BaseConnectionInfo connection)
        {
            // Resets every token, account and quota field. NeedReauthorize is cleared as well, so
            // UpdateStatus then shows the plain not-connected text rather than the red reauthorize
            // text.
            var c = connection as GoogleDriveConnectionInfo;
            if (c == null) return;
            c.AccessToken = null;
            c.RefreshToken = null;
            c.TokenExpires = DateTime.MinValue;
            c.NeedReauthorize = false;
            c.Login = null;
            c.TotalSpace = 0;
            c.UsedSpace = 0;
            c.RootFolderId = null;
        }

        protected override bool HasLogin(BaseConnectionInfo connection)
        {
            var c = connection as GoogleDriveConnectionInfo;
            // This check is looser than IsAuthorized. A connection that has only a refresh token,
            // or that is flagged NeedReauthorize, still counts as having a login here.
            return c != null && (!string.IsNullOrEmpty(c.AccessToken) || !string.IsNullOrEmpty(c.RefreshToken));
        }
        #endregion

        #region Построение формы
        private void BuildForm()
        {
            // All positions are absolute pixels and the groups stack downward in a form 578 high.
            // The account group spans 46 to 186, encryption starts at 196, errors at 356, the
            // warning note at 466 and the buttons at 538.
            InitForm(strings.GoogleForm_Title, new Size(580, 578));
            AddNameRow(11);

            var gbAccount = new RadGroupBox { Text = strings.GoogleForm_Account, Location = new Point(12, 46), Size = new Size(556, 140) };
            Controls.Add(gbAccount);

            var lbStat = new RadLabel { Text = strings.YandexForm_Status, Location = new Point(12, 26), AutoSize = true };
            gbAccount.Controls.Add(lbStat);
            _lblStatus = new RadLabel { Text = "", Location = new Point(138, 26), Size = new Size(280, 20), AutoSize = false };
            gbAccount.Controls.Add(_lblStatus);
            _btnConnect = new RadButton { Text = strings.YandexForm_Connect, Location = new Point(424, 22), Size = new Size(120, 26) };
            _btnConnect.Click += btnConnect_Click;
            gbAccount.Controls.Add(_btnConnect);

            var lbDisk = new RadLabel { Text = strings.GoogleForm_Disk, Location = new Point(12, 54), AutoSize = true };
            gbAccount.Controls.Add(lbDisk);
            _lblDisk = new RadLabel { Text = "", Location = new Point(138, 54), Size = new Size(406, 20), AutoSize = false };
            gbAccount.Controls.Add(_lblDisk);
            var lbFolder = new RadLabel { Text = strings.GoogleForm_Folder, Location = new Point(12, 82), AutoSize = true };
            gbAccount.Controls.Add(lbFolder);
            // The folder box is read-only and shows a fixed resource text; no field of _params
            // feeds it.
            var tbFolder = new RadTextBox { Location = new Point(138, 79), Size = new Size(406, 24), ReadOnly = true, Text = strings.GoogleForm_FolderValue };
            gbAccount.Controls.Add(tbFolder);
            var lbFolderNote = new RadLabel { Text = strings.GoogleForm_FolderNote, Location = new Point(12, 108), Size = new Size(532, 30), AutoSize = false };
            gbAccount.Controls.Add(lbFolderNote);

            AddEncryptionGroup(196);
            AddErrorsGroup(356);
            AddNoteWithIcon(Resources.warning16, strings.GoogleForm_Warning, 466, 60);
            AddBottomButtons(538, strings.YandexForm_Test);
            FinishForm();
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            // When the account is authorized, the same button disconnects it. UpdateStatus runs
            // only if DisconnectAccount returns true, so a cancelled disconnect leaves the labels
            // unchanged.
            if (IsAuthorized())
            {
                string text = string.IsNullOrEmpty(_params.Login)
                        ? strings.GoogleForm_DisconnectConfirmNoLogin
                        : string.Format(strings.GoogleForm_DisconnectConfirm, _params.Login);
                if (DisconnectAccount(text, strings.RemoteRevoke_PlaceGoogle, needAppCredentials: true))
                    UpdateStatus();
                return;
            }
            // Sign-in is refused before the dialog opens. RequestDeviceCode checks the same flag
            // and throws, so this test gives the user a message instead of that exception.
            if (!ScriptManagerServerCore.GoogleOAuthApp.IsConfigured)
            {
                RadMessageBox.Show(this, strings.GoogleAuth_NotConfigured, strings.WarningWord, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return;
            }
            using (var form = new DeviceCodeAuthForm(new GoogleOAuthClient()))
            {
                // A cancelled dialog, or one that finished without tokens, returns here and leaves
                // _params untouched.
                if (form.ShowDialog(this) != DialogResult.OK || form.Tokens == null)
                    return;
                _params.AccessToken = form.Tokens.AccessToken;
                _params.RefreshToken = form.Tokens.RefreshToken;
                // ExpiresIn is counted in seconds from the local clock. For example, 3599 sets an
                // expiry just under an hour ahead, while zero or a negative value stores
                // DateTime.MinValue.
                _params.TokenExpires = form.Tokens.ExpiresIn > 0 ? DateTime.Now.AddSeconds(form.Tokens.ExpiresIn) : DateTime.MinValue;
                _params.NeedReauthorize = false;
            }
            // Runs the service test with withGetSpace false, whereas OnTest passes true.
            TestOnService(withGetSpace: false);
        }

        protected override void OnTest()
        {
            // Testing needs an access token and no reauthorize flag. Otherwise a warning is shown
            // and no test runs.
            if (!IsAuthorized())
            {
                RadMessageBox.Show(this, strings.GoogleForm_NotAuthorized, strings.WarningWord, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return;
            }
            TestOnService(withGetSpace: true);
        }

        protected override bool ValidateForm()
        {
            // Only the name row is checked, so an account that was never authorized does not fail
            // validation.
            return ValidateName();
        }

        protected override void ReadControls()
        {
            ReadCommonControls();
        }

        protected override void FillControls()
        {
            FillCommonControls();
            UpdateStatus();
        }

        private void UpdateStatus()
        {
            // In the unauthorized case, NeedReauthorize selects the red reauthorize text;
            // otherwise the plain not-connected text is shown. The disk line is blanked in both
            // cases.
            if (!IsAuthorized())
            {
                _lblStatus.Text = _params.NeedReauthorize ? strings.GoogleForm_StatusReauth : strings.YandexForm_StatusNotConnected;
                _lblStatus.ForeColor = _params.NeedReauthorize ? Color.Red : SystemColors.ControlText;
                _btnConnect.Text = strings.YandexForm_Connect;
                _lblDisk.Text = "";
                return;
            }
            _lblStatus.Text = string.IsNullOrEmpty(_params.Login)
                    ? strings.YandexForm_StatusConnectedNoLogin
                    : string.Format(strings.YandexForm_StatusConnected, _params.Login);
            _lblStatus.ForeColor = SystemColors.ControlText;
            _btnConnect.Text = strings.YandexForm_Disconnect;
            // Example: TotalSpace 15 GB and UsedSpace 5 GB show 10 GB free of 15 GB. A TotalSpace
            // of zero with a known login shows only the used space, and with neither the disk is
            // reported as unknown.
            if (_params.TotalSpace > 0)
                _lblDisk.Text = string.Format(strings.GoogleForm_DiskSpace,
                        FormatBytes(_params.TotalSpace - _params.UsedSpace), FormatBytes(_params.TotalSpace));
            else if (!string.IsNullOrEmpty(_params.Login))
                _lblDisk.Text = string.Format(strings.GoogleForm_DiskNoLimit, FormatBytes(_params.UsedSpace));
            else
                _lblDisk.Text = strings.YandexForm_DiskUnknown;
        }

        private bool IsAuthorized()
        {
            // Authorized means a non-empty access token and no reauthorize flag. A refresh token
            // alone does not count.
            return _params != null && !string.IsNullOrEmpty(_params.AccessToken) && !_params.NeedReauthorize;
        }
        #endregion

        #region Поля
        private GoogleDriveConnectionInfo _params;
        private RadLabel _lblStatus;
        private RadButton _btnConnect;
        private RadLabel _lblDisk;
        #endregion
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;
using ScriptManager.Helpers;
using ScriptManager.Properties;
using ScriptManagerServer;
using ScriptManagerServer.Core.ScriptManagerServerCore;
using ScriptManagerServer.Core.Types;
using ScriptManagerServer.Core.Types.Connections;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard.ConnectionForms
{
    /// <summary>
    /// Base of the dialogs that edit a remote storage connection (Yandex Disk, FTP, SFTP, Google
    /// Drive). It holds the connection being edited, builds the rows every such dialog has (name,
    /// encryption, error handling, notes, buttons), tests the connection on the service, saves it
    /// there and disconnects an authorized account. A derived dialog adds its own controls and
    /// reads and fills its own parameters.
    /// </summary>
    public abstract partial class RemoteStorageConnectionFormBase : RadForm
    {
        /// <summary>
        /// Shortest password accepted for encrypting copied backups.
        /// </summary>
        private const int MIN_ENCRYPTION_PASSWORD_LENGTH = 8;

        private const int LABEL_X = 12;
        private const int FIELD_X = 138;

        private readonly ServerInfo _serverInfo;
        private readonly ConnectionType _connectionType;

        private RadTextBox _tbName;
        private RadCheckBox _cbEncrypt;
        private RadTextBox _tbEncryptPassword;
        private RadTextBox _tbEncryptConfirm;
        private RadCheckBox _cbShowPassword;
        private RadSpinEditor _spinRetries;
        private RadRadioButton _rbOnErrorNext;
        private RadRadioButton _rbOnErrorStop;
        private RadButton _btnCancel;

        /// <summary>
        /// The connection being edited; its Connection holds the derived dialog's parameters. After
        /// OK it is the saved connection.
        /// </summary>
        public ConnectionInfo ConnectionInfo { get; private set; }

        /// <summary>
        /// True when the dialog was opened to create a connection rather than edit a stored one.
        /// </summary>
        protected bool IsNewConnection { get; private set; }

        protected RemoteStorageConnectionFormBase(ServerInfo serverInfo, ConnectionInfo connectionInfo, ConnectionType connectionType)
        {
            _serverInfo = serverInfo;
            _connectionType = connectionType;
            IsNewConnection = connectionInfo == null;

            InitializeComponent();

            if (connectionInfo == null)
            {
                connectionInfo = new ConnectionInfo { ConnectionType = connectionType, Connection = CreateParams() };
            }
            else if (!IsExpectedParams(connectionInfo.Connection))
            {
                // Parameters of another kind cannot be edited here, so the dialog starts from defaults.
                connectionInfo.Connection = CreateParams();
            }
            ConnectionInfo = connectionInfo;
        }

        #region For derived dialogs

        /// <summary>
        /// Default parameters for a new connection.
        /// </summary>
        protected abstract BaseConnectionInfo CreateParams();

        protected abstract bool IsExpectedParams(BaseConnectionInfo connection);

        protected abstract string HelpTopic { get; }

        /// <summary>
        /// Checks the dialog's fields before saving; shows what is wrong.
        /// </summary>
        protected abstract bool ValidateForm();

        /// <summary>
        /// Copies the controls into ConnectionInfo.
        /// </summary>
        protected abstract void ReadControls();

        /// <summary>
        /// Copies ConnectionInfo into the controls.
        /// </summary>
        protected abstract void FillControls();

        /// <summary>
        /// Runs when the test button is pressed.
        /// </summary>
        protected abstract void OnTest();

        /// <summary>
        /// Called after the service has returned a changed ConnectionInfo.Connection (test,
        /// disconnect), so the dialog can take the new parameters object.
        /// </summary>
        protected virtual void OnConnectionReturned()
        {
        }

        /// <summary>
        /// Forgets the account authorization held in connection.
        /// </summary>
        protected virtual void ClearAuthorization(BaseConnectionInfo connection)
        {
        }

        /// <summary>
        /// Whether connection holds a login to the storage; dialogs whose account is authorized
        /// separately answer from their tokens.
        /// </summary>
        protected virtual bool HasLogin(BaseConnectionInfo connection)
        {
            return true;
        }

        /// <summary>
        /// Validates, reads the controls and stores the connection on the service; closes the
        /// dialog with OK when stored.
        /// </summary>
        protected virtual void OnSave()
        {
            if (!ValidateForm() || !ValidateEncryption())
            {
                return;
            }
            ReadControls();

            if (!HasLogin(ConnectionInfo.Connection))
            {
                RadMessageBox.Show(this, strings.RemoteSave_LoginNotSaved, strings.WarningWord,
                    MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }

            SmError error;
            if (ConnectionInfo.Id == 0)
            {
                int newId = 0;
                error = Singleton<ServerWrapper>.Instance.Server.AddNewConnection(ConnectionInfo, ref newId);
                if (error == SmError.Success)
                {
                    ConnectionInfo.Id = newId;
                }
            }
            else
            {
                error = Singleton<ServerWrapper>.Instance.Server.UpdateConnectionInfo(ConnectionInfo);
            }

            if (error != SmError.Success)
            {
                RadMessageBox.Show(this, string.Format(strings.YandexForm_SaveError, ErrorMessages.GetMessage(error)),
                    strings.ErrorWord, MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }

            DialogResult = DialogResult.OK;
        }

        #endregion

        #region Building the dialog

        protected void InitForm(string title, Size clientSize)
        {
            SuspendLayout();

            Text = title;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = clientSize;

            Icon appIcon = ConnectionFormsHelper.GetApplicationIcon();
            if (appIcon != null)
                Icon = appIcon;
        }

        protected void AddNameRow(int y)
        {
            Controls.Add(new RadLabel { Text = strings.NameWord, Location = new Point(LABEL_X, y + 3), AutoSize = true });
            _tbName = new RadTextBox { Location = new Point(FIELD_X, y), Size = new Size(ClientSize.Width - FIELD_X - 12, 24) };
            Controls.Add(_tbName);
        }

        protected void AddEncryptionGroup(int y)
        {
            var group = new RadGroupBox { Text = strings.YandexForm_Encryption, Location = new Point(LABEL_X, y), Size = new Size(556, 150) };
            Controls.Add(group);

            _cbEncrypt = new RadCheckBox { Text = strings.YandexForm_EncryptFiles, Location = new Point(12, 24), AutoSize = true };
            _cbEncrypt.ToggleStateChanged += delegate { UpdateEncryptionControls(); };
            group.Controls.Add(_cbEncrypt);

            group.Controls.Add(new RadLabel { Text = strings.YandexForm_EncryptPassword, Location = new Point(12, 52), AutoSize = true });
            _tbEncryptPassword = new RadTextBox { Location = new Point(FIELD_X + 62, 49), Size = new Size(200, 24), PasswordChar = '*' };
            group.Controls.Add(_tbEncryptPassword);

            group.Controls.Add(new RadLabel { Text = strings.YandexForm_EncryptConfirm, Location = new Point(12, 80), AutoSize = true });
            _tbEncryptConfirm = new RadTextBox { Location = new Point(FIELD_X + 62, 77), Size = new Size(200, 24), PasswordChar = '*' };
            group.Controls.Add(_tbEncryptConfirm);

            _cbShowPassword = new RadCheckBox { Text = strings.YandexForm_ShowPassword, Location = new Point(410, 51), AutoSize = true };
            _cbShowPassword.ToggleStateChanged += delegate
            {
                char passwordChar = _cbShowPassword.Checked ? '\0' : '*';
                _tbEncryptPassword.PasswordChar = _tbEncryptConfirm.PasswordChar = passwordChar;
            };
            group.Controls.Add(_cbShowPassword);

            group.Controls.Add(new RadLabel
            {
                Text = strings.YandexForm_EncryptWarning,
                Location = new Point(12, 104),
                Size = new Size(532, 22),
                AutoSize = false,
            });

            group.Controls.Add(ConnectionFormsHelper.CreateLink(strings.YandexForm_DecryptLink, new Point(12, 126),
                delegate { ConnectionFormsHelper.RunDecryptTool(this); }));

            UpdateEncryptionControls();
        }

        protected void AddErrorsGroup(int y)
        {
            var group = new RadGroupBox { Text = strings.YandexForm_Errors, Location = new Point(LABEL_X, y), Size = new Size(556, 100) };
            Controls.Add(group);

            group.Controls.Add(new RadLabel { Text = strings.YandexForm_Retries, Location = new Point(12, 26), AutoSize = true });
            _spinRetries = new RadSpinEditor { Location = new Point(FIELD_X + 62, 23), Size = new Size(66, 24), Minimum = 0, Maximum = 10, Value = 1 };
            group.Controls.Add(_spinRetries);

            group.Controls.Add(new RadLabel { Text = strings.YandexForm_OnError, Location = new Point(12, 56), AutoSize = true });
            _rbOnErrorNext = new RadRadioButton { Text = strings.YandexForm_OnErrorNext, Location = new Point(FIELD_X + 62, 54), AutoSize = true, IsChecked = true };
            group.Controls.Add(_rbOnErrorNext);
            _rbOnErrorStop = new RadRadioButton { Text = strings.YandexForm_OnErrorStop, Location = new Point(380, 54), AutoSize = true };
            group.Controls.Add(_rbOnErrorStop);
        }

        protected void AddNoteWithIcon(Image icon, string text, int y, int height)
        {
            Controls.Add(new PictureBox { Image = icon, SizeMode = PictureBoxSizeMode.AutoSize, Location = new Point(LABEL_X, y) });
            Controls.Add(new RadLabel
            {
                Text = text,
                Location = new Point(LABEL_X + 24, y),
                Size = new Size(ClientSize.Width - LABEL_X - 24 - 12, height),
                AutoSize = false,
            });
        }

        protected void AddBottomButtons(int y, string testText)
        {
            var btnTest = new RadButton { Text = testText, Location = new Point(LABEL_X, y), Size = new Size(150, 26) };
            btnTest.Click += delegate { OnTest(); };
            Controls.Add(btnTest);

            var btnHelp = new RadButton { Text = strings.HelpWord, Location = new Point(LABEL_X + 156, y), Size = new Size(90, 26) };
            btnHelp.Click += delegate { SelnorenShowHelp.Instance.ShowHelp(HelpTopic); };
            Controls.Add(btnHelp);

            int right = ClientSize.Width - 12;
            _btnCancel = new RadButton { Text = strings.CancelWord, Location = new Point(right - 90, y), Size = new Size(90, 26), DialogResult = DialogResult.Cancel };
            Controls.Add(_btnCancel);

            var btnSave = new RadButton { Text = strings.SaveWord, Location = new Point(right - 90 - 6 - 90, y), Size = new Size(90, 26) };
            btnSave.Click += delegate { OnSave(); };
            Controls.Add(btnSave);
        }

        protected void FinishForm()
        {
            CancelButton = _btnCancel;
            ConnectionFormsHelper.FinishBuild(this);
        }

        private void UpdateEncryptionControls()
        {
            _tbEncryptPassword.Enabled = _tbEncryptConfirm.Enabled = _cbShowPassword.Enabled = _cbEncrypt.Checked;
        }

        #endregion

        #region Common fields

        protected bool ValidateName()
        {
            if (_tbName.Text.Trim().Length == 0)
            {
                RadMessageBox.Show(this, strings.YandexForm_NameEmpty, strings.WarningWord,
                    MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return false;
            }
            return true;
        }

        protected bool ValidateEncryption()
        {
            if (!_cbEncrypt.Checked)
            {
                return true;
            }
            if (_tbEncryptPassword.Text.Length < MIN_ENCRYPTION_PASSWORD_LENGTH)
            {
                RadMessageBox.Show(this, string.Format(strings.YandexForm_EncryptPasswordShort, MIN_ENCRYPTION_PASSWORD_LENGTH),
                    strings.WarningWord, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return false;
            }
            if (_tbEncryptPassword.Text != _tbEncryptConfirm.Text)
            {
                RadMessageBox.Show(this, strings.YandexForm_EncryptPasswordMismatch, strings.WarningWord,
                    MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return false;
            }
            return true;
        }

        protected void ReadCommonControls()
        {
            ConnectionInfo.Name = _tbName.Text.Trim();
            ConnectionInfo.ConnectionType = _connectionType;

            var storage = (RemoteStorageConnectionInfo)ConnectionInfo.Connection;
            storage.EncryptFiles = _cbEncrypt.Checked;
            storage.EncryptionPassword = _cbEncrypt.Checked ? _tbEncryptPassword.Text : null;
            storage.RetryCount = (int)_spinRetries.Value;
            storage.StopOnError = _rbOnErrorStop.IsChecked;
        }

        protected void FillCommonControls()
        {
            _tbName.Text = ConnectionInfo.Name ?? "";

            var storage = (RemoteStorageConnectionInfo)ConnectionInfo.Connection;
            _cbEncrypt.Checked = storage.EncryptFiles;
            _tbEncryptPassword.Text = _tbEncryptConfirm.Text = storage.EncryptionPassword ?? "";
            int retries = storage.RetryCount;
            _spinRetries.Value = Math.Max((int)_spinRetries.Minimum, Math.Min((int)_spinRetries.Maximum, retries));
            _rbOnErrorStop.IsChecked = storage.StopOnError;
            _rbOnErrorNext.IsChecked = !storage.StopOnError;
            UpdateEncryptionControls();
        }

        #endregion

        #region Service calls

        /// <summary>
        /// Tests the connection as the controls describe it on the service. The service may return
        /// changed parameters (account login, free space, host key), which are shown. An error is
        /// always shown; success only with withGetSpace. Returns the answer of the message shown,
        /// or None when none was shown.
        /// </summary>
        protected DialogResult TestOnService(bool withGetSpace)
        {
            ReadControls();

            string message;
            SmError error;
            ConnectionInfo connectionInfo = ConnectionInfo;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                error = Singleton<ServerWrapper>.Instance.Server.TestRemoteStorageConnection(ref connectionInfo, out message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            TakeReturnedConnection(connectionInfo);
            FillControls();

            if (error != SmError.Success)
            {
                return RadMessageBox.Show(this, string.IsNullOrEmpty(message) ? ErrorMessages.GetMessage(error) : message,
                    strings.ErrorWord, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            if (withGetSpace)
            {
                return RadMessageBox.Show(this, message, strings.InfoWord, MessageBoxButtons.OK, RadMessageIcon.Info);
            }
            return DialogResult.None;
        }

        /// <summary>
        /// After the user confirms confirmMessage, revokes the account's access on the storage and
        /// forgets it in the connection. When revoking fails the user may retry, forget the account
        /// here only, or keep it. place names where the access can be revoked by hand.
        /// needAppCredentials marks storages whose revoking needs this application's OAuth
        /// credentials. Returns true when the account was forgotten.
        /// </summary>
        protected bool DisconnectAccount(string confirmMessage, string place, bool needAppCredentials)
        {
            if (RadMessageBox.Show(this, confirmMessage, strings.WarningWord, MessageBoxButtons.YesNo,
                    RadMessageIcon.Question) != DialogResult.Yes)
            {
                return false;
            }

            // Without the application's credentials the access cannot be revoked from here.
            bool localOnly = needAppCredentials && !GoogleOAuthApp.IsConfigured;
            while (true)
            {
                RemoteStorageRevokeResult result;
                string detail;
                SmError error = Disconnect(localOnly, out result, out detail);

                if (error == SmError.Success)
                {
                    if (result == RemoteStorageRevokeResult.NotRevocable || localOnly)
                    {
                        RadMessageBox.Show(this, string.Format(strings.RemoteDisconnect_NotRevocable, place),
                            strings.InfoWord, MessageBoxButtons.OK, RadMessageIcon.Info);
                    }
                    else if (result == RemoteStorageRevokeResult.Skipped)
                    {
                        RadMessageBox.Show(this, string.Format(strings.RemoteDisconnect_Skipped, place),
                            strings.InfoWord, MessageBoxButtons.OK, RadMessageIcon.Info);
                    }
                    return true;
                }

                string failedMessage = string.Format(strings.RemoteDisconnect_Failed, detail, place) + "\n\n" +
                    strings.RemoteDisconnect_FailedHint;
                string url = place != null && place.StartsWith("http", StringComparison.OrdinalIgnoreCase) ? place : null;
                DisconnectFailedForm.Choice choice = DisconnectFailedForm.Ask(this, failedMessage, url);
                if (choice == DisconnectFailedForm.Choice.Cancel)
                {
                    return false;
                }
                localOnly = choice == DisconnectFailedForm.Choice.LocalOnly;
            }
        }

        /// <summary>
        /// Revokes the authorization a new, unsaved connection got, without asking or reporting;
        /// used when its dialog is closed without saving.
        /// </summary>
        protected void RevokeNewConnectionQuietly()
        {
            try
            {
                RemoteStorageRevokeResult result;
                string detail;
                Disconnect(false, out result, out detail);
            }
            catch (Exception)
            {
            }
        }

        private SmError Disconnect(bool localOnly, out RemoteStorageRevokeResult result, out string detail)
        {
            ConnectionInfo connectionInfo = ConnectionInfo;
            SmError error = Singleton<ServerWrapper>.Instance.Server.DisconnectRemoteStorage(connectionInfo: ref connectionInfo,
                result: out result, detail: out detail, localOnly: localOnly);

            TakeReturnedConnection(connectionInfo);
            if (error == SmError.Success)
            {
                ClearAuthorization(ConnectionInfo.Connection);
            }
            return error;
        }

        /// <summary>
        /// Keeps the ConnectionInfo object callers hold and takes only the returned parameters.
        /// </summary>
        private void TakeReturnedConnection(ConnectionInfo returned)
        {
            if (returned != null && returned != ConnectionInfo && IsExpectedParams(returned.Connection))
            {
                ConnectionInfo.Connection = returned.Connection;
            }
            OnConnectionReturned();
        }

        protected static string FormatBytes(long bytes)
        {
            return SMUtils.GetBytesAsString(bytes);
        }

        #endregion

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                SelnorenShowHelp.Instance.ShowHelp(HelpTopic);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}

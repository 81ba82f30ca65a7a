/*
 * Builds and runs the SFTP connection dialog in the maintenance-policy wizard, on top of a shared
 * remote-storage form base. The constructor caches the connection parameters, lays out the
 * controls and then fills them from those parameters. ReadControls and FillControls move values
 * between the controls and the cached SftpConnectionInfo in both directions. A single text box
 * holds either the account password or the key passphrase, depending on the selected
 * authentication mode. The host key fingerprint is cleared whenever host or port is edited by the
 * user. An empty fingerprint forces a server-side test before saving.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ScriptManager.Properties;
using ScriptManagerServer.Core.Types;
using ScriptManagerServer.Core.Types.Connections;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard.ConnectionForms
{
    /// <summary>
    /// Форма SFTP-подключения. ConnectionInfo.Connection — SftpConnectionInfo. Проверка
    /// подключения выполняется на сервере (TestOnService).
    /// </summary>
    public class SftpConnectionForm : RemoteStorageConnectionFormBase
    {
        /// <summary>
        /// Used when new parameters are created, as the spin editor's initial value and as the
        /// fallback when a stored port is out of range.
        /// </summary>
        private const int DEFAULT_PORT = 22;

        /// <summary>
        /// Cached cast of ConnectionInfo.Connection; ReadControls writes into this object and
        /// FillControls reads from it, so it must always refer to the current connection instance.
        /// </summary>
        private SftpConnectionInfo _params;            // параметры подключения (через ConnectionInfo.Connection)

        private RadTextBox _tbHost;
        private RadSpinEditor _spinPort;
        private RadTextBox _tbUser;
        private RadRadioButton _rbPassword;             // аутентификация по паролю
        private RadRadioButton _rbKey;                  // по ключу-файлу (с возможной passphrase)
        private RadLabel _lblPassword;                  // подпись поля «Пароль»/«Ключ от» (меняется по режиму)
        private RadTextBox _tbPassword;                 // пароль учётки ИЛИ passphrase ключа
        private RadTextBox _tbKeyFile;
        private RadButton _btnKeyFile;
        private RadTextBox _tbFingerprint;              // только чтение
        private RadButton _btnRefreshFingerprint;
        private RadTextBox _tbFolder;
        /// <summary>
        /// True only while FillControls runs, so programmatic edits to host and port do not wipe a
        /// stored fingerprint.
        /// </summary>
        private bool _filling;                          // подавляет каскадный сброс отпечатка при заполнении полей

        public SftpConnectionForm(ServerInfo serverInfo, ConnectionInfo connectionInfo)
            : base(serverInfo, connectionInfo, ConnectionType.Sftp)
        {
            // Must run before BuildForm and FillControls, because FillControls dereferences
            // _params.
            _params = (SftpConnectionInfo)ConnectionInfo.Connection;

            BuildForm();
            FillControls();
        }

        #region override

        protected override BaseConnectionInfo CreateParams()
        {
            // Fresh parameters start with one retry and port 22; host, user and fingerprint are
            // left for the user to supply.
            return new SftpConnectionInfo { RetryCount = 1, Port = DEFAULT_PORT };
        }

        protected override bool IsExpectedParams(BaseConnectionInfo connection)
        {
            return connection is SftpConnectionInfo;
        }

        protected override string HelpTopic
        {
            get { return SelnorenShowHelp.SFTP_CONNECTION_FORM; }
        }

        protected override void OnConnectionReturned()
        {
            // Re-caches the parameters after the base replaces ConnectionInfo.Connection; without
            // this, ReadControls would keep writing into the previous object.
            _params = (SftpConnectionInfo)ConnectionInfo.Connection;
        }

        #endregion

        private void BuildForm()
        {
            InitForm(strings.SftpForm_Title, new Size(580, 682));

            // Имя (из базового)
            AddNameRow(11);

            // ---- Сервер ------------------------------------------------------
            RadGroupBox grServer = new RadGroupBox { Text = strings.FtpForm_Server, Location = new Point(12, 46), Size = new Size(556, 262) };
            Controls.Add(grServer);

            RadLabel l1 = new RadLabel { Text = strings.FtpForm_Host, Location = new Point(12, 26), AutoSize = true };
            grServer.Controls.Add(l1);
            _tbHost = new RadTextBox { Location = new Point(138, 23), Size = new Size(280, 24) };
            // Host edits clear the fingerprint through hostOrPort_Changed.
            _tbHost.TextChanged += hostOrPort_Changed;
            grServer.Controls.Add(_tbHost);

            RadLabel l2 = new RadLabel { Text = strings.FtpForm_Port, Location = new Point(430, 26), AutoSize = true };
            grServer.Controls.Add(l2);
            // The range 1–65535 matches the clamp in FillControls.
            _spinPort = new RadSpinEditor { Location = new Point(478, 23), Size = new Size(66, 24), Minimum = 1, Maximum = 65535, Value = DEFAULT_PORT };
            // Port changes share the host handler, so either edit resets the fingerprint.
            _spinPort.ValueChanged += hostOrPort_Changed;
            grServer.Controls.Add(_spinPort);

            RadLabel l3 = new RadLabel { Text = strings.FtpForm_User, Location = new Point(12, 54), AutoSize = true };
            grServer.Controls.Add(l3);
            _tbUser = new RadTextBox { Location = new Point(138, 51), Size = new Size(280, 24) };
            grServer.Controls.Add(_tbUser);

            // аутентификация: пароль учётки либо ключ-файл (+ passphrase)
            RadLabel lAuth = new RadLabel { Text = strings.SftpForm_Auth, Location = new Point(12, 82), AutoSize = true };
            grServer.Controls.Add(lAuth);
            // Password mode is checked by default; FillControls overrides this from the stored
            // UseKeyFile flag.
            _rbPassword = new RadRadioButton { Text = strings.SftpForm_AuthPassword, Location = new Point(138, 80), AutoSize = true, IsChecked = true };
            _rbPassword.ToggleStateChanged += rbAuth_ToggleStateChanged;
            grServer.Controls.Add(_rbPassword);
            _rbKey = new RadRadioButton { Text = strings.SftpForm_AuthKey, Location = new Point(230, 80), AutoSize = true };
            // Both radio buttons use one handler, which rereads _rbKey.IsChecked rather than
            // relying on the sender.
            _rbKey.ToggleStateChanged += rbAuth_ToggleStateChanged;
            grServer.Controls.Add(_rbKey);

            RadLabel lKeyFile = new RadLabel { Text = strings.SftpForm_KeyFile, Location = new Point(12, 110), AutoSize = true };
            grServer.Controls.Add(lKeyFile);
            _tbKeyFile = new RadTextBox { Location = new Point(138, 107), Size = new Size(370, 24) };
            grServer.Controls.Add(_tbKeyFile);
            _btnKeyFile = new RadButton { Text = "...", Location = new Point(514, 106), Size = new Size(30, 26) };
            _btnKeyFile.Click += btnKeyFile_Click;
            grServer.Controls.Add(_btnKeyFile);

            _lblPassword = new RadLabel { Text = strings.FtpForm_Password, Location = new Point(12, 138), AutoSize = true };
            grServer.Controls.Add(_lblPassword);
            // This masked box serves both modes; ReadControls routes its text to Password or
            // KeyPassphrase by the selected mode.
            _tbPassword = new RadTextBox { Location = new Point(138, 135), Size = new Size(280, 24), PasswordChar = '*' };
            grServer.Controls.Add(_tbPassword);

            RadLabel lFpt = new RadLabel { Text = strings.SftpForm_Fingerprint, Location = new Point(12, 166), AutoSize = true };
            grServer.Controls.Add(lFpt);
            // Read-only, so the fingerprint changes only through FillControls, a reset on host or
            // port edits, the refresh button, or whatever the base sets during a test.
            _tbFingerprint = new RadTextBox
            {
                Location = new Point(138, 163),
                Size = new Size(300, 24),
                ReadOnly = true,
                NullText = strings.SftpForm_FingerprintEmpty
            };
            grServer.Controls.Add(_tbFingerprint);
            _btnRefreshFingerprint = new RadButton { Text = strings.SftpForm_FingerprintRefresh, Location = new Point(444, 162), Size = new Size(100, 26) };
            _btnRefreshFingerprint.Click += btnRefreshFingerprint_Click;
            grServer.Controls.Add(_btnRefreshFingerprint);

            RadLabel l4 = new RadLabel { Text = strings.SftpForm_Folder, Location = new Point(12, 194), AutoSize = true };
            grServer.Controls.Add(l4);
            _tbFolder = new RadTextBox { Location = new Point(138, 191), Size = new Size(406, 24) };
            grServer.Controls.Add(_tbFolder);

            RadLabel lNote = new RadLabel
            {
                Text = strings.SftpForm_FolderNote,
                Location = new Point(12, 218),
                Size = new Size(532, 38),
                AutoSize = false
            };
            grServer.Controls.Add(lNote);

            // ---- Шифрование ----------------------------------------------------
            AddEncryptionGroup(318);

            // ---- Обработка ошибок ---------------------------------------------
            AddErrorsGroup(478);

            // ---- Предупреждение перед кнопками ---------------------------------
            AddNoteWithIcon(Resources.warning16, strings.SftpForm_Warning, 588, 44);

            // ---- Кнопки --------------------------------------------------------
            AddBottomButtons(642, strings.YandexForm_Test);

            // Called after all groups are added, so it sees the complete control set.
            FinishForm();
        }

        /// <summary>Переключение между аутентификацией паролем и ключом: активна одна группа полей и меняется
        /// подпись поля-пароля (пароль учётки ↔ passphrase ключа).</summary>
        private void rbAuth_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            UpdateAuthControls();
        }

        private void UpdateAuthControls()
        {
            // The password box stays enabled in both modes; only the key-file controls follow the
            // mode, and the label switches between password and passphrase.
            bool key = _rbKey.IsChecked;
            _tbKeyFile.Enabled = key;
            _btnKeyFile.Enabled = key;
            _lblPassword.Text = key ? strings.SftpForm_KeyPassphrase : strings.FtpForm_Password;
        }

        private void hostOrPort_Changed(object sender, EventArgs e)
        {
            // Хост или порт изменились — ранее полученный отпечаток больше не относится к
            // подключению; сбрасываем его, чтобы при следующем сохранении/тесте он был получен
            // заново. Заполнение полей отпечаток не сбрасывает.
            if (!_filling)
            {
                // Runs for both TextChanged and ValueChanged. An empty fingerprint then makes
                // OnSave run a test before saving.
                _tbFingerprint.Text = "";
            }
        }

        private void btnKeyFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Title = strings.SftpForm_KeyFileDialog;
                // CheckFileExists is false, so the dialog also accepts a path that does not exist
                // yet.
                dlg.Filter = "*.*|*.*";
                dlg.CheckFileExists = false;
                string cur = _tbKeyFile.Text.Trim();
                if (cur.Length > 0)
                {
                    try
                    {
                        // For example, "C:\keys\id_rsa" opens in "C:\keys" with "id_rsa"
                        // preselected. Path methods throw ArgumentException on invalid path
                        // characters, and that case is caught below.
                        dlg.InitialDirectory = Path.GetDirectoryName(cur);
                        dlg.FileName = Path.GetFileName(cur);
                    }
                    catch (ArgumentException)
                    {
                        // некорректное имя файла — диалог откроется без начального выбора
                    }
                }
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // Only OK overwrites the text box; cancelling keeps the previous path.
                    _tbKeyFile.Text = dlg.FileName;
                }
            }
        }

        /// <summary>Сбросить отпечаток и сразу проверить подключение.</summary>
        private void btnRefreshFingerprint_Click(object sender, EventArgs e)
        {
            // Cleared before validation. If OnTest returns early on a validation error, the
            // fingerprint stays empty and the next save triggers a test.
            _tbFingerprint.Text = "";
            OnTest();
        }

        protected override void OnTest()
        {
            // Checks only host, user and key file; the name and encryption settings are not
            // required for a test.
            if (!ValidateServerFields())
            {
                return;
            }
            // The test is called with true here and with false from OnSave. Its result is ignored
            // here.
            TestOnService(true);
        }

        protected override void OnSave()
        {
            // Name, server fields and encryption must all pass before any test or save happens.
            if (!ValidateForm() || !ValidateEncryption())
            {
                return;
            }
            // ключ хоста ещё не получен — сначала проверяем подключение на сервере
            if (_tbFingerprint.Text.Trim().Length == 0 && TestOnService(false) != DialogResult.None)
            {
                return;
            }
            base.OnSave();
        }

        #region валидация

        protected override bool ValidateForm()
        {
            // Short-circuits, so at most one warning box is shown, for the first failing check.
            return ValidateName() && ValidateServerFields();
        }

        private bool ValidateServerFields()
        {
            if (_tbHost.Text.Trim().Length == 0)
            {
                RadMessageBox.Show(this, strings.FtpForm_HostEmpty, strings.WarningWord,
                    MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return false;
            }
            if (_tbUser.Text.Trim().Length == 0)
            {
                RadMessageBox.Show(this, strings.FtpForm_UserEmpty, strings.WarningWord,
                    MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return false;
            }
            // A key file is required only in key mode; the passphrase may be empty.
            if (_rbKey.IsChecked && _tbKeyFile.Text.Trim().Length == 0)
            {
                RadMessageBox.Show(this, strings.SftpForm_KeyFileEmpty, strings.WarningWord,
                    MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return false;
            }
            return true;
        }

        #endregion

        #region чтение / заполнение

        protected override void ReadControls()
        {
            // Common fields are read first, then the SFTP-specific ones.
            ReadCommonControls();

            _params.Host = _tbHost.Text.Trim();
            _params.Port = (int)_spinPort.Value;
            _params.User = _tbUser.Text.Trim();
            bool useKey = _rbKey.IsChecked;
            _params.UseKeyFile = useKey;
            // The shared box feeds exactly one secret. For example, key mode with "abc" typed
            // stores KeyPassphrase "abc" and Password "". The text is not trimmed, so spaces in a
            // secret are kept.
            _params.Password = useKey ? "" : _tbPassword.Text;
            // Stored in either mode, so a key path entered earlier survives a switch to password
            // mode.
            _params.KeyFile = _tbKeyFile.Text.Trim();
            _params.KeyPassphrase = useKey ? _tbPassword.Text : "";
            _params.HostKeyFingerprint = _tbFingerprint.Text.Trim();
            _params.RootFolder = _tbFolder.Text.Trim();
        }

        protected override void FillControls()
        {
            FillCommonControls();

            // Set after FillCommonControls, so it guards only the SFTP controls below.
            _filling = true;
            try
            {
                _tbHost.Text = _params.Host ?? "";
                int port = _params.Port;
                // For example, a stored Port of 0 or 70000 is shown as 22, keeping the value
                // inside the spin editor's range.
                if (port < 1 || port > 65535)
                {
                    port = DEFAULT_PORT;
                }
                _spinPort.Value = port;
                _tbUser.Text = _params.User ?? "";
                // Both buttons are set explicitly, so the state is correct whether the stored flag
                // is true or false.
                _rbKey.IsChecked = _params.UseKeyFile;
                _rbPassword.IsChecked = !_params.UseKeyFile;
                _tbKeyFile.Text = _params.KeyFile ?? "";
                // Shows the secret that matches the stored mode; null becomes an empty string.
                _tbPassword.Text = (_params.UseKeyFile ? _params.KeyPassphrase : _params.Password) ?? "";
                _tbFingerprint.Text = _params.HostKeyFingerprint ?? "";
                _tbFolder.Text = _params.RootFolder ?? "";
                // Called explicitly because the mode has just been set while _filling is true, so
                // the key-file controls and the label match the loaded mode.
                UpdateAuthControls();
            }
            finally
            {
                // Reset in finally, so an exception during filling cannot leave fingerprint
                // clearing switched off.
                _filling = false;
            }
        }

        #endregion
    }
}

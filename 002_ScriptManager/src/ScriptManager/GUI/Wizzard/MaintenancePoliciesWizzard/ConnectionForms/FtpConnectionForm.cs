/*
 * Builds and runs the dialog that edits an FTP or FTPS connection. The constructor takes the
 * FtpConnectionInfo from ConnectionInfo.Connection, creates the controls and fills them from it.
 * ReadControls later writes them back, and OnConnectionReturned re-binds _params to whatever
 * object the connection now holds. The three TLS radio buttons map onto two booleans, UseTls and
 * ImplicitTls, and implicit wins when both are set. A shared _filling flag lets the TLS toggle
 * handler tell filling by code from user clicks, so only user clicks move the port between 21 and
 * 990.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using ScriptManager.Properties;
using ScriptManagerServer.Core;
using ScriptManagerServer.Core.Types;
using ScriptManagerServer.Core.Types.Connections;

namespace ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard.ConnectionForms
{
    /// <summary>
    /// Диалог параметров FTP/FTPS-подключения. Режим секретности TLS выбирается
    /// явно: без шифрования, внеполосный FTPS (AUTH TLS) или неявный FTPS (TLS с
    /// первого байта, порт 990).
    /// </summary>
    public class FtpConnectionForm : RemoteStorageConnectionFormBase
    {
        // Порт FTP по умолчанию, используется и при сбросе в обычный FTP.
        private const int DEFAULT_PORT = 21;

        // Порт неявного FTPS по умолчанию.
        private const int IMPLICIT_TLS_PORT = 990;

        /// <summary>
        /// Параметры подключения, редактируются формой
        /// </summary>
        private FtpConnectionInfo _params;

        private RadTextBox _tbHost;
        private RadSpinEditor _spinPort;
        private RadTextBox _tbUser;
        private RadTextBox _tbPassword;

        // Радиокнопки подрежима TLS
        private RadRadioButton _rbTlsNone;
        private RadRadioButton _rbTlsExplicit;
        private RadRadioButton _rbTlsImplicit;

        // Флаги, неприменимые в чистом FTP (acceptAny, ccc)
        private RadCheckBox _cbAnyCert;
        private RadCheckBox _cbClearData;

        // Флаг заполнения контролов формы
        private bool _filling;

        /// <summary>
        /// Пассивный режим данных
        /// </summary>
        private RadCheckBox _cbPassive;

        /// <summary>
        /// Папка на сервере для хранения файлов, пусто = корень
        /// </summary>
        private RadTextBox _tbFolder;

        /// <summary>
        /// Создает форму для редактирования параметров FTP-подключения
        /// </summary>
        public FtpConnectionForm(ServerInfo serverInfo, ConnectionInfo connectionInfo)
            : base(serverInfo, connectionInfo, ConnectionType.Ftp)
        {
            // Any other connection type in ConnectionInfo.Connection makes this cast throw
            // InvalidCastException.
            _params = (FtpConnectionInfo)ConnectionInfo.Connection;

            // BuildForm must run first: FillControls writes into the controls that BuildForm
            // creates, and those fields are null until then.
            BuildForm();
            FillControls();
        }

        /// <inheritdoc />
        protected override BaseConnectionInfo CreateParams()
        {
            // Defaults for a new connection are one retry, port 21 and passive mode. They match
            // the spinner's initial Value and the Passive box that BuildForm checks.
            return new FtpConnectionInfo
            {
                RetryCount = 1,
                Port = DEFAULT_PORT,
                Passive = true,
            };
        }

        /// <inheritdoc />
        protected override bool IsExpectedParams(BaseConnectionInfo connection)
        {
            return connection is FtpConnectionInfo;
        }

        /// <inheritdoc />
        protected override string HelpTopic
        {
            get { return SelnorenShowHelp.FTP_CONNECTION_FORM; }
        }

        /// <inheritdoc />
        protected override void OnConnectionReturned()
        {
            // Re-reads the object so that later ReadControls and FillControls calls use the one
            // now held in ConnectionInfo.Connection, not an older reference.
            _params = (FtpConnectionInfo)ConnectionInfo.Connection;
        }

        /// <summary>
        /// Строит контролы формы
        /// </summary>
        private void BuildForm()
        {
            // All positions are absolute pixels. The y arguments of the later Add… calls (332,
            // 492, 602, 658) stack the sections below the server group, which spans y 46 to 322.
            InitForm(strings.FtpForm_Title, new Size(580, 698));

            AddNameRow(11);

            // Группа Сервер
            var groupServer = new RadGroupBox
            {
                Text = strings.FtpForm_Server,
                Location = new Point(12, 46),
                Size = new Size(556, 276),
            };
            this.Controls.Add(groupServer);

            groupServer.Controls.Add(new RadLabel
            {
                Text = strings.FtpForm_Host,
                Location = new Point(12, 26),
                AutoSize = true,
            });
            _tbHost = new RadTextBox
            {
                Location = new Point(138, 23),
                Size = new Size(280, 24),
            };
            groupServer.Controls.Add(_tbHost);

            groupServer.Controls.Add(new RadLabel
            {
                Text = strings.FtpForm_Port,
                Location = new Point(430, 26),
                AutoSize = true,
            });
            // The bounds 1..65535 are the valid TCP port range. FillControls replaces any stored
            // port outside it before assigning Value.
            _spinPort = new RadSpinEditor
            {
                Location = new Point(478, 23),
                Size = new Size(66, 24),
                Minimum = 1,
                Maximum = 65535,
                Value = DEFAULT_PORT,
            };
            groupServer.Controls.Add(_spinPort);

            groupServer.Controls.Add(new RadLabel
            {
                Text = strings.FtpForm_User,
                Location = new Point(12, 54),
                AutoSize = true,
            });
            _tbUser = new RadTextBox
            {
                Location = new Point(138, 51),
                Size = new Size(280, 24),
            };
            groupServer.Controls.Add(_tbUser);

            groupServer.Controls.Add(new RadLabel
            {
                Text = strings.FtpForm_Password,
                Location = new Point(12, 82),
                AutoSize = true,
            });
            _tbPassword = new RadTextBox
            {
                Location = new Point(138, 79),
                Size = new Size(280, 24),
                PasswordChar = '*',
            };
            groupServer.Controls.Add(_tbPassword);

            // Подрежим TLS
            groupServer.Controls.Add(new RadLabel
            {
                Text = strings.FtpForm_Tls,
                Location = new Point(12, 110),
                AutoSize = true,
            });
            // None starts checked so the group already has a selection before FillControls runs.
            // All three buttons share one handler.
            _rbTlsNone = new RadRadioButton
            {
                Text = strings.FtpForm_TlsNone,
                Location = new Point(190, 108),
                AutoSize = true,
                IsChecked = true,
            };
            _rbTlsNone.ToggleStateChanged += rbTls_ToggleStateChanged;
            groupServer.Controls.Add(_rbTlsNone);

            _rbTlsExplicit = new RadRadioButton
            {
                Text = strings.FtpForm_TlsExplicit,
                Location = new Point(250, 108),
                AutoSize = true,
            };
            _rbTlsExplicit.ToggleStateChanged += rbTls_ToggleStateChanged;
            groupServer.Controls.Add(_rbTlsExplicit);

            _rbTlsImplicit = new RadRadioButton
            {
                Text = strings.FtpForm_TlsImplicit,
                Location = new Point(390, 108),
                AutoSize = true,
            };
            _rbTlsImplicit.ToggleStateChanged += rbTls_ToggleStateChanged;
            groupServer.Controls.Add(_rbTlsImplicit);

            // These two boxes keep their Checked state while disabled. ReadControls therefore
            // stores false for both whenever None is selected, whatever the boxes show.
            _cbAnyCert = new RadCheckBox
            {
                Text = strings.FtpForm_AcceptAnyCert,
                Location = new Point(138, 132),
                AutoSize = true,
            };
            groupServer.Controls.Add(_cbAnyCert);

            _cbClearData = new RadCheckBox
            {
                Text = strings.FtpForm_ClearData,
                Location = new Point(138, 156),
                AutoSize = true,
            };
            groupServer.Controls.Add(_cbClearData);

            // Checked by default to agree with Passive = true in CreateParams.
            _cbPassive = new RadCheckBox
            {
                Text = strings.FtpForm_Passive,
                Location = new Point(138, 180),
                AutoSize = true,
                Checked = true,
            };
            groupServer.Controls.Add(_cbPassive);

            groupServer.Controls.Add(new RadLabel
            {
                Text = strings.FtpForm_Folder,
                Location = new Point(12, 208),
                AutoSize = true,
            });
            _tbFolder = new RadTextBox
            {
                Location = new Point(138, 205),
                Size = new Size(406, 24),
            };
            groupServer.Controls.Add(_tbFolder);

            groupServer.Controls.Add(new RadLabel
            {
                Text = strings.FtpForm_FolderNote,
                Location = new Point(12, 232),
                Size = new Size(532, 38),
                AutoSize = false,
            });

            // Группы настроек и ошибок
            AddEncryptionGroup(332);
            AddErrorsGroup(492);

            // Примечание про регулярный FTP
            AddNoteWithIcon(Properties.Resources.warning16, strings.FtpForm_NoTlsWarning, 602, 44);

            // The test button reuses the YandexForm_Test caption string.
            AddBottomButtons(658, strings.YandexForm_Test);
            FinishForm();
        }

        /// <summary>
        /// Обработчик переключения подрежима TLS. Флаги TLS доступны только при TLS,
        /// а порт сбрасывается в порт по умолчанию для выбранного режима секретности,
        /// если он противоречит режиму (неявный FTPS на порту 21 или регулярный FTP
        /// на порту 990)
        /// </summary>
        private void rbTls_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // The mode is derived from the current state of the buttons, not from sender. Running
            // it for the button turning off or for the one turning on gives the same result.
            bool implicitTls = _rbTlsImplicit.IsChecked;
            bool tls = _rbTlsExplicit.IsChecked || implicitTls;

            // Enabling happens even while _filling is set; only the port adjustment below is
            // skipped then.
            _cbAnyCert.Enabled = tls;
            _cbClearData.Enabled = tls;

            // порт меняется только с портов по умолчанию, иначе пользователь
            // мог бы намеренно ввести нестандартный порт
            if (!_filling)
            {
                int port = (int)_spinPort.Value;

                // Example: with port 21, choosing Implicit sets 990. With 990, choosing Explicit
                // or None sets 21. A custom 2121 is left alone in either direction.
                if (implicitTls && port == DEFAULT_PORT)
                {
                    _spinPort.Value = IMPLICIT_TLS_PORT;
                }
                else if (!implicitTls && port == IMPLICIT_TLS_PORT)
                {
                    _spinPort.Value = DEFAULT_PORT;
                }
            }
        }

        /// <inheritdoc />
        protected override void OnTest()
        {
            // Test checks only host and user, so a connection can be tested before it has a name.
            // ValidateForm adds ValidateName in front of this check.
            if (!ValidateServerFields())
            {
                return;
            }

            TestOnService(true);
        }

        /// <inheritdoc />
        protected override bool ValidateForm()
        {
            // && short-circuits, so at most one warning box appears per attempt, and the name is
            // reported before server fields.
            return ValidateName() && ValidateServerFields();
        }

        /// <summary>
        /// Проверяет заполнение обязательных полей подключения: хост и пользователь
        /// </summary>
        private bool ValidateServerFields()
        {
            // Trim makes a host made only of spaces count as empty. Password and folder are not
            // checked, and the port cannot leave the spinner's range.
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

            return true;
        }

        /// <inheritdoc />
        protected override void ReadControls()
        {
            ReadCommonControls();

            // Host, user and folder are trimmed, but the password is stored exactly as typed,
            // spaces included.
            _params.Host = _tbHost.Text.Trim();
            _params.Port = (int)_spinPort.Value;
            _params.User = _tbUser.Text.Trim();
            _params.Password = _tbPassword.Text;

            // None has no field of its own; it is stored as both flags false. Only one radio can
            // be checked, so this never writes both flags true.
            _params.UseTls = _rbTlsExplicit.IsChecked;
            _params.ImplicitTls = _rbTlsImplicit.IsChecked;

            // The TLS test here ensures a plain-FTP connection never stores AcceptAnyCertificate
            // or ClearDataChannel as true.
            _params.AcceptAnyCertificate = (_rbTlsExplicit.IsChecked || _rbTlsImplicit.IsChecked) &&
                _cbAnyCert.Checked;

            _params.ClearDataChannel = (_rbTlsExplicit.IsChecked || _rbTlsImplicit.IsChecked) &&
                _cbClearData.Checked;

            _params.Passive = _cbPassive.Checked;
            _params.RootFolder = _tbFolder.Text.Trim();
        }

        /// <inheritdoc />
        protected override void FillControls()
        {
            // Common controls are filled first; the FTP-specific ones follow under the _filling
            // guard.
            FillCommonControls();

            // Setting IsChecked below fires rbTls_ToggleStateChanged. Without this flag, loading a
            // stored implicit connection on port 21 would show 990 instead of the stored port.
            _filling = true;

            // The finally block resets _filling even if filling throws, so later user clicks still
            // adjust the port.
            try
            {
                // Null strings are shown as empty text; the same applies to user, password and
                // folder below.
                _tbHost.Text = _params.Host ?? "";

                int port = _params.Port;

                // A port outside 1..65535 (for example 0) is replaced by 990 for implicit FTPS or
                // by 21 otherwise, so the spinner always receives a value it accepts.
                if (port < 1 || port > 65535)
                {
                    port = _params.ImplicitTls ? IMPLICIT_TLS_PORT : DEFAULT_PORT;
                }

                _spinPort.Value = port;
                _tbUser.Text = _params.User ?? "";
                _tbPassword.Text = _params.Password ?? "";

                // Флаг неявного FTPS приоритетнее внеполосного
                bool implicitTls = _params.ImplicitTls;
                // Example: stored UseTls = true and ImplicitTls = true shows Implicit. The next
                // ReadControls then writes UseTls = false, ImplicitTls = true.
                bool explicitTls = _params.UseTls && !implicitTls;

                _rbTlsImplicit.IsChecked = implicitTls;
                _rbTlsExplicit.IsChecked = explicitTls;
                // None is checked only when neither TLS flag applies, so exactly one of the three
                // buttons ends up checked.
                _rbTlsNone.IsChecked = !implicitTls && !explicitTls;

                _cbAnyCert.Checked = _params.AcceptAnyCertificate;
                // The enabled state is computed from the same flags the handler would use, so the
                // boxes match the selected mode after filling.
                _cbAnyCert.Enabled = implicitTls || explicitTls;

                _cbClearData.Checked = _params.ClearDataChannel;
                _cbClearData.Enabled = implicitTls || explicitTls;

                _cbPassive.Checked = _params.Passive;
                _tbFolder.Text = _params.RootFolder ?? "";
            }
            finally
            {
                // Cleared here so that only user clicks from now on can move the port.
                _filling = false;
            }
        }
    }
}

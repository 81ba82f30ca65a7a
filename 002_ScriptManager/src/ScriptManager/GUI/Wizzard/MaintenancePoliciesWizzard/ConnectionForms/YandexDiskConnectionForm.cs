/*
 * Edits a Yandex Disk connection whose only typed fields are the common ones handled by the base
 * form. The account itself is attached by a device-code sign-in. The connect button either runs
 * DeviceCodeAuthForm with a YandexOAuthClient and writes the returned tokens into _params, then
 * tests on the service, or calls DisconnectAccount to detach the account. UpdateStatus renders the
 * status, the button caption and the disk space from _params. If an unsaved new connection is
 * closed without OK and already holds tokens, they are revoked.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using ScriptManager.Properties;
using ScriptManagerServer.Core.Types;
using ScriptManagerServer.Core.Types.Connections;

namespace ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard.ConnectionForms
{
    /// <summary>
    /// Диалог параметров подключения к Яндекс.Диску. Вход в аккаунт выполняется
    /// по коду устройства, полученные токены хранятся в самом подключении
    /// </summary>
    public class YandexDiskConnectionForm : RemoteStorageConnectionFormBase
    {
        /// <summary>
        /// Параметры подключения, редактируются формой
        /// </summary>
        private YandexDiskConnectionInfo _params;

        /// <summary>
        /// Статус подключения аккаунта
        /// </summary>
        private RadLabel _lblStatus;

        /// <summary>
        /// Кнопка подключения или отключения аккаунта
        /// </summary>
        private RadButton _btnConnect;

        /// <summary>
        /// Данные о диске аккаунта
        /// </summary>
        private RadLabel _lblDisk;

        /// <summary>
        /// Создание диалога параметров подключения к Яндекс.Диску
        /// </summary>
        /// <param name="serverInfo">Параметры сервера</param>
        /// <param name="connectionInfo">Подключение, которое надо отредактировать</param>
        public YandexDiskConnectionForm(ServerInfo serverInfo, ConnectionInfo connectionInfo)
            : base(serverInfo, connectionInfo, ConnectionType.YandexDisk)
        {
            // Any other connection type here makes this cast throw InvalidCastException.
            _params = (YandexDiskConnectionInfo)ConnectionInfo.Connection;

            // BuildForm creates the labels and the button that FillControls, through UpdateStatus,
            // writes into, so it must run first.
            BuildForm();
            FillControls();
        }

        /// <inheritdoc />
        protected override BaseConnectionInfo CreateParams()
        {
            // No tokens are set, so a new connection starts as not connected and IsAuthorized
            // returns false.
            return new YandexDiskConnectionInfo
            {
                RetryCount = 1,
            };
        }

        /// <inheritdoc />
        protected override bool IsExpectedParams(BaseConnectionInfo connection)
        {
            return connection is YandexDiskConnectionInfo;
        }

        /// <inheritdoc />
        protected override string HelpTopic
        {
            get { return SelnorenShowHelp.YANDEX_CONNECTION_FORM; }
        }

        /// <inheritdoc />
        protected override void OnConnectionReturned()
        {
            // Keeps _params on the object now held in ConnectionInfo.Connection. The connect
            // button, UpdateStatus and OnFormClosed all read and write through it.
            _params = (YandexDiskConnectionInfo)ConnectionInfo.Connection;
        }

        /// <summary>
        /// Стирает данные авторизации из подключения
        /// </summary>
        protected override void ClearAuthorization(BaseConnectionInfo connection)
        {
            // A connection of another type gives null here, and the method then changes nothing.
            var params1 = connection as YandexDiskConnectionInfo;

            if (params1 == null)
            {
                return;
            }

            // Every token and account field is reset, including NeedReauthorize. Afterwards
            // IsAuthorized and HasLogin both return false, and UpdateStatus shows the plain
            // not-connected text, not the reauthorization warning.
            params1.AccessToken = null;
            params1.RefreshToken = null;
            params1.TokenExpires = DateTime.MinValue;
            params1.NeedReauthorize = false;
            params1.Login = null;
            params1.TotalSpace = 0;
            params1.UsedSpace = 0;
        }

        /// <summary>
        /// Проверяет, есть ли в подключении аккаунт
        /// </summary>
        protected override bool HasLogin(BaseConnectionInfo connection)
        {
            var params1 = connection as YandexDiskConnectionInfo;

            // This is looser than IsAuthorized: a refresh token alone counts, and NeedReauthorize
            // is ignored.
            return params1 != null &&
                   (!string.IsNullOrEmpty(params1.AccessToken) ||
                    !string.IsNullOrEmpty(params1.RefreshToken));
        }

        /// <inheritdoc />
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // если новое подключение не сохранено, выданные ему токены
            // отзываются
            if (DialogResult != DialogResult.OK && IsNewConnection && _params != null)
            {
                // This uses the same token test as HasLogin, so a refresh token alone is enough to
                // trigger revocation.
                if (!string.IsNullOrEmpty(_params.AccessToken) || !string.IsNullOrEmpty(_params.RefreshToken))
                {
                    RevokeNewConnectionQuietly();
                }
            }

            // The base handler runs after any revocation attempt.
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Строит контролы формы
        /// </summary>
        private void BuildForm()
        {
            InitForm(strings.YandexForm_Title, new System.Drawing.Size(580, 578));

            AddNameRow(11);

            // Группа Аккаунт
            var groupAccount = new RadGroupBox
            {
                Text = strings.YandexForm_Account,
                Location = new System.Drawing.Point(12, 46),
                Size = new System.Drawing.Size(556, 140),
            };
            this.Controls.Add(groupAccount);

            groupAccount.Controls.Add(new RadLabel
            {
                Text = strings.YandexForm_Status,
                Location = new System.Drawing.Point(12, 26),
                AutoSize = true,
            });
            // Left empty here; UpdateStatus fills it when FillControls runs.
            _lblStatus = new RadLabel
            {
                Text = "",
                Location = new System.Drawing.Point(138, 26),
                Size = new System.Drawing.Size(280, 20),
                AutoSize = false,
            };
            groupAccount.Controls.Add(_lblStatus);

            _btnConnect = new RadButton
            {
                Text = strings.YandexForm_Connect,
                Location = new System.Drawing.Point(424, 22),
                Size = new System.Drawing.Size(120, 26),
            };
            // One handler serves both connect and disconnect; UpdateStatus switches the caption to
            // match.
            _btnConnect.Click += btnConnect_Click;
            groupAccount.Controls.Add(_btnConnect);

            groupAccount.Controls.Add(new RadLabel
            {
                Text = strings.YandexForm_Disk,
                Location = new System.Drawing.Point(12, 54),
                AutoSize = true,
            });
            _lblDisk = new RadLabel
            {
                Text = "",
                Location = new System.Drawing.Point(138, 54),
                Size = new System.Drawing.Size(406, 20),
                AutoSize = false,
            };
            groupAccount.Controls.Add(_lblDisk);

            groupAccount.Controls.Add(new RadLabel
            {
                Text = strings.YandexForm_Folder,
                Location = new System.Drawing.Point(12, 82),
                AutoSize = true,
            });
            // Shows fixed text only. ReadControls reads nothing back from this box, so the folder
            // cannot be changed here.
            groupAccount.Controls.Add(new RadTextBox
            {
                Location = new System.Drawing.Point(138, 79),
                Size = new System.Drawing.Size(406, 24),
                ReadOnly = true,
                Text = strings.YandexForm_FolderValue,
            });

            groupAccount.Controls.Add(new RadLabel
            {
                Text = strings.YandexForm_FolderNote,
                Location = new System.Drawing.Point(12, 108),
                Size = new System.Drawing.Size(532, 30),
                AutoSize = false,
            });

            // Группы настроек и ошибок
            AddEncryptionGroup(196);
            AddErrorsGroup(356);

            // Примечание про запросы
            AddNoteWithIcon(Properties.Resources.warning16, strings.YandexForm_Warning, 466, 60);

            AddBottomButtons(538, strings.YandexForm_Test);
            FinishForm();
        }

        /// <summary>
        /// Обработчик кнопки подключения или отключения аккаунта
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            // The action follows IsAuthorized, the same test UpdateStatus uses to choose the
            // caption, so the button does what its text says.
            if (IsAuthorized())
            {
                string message = string.IsNullOrEmpty(_params.Login)
                    ? strings.YandexForm_DisconnectConfirmNoLogin
                    : string.Format(strings.YandexForm_DisconnectConfirm, _params.Login);

                // The display is refreshed only when DisconnectAccount returns true. Otherwise the
                // status stays as it was.
                if (DisconnectAccount(message, strings.RemoteRevoke_PlaceYandex, false))
                {
                    UpdateStatus();
                }

                return;
            }

            // подключение идет через диалог входа по коду устройства
            using (DeviceCodeAuthForm formAuth = new DeviceCodeAuthForm(new YandexOAuthClient()))
            {
                // Any result other than OK, or OK without Tokens, leaves _params untouched. The
                // using block disposes the dialog in every case.
                if (formAuth.ShowDialog(this) != DialogResult.OK || formAuth.Tokens == null)
                {
                    return;
                }

                _params.AccessToken = formAuth.Tokens.AccessToken;
                _params.RefreshToken = formAuth.Tokens.RefreshToken;
                // Example: ExpiresIn = 3600 gives local time now plus one hour. Zero or a negative
                // value stores DateTime.MinValue.
                _params.TokenExpires = formAuth.Tokens.ExpiresIn > 0
                    ? DateTime.Now.AddSeconds(formAuth.Tokens.ExpiresIn)
                    : DateTime.MinValue;
                // Cleared so that IsAuthorized becomes true with the new access token, even if the
                // connection was waiting for reauthorization.
                _params.NeedReauthorize = false;
            }

            // проверка идет сразу на сервис с выданными токенами, чтобы заполнить
            // данные аккаунта
            TestOnService(false);
        }

        /// <inheritdoc />
        protected override void OnTest()
        {
            // Testing needs an access token and no pending reauthorization. Otherwise a warning is
            // shown and nothing is sent.
            if (!IsAuthorized())
            {
                RadMessageBox.Show(this, strings.YandexForm_NotAuthorized, strings.WarningWord,
                    MessageBoxButtons.OK, RadMessageIcon.Exclamation);

                return;
            }

            // проверка выполняется на сервисе
            TestOnService(true);
        }

        /// <inheritdoc />
        protected override bool ValidateForm()
        {
            // Only the name is checked, so a connection without a signed-in account still passes
            // ValidateForm.
            return ValidateName();
        }

        /// <inheritdoc />
        protected override void ReadControls()
        {
            // Tokens and account data are written straight into _params by btnConnect_Click, so
            // only the common controls remain to read.
            ReadCommonControls();
        }

        /// <inheritdoc />
        protected override void FillControls()
        {
            FillCommonControls();

            UpdateStatus();
        }

        /// <summary>
        /// Обновляет статус подключения аккаунта и данные о диске
        /// </summary>
        private void UpdateStatus()
        {
            // Not authorized covers both a missing access token and a pending reauthorization.
            // Only the latter is shown in red with the reauthorization text.
            if (!IsAuthorized())
            {
                _lblStatus.Text = _params.NeedReauthorize
                    ? strings.YandexForm_StatusReauth
                    : strings.YandexForm_StatusNotConnected;
                _lblStatus.ForeColor = _params.NeedReauthorize ? System.Drawing.Color.Red : System.Drawing.SystemColors.ControlText;

                _btnConnect.Text = strings.YandexForm_Connect;

                _lblDisk.Text = "";

                return;
            }

            _lblStatus.Text = string.IsNullOrEmpty(_params.Login)
                ? strings.YandexForm_StatusConnectedNoLogin
                : string.Format(strings.YandexForm_StatusConnected, _params.Login);
            _lblStatus.ForeColor = System.Drawing.SystemColors.ControlText;

            _btnConnect.Text = strings.YandexForm_Disconnect;

            // Free space is total minus used. Example: total 10 GB and used 3 GB shows 7 GB free
            // of 10 GB. A TotalSpace of 0, as after ClearAuthorization, shows the unknown text.
            _lblDisk.Text = _params.TotalSpace > 0
                ? string.Format(strings.YandexForm_DiskSpace,
                    FormatBytes(_params.TotalSpace - _params.UsedSpace), FormatBytes(_params.TotalSpace))
                : strings.YandexForm_DiskUnknown;
        }

        /// <summary>
        /// Проверяет, выполнен ли вход в аккаунт
        /// </summary>
        private bool IsAuthorized()
        {
            // A refresh token without an access token does not count as signed in here.
            return _params != null && !string.IsNullOrEmpty(_params.AccessToken) && !_params.NeedReauthorize;
        }
    }
}

/*
 * Implements the settings dialog: it loads a SettingsInfo from the server when the form loads,
 * spreads it over the General, Update, Other and Connections pages, and on OK writes the edited
 * values and three schedules back. Settings fields and the three ScheduleInfo fields are working
 * copies. Checkboxes, schedule dialogs and the SMTP wizard change them in memory, and they reach
 * the server only in btnApply_Click. Connections work differently: adding, editing and deleting go
 * to the server at once and then rebind the list from _bindingList. Every page initializer and
 * most handlers dereference _settingsInfo, so they rely on OptionsForm_Load having succeeded
 * first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ScriptManager.Helpers;
using ScriptManager.Properties;
using ScriptManager.Schedule;
using ScriptManager.GUI.Wizzard;
using ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard.ConnectionForms;
using ScriptManagerServer;
using ScriptManagerServer.Core.Types;
using ScriptManagerServer.Core.Types.Connections;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI.Options
{
    public partial class OptionsForm : RadForm
    {
        #region Предопределенные константы

        /// <summary>
        /// Titles shown in comboLanguage. FormLangsArray adds them in the same order as _languages,
        /// so a combo index is also an index into _languages.
        /// </summary>
        public const string ENGLISH_LANGUAGE = "English";
        public const string RUSSIAN_LANGUAGE = "Русский";

        #endregion

        #region Строки / данные формы

        /// <summary>
        /// Data source of listConnections. FormBindingList rebuilds it from the server, add and
        /// delete change it in place, and RefreshList rebinds it. GetFreshConnections falls back to
        /// it when the server list cannot be read.
        /// </summary>
        private List<BindingConnectionInfoElement> _bindingList;
        /// <summary>
        /// Settings loaded in OptionsForm_Load. It is null when loading failed, which
        /// OptionsForm_FormClosed uses to skip the change broadcast. Handlers write into it
        /// directly, and btnApply_Click sends it with UpdateSettings.
        /// </summary>
        private SettingsInfo _settingsInfo;
        
        /// <summary>
        /// Gate read by switchEnableNotifications_StateChanged. SetAllOtherGeneralSettings clears
        /// it while it sets the switch from code, so loading values does not open the SMTP wizard.
        /// </summary>
        private bool ShowWizardOnChangeSmtpSettings;
        /// <summary>
        /// Filled by FormLangsArray. _initialLanguageCode keeps the language in use at load, so
        /// btnApply_Click can tell whether the user picked a different one.
        /// </summary>
        private LanguageInfo[] _languages;
        private LanguageCode _initialLanguageCode;

        /// <summary>
        /// Working copies of the schedules. The disks and databases schedules come from
        /// LoadSchedules. The update-check schedule is fetched lazily by
        /// SetUpdateNotificationCheckbox. All three are sent with ReplaceSchedule only on OK.
        /// </summary>
        ScheduleInfo _disksMonSchedule = null;
        ScheduleInfo _dbMonSchedule = null;
        ScheduleInfo _checkUpdateScheduleInfo = null;
        #endregion
        #region Конструкторы / инициализация формы

        /// <summary>
        /// Selecting pageGeneral again makes the dialog always open on the General page.
        /// </summary>
        public OptionsForm()
        {
            InitializeComponent();
            optionsView.SelectedPage = pageGeneral;
        }

        /// <summary>
        /// Builds the connections list, then adds a decrypt link at run time. The link sits at the
        /// left edge, level with linkAddNewConnection, and BringToFront puts it on top of the
        /// page's z-order.
        /// </summary>
        void InitConnectionsPage()
        {
            InitConnectionsList();
            FillConnectionsList();

            var linkDecrypt = new LinkLabel
            {
                Text = strings.Connections_DecryptLink,
                AutoSize = true,
                Location = new Point(4, linkAddNewConnection.Top)
            };
            linkDecrypt.LinkClicked += (s, e) => ConnectionFormsHelper.RunDecryptTool(this);
            pageConnections.Controls.Add(linkDecrypt);
            linkDecrypt.BringToFront();
        }

        #region Настройка списка подключений

        /// <summary>
        /// Items may differ in height but not in width, spaced 10 pixels apart, with no border
        /// drawn around the list element.
        /// </summary>
        void InitConnectionsList()
        {
            listConnections.AllowArbitraryItemHeight = true;
            listConnections.AllowArbitraryItemWidth = false;
            listConnections.ItemSpacing = 10;
            listConnections.ListViewElement.DrawBorder = false;            
        }

        /// <summary>
        /// Reloads the whole list from the server and discards local changes to _bindingList. It
        /// runs at load and after a delete that failed once remote access had been revoked.
        /// </summary>
        void FillConnectionsList()
        {
            FormBindingList();
            RefreshList();
        }

        /// <summary>
        /// Each item gets the form's callback, so the Edit and Delete actions on an item come back
        /// into OnConnectionChangeDelegate.
        /// </summary>
        private void listConnections_VisualItemCreating(object sender, ListViewVisualItemCreatingEventArgs e)
        {
            e.VisualItem = new ConnectionInfoCustomVisualItem(OnConnectionChangeDelegate);
        }

        private void listConnections_VisualItemFormatting(object sender, ListViewVisualItemEventArgs e)
        {
            
        }

        #endregion
        #region Обработка операций редактирования\добавления\удаления подключений

        /// <summary>
        /// Edit goes to AddOrEditConnection. Delete asks for confirmation, calls the server under a
        /// wait cursor, and then either removes the entry locally and reports the revoke outcome,
        /// or explains why the server refused.
        /// </summary>
        void OnConnectionChangeDelegate(ConnectionInfoCustomVisualItem.ConnectionOperation connectionOperation, ConnectionInfo connectionInfo)
        {
            if (connectionOperation == ConnectionInfoCustomVisualItem.ConnectionOperation.Edit)
            {
                AddOrEditConnection(connectionInfo);
            }
            else if (connectionOperation == ConnectionInfoCustomVisualItem.ConnectionOperation.Delete)
            {
                string question = string.Format(strings.SettingsForm_DeleteConnection, connectionInfo.Name);
                string googleAccount;
                // The Google note goes in front of the question only when deleting would revoke
                // that account. An empty login picks the text variant that names no account.
                if (WillRevokeGoogleAccount(connectionInfo, out googleAccount))
                {
                    string note = googleAccount.Length == 0
                        ? strings.SettingsForm_DeleteGoogleConnectionNoteNoLogin
                        : string.Format(strings.SettingsForm_DeleteGoogleConnectionNote, googleAccount);
                    question = note + System.Environment.NewLine + System.Environment.NewLine + question;
                }
                DialogResult deleteConfirmation = RadMessageBox.Show(this, question, strings.WarningWord,
                                                                     MessageBoxButtons.YesNo);
                if (deleteConfirmation == DialogResult.Yes)
                {
                    string[] usedTasks;
                    MaintenancePolicyServerNameInfo[] usedMaintenancePolicies;
                    RemoteStorageRevokeResult revokeResult;
                    // The finally block restores the cursor even if the server call throws; the
                    // exception still leaves this method.
                    Cursor = Cursors.WaitCursor;
                    SmError smError;
                    try
                    {
                        smError = Singleton<ServerWrapper>.Instance.Server
                                                          .DeleteConnectionInfo(out usedTasks,
                                                                                out usedMaintenancePolicies,
                                                                                out revokeResult, connectionInfo.Id);
                    }
                    finally
                    {
                        Cursor = Cursors.Default;
                    }

                    if (smError == SmError.Success)
                    {
                        // Removal is by Id, so every local entry carrying that Id goes, and the
                        // list is rebound without another server round trip.
                        _bindingList.RemoveAll(x => x.ConnectionId == connectionInfo.Id);
                        RefreshList();
                        ShowRevokeAfterDelete(connectionInfo, revokeResult);
                    }
                    else
                    {
                        // && binds tighter than ||, so this is true when either array is non-null
                        // and non-empty.
                        bool hasBlockingItems = usedTasks != null && usedTasks.Length > 0
                                                || usedMaintenancePolicies != null && usedMaintenancePolicies.Length > 0;
                        string errorMessage;
                        if (hasBlockingItems)
                        {
                            errorMessage = FormErrorMesssage(connectionInfo.Name, usedTasks, usedMaintenancePolicies);
                        }
                        else if (revokeResult == RemoteStorageRevokeResult.Revoked
                                 || revokeResult == RemoteStorageRevokeResult.AlreadyInvalid
                                 || revokeResult == RemoteStorageRevokeResult.NotRevocable)
                        {
                            // No task or policy blocked the delete, yet remote access was already
                            // revoked, invalid or not revocable. The list is reloaded from the
                            // server so it shows what the server now holds.
                            errorMessage = string.Format(strings.RemoteDelete_ErrorAfterRevoke, connectionInfo.Name);
                            FillConnectionsList();
                        }
                        else
                        {
                            errorMessage = string.Format(strings.RemoteDelete_Error, connectionInfo.Name);
                        }
                        // One message covers all three failure kinds; only its text differs.
                        RadMessageBox.Show(this, errorMessage, strings.WarningWord, MessageBoxButtons.OK);
                    }
                }
            }
        }

        /// <summary>
        /// A null ConnectionInfo tells AddOrEditConnection to create a new connection.
        /// </summary>
        private void linkAddNewConnection_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AddOrEditConnection(null);
        }

        /// <summary>
        /// With null, a created connection is appended to _bindingList, and a cancelled creation
        /// (null result) changes nothing. With an existing connection, the list is rebound after
        /// the edit dialog whatever its result; no item is added.
        /// </summary>
        private void AddOrEditConnection(ConnectionInfo connectionInfo)
        {
            if (connectionInfo == null)
            {
                ConnectionInfo newConnection = ConnectionFormsHelper.CreateNew(this, null);
                if (newConnection != null)
                {
                    BindingConnectionInfoElement newBindingItem = new BindingConnectionInfoElement(newConnection);
                    _bindingList.Add(newBindingItem);
                    RefreshList();
                }
            }
            else
            {
                ConnectionFormsHelper.Edit(this, null, connectionInfo);
                RefreshList();
            }
        }

        /// <summary>
        /// Starts from a new list each call. A null or empty array from the server leaves it empty.
        /// </summary>
        private void FormBindingList()
        {
            _bindingList = new List<BindingConnectionInfoElement>();
            ConnectionInfo[] connectionInfos;
            Singleton<ServerWrapper>.Instance.Server.GetConnectionsList(out connectionInfos);
            if (connectionInfos != null && connectionInfos.Length > 0)
            {
                foreach (var connectionInfo in connectionInfos)
                {
                    var bindingItem = new BindingConnectionInfoElement(connectionInfo);
                    _bindingList.Add(bindingItem);
                }
            }
        }

        /// <summary>
        /// Clearing DataSource first makes the control drop its binding, so assigning the same List
        /// instance again rebuilds the items from its current contents.
        /// </summary>
        private void RefreshList()
        {
            listConnections.DataSource = null;
            listConnections.DataSource = _bindingList;
        }

        /// <summary>
        /// Returns true only for a Google Drive connection whose freshest copy holds a token, and
        /// only when no other Google connection with tokens uses the same login. An empty login on
        /// either side also counts as shared. Example: deleting A (login "one") while B has login
        /// "two" with tokens gives true and account "one". If B's login is "ONE", the
        /// case-insensitive match gives false.
        /// </summary>
        private bool WillRevokeGoogleAccount(ConnectionInfo connectionInfo, out string account)
        {
            account = "";
            if (!(connectionInfo.Connection is GoogleDriveConnectionInfo))
                return false;

            var connections = GetFreshConnections();
            // Prefers the server's current copy with the same Id, so token fields reflect the
            // latest state. It falls back to the passed object when that Id is not found.
            var fresh = connections.FirstOrDefault(x => x != null && x.Id == connectionInfo.Id)
                        ?? connectionInfo;
            var google = fresh.Connection as GoogleDriveConnectionInfo;
            if (google == null || !HasGoogleTokens(google))
                return false;

            account = google.Login ?? "";
            foreach (var other in connections)
            {
                var otherGoogle = other != null ? other.Connection as GoogleDriveConnectionInfo : null;
                if (otherGoogle == null || other.Id == connectionInfo.Id || !HasGoogleTokens(otherGoogle))
                    continue;
                if (account.Length == 0 || string.IsNullOrEmpty(otherGoogle.Login)
                    || string.Equals(account, otherGoogle.Login, StringComparison.OrdinalIgnoreCase))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Either an access token or a refresh token is enough.
        /// </summary>
        private static bool HasGoogleTokens(GoogleDriveConnectionInfo google)
        {
            return !string.IsNullOrEmpty(google.AccessToken) || !string.IsNullOrEmpty(google.RefreshToken);
        }

        /// <summary>
        /// Returns the server's list when the call succeeds with a non-null array. On any error
        /// code, null array or exception, it returns the connections currently bound to the form.
        /// Entries may be null, which callers skip.
        /// </summary>
        private List<ConnectionInfo> GetFreshConnections()
        {
            try
            {
                ConnectionInfo[] infos;
                if (Singleton<ServerWrapper>.Instance.Server.GetConnectionsList(out infos) == SmError.Success
                    && infos != null)
                {
                    return new List<ConnectionInfo>(infos);
                }
            }
            catch (Exception)
            {
            }
            return _bindingList.Select(x => x.ConnectionInfo).ToList();
        }

        /// <summary>
        /// Only Google Drive and Yandex Disk connections get a message. Revoked shows nothing, and
        /// AlreadyInvalid shows something only for Google. Skipped and AlreadyInvalid use the
        /// form's title with an info icon; Failed and NotRevocable use the warning title and icon.
        /// </summary>
        private void ShowRevokeAfterDelete(ConnectionInfo connectionInfo, RemoteStorageRevokeResult revokeResult)
        {
            bool isGoogle = connectionInfo.Connection is GoogleDriveConnectionInfo;
            bool isYandex = connectionInfo.Connection is YandexDiskConnectionInfo;
            if (!isGoogle && !isYandex)
                return;

            string diskName = isGoogle ? strings.RemoteRevoke_PlaceGoogle : strings.RemoteRevoke_PlaceYandex;
            string message;
            bool warning = true;
            switch (revokeResult)
            {
                case RemoteStorageRevokeResult.Failed:
                    message = string.Format(strings.RemoteDelete_RevokeFailed, diskName);
                    break;
                case RemoteStorageRevokeResult.NotRevocable:
                    message = string.Format(strings.RemoteDelete_NotRevocable, diskName);
                    break;
                case RemoteStorageRevokeResult.Skipped:
                    message = isGoogle ? strings.RemoteDelete_RevokeSkipped : strings.RemoteDelete_RevokeSkippedYandex;
                    warning = false;
                    break;
                case RemoteStorageRevokeResult.AlreadyInvalid:
                    if (!isGoogle)
                        return;
                    message = string.Format(strings.RemoteRevoke_AlreadyInvalidGoogle, diskName);
                    warning = false;
                    break;
                case RemoteStorageRevokeResult.Revoked:
                default:
                    return;
            }

            RadMessageBox.Show(this, message, warning ? strings.WarningWord : Text, MessageBoxButtons.OK,
                warning ? RadMessageIcon.Exclamation : RadMessageIcon.Info);
        }

        /// <summary>
        /// Builds the refusal text line by line. Example: name "Main", tasks {"T1","T2"}, one
        /// policy on server "SRV" named "P" gives the refusal sentence, then "Tasks: T1, T2", then
        /// "(SRV) P" after the localized policies word, separated by CRLF.
        /// </summary>
        private string FormErrorMesssage(string connectionName, string[] usedTasks,
                                         MaintenancePolicyServerNameInfo[] usedPolicies)
        {
            string result = string.Format(strings.ConnectionCannotBeDeleted, connectionName);
            if (usedTasks != null && usedTasks.Length > 0)
            {
                result += "\r\n";
                string taskNames = String.Join(", ", usedTasks);
                result += strings.TasksWord + ": " + taskNames;
            }
            if (usedPolicies != null && usedPolicies.Length > 0)
            {
                result += "\r\n";
                string policies = "";
                foreach (var maintenancePolicy in usedPolicies)
                {
                    string value = string.Format("({0}) {1}", maintenancePolicy.ServerName,
                                                 maintenancePolicy.MaintenancePolicyName);
                    if (policies.Length != 0)
                        policies += ", ";
                    policies += value;
                }
                result += strings.MaintetancePoliciesWord + ": " + policies;
            }
            return result;
        }

        #endregion

        #endregion

        #region Формирование формы

        /// <summary>
        /// On a failed GetSettings it resets _settingsInfo to null, shows the error and closes, and
        /// the return skips the page initializers. The General page must come before the Update
        /// page, because SetUpdateNotificationCheckbox reads the notification switch that the
        /// General page sets.
        /// </summary>
        private void OptionsForm_Load(object sender, EventArgs e)
        {
            _settingsInfo = null;
            var error = Singleton<ServerWrapper>.Instance.Server.GetSettings(out _settingsInfo);
            if (error != SmError.Success)
            {
                _settingsInfo = null;
                RadMessageBox.Show(this, strings.LoadSettingsError, strings.ErrorWord, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                Close();
                return;
            }
            InitGeneralPage();
            InitUpdatePage();
            InitOtherPage();
            InitConnectionsPage();
        }

        /// <summary>
        /// Broadcasts SettingsChanged whenever settings were loaded, including after Cancel, so
        /// listeners reread them from the server.
        /// </summary>
        private void OptionsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if(_settingsInfo != null)
                SelnorenEventsRedirector.Instance.SettingsChanged();
        }

        /// <summary>
        /// Receivers are validated only while notifications are on. If validation fails, nothing is
        /// saved and the form stays open. Otherwise the three schedules are replaced, the settings
        /// object is filled from the controls and sent, and setting DialogResult closes the modal
        /// dialog.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            bool enableNotifications = switchEnableNotifications.ButtonState == ScriptManager.GUI.Custom.SelnorenSwitchButton.State.On;
            bool successRead = true;
            if (enableNotifications)
                successRead = WizardForm.CheckEmails(this, tbEmailReceivers.Text);

            if (successRead)
            {
                Singleton<ServerWrapper>.Instance.Server.ReplaceSchedule(_checkUpdateScheduleInfo);
                Singleton<ServerWrapper>.Instance.Server.ReplaceSchedule(_disksMonSchedule);
                Singleton<ServerWrapper>.Instance.Server.ReplaceSchedule(_dbMonSchedule);
                _settingsInfo.TimeOfLifeServiceLogRecords = (int)spinnerMonthCount.Value;
                _settingsInfo.TimeOfLifeDbSizeRecords = (int)spinnerRemoveDbSizeInMonth.Value;
                _settingsInfo.TimeOfLifeBackupHisoryRecords = (int) spinnerClearBackupHistoryInMonths.Value;
                _settingsInfo.SmtpNotificationEnable = enableNotifications;
                _settingsInfo.EmailNotificationReceivers = tbEmailReceivers.Text.Trim();

                int indexSelectedItem = comboLanguage.SelectedIndex;
                // The combo index selects the entry in _languages. This relies on the combo items
                // having been added from that array in order.
                LanguageCode languageCode = _languages[indexSelectedItem].code;
                _settingsInfo.Language = languageCode;

                Singleton<ServerWrapper>.Instance.Server.UpdateSettings(_settingsInfo);

                // The new language is only stored here; the message tells the user a restart is
                // needed to see it.
                if (_initialLanguageCode != languageCode)
                    RadMessageBox.Show(this, strings.SETINGS_RESTART_APP_TO_APPLY_UI_ANG, strings.WarningWord,
                        MessageBoxButtons.OK, RadMessageIcon.Info);

                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// F1 opens the help page for this form and reports the key as handled; any other key
        /// returns false.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool showHelpResult = false;
            if (keyData == Keys.F1)
            {
                showHelpResult = true;
                SelnorenShowHelp.Instance.ShowHelp(SelnorenShowHelp.SETTINGS_FORM);
            }

            return showHelpResult;
        }

        #endregion

        #region Функции формы

        #region Основные настройки

        /// <summary>
        /// The gate ends up true after SetAllOtherGeneralSettings, so only later user changes to
        /// the switch can open the wizard.
        /// </summary>
        private void InitGeneralPage()
        {
            ShowWizardOnChangeSmtpSettings = true;
            InitLanguages();
            SetAllOtherGeneralSettings();
        }

        /// <summary>
        /// Casting LanguageCode to int to select the combo item assumes English has value 0 and
        /// Russian 1, matching the positions set in FormLangsArray.
        /// </summary>
        private void InitLanguages()
        {
            FormLangsArray();
            _initialLanguageCode = Singleton<ServerWrapper>.Instance.Server.GetGuiLanguage();
            var indexOfCurrentLanguage = (int)_initialLanguageCode;
            comboLanguage.SelectedIndex = indexOfCurrentLanguage;
        }

        /// <summary>
        /// Appends to comboLanguage.Items without clearing, so it is meant to run once per load.
        /// </summary>
        private void FormLangsArray()
        {
            _languages = new LanguageInfo[2];
            _languages[0] = new LanguageInfo() { code = LanguageCode.English, title = ENGLISH_LANGUAGE };
            _languages[1] = new LanguageInfo() { code = LanguageCode.Russian, title = RUSSIAN_LANGUAGE };
            foreach (var lang in _languages)
            {
                comboLanguage.Items.Add(lang.title);
            }
        }

        /// <summary>
        /// Copies _settingsInfo into the controls at load and again after the SMTP wizard returns
        /// OK. It also fills the three retention spinners on the Other page.
        /// </summary>
        private void SetAllOtherGeneralSettings()
        {
            ShowWizardOnChangeSmtpSettings = false; // если изначально отключено - не будем появляться окно с настройками, иначе будет постоянно появляться при установке Off на переключателе
            switchEnableNotifications.ButtonState = _settingsInfo.SmtpNotificationEnable ? ScriptManager.GUI.Custom.SelnorenSwitchButton.State.On : ScriptManager.GUI.Custom.SelnorenSwitchButton.State.Off;
            tbEmailReceivers.Text = _settingsInfo.EmailNotificationReceivers;
            spinnerMonthCount.Value = _settingsInfo.TimeOfLifeServiceLogRecords;
            spinnerRemoveDbSizeInMonth.Value = _settingsInfo.TimeOfLifeDbSizeRecords;
            spinnerClearBackupHistoryInMonths.Value = _settingsInfo.TimeOfLifeBackupHisoryRecords;
            SetLinkSmtpAccountText();
            UpdateSendStatusLabel();
            ShowWizardOnChangeSmtpSettings = true;
        }

        /// <summary>
        /// Created on the first call to UpdateSendStatusLabel and reused afterwards, so refreshing
        /// after the wizard does not add a second label.
        /// </summary>
        private RadLabel _lblSendStatus;

        /// <summary>
        /// Hidden while no send attempt is recorded, meaning the timestamp is DateTime.MinValue.
        /// Otherwise it shows text chosen from the last result code, red unless the code is
        /// NOTIFY_SENT. It is placed 6 pixels under the SMTP link.
        /// </summary>
        private void UpdateSendStatusLabel()
        {
            if (_lblSendStatus == null)
            {
                _lblSendStatus = new RadLabel();
                _lblSendStatus.AutoSize = true;
                _lblSendStatus.TextWrap = true;
                pageGeneral.Controls.Add(_lblSendStatus);
            }

            if (_settingsInfo.LastSendAttemptPoint == DateTime.MinValue)
            {
                _lblSendStatus.Visible = false;
                return;
            }

            // "g" is the general short date and short time pattern of the current culture.
            string stamp = _settingsInfo.LastSendAttemptPoint.ToString("g");
            string text;
            bool isError = true;
            switch (_settingsInfo.LastSendResultCode)
            {
                case LicenceHelper.NOTIFY_SENT:
                    text = string.Format(strings.SettingsForm_SendStatusOk, stamp);
                    isError = false;
                    break;
                case LicenceHelper.NOTIFY_BAD_REQUEST:
                    text = strings.SettingsForm_SendStatusBadRequest;
                    break;
                case LicenceHelper.NOTIFY_BLOCKED:
                    text = strings.SettingsForm_SendStatusBlocked;
                    break;
                // The SMTP error text is shown only for a user-defined SMTP account that recorded
                // one. The system account, or an empty error, gets the generic "unavailable" text.
                default:
                    if (!_settingsInfo.UseSystemSmptAccount && !string.IsNullOrEmpty(_settingsInfo.LastSendErrorText))
                        text = string.Format(strings.SettingsForm_SendStatusSmtpError, stamp, _settingsInfo.LastSendErrorText);
                    else
                        text = string.Format(strings.SettingsForm_SendStatusUnavailable, stamp);
                    break;
            }

            _lblSendStatus.Text = text;
            _lblSendStatus.LabelElement.ToolTipText = _settingsInfo.LastSendErrorText;
            _lblSendStatus.ForeColor = isError ? System.Drawing.Color.Red : System.Drawing.Color.Black;
            _lblSendStatus.Location = new Point(linkSmtpAccount.Left, linkSmtpAccount.Bottom + 6);
            // Width left on the page to the right of the link, minus 16. Example: page width 620
            // and link left 230 give 374. If that is under 200, 460 is used instead. A height of 0
            // in MaximumSize leaves the height unlimited, so wrapped text can grow downward.
            int maxWidth = pageGeneral.ClientSize.Width - linkSmtpAccount.Left - 16;
            if (maxWidth < 200)
                maxWidth = 460;
            _lblSendStatus.MaximumSize = new Size(maxWidth, 0);
            _lblSendStatus.Visible = true;
        }

        /// <summary>
        /// The text only says which SMTP account kind is in use; clicking the link opens the
        /// wizard.
        /// </summary>
        private void SetLinkSmtpAccountText()
        {
            linkSmtpAccount.Text =
                        _settingsInfo.UseSystemSmptAccount
                            ? strings.SettingsForm_SmtpAccountSelnoren
                            : strings.SettingsForm_SmtpAccountUser;
        }

        /// <summary>
        /// Enables the receiver controls to match the new state. Turning On with no receivers,
        /// while the gate is open, runs the SMTP wizard, and cancelling it sets the switch back to
        /// Off. Afterwards the settings flag and the Update page controls follow the switch's final
        /// state, not newState.
        /// </summary>
        private void switchEnableNotifications_StateChanged(ScriptManager.GUI.Custom.SelnorenSwitchButton.State newState)
        {
            linkSmtpAccount.Enabled = labelEmailNotifiersDescr.Enabled = tbEmailReceivers.Enabled =
                                          (newState == ScriptManager.GUI.Custom.SelnorenSwitchButton.State.On);

            // если переключатель из состояния Off переключился в On, и адреса не заполнены - покажем окно с настройками
            if (newState == ScriptManager.GUI.Custom.SelnorenSwitchButton.State.On && tbEmailReceivers.Text.Trim().Length == 0 && ShowWizardOnChangeSmtpSettings)
            {
                // Set before the wizard opens because the wizard receives _settingsInfo itself.
                _settingsInfo.SmtpNotificationEnable = true;
                _settingsInfo.EmailNotificationReceivers = string.Empty;
                if (ShowSettingsForm() == DialogResult.Cancel)
                    switchEnableNotifications.ButtonState = ScriptManager.GUI.Custom.SelnorenSwitchButton.State.Off;
            }
            _settingsInfo.SmtpNotificationEnable = switchEnableNotifications.ButtonState == ScriptManager.GUI.Custom.SelnorenSwitchButton.State.On;
            cbSendNotificationsWhenNewVersion.Enabled = linkEditUpdateSchedule.Enabled = (switchEnableNotifications.ButtonState == ScriptManager.GUI.Custom.SelnorenSwitchButton.State.On);
        }

        private void linkSmtpAccount_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowSettingsForm();
        }

        /// <summary>
        /// Copies the current receivers text into the settings first, so the wizard sees unsaved
        /// edits. On OK the General controls are reloaded from the settings the wizard received.
        /// Returns Cancel unless the wizard returns another result.
        /// </summary>
        DialogResult ShowSettingsForm()
        {
            DialogResult dialogResult = DialogResult.Cancel;
            _settingsInfo.EmailNotificationReceivers = tbEmailReceivers.Text;
            using (var settingsWizard = new WizardForm(SelnorenWizardMode.SmtpSettingsOnly, null, _settingsInfo, false))
            {
                dialogResult = settingsWizard.ShowDialog(this);
                if (dialogResult == DialogResult.OK) SetAllOtherGeneralSettings();
            }
            return dialogResult;
        }

        #endregion

        #region Другие настройки

        /// <summary>
        /// The schedule labels are initialized before LoadSchedules, then both schedules are shown
        /// through their display methods.
        /// </summary>
        private void InitOtherPage()
        {
            lblDbSizeScheduleDescr.Init();
            lblFreeDisksSizeScheduleDescr.Init();
            
            LoadSchedules();

            SetDisksMonScheduleCheckbox();
            ShowDeveloperOptions();
        }

        /// <summary>
        /// Edits the database-size schedule in a modal dialog. On OK the returned schedule replaces
        /// the working copy and is redisplayed; the server sees it only when OK is pressed on this
        /// form.
        /// </summary>
        private void lblDbSizeScheduleDescr_Click(object sender, EventArgs e)
        {
            using (var scheduleEditForm = new ScheduleScenarioMainForm(1, ScheduleObjectType.DatabasesInfoRefresh, true, false, _dbMonSchedule))
            {
                if (scheduleEditForm.ShowDialog() == DialogResult.OK)
                {
                    _dbMonSchedule = scheduleEditForm.ScheduleInfo;
                    ShowDeveloperOptions();
                }
            }
        }

        /// <summary>
        /// The description label and the schedule's Enabled flag both follow the checkbox.
        /// </summary>
        private void cbEnableDbSizeSchedule_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            lblDbSizeScheduleDescr.Enabled = cbEnableDbSizeSchedule.CheckState == CheckState.Checked; ;
            _dbMonSchedule.Enabled = cbEnableDbSizeSchedule.CheckState == CheckState.Checked; ;
        }

        /// <summary>
        /// Shows the database-size schedule (called after loading and after editing it), as
        /// SetDisksMonScheduleCheckbox shows the disks one.
        /// </summary>
        void ShowDeveloperOptions()
        {
            cbEnableDbSizeSchedule.IsChecked = _dbMonSchedule.Enabled;
            lblDbSizeScheduleDescr.Text = _dbMonSchedule.HumanDescription_Loc;
        }

        /// <summary>
        /// Same flow as the database schedule, for the free-disk-space schedule.
        /// </summary>
        private void lblFreeDisksSizeScheduleDescr_Click(object sender, EventArgs e)
        {
            using (var scheduleEditForm = new ScheduleScenarioMainForm(1, ScheduleObjectType.DisksInfoRefresh, true, false, _disksMonSchedule))
            {
                if (scheduleEditForm.ShowDialog() == DialogResult.OK)
                {
                    _disksMonSchedule = scheduleEditForm.ScheduleInfo;
                    SetDisksMonScheduleCheckbox();
                }
            }
        }

        /// <summary>
        /// The red warning is shown only while the check is off. The description label and the
        /// schedule's Enabled flag follow the on state.
        /// </summary>
        private void cbEnableFreeDisksSizeSchedule_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            lblAttensionDisksSizeScheduleDisabled.Visible = (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off);
            lblFreeDisksSizeScheduleDescr.Enabled = (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On);
            _disksMonSchedule.Enabled = (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On);
        }

        /// <summary>
        /// Without a disks schedule, both controls are disabled and left unfilled. Otherwise the
        /// checkbox, the label's enabled state, its text and its tooltip all come from the
        /// schedule.
        /// </summary>
        private void SetDisksMonScheduleCheckbox()
        {
            if (_disksMonSchedule == null)
            {
                cbEnableFreeDisksSizeSchedule.Enabled = false;
                lblFreeDisksSizeScheduleDescr.Enabled = false;
                return;
            }
            cbEnableFreeDisksSizeSchedule.IsChecked = _disksMonSchedule.Enabled;
            lblFreeDisksSizeScheduleDescr.Enabled = _disksMonSchedule.Enabled;
            lblFreeDisksSizeScheduleDescr.Text = _disksMonSchedule.HumanDescription_Loc;
            lblFreeDisksSizeScheduleDescr.LabelElement.ToolTipText = _disksMonSchedule.HumanDescription_Loc;
        }

        /// <summary>
        /// Both schedules are read with id 1 and their object type; the returned error codes are
        /// not examined.
        /// </summary>
        private void LoadSchedules()
        {
            Singleton<ServerWrapper>.Instance.Server.GetScheduleInfo(out _disksMonSchedule, 1, ScheduleObjectType.DisksInfoRefresh);
            Singleton<ServerWrapper>.Instance.Server.GetScheduleInfo(out _dbMonSchedule, 1, ScheduleObjectType.DatabasesInfoRefresh);
        }

        /// <summary>
        /// Runs on the server at once, independent of OK or Cancel, and reports the outcome in a
        /// plain message box.
        /// </summary>
        private void btnRefreshStoredProcedures_Click(object sender, EventArgs e)
        {
            SmError error = Singleton<ServerWrapper>.Instance.Server.CheckStoredProcedures();
            if (error == SmError.Success)
                MessageBox.Show(strings.UpdateStoredProcedures, strings.SuccessWord);
            else
                MessageBox.Show(strings.UpdateStoredProceduresError, strings.ErrorWord);
        }

        /// <summary>
        /// The servers tree is rebuilt after the licences dialog closes, whatever its result.
        /// </summary>
        private void btnRefreshLicences_Click(object sender, EventArgs e)
        {
            using (var settingsForm = new UpdateSelnorenLicencesForm())
            {
                settingsForm.ShowDialog(this);
            }
            SelnorenEventsRedirector.Instance.RebuildServersTree();
        }

        #endregion

        #region Обновление приложения

        /// <summary>
        /// Shows the running build's version and release date, then the two update checkboxes.
        /// </summary>
        private void InitUpdatePage()
        {
            linkEditUpdateSchedule.Init();
            lblCurAppVerInfo.Text = string.Format(strings.SettingsForm_VersionInfo,
                                                    ScriptManagerServer.SelnorenVersion.VERSION,
                                                    ScriptManagerServer.SelnorenVersion.RELEASE_DATE.ToShortDateString());
            SetUpdateNotificationCheckbox();
            SetCheckUpdateAtStartUpCheckbox();
        }

        private void SetCheckUpdateAtStartUpCheckbox()
        {
            cbCheckUpdateAtStartup.IsChecked = _settingsInfo.CheckUpdateWhenAppStarted;
        }

        private void linkCheckUpdate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var checkForUpdateForm = new CheckForUpdateForm(false);
            checkForUpdateForm.ShowDialog(this);
        }

        private void cbSendNotificationsWhenNewVersion_Click(object sender, EventArgs e)
        {
            linkEditUpdateSchedule.Enabled = !cbSendNotificationsWhenNewVersion.IsChecked;
            _checkUpdateScheduleInfo.Enabled = !cbSendNotificationsWhenNewVersion.IsChecked;
        }

        /// <summary>
        /// Writes straight into the settings object; it is saved only by btnApply_Click.
        /// </summary>
        private void cbCheckUpdateAtStartup_CheckStateChanged(object sender, EventArgs e)
        {
            _settingsInfo.CheckUpdateWhenAppStarted = cbCheckUpdateAtStartup.IsChecked;
        }

        /// <summary>
        /// Same edit-and-replace flow as the other schedules, for the update-check schedule.
        /// </summary>
        private void linkEditUpdateSchedule_Click(object sender, EventArgs e)
        {
            using (var scheduleEditForm = new ScheduleScenarioMainForm(1, ScheduleObjectType.UpdateChecker, true, false, _checkUpdateScheduleInfo))
            {
                if (scheduleEditForm.ShowDialog() == DialogResult.OK)
                {
                    _checkUpdateScheduleInfo = scheduleEditForm.ScheduleInfo;
                    SetUpdateNotificationCheckbox();
                }
            }
        }

        /// <summary>
        /// Fetches the update-check schedule only if none is held yet, so an edited copy is not
        /// overwritten. Without a schedule the checkbox is disabled. Otherwise it is enabled only
        /// while notifications are on and checked when the schedule is enabled.
        /// </summary>
        private void SetUpdateNotificationCheckbox()
        {
            if (_checkUpdateScheduleInfo == null)
            {
                Singleton<ServerWrapper>.Instance.Server.GetScheduleInfo(out _checkUpdateScheduleInfo, 
                                                                        1,
                                                                        ScriptManagerServer.ScheduleObjectType.UpdateChecker);
            }
            if (_checkUpdateScheduleInfo == null)
            {
                cbSendNotificationsWhenNewVersion.Enabled = false;
                return;
            }
            cbSendNotificationsWhenNewVersion.Enabled = (switchEnableNotifications.ButtonState == ScriptManager.GUI.Custom.SelnorenSwitchButton.State.On);
            cbSendNotificationsWhenNewVersion.IsChecked = _checkUpdateScheduleInfo.Enabled;
        }

        #endregion

        #endregion
    }
}

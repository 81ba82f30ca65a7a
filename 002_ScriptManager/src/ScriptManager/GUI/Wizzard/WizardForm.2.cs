using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ScriptManagerServer;
using ScriptManagerServer.Core.Types;
using System.Data.SqlClient;
using ScriptManager.GUI.Wizzard.DiskInfoClasses;
using ScriptManager.Helpers;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI.Wizzard
{
    public partial class WizardForm : RadForm
    {
        SelnorenWizardMode _selnorenWizardMode;

        #region Init
        /// <summary>
        /// Always builds a fresh ServerInfo, so a caller's object is never edited in place; a
        /// non-null argument means an existing server, whose name is then locked.
        /// </summary>
        void InitServerInfo(ServerInfo serverInfo) {
            ServerInfo = new ServerInfo();
       
            if (serverInfo != null) {
                tbSqlServerName.Enabled = false;

                // Copies the caller's values into the fresh instance; with a null argument the
                // page starts from an empty ServerInfo.
                SMUtils.CopyProperties(ServerInfo, serverInfo);
            }
        }

        #endregion

        #region MainServerPage

        private void panelServerInfoPage_VisibleChanged(object sender, EventArgs e) {
            if (panelServerInfoPage.Visible) {
                // Fills the controls from ServerInfo each time the page is shown, so values kept
                // from earlier steps reappear.
                UpdateMainServerInfo(false);
                string windowsUser = ScriptManager.Helpers.Singleton<ServerWrapper>.Instance.Server.GetSeriveUsername();
                rbUseWinAuth.Text = String.Format(Properties.strings.Wizard_SqlAuthModeWin, windowsUser);
            }
        }

        private void btnTestSqlConnection_Click(object sender, EventArgs e) {
            if (ValidateMainServerPage()) {
                // The test uses the values typed in the controls, not the ones last saved, so the
                // form has to be read first.
                UpdateMainServerInfo(true);
                var pleaseWaiterForm = new PleaseWaitForm(ServerInfo, PleaseWaitMode.TestSqlConnection);
                pleaseWaiterForm.ShowDialog(this);
            }
        }

        // формируются _serverDisksArray для следующих страниц - бэкапа, политик, статистики
        private void MainServerInfoPage_OnNext(WizardCancelEventArgs e) {
            if (ValidateMainServerPage()) {
                UpdateMainServerInfo(true);
                CheckServerNameChanged();
                // Editing an existing server skips the server query here; its disk list is fetched
                // later, on the second server info page.
                if (_selnorenWizardMode == SelnorenWizardMode.EditServer) return;

                if (_needRequestServerInfo) {

                    PleaseWaitMode mode = PleaseWaitMode.GetServerInfoAndAddExtension;

                    var pleaseWaiterForm = new PleaseWaitForm(ServerInfo, mode, true);
                    pleaseWaiterForm.ShowDialog(this);

                    // Any error keeps the wizard on this page; the code below only chooses which
                    // message to show.
                    e.Cancel = pleaseWaiterForm.ErrorCode != SmError.Success;

                    if (pleaseWaiterForm.ErrorCode != SmError.Success) {
                        // Param set to true marks a failure while installing the server extension;
                        // only then are the error details copied and the dedicated dialog shown.
                        if (pleaseWaiterForm.Param != null && ((Boolean)pleaseWaiterForm.Param == true)) {
                            ServerInfo.LastUpdateSqlExtentionErrCode = pleaseWaiterForm.ServerInfo.LastUpdateSqlExtentionErrCode;
                            ServerInfo.LastUpdateSqlExtentionErrMessages = pleaseWaiterForm.ServerInfo.LastUpdateSqlExtentionErrMessages;
                            SMUtils.ShowUpdateSelnorenServerExtensionErrorDialog(this, ServerInfo, false);
                            return;
                        }
                    }
               
                    if (pleaseWaiterForm.ErrorCode == SmError.Success){

                        if (pleaseWaiterForm.ServerInfo.IsPollingOptionsEnabled) {
                            // If the server reports the polling option on, the user is asked about
                            // turning it off. Answering Yes also keeps the wizard on this page, so
                            // the user must press Next again.
                            e.Cancel = NeedToOffPoolingMode();
                        }

                        if (!e.Cancel) {
                            ServerInfo.LastUpdateSqlExtentionErrCode = pleaseWaiterForm.ErrorCode;
                            ServerInfo.LastUpdateSqlExtentionErrMessages = pleaseWaiterForm.OutputMessages;
                            // The whole object is replaced with the one the wait form filled in,
                            // so edition, compression support and other read-back values win over
                            // local ones.
                            ServerInfo = pleaseWaiterForm.ServerInfo;
                            _serverDisksArray = pleaseWaiterForm.ServerDisksArray;
                        }
                    }
                }
            }
            else {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Returns true only when the user answered Yes. That is true even when disabling fails, so
        /// the caller always stays on the page after a Yes.
        /// </summary>
        bool NeedToOffPoolingMode() {
            bool need = false;

            string message = String.Format(ScriptManager.Properties.strings.Wizard_AttentionWinNTFibersIsOn, ServerInfo.Name);
            DialogResult dr = RadMessageBox.Show(this, message, ScriptManager.Properties.strings.WarningWord, MessageBoxButtons.YesNo, RadMessageIcon.Error);

            if (dr == DialogResult.Yes)
            {
                need = true;
                using (var pleaseWaiterForm = new PleaseWaitForm(ServerInfo, PleaseWaitMode.DisableWindowsFiberUsing, true))
                {
                    pleaseWaiterForm.ShowDialog(this);
                    if (pleaseWaiterForm.ErrorCode == SmError.Success)
                    {
                        string resultMessage =
                            String.Format(ScriptManager.Properties.strings.Wizard_WinFibersModeIsDisabled,
                                          ServerInfo.Name);
                        RadMessageBox.Show(this, resultMessage, ScriptManager.Properties.strings.WarningWord,
                                           MessageBoxButtons.OK, RadMessageIcon.Info);
                    }
                }
            }

            return need;
        }

        bool ValidateMainServerPage() {
            bool valid = true;
            try {
                SMUtils.CheckString(tbSqlServerName.Text, Properties.strings.WizardError_InvalidSqlServerName);
                // Despite its name, this button is the SQL login choice: user name and password
                // are required only when Windows authentication is not chosen.
                if (this.rbUseSqlServerWinAuth.IsChecked) {
                    SMUtils.CheckString(tbSqlUserName.Text, Properties.strings.WizardError_InvalidSqlServerUserName);
                    SMUtils.CheckString(tbSqlServerPassword.Text, Properties.strings.WizardError_InvalidSqlServerUserPassword);
                }
            }
            catch (Exception ex) {
                RadMessageBox.Show(this, ex.Message, Properties.strings.ErrorWord, MessageBoxButtons.OK, RadMessageIcon.Error);
                valid = false;
            }
            return valid;
        }

        void UpdateMainServerInfo(bool fromControls) {
            if (fromControls) {
                ServerInfo.Name = tbSqlServerName.Text;
                ServerInfo.User = tbSqlUserName.Text;
                // The password is stored encrypted in ServerInfo and decrypted only to fill the
                // text box.
                ServerInfo.Password = DbFieldsEncryptor.SELNORENEncryptor.Encrypt(tbSqlServerPassword.Text);
                ServerInfo.IntegratedSecurity = rbUseWinAuth.IsChecked;
            }
            else {
                tbSqlServerName.Text = ServerInfo.Name;
                tbSqlUserName.Text = ServerInfo.User;
                tbSqlServerPassword.Text = DbFieldsEncryptor.SELNORENEncryptor.Decrypt(ServerInfo.Password);
                rbUseWinAuth.IsChecked = ServerInfo.IntegratedSecurity;
                // Both radio buttons are set explicitly so exactly one stays checked whatever
                // state they had before.
                rbUseSqlServerWinAuth.IsChecked = !ServerInfo.IntegratedSecurity;
            }
        }


        #endregion

        #region MainServerPageControlEvents

        private void SqlServerAuthChanged(object sender,Telerik.WinControls.UI.StateChangedEventArgs args) {
            if (rbUseSqlServerWinAuth.IsChecked) {
                tbSqlUserName.Enabled = true;
                tbSqlServerPassword.Enabled = true;
                return;
            }
            tbSqlUserName.Enabled = false;
            tbSqlServerPassword.Enabled = false;
        }

        #endregion MainServerPageControlEvents

        #region Helpers
        void CheckServerNameChanged() {
            // The name is compared ignoring case, so changing only the case does not cause a new
            // query of the server.
            if (!tbSqlServerName.Text.Equals(_prevServerName, StringComparison.OrdinalIgnoreCase)) {
                _prevServerName = tbSqlServerName.Text;
                ReInstallAllPages();
            }
        }

        /// <summary>
        /// Sets only the flags; the pages reload their data on the next visit.
        /// </summary>
        void ReInstallAllPages() {
            _needRequestServerInfo = true;
            _needRequestServerDiskInfo = true;
        }

        static public bool CheckEmails(IWin32Window form, string emailsString) {
            string emailsStringTmp = emailsString.Trim();
            emailsStringTmp = (new Regex(";{2,}")).Replace(emailsStringTmp, ";");

            bool valid = true;
            if (emailsStringTmp.Length == 0 || ((emailsStringTmp.Length == 1) && (emailsStringTmp[0] == ';'))) {
                valid = false;
                Telerik.WinControls.RadMessageBox.Show(form, ScriptManager.Properties.strings.WizardError_SmtpReceiversFieldIsEmty, ScriptManager.Properties.strings.ErrorWord, System.Windows.Forms.MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
            }
            else {
                string[] splitArray = emailsStringTmp.Split(new char[] { ';' });

                string invalidEmail = null;
                string email;
                bool validTmp;

                foreach (string s in splitArray) {
                    email = s.Trim();
                    validTmp = CheckEmail(email);
                    if (!validTmp) {
                        invalidEmail = email;
                        // Stops at the first bad address; only that one is named in the message.
                        break;
                    }
                }
                valid = invalidEmail == null;
                if (!valid) {
                    string descr = String.Format(ScriptManager.Properties.strings.WizardError_SmtpReciverEmailInvalid, invalidEmail);
                    Telerik.WinControls.RadMessageBox.Show(form, descr, ScriptManager.Properties.strings.ErrorWord, System.Windows.Forms.MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                }
            }
            return valid;
        }
        #endregion Helpers

        #region First Smtp
        void panelSmtpPage_VisibleChanged(object sender, EventArgs e) {
            if (panelSmtpPage.Visible) {
                setFirstSmtpPageLayout();
                InitSettingsInfoStructure();
                UpdateMainSmtpSettingsData(false);
            }
        }

        void ToogleSmtpAccountType(object sender, Telerik.WinControls.UI.StateChangedEventArgs args) {
            setFirstSmtpPageLayout();
        }
        private void checkEnableNotifications_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args) {
            setFirstSmtpPageLayout();
        }
        void SmtpSettingsCommonPage_OnNext(WizardCancelEventArgs e) {
            bool valid = ValidateMainSmtpPage();
            e.Cancel = !valid;

            if (valid) {
                UpdateMainSmtpSettingsData(true);
            }

            // In first-run mode, with the built-in account or notifications off, settings are
            // saved at once and the wizard jumps straight to the server page. Cancel is set only
            // to stop the normal Next move, since the page is already chosen.
            if (valid && _selnorenWizardMode == SelnorenWizardMode.UnInitialized) {
                if (builtinSmtpAccountRadioButton.IsChecked || !checkEnableNotifications.IsChecked) {
                    ScriptManager.Helpers.Singleton<ServerWrapper>.Instance.Server.UpdateSettings(_settingsInfo);
                    wizardControl.SelectedPage = wizardServerInfoPage;
                    e.Cancel = true;
                }
            }
        }

        bool SmtpSettingsCommonPage_OnFinish() {
            bool valid = ValidateMainSmtpPage();
            if (valid) {
                UpdateMainSmtpSettingsData(true);
                // Settings go to the server only when the form is meant to save on close;
                // otherwise the caller reads _settingsInfo.
                if (_saveOnClose) {
                    ScriptManager.Helpers.Singleton<ServerWrapper>.Instance.Server.UpdateSettings(_settingsInfo);
                }
            }
            return valid;
        }

        void setFirstSmtpPageLayout() {
            panelMainSmtpInfo.Enabled = checkEnableNotifications.IsChecked;
            testBuiltinSmtpAccountButton.Enabled = builtinSmtpAccountRadioButton.IsChecked;
            if (_selnorenWizardMode == SelnorenWizardMode.SmtpSettingsOnly) {
                bool enabled = builtinSmtpAccountRadioButton.IsChecked || !checkEnableNotifications.IsChecked;
                // In settings-only mode Finish is offered only when there is nothing more to set
                // up, that is the built-in account or notifications off.
                ShowFinishButton(enabled, !enabled);
            }
        }

        private void testBuiltinSmtpAccountButton_Click(object sender, EventArgs e) {
            if (ValidateSmtpReceiversField()) {
                UpdateMainSmtpSettingsData(true);
                var pleaseWaiterForm = new PleaseWaitForm(_settingsInfo);
                pleaseWaiterForm.ShowDialog(this);
            }
        }
        #endregion

        #region First Smtp - Help Methods
        void InitSettingsInfoStructure(SettingsInfo settingsInfo = null) {
            if (settingsInfo != null) {
                // A passed value always replaces the current one; without one the current settings
                // stay, and they are loaded only when there are none yet.
                _settingsInfo = settingsInfo; //может притти как новые настройки из диалога, или настройки из для редактирования
            }
            if (_settingsInfo == null) {

                SmError err = Singleton<ServerWrapper>.Instance.Server.GetSettings(out _settingsInfo);
                if (err != SmError.Success) {
                    //даже когда мы не получили информации с dbServera, настройки должны быть для 
                    // доступа отоображения для пользователя: - По умолчанию
                    _settingsInfo = new SettingsInfo();
                    _settingsInfo.SmtpNotificationEnable = true;
                    _settingsInfo.UseSystemSmptAccount = true;
                    _settingsInfo.EmailNotificationReceivers = "";
                }
            }
        }

        void UpdateMainSmtpSettingsData(bool fromControls) {
            if (fromControls) {
                _settingsInfo.SmtpNotificationEnable = checkEnableNotifications.IsChecked;
                _settingsInfo.UseSystemSmptAccount = builtinSmtpAccountRadioButton.IsChecked;
                _settingsInfo.EmailNotificationReceivers = tbEmailReceivers.Text;
            }
            else {
                checkEnableNotifications.IsChecked = _settingsInfo.SmtpNotificationEnable;
                tbEmailReceivers.Text = _settingsInfo.EmailNotificationReceivers;
                builtinSmtpAccountRadioButton.IsChecked = _settingsInfo.UseSystemSmptAccount;
                myOwnSmtpAccountRadioButton.IsChecked = !_settingsInfo.UseSystemSmptAccount;
            }

            // The disk page's text and rows depend on whether notifications are on, so any
            // settings sync marks it for a rebuild.
            _needRequestServerDiskInfo = true;
        }

        bool ValidateMainSmtpPage() {
            return ValidateSmtpReceiversField();
        }

        bool ValidateSmtpReceiversField() {
            // Receivers are checked only in first-run and settings-only modes, and only while
            // notifications are enabled.
            if (_selnorenWizardMode != SelnorenWizardMode.UnInitialized && _selnorenWizardMode != SelnorenWizardMode.SmtpSettingsOnly) {
                return true;
            }
            if (!checkEnableNotifications.IsChecked) {
                return true;
            }
            bool valid = CheckEmails(this, tbEmailReceivers.Text);
            return valid;
        }

        static bool CheckEmail(string email, bool throwException = false, string exceptionDescr = "") {
            // The pattern is used with IgnoreCase, so upper-case letters are accepted even though
            // the classes list only lower case.
            Regex regEx = new Regex(@"^(?!\.)(""([^""\r\\]|\\[""\r\\])*""|([-a-z0-9!#$%&'*+/=?^_`{|}~]|(?<!\.)\.)*)(?<!\.)@[a-z0-9][\w\.-]*[a-z0-9]\.[a-z][a-z\.]*[a-z]$", RegexOptions.IgnoreCase);
            bool result = regEx.IsMatch(email);
            if (!result) {
                if (throwException) {
                    ValidateExcepton.Throw(exceptionDescr);
                }
            }
            return result;
        }

        #endregion First Smtp - Help Methods

        #region _serverDisksMonPage
        void onServerDisksMonPageSelected() {
            ShowFinishButtonIfLastPage(wizardServerDisksMonPage, true);
            // The list is set up and filled only once per flag change; the flag is cleared after
            // filling, and a name change or settings sync sets it again.
            if (_needRequestServerDiskInfo) {
                listDisksInfo.ListViewElement.NotifyParentOnMouseInput = true;
                listDisksInfo.ListViewElement.ShouldHandleMouseInput = true;
                listDisksInfo.AllowEdit = false;
                listDisksInfo.AllowRemove = false;
                listDisksInfo.AllowArbitraryItemHeight = true;
                listDisksInfo.ItemSpacing = 10;
                lblWarningEmailNotificationDisabled.Visible = !_settingsInfo.SmtpNotificationEnable;
                lblDiskMonNotes.Visible = _settingsInfo.SmtpNotificationEnable;
               UpdateServerDisksMonPage(false);

                _needRequestServerDiskInfo = false;
            }
        }

        void ServerDisksMonPage_OnFinish() {
            UpdateServerInfoPage2(true);
            if (_saveOnClose) {
                SaveServerInfoAndDiskMonToConfigDb();
            }
        }

        void ServerDisksMonPage_OnNext() {
            UpdateServerInfoPage2(true);
        }

        void ServerDisksMonPage_OnPrev() {
            ShowFinishButton(false, true);
        }
        #endregion _serverDisksMonPage

        #region _serverDisksMonPage /Data Methodes
        void UpdateServerDisksMonPage(bool fromControls) {
            if (fromControls) {
                // The page has no editable data, so reading from the controls does nothing.
                return;
            }

            FormBindingList();
            listDisksInfo.DataSource = _bindingList;
        }
        #endregion

        #region _serverDisksMonPage //Grid
   
        void FormBindingList()
        {
            // With no disks at all the old list is left untouched, not cleared.
            if (_serverDisksArray != null && _serverDisksArray.Length > 0)
            {
                if (_bindingList == null)
                {
                    _bindingList = new BindingList<BindingDiskInfoData>();
                }
                else
                {
                    _bindingList.Clear();
                }

                foreach (LogicalDisksInfo diskInfo in _serverDisksArray)
               {
                    // Only attached disks are listed.
                    if (diskInfo.DiskIsAttached)
                    {
                        BindingDiskInfoData bindingDiskInfoData = new BindingDiskInfoData(diskInfo, _settingsInfo.SmtpNotificationEnable);
                        _bindingList.Add(bindingDiskInfoData);
                    }
                }
            }
        }

		#endregion _serverDisksMonPage //Grid

        #region _serverDisksMonPage /Grid_Events
		
        void listDisksInfo_VisualItemCreating(object sender, Telerik.WinControls.UI.ListViewVisualItemCreatingEventArgs e) {
            e.VisualItem = new DiskInfoCustomVisualItem();
        }

        void listDisksInfo_VisualItemFormatting(object sender, Telerik.WinControls.UI.ListViewVisualItemEventArgs e) {
            e.VisualItem.BackColor = Color.White;
        }       

		
		#endregion /Grid_Events

        #region LastServerPage
        void onLastServerPageSelected() {
            ToogleButtons();
        }
        private void FinishWizardRradioButton_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            ToogleButtons();
        }


        void ToogleButtons() {
            if (radioSetupMaintenancePlan.IsChecked) {
                // Only the maintenance plan choice leads on with Next; the other two end the
                // wizard with Finish.
                FinishWizardMode = SelnorenFinishWizardMode.CreatePolicy;
                wizardControl.NextButton.Visibility = Telerik.WinControls.ElementVisibility.Visible;
                wizardControl.NextButton.Enabled = true;
                wizardControl.FinishButton.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            }
            else if (radioCreateStandaloneTask.IsChecked) {
                FinishWizardMode = SelnorenFinishWizardMode.CreateStandaloneScenario;
                wizardControl.NextButton.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
                wizardControl.FinishButton.Visibility = Telerik.WinControls.ElementVisibility.Visible;                
            }
            else {
                FinishWizardMode = SelnorenFinishWizardMode.CloseWizard;
                wizardControl.NextButton.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
                wizardControl.FinishButton.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            }
        }

        bool ServerLastPage_OnFinish() {
            UpdateLastServerPage();
            bool success = true;
            if (_saveOnClose) {
                success = SaveServerInfoAndDiskMonToConfigDb();
            }
            return success;
        }

        void ServerLastPage_OnNext(WizardCancelEventArgs e) {
            UpdateLastServerPage();
            // Next here saves whatever the value of _saveOnClose, then closes the form with OK so
            // the caller can start the plan step.
            if (!SaveServerInfoAndDiskMonToConfigDb()) {
                e.Cancel = true;
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        void ServerLastPage_OnPrev(WizardCancelEventArgs e) {
        }

        void UpdateLastServerPage() {
            ServerInfo.NeedCreateSystemDbBackup = cbBackupSystemDatabases.IsChecked;
        }
        #endregion LastServerPage

        #region End

        bool SaveServerInfoAndDiskMonToConfigDb() {
            // Compression is written to the server before saving; if that fails nothing is saved.
            if (!UpdateCompressionInfo()) return false;
            SmError err = SmError.Success;          

           // UnInitialized counts as a first run, so the server is added rather than updated.
           if (_selnorenWizardMode == SelnorenWizardMode.AddServer || _selnorenWizardMode== SelnorenWizardMode.UnInitialized )
            {
                int newServerId = 0;

                err = ScriptManager.Helpers.Singleton<ServerWrapper>.Instance.Server.AddNewServer(ServerInfo, ref newServerId);

                // A returned id of 0 or less counts as a failure even when the call reports
                // success.
                if (err == SmError.Success && newServerId > 0)
                {
                    SelnorenEventsRedirector.Instance.ServersCountChanged(newServerId, false);

                    if (_serverDisksArray != null)
                    {
                        foreach (LogicalDisksInfo diskInfo in _serverDisksArray)
                        {
                            // Disks read before the server existed get the new id so they are
                            // stored under this server.
                            diskInfo.ServerID = newServerId;
                        }
                    }

                    ServerInfo.Id = newServerId;
                }
                else
                {
                    RadMessageBox.Show(this, Properties.strings.ErrorCannotAddServer,
                                       Properties.strings.ErrorWord, MessageBoxButtons.OK, RadMessageIcon.Error);
                }
            }
            else {
               
                err = ScriptManager.Helpers.Singleton<ServerWrapper>.Instance.Server.UpdateServer(ServerInfo);
                if (err != SmError.Success) {
                    RadMessageBox.Show(this, Properties.strings.ErrorUpdateServerInfo,
                                       Properties.strings.ErrorWord, MessageBoxButtons.OK, RadMessageIcon.Error);
                }
            }

            // Disk information is sent only when notifications are on, since it serves the
            // disk-space alerts.
            if (err == SmError.Success && _settingsInfo.SmtpNotificationEnable)
            {
                if (_serverDisksArray != null) {

                    err = ScriptManager.Helpers.Singleton<ServerWrapper>.Instance.Server.UpdateDisksInformation(ServerInfo, _serverDisksArray);
                    if (err != SmError.Success) {
                        RadMessageBox.Show(this, Properties.strings.ErrorUpdateDiskInformartion,
                                           ScriptManager.Properties.strings.ErrorWord, MessageBoxButtons.OK, RadMessageIcon.Error);
                    }
                }
            } 

            // A failure has already been shown to the user; the caller only needs the result.
            return err == SmError.Success;
        }

        bool UpdateCompressionInfo() {
            bool succsses = true;
               // Servers without compression support skip this step and count as a success.
               if (ServerInfo.SupportsCompression)
               {
                    var pleaseWaiterForm = new PleaseWaitForm(ServerInfo, PleaseWaitMode.SetBackupCompression, true);
                    pleaseWaiterForm.Param = ServerInfo.UseCompression;
                    pleaseWaiterForm.ShowDialog(this);
                    succsses = pleaseWaiterForm.ErrorCode == SmError.Success;
            }
            return succsses;
        }
        #endregion End

        #region ServerInfo2


        void ServerInfoPage2_OnSelected()
        {
            ShowFinishButtonIfLastPage(wizardServerInfoPage2, false);
            cbEnableBackupCompression.Visible = lblSupportCompression.Visible = ServerInfo.SupportsCompression;

            // Controls are filled only after a fresh server query brought an edition; without one
            // the page keeps what it shows.
            if (_needRequestServerInfo && !string.IsNullOrEmpty(ServerInfo.Edition))
            {
                UpdateServerInfoPage2(false);
            }
        }
        void ServerInfoPage2_OnNext(WizardCancelEventArgs e)
        {
            UpdateServerInfoPage2(true);
            if (_selnorenWizardMode == SelnorenWizardMode.EditServer && _needRequestServerDiskInfo)
            {//К этом случае нужно список дисков только если производим редактирование в мастере серверо - конфигурация
                var pleaseWaiterForm = new PleaseWaitForm(ServerInfo, PleaseWaitMode.GetDisksInformarion, true);
                pleaseWaiterForm.ShowDialog(this);
                _serverDisksArray = pleaseWaiterForm.ServerDisksArray;
                e.Cancel = pleaseWaiterForm.ErrorCode != SmError.Success;
            }
           
        }
        void ServerInfoPage2_OnFinish()
        {
            UpdateServerInfoPage2(true);
            if (_saveOnClose)
            {
                SaveServerInfoAndDiskMonToConfigDb();
            }
        }

        void UpdateServerInfoPage2(bool fromControls){
            if (fromControls) {
                ServerInfo.Comment = tbServerNote.Text;

                // UseCompression is touched only when the server supports it, so other servers
                // keep their stored value.
                if (ServerInfo.SupportsCompression)
                {
                    ServerInfo.UseCompression = cbEnableBackupCompression.IsChecked;
                }
            }
            else {
                lblServerVersion.Text = ServerInfo.ServerStringInfo;
                lblServerEdition.Text = ServerInfo.Edition;
                tbServerNote.Text = ServerInfo.Comment;
              
                if (ServerInfo.SupportsCompression) {
                    
                    cbEnableBackupCompression.IsChecked = ServerInfo.UseCompression;
                }

                lblLicenceInfo.Text = LicenceHelper.GetLicenceString(ServerInfo, true);
            }
        }

       
		#endregion ServerInfo2

        #region Misc
        //returns zero base page index, or -1
        int GetPageNumber(WizardPage page) {
            int pageNumber = -1;
            for (int ii = 0; ii < wizardControl.Pages.Count; ii++) {
                if (page == wizardControl.Pages[ii]) {
                    pageNumber = ii;
                    break;
                }
            }
            return pageNumber;
        }
        #endregion
    }
}

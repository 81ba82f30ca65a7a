/*
 * Runs a multi-page setup dialog that edits e-mail notification (SMTP) settings and adds or edits
 * a monitored SQL Server, with the constructor's mode choosing which pages appear. The wizard's
 * Next, Previous, Finish and page-change events compare the selected page and dispatch to per-page
 * handlers. Each page copies data between its controls and one of two shared records:
 * _settingsInfo for notification settings and ServerInfo for the server. The Update* helpers do
 * the copying, and their bool argument picks the direction. Remote work goes through
 * Singleton<ServerWrapper>.Instance.Server, and slow calls run in modal PleaseWaitForm dialogs
 * whose ErrorCode decides whether navigation continues. The server connection page must run before
 * the later server pages because it fills ServerInfo and _serverDisksArray for them.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text.RegularExpressions;
using Telerik.WinControls.UI;
using ScriptManager.Helpers;
using ScriptManager.Properties;
using ScriptManager.GUI.Wizzard.DiskInfoClasses;
using DbFieldsEncryptor;
using Telerik.WinControls;
using System.Drawing;
using ScriptManagerServer;
using ScriptManagerServer.Core.Types;
using System.Data.SqlClient;

namespace ScriptManager.GUI.Wizzard
{
    public partial class WizardForm : RadForm
    {
        /// <summary>
        /// The server being added or edited. InitServerInfo always replaces it with a new instance
        /// and copies the constructor argument into it when one is given. MainServerInfoPage_OnNext
        /// can later swap it for the instance filled by the wait dialog.
        /// </summary>
        public ScriptManagerServer.Core.Types.ServerInfo ServerInfo;
        /// <summary>
        /// Number of maintenance policies already stored for ServerInfo.Id. In AddServer and
        /// EditServer modes, a count of zero is what makes the constructor append the final page.
        /// </summary>
        public int MaintenancePoliciesCount;
        /// <summary>
        /// Choice made on the last server page, set by ToogleButtons. It keeps CloseWizard unless
        /// that page is shown and another radio is checked.
        /// </summary>
        public SelnorenFinishWizardMode FinishWizardMode = SelnorenFinishWizardMode.CloseWizard;

        /// <summary>
        /// When false, the Finish handlers only copy control values into _settingsInfo or
        /// ServerInfo without calling the server. The Next handlers that save do not look at it.
        /// </summary>
        private readonly bool _saveOnClose = true;
        /// <summary>
        /// Server name seen on the last valid pass through the connection page. A case-insensitive
        /// change resets both request flags through ReInstallAllPages.
        /// </summary>
        private string _prevServerName = "";
        /// <summary>
        /// Gates the server-info fetch in MainServerInfoPage_OnNext and the control refill in
        /// ServerInfoPage2_OnSelected. ReInstallAllPages sets it.
        /// </summary>
        private bool _needRequestServerInfo = true;
        /// <summary>
        /// Marks the disk list as needing a rebuild: at start, after a server name change, and
        /// every time UpdateMainSmtpSettingsData runs, because disk items carry the notification
        /// flag. onServerDisksMonPageSelected clears it after binding. In EditServer mode it also
        /// triggers the disk fetch in ServerInfoPage2_OnNext.
        /// </summary>
        private bool _needRequestServerDiskInfo = true;
        /// <summary>
        /// Disks reported by the server, taken from a wait dialog in MainServerInfoPage_OnNext
        /// (adding) or in ServerInfoPage2_OnNext (editing). While it is null, the disk page binds
        /// nothing and SaveServerInfoAndDiskMonToConfigDb sends no disk update.
        /// </summary>
        private ScriptManagerServer.Core.Types.LogicalDisksInfo[] _serverDisksArray;
        /// <summary>
        /// Notification settings shared by both SMTP pages and read by the disk page and the save
        /// step. InitSettingsInfoStructure loads them lazily and replaces them only when given a
        /// non-null argument.
        /// </summary>
        private ScriptManagerServer.Core.Types.SettingsInfo _settingsInfo;
        /// <summary>
        /// Set once in the constructor. It decides the page set, which validations run, and whether
        /// saving adds a server or updates one.
        /// </summary>
        private SelnorenWizardMode _selnorenWizardMode;
        /// <summary>
        /// Data source for listDisksInfo. It is created on first use and afterwards cleared and
        /// refilled, so the list keeps the same object.
        /// </summary>
        private BindingList<BindingDiskInfoData> _bindingList;

        private IContainer components;
        private RadWizard wizardControl;
        private Panel panelWelcomePage;
        private Panel panelSmtpPage;
        private WizardWelcomePage wizardWelcomePage;
        private WizardPage wizardSmtpSettingsPage;
        private RadLabel radLabel2;
        private RadLabel radLabel1;
        private RootRadElement object_deeebaff_b156_4a4a_a466_f49285708399;
        private RadPanel panelMainSmtpInfo;
        private RadTextBox tbEmailReceivers;
        private RadLabel radLabel3;
        private RadCheckBox checkEnableNotifications;
        private RadRadioButton builtinSmtpAccountRadioButton;
        private RadLabel radLabel4;
        private RadButton testBuiltinSmtpAccountButton;
        private RadRadioButton myOwnSmtpAccountRadioButton;
        private Panel panelSmtpPage2;
        private RadGroupBox radGroupBox1;
        private RadTextBox tbSmtpServerUser;
        private RadTextBox tbSmtpServerAddress;
        private RadLabel radLabel8;
        private RadLabel radLabel7;
        private RadTextBox tbSmtpSenderName;
        private RadTextBox tbSmtpSenderEmail;
        private RadLabel radLabel6;
        private RadLabel radLabel5;
        private WizardPage wizardSmtpSettingsPage2;
        private RadCheckBox cbUseSsl;
        private RadTextBox tbSmtpServerPassword;
        private RadTextBox tbSmtpServerPort;
        private RadLabel radLabel9;
        private RadLabel radLabel10;
        private RadButton btnCheckAccount;
        /// <summary>
        /// Its label is formatted with the service account name each time the connection page
        /// appears, and its checked state becomes ServerInfo.IntegratedSecurity.
        /// </summary>
        private RadRadioButton rbUseWinAuth;
        private Panel panelServerInfoPage;
        private RadPanel radPanel2;
        private RadTextBox tbSqlServerPassword;
        private RadLabel radLabel13;
        private RadTextBox tbSqlUserName;
        private RadLabel radLabel12;
        private RadTextBox tbSqlServerName;
        private RadLabel radLabel11;
        private WizardPage wizardServerInfoPage;
        private RadButton btnTestSqlAccount;
        private Panel panelServerInfoPage2;
        private RadLabel radLabel14;
        private WizardPage wizardServerInfoPage2;
        private RadCheckBox cbEnableBackupCompression;
        private RadLabel lblSupportCompression;
        private TextBox tbServerNote;
        private RadLabel radLabel17;
        private RadLabel lblServerEdition;
        private RadLabel radLabel16;
        private RadLabel lblServerVersion;
        private Panel panelServerDiskMonPage;
        private RadListView listDisksInfo;
        private WizardPage wizardServerDisksMonPage;
        private Panel panelServerInfoLastPage;
        private RadRadioButton radioSetupMaintenancePlan;
        private RadRadioButton radioCloseWizard;
        private RadLabel radLabel19;
        private WizardPage wizardServerLastPage;
        /// <summary>
        /// Checking this radio enables and requires the SQL user name and password boxes (see
        /// SqlServerAuthChanged and ValidateMainServerPage). IntegratedSecurity itself is taken
        /// from rbUseWinAuth.
        /// </summary>
        private RadRadioButton rbUseSqlServerWinAuth;
        private RadLabel lblWarningEmailNotificationDisabled;
        private RadLabel lblLicenceInfo;
        private RadLabel radLabel18;
        private RadLabel radLabel15;
        private RadLabel lblExampeSepatatedEmails;
        private RadLabel lblDiskMonNotes;
        private RadRadioButton radioCreateStandaloneTask;
        private RadCheckBox cbBackupSystemDatabases;

        /// <summary>
        /// Assembles the page list for the mode. The order of the init calls matters. ServerInfo
        /// must be set before DetermineMaintenancePoliciesCount reads its Id, and the count must be
        /// known before the server pages are added. Passing serverInfo selects editing behaviour
        /// for the name box.
        /// </summary>
        public WizardForm(SelnorenWizardMode selnorenWizardMode,
            ScriptManagerServer.Core.Types.ServerInfo serverInfo = null,
            ScriptManagerServer.Core.Types.SettingsInfo settingsInfo = null, bool saveOnClose = true)
        {
            InitializeComponent();
            // Header auto-sizing is switched off so that the fixed 550 by 65 size below takes
            // effect.
            wizardControl.WizardElement.PageHeaderElement.AutoSize = false;
            wizardControl.WizardElement.PageHeaderElement.Size = new System.Drawing.Size(550, 65);
            wizardControl.HelpButton.Text = strings.HelpWord;

            // Each page gets a Tag string naming it. ShowHelp itself picks sections by comparing
            // page objects.
            InitializeHelpSecationNames();

            _selnorenWizardMode = selnorenWizardMode;
            _saveOnClose = saveOnClose;

            InitSettingsInfoStructure(settingsInfo);
            InitServerInfo(serverInfo);
            DetermineMaintenancePoliciesCount();

            // In AllPages mode the pages stay as the designer laid them out.
            if (selnorenWizardMode == SelnorenWizardMode.AllPages)
                return;

            if (selnorenWizardMode == SelnorenWizardMode.SmtpSettingsOnly)
            {
                wizardControl.Pages.RemoveAt(0); // remove the firs page (Welcome)
                wizardControl.Pages.Clear();
                // SMTP-only mode keeps just the two SMTP pages. setFirstSmtpPageLayout then shows
                // Finish on the first page whenever the custom page is not needed.
                wizardControl.Pages.Add(wizardSmtpSettingsPage);
                wizardControl.Pages.Add(wizardSmtpSettingsPage2);
                wizardControl.SelectedPage = wizardSmtpSettingsPage;
                return;
            }

            if (selnorenWizardMode == SelnorenWizardMode.AddServer || selnorenWizardMode == SelnorenWizardMode.EditServer)
            {
                wizardControl.Pages.Clear();
                // Server modes show the connection page, the details page and the disk page,
                // starting at the connection page.
                wizardControl.Pages.Add(wizardServerInfoPage);
                wizardControl.Pages.Add(wizardServerInfoPage2);
                wizardControl.Pages.Add(wizardServerDisksMonPage);

                // The final choice page is added only for a server with no policies. With one or
                // more policies the disk page is last, so it offers Finish.
                if (MaintenancePoliciesCount == 0)
                    wizardControl.Pages.Add(wizardServerLastPage);

                wizardControl.SelectedPage = wizardServerInfoPage;
            }
        }

        /// <summary>
        /// Closes with Cancel without running any page handler, so the current page is not saved.
        /// Settings already sent by an earlier Next handler stay on the server.
        /// </summary>
        private void wizardControl_Cancel(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Hides rather than disables, so the hidden button disappears from the footer.
        /// </summary>
        private void ShowFinishButton(bool show, bool showNextButton)
        {
            wizardControl.FinishButton.Visibility = show ? ElementVisibility.Visible : ElementVisibility.Hidden;
            wizardControl.NextButton.Visibility = showNextButton ? ElementVisibility.Visible : ElementVisibility.Hidden;
        }

        /// <summary>
        /// Shows Finish alone when page is the last page in the current list. Otherwise it shows
        /// Next alone if showNextButton is true, and leaves the buttons as they are when it is
        /// false. Example: in a server mode with one policy, the disk page is third of three and
        /// gets Finish. With zero policies it is third of four and gets Next.
        /// </summary>
        private void ShowFinishButtonIfLastPage(WizardPage page, bool showNextButton = false)
        {
            int i = wizardControl.Pages.Count;
            WizardPage lastPage = wizardControl.Pages[i - 1];
            if (lastPage == page)
            {
                ShowFinishButton(true, false);
            }
            else if (showNextButton)
            {
                ShowFinishButton(false, true);
            }
        }

        /// <summary>
        /// Routes Next to the handler of the page being left. A handler sets e.Cancel to stay, or
        /// it sets SelectedPage itself and cancels to skip pages. The welcome and disk pages have
        /// no handler here.
        /// </summary>
        private void wizardControl_Next(object sender, WizardCancelEventArgs e)
        {
            if (wizardControl.SelectedPage == wizardSmtpSettingsPage)
                SmtpSettingsCommonPage_OnNext(e);
            else if (wizardControl.SelectedPage == wizardSmtpSettingsPage2)
                SmtpSettingsCustomPage_OnNext(e);
            else if (wizardControl.SelectedPage == wizardServerInfoPage)
                MainServerInfoPage_OnNext(e);
            else if (wizardControl.SelectedPage == wizardServerInfoPage2)
                ServerInfoPage2_OnNext(e);
            else if (wizardControl.SelectedPage == wizardServerLastPage)
                ServerLastPage_OnNext(e);
        }

        private void wizardControl_Previous(object sender, WizardCancelEventArgs e)
        {
            if (wizardControl.SelectedPage == wizardServerInfoPage)
            {
                // Back from the connection page jumps to the first SMTP page when the custom SMTP
                // page was skipped going forward (built-in account or notifications off),
                // mirroring the jump in SmtpSettingsCommonPage_OnNext. Cancelling stops the
                // default single step back.
                if (_settingsInfo.UseSystemSmptAccount || !_settingsInfo.SmtpNotificationEnable)
                {
                    wizardControl.SelectedPage = wizardSmtpSettingsPage;
                    e.Cancel = true;
                }
            }
            else if (wizardControl.SelectedPage == wizardServerLastPage)
                ServerLastPage_OnPrev(e);
            else if (wizardControl.SelectedPage == wizardServerDisksMonPage)
                ServerDisksMonPage_OnPrev();
        }

        private void wizardControl_SelectedPageChanged(object sender, SelectedPageChangedEventArgs e)
        {
            // The common title is set first, so pages not listed below keep it. The server pages
            // switch to a new-server or edit-server title.
            Text = strings.Wizard_TitleCommon;

            if (wizardControl.SelectedPage == wizardServerInfoPage)
            {
                SetWizardTitleWithServer();
            }
            else if (wizardControl.SelectedPage == wizardServerInfoPage2)
            {
                SetWizardTitleWithServer();
                // The details and disk pages refresh their controls on every visit, after the
                // title is set.
                ServerInfoPage2_OnSelected();
            }
            else if (wizardControl.SelectedPage == wizardServerLastPage)
            {
                SetWizardTitleWithServer();
                onLastServerPageSelected();
            }
            else if (wizardControl.SelectedPage == wizardServerDisksMonPage)
            {
                SetWizardTitleWithServer();
                onServerDisksMonPageSelected();
            }
        }

        /// <summary>
        /// Runs the finish handler of the current page. Pages without one, such as the welcome or
        /// connection page, close with OK at once.
        /// </summary>
        private void wizardControl_Finish(object sender, EventArgs e)
        {
            bool res = true;

            // A page whose save fails keeps the wizard open.
            if (wizardControl.SelectedPage == wizardSmtpSettingsPage)
                res = SmtpSettingsCommonPage_OnFinish();
            else if (wizardControl.SelectedPage == wizardSmtpSettingsPage2)
                res = SmtpSettingsCustomPage_OnFinish();
            else if (wizardControl.SelectedPage == wizardServerInfoPage2)
                res = ServerInfoPage2_OnFinish();
            else if (wizardControl.SelectedPage == wizardServerDisksMonPage)
                res = ServerDisksMonPage_OnFinish();
            else if (wizardControl.SelectedPage == wizardServerLastPage)
                res = ServerLastPage_OnFinish();

            if (res)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void DetermineMaintenancePoliciesCount()
        {
            this.MaintenancePoliciesCount = 0;
            // Only an existing server (non-zero Id) is queried. For a new server, or when the call
            // leaves the list null, the count stays 0.
            if (this.ServerInfo.Id != 0)
            {
                ScriptManagerServer.Core.Types.MaintenancePolicyInfo[] policies = null;
                Singleton<ServerWrapper>.Instance.Server.GetMaintenancePolicyList(out policies, this.ServerInfo.Id);
                if (policies != null)
                    this.MaintenancePoliciesCount = policies.Length;
            }
        }

        private void wizardControl_Help(object sender, EventArgs e)
        {
            ShowHelp();
        }

        private void SetWizardTitleWithServer()
        {
            // AddServer and AllPages both get the new-server title.
            if (_selnorenWizardMode == SelnorenWizardMode.EditServer)
                Text = strings.Wizard_TitleEditServer;
            else
                Text = strings.Wizard_TitleNewServer;
        }

        private void InitializeHelpSecationNames()
        {
            wizardWelcomePage.Tag = "WelcomePage";
            wizardSmtpSettingsPage.Tag = "MainSmtpPage";
            wizardSmtpSettingsPage2.Tag = "AddSmtpPage";
            wizardServerInfoPage.Tag = "MainServerPage";
            wizardServerInfoPage2.Tag = "ServerNotePage";
            wizardServerDisksMonPage.Tag = "DisksMon";
            wizardServerLastPage.Tag = "LastServerPage";
        }

        /// <summary>
        /// Handles F1 anywhere in the form by opening help for the current page. Returning true
        /// marks the key as used, and every other key goes through normal processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                ShowHelp();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void ShowHelp()
        {
            // The welcome section is the default, so any page not matched below opens it.
            String helpSection = SelnorenShowHelp.WIZARD_WELCOME;

            if (wizardControl.SelectedPage == wizardWelcomePage)
            {
                helpSection = SelnorenShowHelp.WIZARD_WELCOME;
            }
            else if (wizardControl.SelectedPage == wizardSmtpSettingsPage)
            {
                helpSection = SelnorenShowHelp.WIZARD_SELECT_SMTP_ACCOUNT;
            }
            else if (wizardControl.SelectedPage == wizardSmtpSettingsPage2)
            {
                helpSection = SelnorenShowHelp.WIZARD_SMTP_ACCOUNT_PROPS;
            }
            else if (wizardControl.SelectedPage == wizardServerInfoPage)
            {
                helpSection = SelnorenShowHelp.WIZARD_SERVER_CONNECTION_PROPS;
            }
            else if (wizardControl.SelectedPage == wizardServerInfoPage2)
            {
                helpSection = SelnorenShowHelp.WIZARD_SERVER_PROPS;
            }
            else if (wizardControl.SelectedPage == wizardServerDisksMonPage)
            {
                helpSection = SelnorenShowHelp.WIZARD_DISKS_MON;
            }
            else if (wizardControl.SelectedPage == wizardServerLastPage)
            {
                helpSection = SelnorenShowHelp.WIZARD_FINAL_PAGE;
            }
            SelnorenShowHelp.Instance.ShowHelp(helpSection);
        }

        /// <summary>
        /// Copies the custom SMTP account fields between the controls and _settingsInfo: true reads
        /// the controls, false fills them. The password is stored encrypted and shown decrypted.
        /// </summary>
        private void UpdateCustomSmtpSettingsData(bool fromControls)
        {
            if (fromControls)
            {
                _settingsInfo.SmtpSenderEmail = tbSmtpSenderEmail.Text;
                _settingsInfo.SmtpSenderDisplayName = tbSmtpSenderName.Text;
                _settingsInfo.SmtpServer = tbSmtpServerAddress.Text;
                // Convert.ToInt32 throws on non-numeric text, so callers run
                // ValidateCustomSmtpSettings before reading the controls.
                _settingsInfo.SmtpPort = Convert.ToInt32(tbSmtpServerPort.Text);
                _settingsInfo.SmtpUser = tbSmtpServerUser.Text;
                _settingsInfo.SmtpPassword = SELNORENEncryptor.Encrypt(tbSmtpServerPassword.Text);
                _settingsInfo.SmtpUseSsl = cbUseSsl.IsChecked;
            }
            else
            {
                tbSmtpSenderEmail.Text = _settingsInfo.SmtpSenderEmail;
                tbSmtpSenderName.Text = _settingsInfo.SmtpSenderDisplayName;
                tbSmtpServerAddress.Text = _settingsInfo.SmtpServer;
                tbSmtpServerPort.Text = _settingsInfo.SmtpPort.ToString();
                tbSmtpServerUser.Text = _settingsInfo.SmtpUser;
                tbSmtpServerPassword.Text = SELNORENEncryptor.Decrypt(_settingsInfo.SmtpPassword);
                cbUseSsl.IsChecked = _settingsInfo.SmtpUseSsl;
            }
        }

        private void panelSmtpPage2_VisibleChanged(object sender, EventArgs e)
        {
            // On each visit to the custom SMTP page it sets the buttons, makes sure settings exist
            // (null keeps the current ones), and refills the controls. Values typed earlier are
            // therefore redisplayed rather than reloaded from the server.
            if (panelSmtpPage2.Visible)
            {
                ShowFinishButtonIfLastPage(wizardSmtpSettingsPage2);
                InitSettingsInfoStructure(null);
                UpdateCustomSmtpSettingsData(false);
            }
        }

        private void CheckCustomSMTPSettings_Click(object sender, EventArgs e)
        {
            // Validates, then copies into _settingsInfo before the test, so the test uses what is
            // on screen. The copy stays in _settingsInfo even if nothing is saved later.
            if (ValidateCustomSmtpSettings())
            {
                UpdateCustomSmtpSettingsData(true);
                var frm = new PleaseWaitForm(_settingsInfo);
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Leaving the custom SMTP page sends the settings to the server right away, whatever
        /// _saveOnClose says.
        /// </summary>
        private void SmtpSettingsCustomPage_OnNext(WizardCancelEventArgs e)
        {
            bool valid = ValidateCustomSmtpSettings();
            e.Cancel = !valid;
            if (valid)
            {
                UpdateCustomSmtpSettingsData(true);
                Singleton<ServerWrapper>.Instance.Server.UpdateSettings(_settingsInfo);
            }
        }

        /// <summary>
        /// Same as SmtpSettingsCustomPage_OnNext except that it saves only when _saveOnClose is
        /// set. False keeps the wizard open on invalid input.
        /// </summary>
        private bool SmtpSettingsCustomPage_OnFinish()
        {
            bool result = ValidateCustomSmtpSettings();
            if (result)
            {
                UpdateCustomSmtpSettingsData(true);
                if (_saveOnClose)
                    Singleton<ServerWrapper>.Instance.Server.UpdateSettings(_settingsInfo);
            }
            return result;
        }

        /// <summary>
        /// Each check reports a problem through ValidateExcepton, so the first failing check ends
        /// the sequence. Its message is shown and false is returned. The sender display name is not
        /// checked.
        /// </summary>
        private bool ValidateCustomSmtpSettings()
        {
            bool result = true;
            try
            {
                CheckEmail(tbSmtpSenderEmail.Text, true, strings.WizardError_InvalidSmtpSenderEmail);
                CheckIPOrDnsName(tbSmtpServerAddress.Text);
                CheckPortNumber(tbSmtpServerPort.Text);


                // A user name is required only when a password was typed, so both can be left
                // empty.
                if (!string.IsNullOrEmpty(tbSmtpServerPassword.Text))
                {
                    SMUtils.CheckString(tbSmtpServerUser.Text, strings.WizardError_InvalidSmtpUser);
                }
            }
            catch (ValidateExcepton ex)
            {
                RadMessageBox.Show(this, ex.Message, strings.ErrorWord, MessageBoxButtons.OK, RadMessageIcon.Error);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Accepts a dotted host name or a four-part IPv4 address. Empty input fails. Each host
        /// label is 1 to 63 letters, digits or inner hyphens. Each IPv4 part must be 0 to 255 with
        /// no leading zero.
        /// </summary>
        private void CheckIPOrDnsName(string dnsOrIP)
        {
            bool verified = !string.IsNullOrEmpty(dnsOrIP);
            if (verified)
            {
                string dnsPattern = @"^([a-zA-Z0-9]|[a-zA-Z0-9][a-zA-Z0-9\-]{0,61}[a-zA-Z0-9])(\.([a-zA-Z0-9]|[a-zA-Z0-9][a-zA-Z0-9\-]{0,61}[a-zA-Z0-9]))*$";
                string ipPattern = @"^(([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])\.){3}([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])$";
                var dns = new Regex(dnsPattern, RegexOptions.IgnoreCase);
                var ip = new Regex(ipPattern, RegexOptions.IgnoreCase);

                // The extra dot check rejects single-label names, so a bare machine name without a
                // dot fails.
                bool dnsOk = dns.IsMatch(dnsOrIP) && (dnsOrIP.Contains("."));
                bool ipOk = ip.IsMatch(dnsOrIP);

                verified = dnsOk ? true : ipOk;
            }
            if (!verified)
                ValidateExcepton.Throw(strings.WizardError_InvalidSmtpServerAddr);
        }

        /// <summary>
        /// Reports the same port message through ValidateExcepton.Throw for text that does not
        /// convert to an int and for numbers outside 1 to 65535. Example: 25 and 587 pass, while 0,
        /// 70000 and letters fail.
        /// </summary>
        private void CheckPortNumber(string sPort)
        {
            try
            {
                int port = Convert.ToInt32(sPort);
                if (port < 1 || port > 65535)
                    ValidateExcepton.Throw(strings.WizardError_InvalidSmtpServerPort);
            }
            catch (Exception)
            {
                ValidateExcepton.Throw(strings.WizardError_InvalidSmtpServerPort);
            }
        }

        /// <summary>
        /// When disposing, disposes the designer container and each wizard page field, including
        /// pages the constructor took out of the wizard, and then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                wizardWelcomePage.Dispose();
                wizardSmtpSettingsPage.Dispose();
                wizardSmtpSettingsPage.Dispose();
                wizardSmtpSettingsPage2.Dispose();
                wizardServerInfoPage.Dispose();
                wizardServerInfoPage2.Dispose();
                wizardServerDisksMonPage.Dispose();
                wizardServerLastPage.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Init
        /// <summary>
        /// Always starts from a new ServerInfo. A passed record is copied into it property by
        /// property, and the server name box is locked.
        /// </summary>
        void InitServerInfo(ServerInfo serverInfo) {
            ServerInfo = new ServerInfo();
       
            if (serverInfo != null) {
                tbSqlServerName.Enabled = false;

                SMUtils.CopyProperties(ServerInfo, serverInfo);
            }
        }

        #endregion

        #region MainServerPage

        /// <summary>
        /// On each visit to the connection page, the controls are refilled from ServerInfo. The
        /// Windows-authentication label is formatted with the service account name reported by the
        /// server.
        /// </summary>
        private void panelServerInfoPage_VisibleChanged(object sender, EventArgs e) {
            if (panelServerInfoPage.Visible) {
                UpdateMainServerInfo(false);
                string windowsUser = ScriptManager.Helpers.Singleton<ServerWrapper>.Instance.Server.GetSeriveUsername();
                rbUseWinAuth.Text = String.Format(Properties.strings.Wizard_SqlAuthModeWin, windowsUser);
            }
        }

        /// <summary>
        /// Validates the page, copies its fields into ServerInfo, and runs a connection test in a
        /// modal wait dialog. The dialog reports the outcome, and nothing here reads it.
        /// </summary>
        private void btnTestSqlConnection_Click(object sender, EventArgs e) {
            if (ValidateMainServerPage()) {
                UpdateMainServerInfo(true);
                var pleaseWaiterForm = new PleaseWaitForm(ServerInfo, PleaseWaitMode.TestSqlConnection);
                pleaseWaiterForm.ShowDialog(this);
            }
        }

        // формируются _serverDisksArray для следующих страниц - бэкапа, политик, статистики
        private void MainServerInfoPage_OnNext(WizardCancelEventArgs e) {
            // Invalid input keeps the page. Valid input is copied into ServerInfo, and a changed
            // name resets the request flags. In edit mode the method stops here. Otherwise, while
            // info is needed, a wait dialog runs in GetServerInfoAndAddExtension mode. Its results
            // are taken only if it succeeds and the user did not just choose to disable the
            // polling option.
            if (ValidateMainServerPage()) {
                UpdateMainServerInfo(true);
                CheckServerNameChanged();
                if (_selnorenWizardMode == SelnorenWizardMode.EditServer) return;

                if (_needRequestServerInfo) {

                    PleaseWaitMode mode = PleaseWaitMode.GetServerInfoAndAddExtension;

                    var pleaseWaiterForm = new PleaseWaitForm(ServerInfo, mode, true);
                    pleaseWaiterForm.ShowDialog(this);

                    // Any result other than Success holds the wizard on this page.
                    e.Cancel = pleaseWaiterForm.ErrorCode != SmError.Success;

                    if (pleaseWaiterForm.ErrorCode != SmError.Success) {
                        // Param arrives boxed. A true value marks an extension-update failure,
                        // whose code and messages are copied so the error dialog can show them.
                        if (pleaseWaiterForm.Param != null && ((Boolean)pleaseWaiterForm.Param == true)) {
                            ServerInfo.LastUpdateSqlExtentionErrCode = pleaseWaiterForm.ServerInfo.LastUpdateSqlExtentionErrCode;
                            ServerInfo.LastUpdateSqlExtentionErrMessages = pleaseWaiterForm.ServerInfo.LastUpdateSqlExtentionErrMessages;
                            SMUtils.ShowUpdateSelnorenServerExtensionErrorDialog(this, ServerInfo, false);
                            return;
                        }
                    }
               
                    if (pleaseWaiterForm.ErrorCode == SmError.Success){

                        if (pleaseWaiterForm.ServerInfo.IsPollingOptionsEnabled) {
                            // NeedToOffPoolingMode returns true on Yes, so the user stays on this
                            // page while the option is turned off. No continues with the option
                            // left on.
                            e.Cancel = NeedToOffPoolingMode();
                        }

                        if (!e.Cancel) {
                            ServerInfo.LastUpdateSqlExtentionErrCode = pleaseWaiterForm.ErrorCode;
                            ServerInfo.LastUpdateSqlExtentionErrMessages = pleaseWaiterForm.OutputMessages;
                            // From here on ServerInfo is the instance the dialog filled, which
                            // supplies the edition, version and compression support shown on the
                            // next page.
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
        /// Shows a Yes/No warning naming the server. Yes runs DisableWindowsFiberUsing in a wait
        /// dialog and shows a confirmation if that succeeds. The return value is true whenever Yes
        /// was chosen, whether or not the change succeeded.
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

        /// <summary>
        /// Requires a server name. User name and password are required only when
        /// rbUseSqlServerWinAuth is checked, the same condition that enables those boxes. Any
        /// exception from the checks is shown, and the result becomes false.
        /// </summary>
        bool ValidateMainServerPage() {
            bool valid = true;
            try {
                SMUtils.CheckString(tbSqlServerName.Text, Properties.strings.WizardError_InvalidSqlServerName);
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

        /// <summary>
        /// Two-way copy for the connection page, with the SQL password encrypted into ServerInfo
        /// and decrypted for display. Filling the controls sets both radios from
        /// IntegratedSecurity, so exactly one of them ends up checked.
        /// </summary>
        void UpdateMainServerInfo(bool fromControls) {
            if (fromControls) {
                ServerInfo.Name = tbSqlServerName.Text;
                ServerInfo.User = tbSqlUserName.Text;
                ServerInfo.Password = DbFieldsEncryptor.SELNORENEncryptor.Encrypt(tbSqlServerPassword.Text);
                ServerInfo.IntegratedSecurity = rbUseWinAuth.IsChecked;
            }
            else {
                tbSqlServerName.Text = ServerInfo.Name;
                tbSqlUserName.Text = ServerInfo.User;
                tbSqlServerPassword.Text = DbFieldsEncryptor.SELNORENEncryptor.Decrypt(ServerInfo.Password);
                rbUseWinAuth.IsChecked = ServerInfo.IntegratedSecurity;
                rbUseSqlServerWinAuth.IsChecked = !ServerInfo.IntegratedSecurity;
            }
        }


        #endregion

        #region MainServerPageControlEvents

        /// <summary>
        /// Runs on every toggle and enables the credential boxes only while rbUseSqlServerWinAuth
        /// is checked.
        /// </summary>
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
        /// <summary>
        /// Compares the typed name with the last name seen, ignoring case. The first call compares
        /// against an empty string. A change is remembered, and ReInstallAllPages marks server info
        /// and disks for fetching again.
        /// </summary>
        void CheckServerNameChanged() {
            if (!tbSqlServerName.Text.Equals(_prevServerName, StringComparison.OrdinalIgnoreCase)) {
                _prevServerName = tbSqlServerName.Text;
                ReInstallAllPages();
            }
        }

        /// <summary>
        /// Marks server info and the disk list as stale. It is called only from
        /// CheckServerNameChanged.
        /// </summary>
        void ReInstallAllPages() {
            _needRequestServerInfo = true;
            _needRequestServerDiskInfo = true;
        }

        /// <summary>
        /// Validates a semicolon-separated receiver list and shows an error box on failure. The
        /// text is trimmed, and runs of semicolons collapse to one, so ';;;' becomes ';'. An empty
        /// result or a lone ';' gets the empty-field message. Otherwise each trimmed part is
        /// checked with CheckEmail, stopping at the first bad part, which is named in the message.
        /// </summary>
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
        /// <summary>
        /// On each visit to the first SMTP page, it applies the layout, loads settings if none are
        /// held yet, and fills the controls from _settingsInfo.
        /// </summary>
        void panelSmtpPage_VisibleChanged(object sender, EventArgs e) {
            if (panelSmtpPage.Visible) {
                setFirstSmtpPageLayout();
                InitSettingsInfoStructure();
                UpdateMainSmtpSettingsData(false);
            }
        }

        /// <summary>
        /// Both the account radios and the enable checkbox only recompute the page layout.
        /// </summary>
        void ToogleSmtpAccountType(object sender, Telerik.WinControls.UI.StateChangedEventArgs args) {
            setFirstSmtpPageLayout();
        }
        private void checkEnableNotifications_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args) {
            setFirstSmtpPageLayout();
        }
        /// <summary>
        /// Valid input is copied into _settingsInfo. In AllPages mode, with the built-in account or
        /// notifications off, the custom page is not needed. The settings are saved now and the
        /// wizard jumps to the connection page, cancelling the default step. In every other case
        /// the normal Next leads to the custom SMTP page.
        /// </summary>
        void SmtpSettingsCommonPage_OnNext(WizardCancelEventArgs e) {
            bool valid = ValidateMainSmtpPage();
            e.Cancel = !valid;

            if (valid) {
                UpdateMainSmtpSettingsData(true);
            }

            if (valid && _selnorenWizardMode == SelnorenWizardMode.AllPages) {
                if (builtinSmtpAccountRadioButton.IsChecked || !checkEnableNotifications.IsChecked) {
                    ScriptManager.Helpers.Singleton<ServerWrapper>.Instance.Server.UpdateSettings(_settingsInfo);
                    wizardControl.SelectedPage = wizardServerInfoPage;
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Validates and copies the page, and saves only when _saveOnClose is set.
        /// </summary>
        bool SmtpSettingsCommonPage_OnFinish() {
            bool valid = ValidateMainSmtpPage();
            if (valid) {
                UpdateMainSmtpSettingsData(true);
                if (_saveOnClose) {
                    ScriptManager.Helpers.Singleton<ServerWrapper>.Instance.Server.UpdateSettings(_settingsInfo);
                }
            }
            return valid;
        }

        /// <summary>
        /// The receivers panel is enabled only with notifications on, and the test button only with
        /// the built-in account. In SMTP-only mode the page shows Finish when nothing more is
        /// needed (built-in account or notifications off) and Next otherwise, because the custom
        /// page follows.
        /// </summary>
        void setFirstSmtpPageLayout() {
            panelMainSmtpInfo.Enabled = checkEnableNotifications.IsChecked;
            testBuiltinSmtpAccountButton.Enabled = builtinSmtpAccountRadioButton.IsChecked;
            if (_selnorenWizardMode == SelnorenWizardMode.SmtpSettingsOnly) {
                bool enabled = builtinSmtpAccountRadioButton.IsChecked || !checkEnableNotifications.IsChecked;
                ShowFinishButton(enabled, !enabled);
            }
        }

        /// <summary>
        /// Checks only the receivers field, then copies the page into _settingsInfo so the test of
        /// the built-in account uses the on-screen values.
        /// </summary>
        private void testBuiltinSmtpAccountButton_Click(object sender, EventArgs e) {
            if (ValidateSmtpReceiversField()) {
                UpdateMainSmtpSettingsData(true);
                var pleaseWaiterForm = new PleaseWaitForm(_settingsInfo);
                pleaseWaiterForm.ShowDialog(this);
            }
        }
        #endregion

        #region First Smtp - Help Methods
        /// <summary>
        /// An argument replaces the held settings. Without one, the existing settings are kept, and
        /// only a null value triggers a fetch from the server. The page-visibility handlers can
        /// therefore call it repeatedly without losing edits.
        /// </summary>
        void InitSettingsInfoStructure(SettingsInfo settingsInfo = null) {
            if (settingsInfo != null) {
                _settingsInfo = settingsInfo; //может притти как новые настройки из диалога, или настройки из для редактирования
            }
            if (_settingsInfo == null) {

                SmError err = Singleton<ServerWrapper>.Instance.Server.GetSettings(out _settingsInfo);
                if (err != SmError.Success) {
                    //даже когда мы не получили информации с dbServera, настройки должны быть для 
                    // доступа отоображения для пользователя: - По умолчанию
                    _settingsInfo = new SettingsInfo();
                    // Fallback values: notifications on, built-in account, no receivers.
                    _settingsInfo.SmtpNotificationEnable = true;
                    _settingsInfo.UseSystemSmptAccount = true;
                    _settingsInfo.EmailNotificationReceivers = "";
                }
            }
        }

        /// <summary>
        /// Copies the enable flag, account choice and receivers between the controls and
        /// _settingsInfo. Both directions mark the disk list for rebuilding, because disk items are
        /// built with the notification flag.
        /// </summary>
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

            _needRequestServerDiskInfo = true;
        }

        bool ValidateMainSmtpPage() {
            return ValidateSmtpReceiversField();
        }

        /// <summary>
        /// Receivers are checked only in AllPages and SmtpSettingsOnly modes, and only with
        /// notifications enabled. In every other case the field passes, even when empty.
        /// </summary>
        bool ValidateSmtpReceiversField() {
            if (_selnorenWizardMode != SelnorenWizardMode.AllPages && _selnorenWizardMode != SelnorenWizardMode.SmtpSettingsOnly) {
                return true;
            }
            if (!checkEnableNotifications.IsChecked) {
                return true;
            }
            bool valid = CheckEmails(this, tbEmailReceivers.Text);
            return valid;
        }

        /// <summary>
        /// Matches one address, ignoring case. The local part is either quoted or built from
        /// allowed symbols, with no leading, doubled or trailing dot. After the @, the domain
        /// starts and ends with a letter or digit, and it ends in a dot plus at least two
        /// characters that begin and end with a letter. A mismatch returns false, or throws with
        /// exceptionDescr when throwException is set.
        /// </summary>
        static bool CheckEmail(string email, bool throwException = false, string exceptionDescr = "") {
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
        /// <summary>
        /// Sets the buttons on every visit: Finish if this page is last, Next otherwise. The list
        /// is configured and rebound only while _needRequestServerDiskInfo is set, and the flag is
        /// then cleared, so a revisit keeps the bound items.
        /// </summary>
        void onServerDisksMonPageSelected() {
            ShowFinishButtonIfLastPage(wizardServerDisksMonPage, true);
            if (_needRequestServerDiskInfo) {
                listDisksInfo.ListViewElement.NotifyParentOnMouseInput = true;
                listDisksInfo.ListViewElement.ShouldHandleMouseInput = true;
                listDisksInfo.AllowEdit = false;
                listDisksInfo.AllowRemove = false;
                listDisksInfo.AllowArbitraryItemHeight = true;
                listDisksInfo.ItemSpacing = 10;
                // The warning label appears when notifications are off, and the notes label when
                // they are on.
                lblWarningEmailNotificationDisabled.Visible = !_settingsInfo.SmtpNotificationEnable;
                lblDiskMonNotes.Visible = _settingsInfo.SmtpNotificationEnable;
               UpdateServerDisksMonPage(false);

                _needRequestServerDiskInfo = false;
            }
        }

        /// <summary>
        /// Reads the note and compression choice back into ServerInfo before saving. With
        /// _saveOnClose false it returns true without contacting the server.
        /// </summary>
        bool ServerDisksMonPage_OnFinish() {
            UpdateServerInfoPage2(true);
            return !_saveOnClose || SaveServerInfoAndDiskMonToConfigDb();
        }

        void ServerDisksMonPage_OnNext() {
            UpdateServerInfoPage2(true);
        }

        /// <summary>
        /// Going back from the disk page restores Next and hides Finish, which this page may have
        /// shown.
        /// </summary>
        void ServerDisksMonPage_OnPrev() {
            ShowFinishButton(false, true);
        }
        #endregion _serverDisksMonPage

        #region _serverDisksMonPage /Data Methodes
        /// <summary>
        /// Only the display direction does work: the binding list is rebuilt and reassigned as the
        /// list's data source. True returns at once.
        /// </summary>
        void UpdateServerDisksMonPage(bool fromControls) {
            if (fromControls) {
                return;
            }

            FormBindingList();
            listDisksInfo.DataSource = _bindingList;
        }
        #endregion

        #region _serverDisksMonPage //Grid
   
        /// <summary>
        /// Fills _bindingList with attached disks only, each wrapped together with the current
        /// notification flag. A null or empty disk array leaves the list unchanged, possibly still
        /// null.
        /// </summary>
        void FormBindingList()
        {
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
		
        /// <summary>
        /// Every row of the disk list is drawn with DiskInfoCustomVisualItem instead of the default
        /// item.
        /// </summary>
        void listDisksInfo_VisualItemCreating(object sender, Telerik.WinControls.UI.ListViewVisualItemCreatingEventArgs e) {
            e.VisualItem = new DiskInfoCustomVisualItem();
        }

        /// <summary>
        /// Each formatted item gets a white background.
        /// </summary>
        void listDisksInfo_VisualItemFormatting(object sender, Telerik.WinControls.UI.ListViewVisualItemEventArgs e) {
            e.VisualItem.BackColor = Color.White;
        }       

		
		#endregion /Grid_Events

        #region LastServerPage
        /// <summary>
        /// Button state on the last page follows the radio selection, both on arrival and on every
        /// toggle.
        /// </summary>
        void onLastServerPageSelected() {
            ToogleButtons();
        }
        private void FinishWizardRradioButton_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            ToogleButtons();
        }


        /// <summary>
        /// Setting up a maintenance plan shows Next, which saves and closes through
        /// ServerLastPage_OnNext. A standalone task or closing shows Finish. The radios are checked
        /// in this order, so the first checked one wins.
        /// </summary>
        void ToogleButtons() {
            if (radioSetupMaintenancePlan.IsChecked) {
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

        /// <summary>
        /// Reads the system-database backup choice, then saves only when _saveOnClose is set.
        /// </summary>
        bool ServerLastPage_OnFinish() {
            UpdateLastServerPage();
            bool success = true;
            if (_saveOnClose) {
                success = SaveServerInfoAndDiskMonToConfigDb();
            }
            return success;
        }

        /// <summary>
        /// Next on this page saves whatever _saveOnClose says, then closes with OK instead of
        /// moving on. A failed save cancels and keeps the page.
        /// </summary>
        void ServerLastPage_OnNext(WizardCancelEventArgs e) {
            UpdateLastServerPage();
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

        /// <summary>
        /// Saves ServerInfo and, when notifications are on, the disk data. The compression setting
        /// is applied first, and a failure there returns false with nothing saved. AddServer and
        /// AllPages add a new server, and other modes update the existing one. Each failing step
        /// shows its own message, and the result is true only if the last server call returned
        /// Success.
        /// </summary>
        bool SaveServerInfoAndDiskMonToConfigDb() {
            if (!UpdateCompressionInfo()) return false;
            SmError err = SmError.Success;          

           // AllPages is the first run, so the server is added rather than updated.
           if (_selnorenWizardMode == SelnorenWizardMode.AddServer || _selnorenWizardMode== SelnorenWizardMode.AllPages )
            {
                int newServerId = 0;

                err = ScriptManager.Helpers.Singleton<ServerWrapper>.Instance.Server.AddNewServer(ServerInfo, ref newServerId);

                if (err == SmError.Success && newServerId > 0)
                {
                    // After a successful add, listeners are told the server count changed. The new
                    // id is stamped on every disk record and on ServerInfo, so the disk update
                    // below refers to the new server.
                    SelnorenEventsRedirector.Instance.ServersCountChanged(newServerId, false);

                    if (_serverDisksArray != null)
                    {
                        foreach (LogicalDisksInfo diskInfo in _serverDisksArray)
                        {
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

            // Disk data is sent only when the add or update succeeded, notifications are enabled,
            // and a disk list exists. In any other case the result is that of the add or update.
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

            return err == SmError.Success;
        }

        /// <summary>
        /// Only servers that support compression are contacted. The UseCompression value is passed
        /// as Param to a wait dialog in SetBackupCompression mode, and its error code decides the
        /// result. Other servers succeed without a call.
        /// </summary>
        bool UpdateCompressionInfo() {
            bool succsses = true;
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
            // Finish appears only if the details page is last in the current list.
            ShowFinishButtonIfLastPage(wizardServerInfoPage2, false);
            // The compression checkbox and its label are visible only for servers that report
            // compression support.
            cbEnableBackupCompression.Visible = lblSupportCompression.Visible = ServerInfo.SupportsCompression;

            // The version, edition, note and licence controls are refilled only when ServerInfo
            // carries an edition.
            if (_needRequestServerInfo && !string.IsNullOrEmpty(ServerInfo.Edition))
            {
                UpdateServerInfoPage2(false);
            }
        }
        void ServerInfoPage2_OnNext(WizardCancelEventArgs e)
        {
            // Stores the note and compression choice. In edit mode the connection page fetched no
            // disks, so a stale disk list is fetched here, and a failed fetch keeps the page.
            UpdateServerInfoPage2(true);
            if (_selnorenWizardMode == SelnorenWizardMode.EditServer && _needRequestServerDiskInfo)
            {//К этом случае нужно список дисков только если производим редактирование в мастере серверо - конфигурация
                var pleaseWaiterForm = new PleaseWaitForm(ServerInfo, PleaseWaitMode.GetDisksInformarion, true);
                pleaseWaiterForm.ShowDialog(this);
                _serverDisksArray = pleaseWaiterForm.ServerDisksArray;
                e.Cancel = pleaseWaiterForm.ErrorCode != SmError.Success;
            }
           
        }
        /// <summary>
        /// Copies the page into ServerInfo, then saves only when _saveOnClose is set.
        /// </summary>
        bool ServerInfoPage2_OnFinish()
        {
            UpdateServerInfoPage2(true);
            return !_saveOnClose || SaveServerInfoAndDiskMonToConfigDb();
        }

        /// <summary>
        /// True reads back the note and compression choice. False shows version, edition, note,
        /// compression and licence text. Compression is touched only when supported, so on other
        /// servers UseCompression keeps its value.
        /// </summary>
        void UpdateServerInfoPage2(bool fromControls){
            if (fromControls) {
                ServerInfo.Comment = tbServerNote.Text;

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
            // Searches the current page list by reference and returns -1 for a page the
            // constructor left out.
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

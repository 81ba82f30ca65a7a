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

namespace ScriptManager.GUI.Wizzard
{
    public partial class WizardForm : RadForm
    {
        public ScriptManagerServer.Core.Types.ServerInfo ServerInfo;
        public int MaintenancePoliciesCount;
        /// <summary>
        /// This tells the caller what to do once the wizard closes. It defaults to just closing.
        /// </summary>
        public SelnorenFinishWizardMode FinishWizardMode = SelnorenFinishWizardMode.CloseWizard;

        /// <summary>
        /// When false, Finish on the custom SMTP page leaves saving to the caller.
        /// </summary>
        private readonly bool _saveOnClose = true;
        private string _prevServerName = "";
        private bool _needRequestServerInfo = true;
        private bool _needRequestServerDiskInfo = true;
        private ScriptManagerServer.Core.Types.LogicalDisksInfo[] _serverDisksArray;
        private ScriptManagerServer.Core.Types.SettingsInfo _settingsInfo;
        private SelnorenWizardMode _selnorenWizardMode;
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
        private RadRadioButton rbUseSqlServerWinAuth;
        private RadLabel lblWarningEmailNotificationDisabled;
        private RadLabel lblLicenceInfo;
        private RadLabel radLabel18;
        private RadLabel radLabel15;
        private RadLabel lblExampeSepatatedEmails;
        private RadLabel lblDiskMonNotes;
        private RadRadioButton radioCreateStandaloneTask;
        private RadCheckBox cbBackupSystemDatabases;

        public WizardForm(SelnorenWizardMode selnorenWizardMode,
            ScriptManagerServer.Core.Types.ServerInfo serverInfo = null,
            ScriptManagerServer.Core.Types.SettingsInfo settingsInfo = null, bool saveOnClose = true)
        {
            InitializeComponent();
            // The header height is fixed so that page titles and descriptions keep the same layout
            // on every page.
            wizardControl.WizardElement.PageHeaderElement.AutoSize = false;
            wizardControl.WizardElement.PageHeaderElement.Size = new System.Drawing.Size(550, 65);
            // The help button text comes from the localized strings.
            wizardControl.HelpButton.Text = strings.HelpWord;

            InitializeHelpSecationNames();

            _selnorenWizardMode = selnorenWizardMode;
            _saveOnClose = saveOnClose;

            InitSettingsInfoStructure(settingsInfo);
            InitServerInfo(serverInfo);
            DetermineMaintenancePoliciesCount();

            // In None mode the pages stay as the designer laid them out.
            if (selnorenWizardMode == SelnorenWizardMode.None)
                return;

            if (selnorenWizardMode == SelnorenWizardMode.SmtpSettingsOnly)
            {
                // The SMTP-only mode shows just the two mail pages. Clearing the list drops the
                // welcome page and all server pages, so Next, Finish and
                // ShowFinishButtonIfLastPage only ever see these two.
                wizardControl.Pages.RemoveAt(0); // remove the firs page (Welcome)
                wizardControl.Pages.Clear();
                wizardControl.Pages.Add(wizardSmtpSettingsPage);
                wizardControl.Pages.Add(wizardSmtpSettingsPage2);
                wizardControl.SelectedPage = wizardSmtpSettingsPage;
                return;
            }

            if (selnorenWizardMode == SelnorenWizardMode.AddServer || selnorenWizardMode == SelnorenWizardMode.EditServer)
            {
                wizardControl.Pages.Clear();
                wizardControl.Pages.Add(wizardServerInfoPage);
                wizardControl.Pages.Add(wizardServerInfoPage2);
                wizardControl.Pages.Add(wizardServerDisksMonPage);

                // The closing page, which asks whether to plan maintenance next, is added only
                // when the server has no maintenance policies. For a server that already has
                // policies, the wizard ends on the disk monitoring page and Finish is handled
                // there.
                if (MaintenancePoliciesCount == 0)
                    wizardControl.Pages.Add(wizardServerLastPage);

                wizardControl.SelectedPage = wizardServerInfoPage;
            }
        }

        private void wizardControl_Cancel(object sender, EventArgs e)
        {
            // Cancel closes without saving anything from the current page. Settings already saved
            // by Next stay saved.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void ShowFinishButton(bool show, bool showNextButton)
        {
            wizardControl.FinishButton.Visibility = show ? ElementVisibility.Visible : ElementVisibility.Hidden;
            wizardControl.NextButton.Visibility = showNextButton ? ElementVisibility.Visible : ElementVisibility.Hidden;
        }

        private void ShowFinishButtonIfLastPage(WizardPage page, bool showNextButton = false)
        {
            int i = wizardControl.Pages.Count;
            // The last page depends on the mode and on MaintenancePoliciesCount, so it is read
            // from the live page list rather than assumed. The list is never empty after the
            // constructor has run with a mode other than None.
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
                // With the built-in account or with notifications switched off, the custom SMTP
                // page was never used. Going back from the server page therefore jumps straight to
                // the first mail page. Setting e.Cancel stops the control from also doing its own
                // step back to the page in between.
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
            Text = strings.Wizard_TitleCommon;

            if (wizardControl.SelectedPage == wizardServerInfoPage)
            {
                SetWizardTitleWithServer();
            }
            else if (wizardControl.SelectedPage == wizardServerInfoPage2)
            {
                SetWizardTitleWithServer();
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

        private void wizardControl_Finish(object sender, EventArgs e)
        {
            bool res = true;

            // Only the mail pages and the closing server page can veto closing. The handlers for
            // the second server page and the disk page return nothing, so res stays true and the
            // form always closes with OK from them.
            if (wizardControl.SelectedPage == wizardSmtpSettingsPage)
                res = SmtpSettingsCommonPage_OnFinish();
            else if (wizardControl.SelectedPage == wizardSmtpSettingsPage2)
                res = SmtpSettingsCustomPage_OnFinish();
            else if (wizardControl.SelectedPage == wizardServerInfoPage2)
                ServerInfoPage2_OnFinish();
            else if (wizardControl.SelectedPage == wizardServerDisksMonPage)
                ServerDisksMonPage_OnFinish();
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
            // An Id of 0 marks a server that is not yet stored, so it has no policies and no
            // request is made. A null list from the server also counts as zero.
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
            if (_selnorenWizardMode == SelnorenWizardMode.EditServer)
                Text = strings.Wizard_TitleEditServer;
            else
                Text = strings.Wizard_TitleNewServer;
        }

        private void InitializeHelpSecationNames()
        {
            // These tags give each page its help section name. ShowHelp itself picks sections by
            // comparing pages.
            wizardWelcomePage.Tag = "WelcomePage";
            wizardSmtpSettingsPage.Tag = "MainSmtpPage";
            wizardSmtpSettingsPage2.Tag = "AddSmtpPage";
            wizardServerInfoPage.Tag = "MainServerPage";
            wizardServerInfoPage2.Tag = "ServerNotePage";
            wizardServerDisksMonPage.Tag = "DisksMon";
            wizardServerLastPage.Tag = "LastServerPage";
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F1 is taken here, before any control sees it, and opens help for the current page.
            if (keyData == Keys.F1)
            {
                ShowHelp();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void ShowHelp()
        {
            // The welcome section is the fallback when the selected page matches none of the known
            // pages.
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

        private void UpdateCustomSmtpSettingsData(bool fromControls)
        {
            if (fromControls)
            {
                _settingsInfo.SmtpSenderEmail = tbSmtpSenderEmail.Text;
                _settingsInfo.SmtpSenderDisplayName = tbSmtpSenderName.Text;
                _settingsInfo.SmtpServer = tbSmtpServerAddress.Text;
                // This throws on non-numeric text. The callers run ValidateCustomSmtpSettings
                // first, which rejects such input before this point.
                _settingsInfo.SmtpPort = Convert.ToInt32(tbSmtpServerPort.Text);
                _settingsInfo.SmtpUser = tbSmtpServerUser.Text;
                // The password is kept only in encrypted form in the settings. The reverse
                // direction decrypts it, so the text box always holds plain text.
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
            if (panelSmtpPage2.Visible)
            {
                ShowFinishButtonIfLastPage(wizardSmtpSettingsPage2);
                // The settings structure is re-initialised every time this page becomes visible,
                // before the controls are filled from it. Edits typed earlier and not yet saved
                // are therefore replaced by the values held in _settingsInfo.
                InitSettingsInfoStructure(null);
                UpdateCustomSmtpSettingsData(false);
            }
        }

        private void CheckCustomSMTPSettings_Click(object sender, EventArgs e)
        {
            // The test runs only on settings that pass validation. They are first copied into
            // _settingsInfo, which is also the object saved later on.
            if (ValidateCustomSmtpSettings())
            {
                UpdateCustomSmtpSettingsData(true);
                var frm = new PleaseWaitForm(_settingsInfo);
                frm.ShowDialog(this);
            }
        }

        private void SmtpSettingsCustomPage_OnNext(WizardCancelEventArgs e)
        {
            bool valid = ValidateCustomSmtpSettings();
            e.Cancel = !valid;
            if (valid)
            {
                UpdateCustomSmtpSettingsData(true);
                // Next saves the settings to the server at once, whatever _saveOnClose says. Only
                // Finish honours _saveOnClose, so a caller that passes false still gets a save if
                // the user goes on with Next.
                Singleton<ServerWrapper>.Instance.Server.UpdateSettings(_settingsInfo);
            }
        }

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

        private bool ValidateCustomSmtpSettings()
        {
            bool result = true;
            try
            {
                CheckEmail(tbSmtpSenderEmail.Text, true, strings.WizardError_InvalidSmtpSenderEmail);
                CheckIPOrDnsName(tbSmtpServerAddress.Text);
                CheckPortNumber(tbSmtpServerPort.Text);


                // A user name is required only when a password is given. An empty password means
                // the account is used without credentials, and the user field is then not checked.
                if (!string.IsNullOrEmpty(tbSmtpServerPassword.Text))
                {
                    SMUtils.CheckString(tbSmtpServerUser.Text, strings.WizardError_InvalidSmtpUser);
                }
            }
            catch (ValidateExcepton ex)
            {
                // A failed check shows the first error only, because each check throws. Returning
                // false keeps the user on the current page.
                RadMessageBox.Show(this, ex.Message, strings.ErrorWord, MessageBoxButtons.OK, RadMessageIcon.Error);
                result = false;
            }
            return result;
        }

        private void CheckIPOrDnsName(string dnsOrIP)
        {
            bool verified = !string.IsNullOrEmpty(dnsOrIP);
            if (verified)
            {
                string dnsPattern = @"^([a-zA-Z0-9]|[a-zA-Z0-9][a-zA-Z0-9\-]{0,61}[a-zA-Z0-9])(\.([a-zA-Z0-9]|[a-zA-Z0-9][a-zA-Z0-9\-]{0,61}[a-zA-Z0-9]))*$";
                string ipPattern = @"^(([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])\.){3}([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])$";
                var dns = new Regex(dnsPattern, RegexOptions.IgnoreCase);
                var ip = new Regex(ipPattern, RegexOptions.IgnoreCase);

                bool dnsOk = dns.IsMatch(dnsOrIP) && (dnsOrIP.Contains("."));
                bool ipOk = ip.IsMatch(dnsOrIP);

                verified = dnsOk ? true : ipOk;
            }
            if (!verified)
                ValidateExcepton.Throw(strings.WizardError_InvalidSmtpServerAddr);
        }

        private void CheckPortNumber(string sPort)
        {
            try
            {
                int port = Convert.ToInt32(sPort);
                // The valid range is 1 to 65535, so "0" and "70000" are rejected. Text that is not
                // a number, or is too large for an int, makes Convert throw; the catch below turns
                // that into the same port error.
                if (port < 1 || port > 65535)
                    ValidateExcepton.Throw(strings.WizardError_InvalidSmtpServerPort);
            }
            catch (Exception)
            {
                ValidateExcepton.Throw(strings.WizardError_InvalidSmtpServerPort);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The constructor may have removed some pages from the control's list, so each page is
            // disposed here explicitly.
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
    }
}

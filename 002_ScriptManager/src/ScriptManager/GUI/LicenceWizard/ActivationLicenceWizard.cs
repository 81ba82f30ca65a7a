/*
 * Runs a licence activation wizard for one server. The user enters a 34-character key, which is
 * checked and then activated through the server wrapper on background workers, so the form stays
 * responsive. A key check that returns valid chains straight into online activation. An
 * internet-type failure moves to a page that offers an online retry, optionally through a proxy,
 * or offline activation. Offline activation fetches a request string, lets the user save it to a
 * file, then reads a response file and activates with it. Every worker writes the shared message
 * array that the error log forms display, and reaching the completion page sets ActivationWasMade.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ScriptManager.Helpers;
using ScriptManagerServer.Core.Types;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using SM = ScriptManager;

namespace ScriptManager.GUI.LicenceWizard
{
    public class ActivationLicenceWizard : RadForm
    {
        /// <summary>
        /// A full key is 28 key characters in seven groups of four, with six dashes between them
        /// (4*7 + 6 = 34). This matches the dash positions used by InsertDashes, and Next is
        /// enabled only at exactly this length.
        /// </summary>
        private const int LICENCE_KEY_LEN = 34;
        /// <summary>
        /// Codes returned by IsVal: 0 chains into activation and 1 shows the invalid-key label. Any
        /// other value, including 2, is reported as a failed check, either with its number or
        /// through the message log.
        /// </summary>
        private const int KEY_VALID = 0;
        private const int KEY_INVALID = 1;
        private const int KEY_CHECK_FAILED = 2;

        /// <summary>
        /// Set when the completion page is shown; it stays false if the dialog is cancelled before
        /// that page is reached.
        /// </summary>
        public bool ActivationWasMade;

        /// <summary>
        /// Target server passed to every server wrapper call and filled into the window and label
        /// texts.
        /// </summary>
        private readonly ServerInfo _serverInfo;

        /// <summary>
        /// Filled on the worker thread by whichever background worker ran last. It is read
        /// afterwards on the UI thread by the completed handlers and the detailed log links, so a
        /// link shows the messages of the most recent server call.
        /// </summary>
        private OutputMessageInfo[] _arrMessagesInfo;

        // when this is true we do not mirror changes to the text box to avoid
        // problems when we insert automatic characters
        private bool _changingSerialKey;

        // hardware request data
        private string _serverRequestForOfflineActivation;

        /// <summary>
        /// Text of the response file the user picked; the offline activation worker passes it as
        /// the last IsAct argument.
        /// </summary>
        private string _activationResponse;

        // title for detailed log form for errors on the online activation failed page
        private string _errorMessagesLogFormTitle;

        private IContainer components;
        private RadWizard radWizard;
        private WizardCompletionPage wizardCompletionPage;
        private Panel panel3;
        private Panel panel1;
        private Panel panel2;
        private WizardWelcomePage wizardWelcomePage;
        private WizardPage wizarEnterKeydPage;
        private RadCheckBox cbActivate;
        private RadLabel lblWelcome;
        private Panel panel4;
        private WizardPage wizardOnlineActivationFailedPage;
        private Panel panel5;
        private WizardPage wizardManualOfflineActivationPage;
        private RadTextBox tbActivationKey;
        private RadLabel radLabel3;
        private RadLabel radLabel2;
        private RadLabel radLabel1;
        private RadLabel lblAboutActivationKey;
        private RadLabel radLabel5;
        private RadTextBox tbProxyAddr;
        private CheckBox cbUseProxy;
        private RadRadioButton radioActivateOffline;
        private RadRadioButton radioActivateOnline;
        private RadLabel radLabel4;
        private RadLabel lblGotoActivationPage;
        private Label label4;
        private Label label2;
        private Label label1;
        private LinkLabel linkOfflineActivateUsingFile;
        private LinkLabel linkSaveRequestToFile;
        private RadLabel lblOfflineActivation;
        private RadLabel lblFinaltext;
        private RadLabel lblThanks;
        private RadLabel lblActivationKey;
        private BackgroundWorker bgWorkerCheckKey;
        private BackgroundWorker bgWorkerActivate;
        private PictureBox pictureBoxProgress_SnPage;
        private RadLabel lblPleaseWait_SnPage;
        private LinkLabel linkDetailedErrorLog2;
        private RadLabel lblErrorText2;
        private RadLabel lblPleaseWait_OnlineActivationFailedPage;
        private PictureBox imagePleaseWait_OnlineActivationFailedPage;
        private BackgroundWorker bgWorkerGetRequest;
        private RadLabel lblErrorText3;
        private LinkLabel linkDetailedErrorLog3;
        private RadLabel lblPleaseWait3;
        private PictureBox imageProgress3;
        private BackgroundWorker bgWorkerActivateOffline;
        private BackgroundWorker bgWorkerActivate2;
        private PictureBox imageOk2;
        private LinkLabel linkCopyActivationUrl;
        private PictureBox imageOk;

        /// <summary>
        /// Keeps the target server for every call. Hiding Back means pages change only through Next
        /// or through code that sets SelectedPage directly.
        /// </summary>
        public ActivationLicenceWizard(ServerInfo serverInfo)
        {
            _serverInfo = serverInfo;
            InitializeComponent();

            radWizard.HelpButton.Text = SM.Properties.strings.HelpWord;
            radWizard.BackButton.Visibility = ElementVisibility.Hidden;
        }

        #region event handlers

        /// <summary>
        /// The designer texts of these labels serve as format templates, whose placeholders are
        /// filled here with the server name, the application names or the site links. This runs
        /// once per load, so afterwards the texts no longer hold placeholders.
        /// </summary>
        private void ActivationLicenceWizard_Load(object sender, EventArgs e)
        {
            Text = string.Format(SM.Properties.strings.ActivationWizard_WindowTitle, _serverInfo.Name);
            lblWelcome.Text = string.Format(SM.Properties.strings.ActivationWizard_Welcome, SM.Properties.strings.FullAppName, _serverInfo.Name);
            cbActivate.Text = string.Format(SM.Properties.strings.ActivationWizard_ActivateCheckBoxText, SM.Properties.strings.ShortAppName, _serverInfo.Name);
            lblOfflineActivation.Text = string.Format(lblOfflineActivation.Text, WebSiteLinks.ACTIVATION_PAGE);
            lblGotoActivationPage.Text = string.Format(lblGotoActivationPage.Text, WebSiteLinks.ACTIVATION_PAGE);
            lblFinaltext.Text = string.Format(lblFinaltext.Text, _serverInfo.Name);
            lblThanks.Text = string.Format(lblThanks.Text, SM.Properties.strings.FullAppName);
            lblAboutActivationKey.Text = string.Format(lblAboutActivationKey.Text, WebSiteLinks.BUY_PAGE);
        }

        /// <summary>
        /// Next is intercepted only on the key page and the failed-activation page. Both handlers
        /// cancel the navigation and set the page themselves once their worker finishes, while
        /// other pages advance normally.
        /// </summary>
        private void radWizard_Next(object sender, WizardCancelEventArgs e)
        {
            if (radWizard.SelectedPage == wizarEnterKeydPage)
            {
                TryActivate(e);
            }
            else if (radWizard.SelectedPage == wizardOnlineActivationFailedPage)
            {
                OnNext_OnlineActivationFailedPage(e);
            }
        }

        /// <summary>
        /// Next stays disabled on the key page until the text reaches full length, and on the
        /// manual offline page, where only a successful response file moves on. Reaching the
        /// completion page marks the activation as made and disables Cancel there.
        /// </summary>
        private void radWizard_SelectedPageChanged(object sender, SelectedPageChangedEventArgs e)
        {
            if (radWizard.SelectedPage == wizarEnterKeydPage)
            {
                radWizard.NextButton.Enabled = false;
                tbActivationKey.Focus();
            }

            if (radWizard.SelectedPage == wizardManualOfflineActivationPage)
            {
                radWizard.NextButton.Enabled = false;
            }

            if(radWizard.SelectedPage == wizardCompletionPage)
            {
                radWizard.CancelButton.Enabled = false;
                ActivationWasMade = true;
            }
        }

        /// <summary>
        /// The welcome page's check box gates Next; the designer starts it checked.
        /// </summary>
        private void cbActivate_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            radWizard.NextButton.Enabled = cbActivate.IsChecked;
        }

        private void radWizard_Finish(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void radWizard_Cancel(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Next and Cancel are toggled together while a worker runs. Re-enabling sets Next true
        /// whatever the page state, so a handler that needs it off must disable it afterwards, as
        /// the offline completion handler does.
        /// </summary>
        private void EnableControlButtons(bool enable)
        {
            radWizard.NextButton.Enabled = radWizard.CancelButton.Enabled = enable;
        }

        /// <summary>
        /// F1 opens the wizard help and is reported as handled; for any other key false is
        /// returned.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool result = false;
            if (keyData == Keys.F1)
            {
                result = true;
                SelnorenShowHelp.Instance.ShowHelp(SelnorenShowHelp.ACTIVATION_WIZARD);
            }

            return result;
        }

        private void radWizard_Help(object sender, EventArgs e)
        {
            SelnorenShowHelp.Instance.ShowHelp(SelnorenShowHelp.ACTIVATION_WIZARD);
        }

        #endregion

        #region station key checking/activation

        /// <summary>
        /// Cancelling keeps the key page shown, and the check worker's completion decides whether
        /// to continue. The busy indicator and disabled buttons remain until the whole
        /// check-then-activate chain ends.
        /// </summary>
        private void TryActivate(WizardCancelEventArgs e)
        {
            lblActivationKey.Visible = false;
            e.Cancel = true;
            ShowPleaseWait(true);
            EnableControlButtons(false);
            bgWorkerCheckKey.RunWorkerAsync();
        }

        /// <summary>
        /// While _changingSerialKey is set the handler returns at once, so writing the normalised
        /// text back below does not re-enter this validation.
        /// </summary>
        private void tbActivationKey_TextChanging(object sender, TextChangingEventArgs e)
        {
            if (_changingSerialKey)
            {
                return;
            }

            // The box text is normalised by ValidateSerialNumber and accepted only if it still
            // fits 34 characters. When the normalised form differs in length, the caret moves by
            // one to follow an added or removed dash. Example: ABCDE becomes ABCD-E, one longer,
            // so the caret moves one to the right.
            string keyPretender = (string)tbActivationKey.Text.Clone();

            bool valid = ValidateSerialNumber(ref keyPretender);
            valid &= keyPretender.Length <= LICENCE_KEY_LEN;

            if (valid)
            {
                int increment = 0;
                if (tbActivationKey.Text.Length > keyPretender.Length)
                {
                    increment = -1;
                }
                else if (tbActivationKey.Text.Length < keyPretender.Length)
                {
                    increment = 1;
                }

                int caretIndex = tbActivationKey.SelectionStart + increment;

                _changingSerialKey = true;

                tbActivationKey.Text = keyPretender;

                _changingSerialKey = false;

                // A caret index of -1, which occurs when the selection start is 0 and the text
                // shrank, is not applied.
                if (caretIndex > -1)
                {
                    tbActivationKey.SelectionStart = caretIndex;
                }
            }

            // An invalid text cancels the change, so the box keeps its previous content.
            e.Cancel = !valid;
        }

        /// <summary>
        /// Any edit also hides the invalid-key label left by the last check.
        /// </summary>
        private void tbActivationKey_TextChanged(object sender, EventArgs e)
        {
            radWizard.NextButton.Enabled = (tbActivationKey.Text.Length == LICENCE_KEY_LEN);
            lblActivationKey.Visible = false;
        }

        /// <summary>
        /// Trims and upper-cases the text, then accepts it only if every character is a digit, a
        /// letter A to Z or a dash; accepted text then gets its dashes placed by InsertDashes. An
        /// empty text passes and stays empty. The ref string is changed even when the text is
        /// invalid, but the caller then discards it.
        /// </summary>
        private bool ValidateSerialNumber(ref string keyPretender)
        {
            bool result = true;

            keyPretender = keyPretender.Trim().ToUpper();
            foreach (char c in keyPretender)
            {
                if ("0123456789".IndexOf(c) == -1 && "ABCDEFGHIJKLMNOPQRSTUVWXYZ-".IndexOf(c) == -1)
                {
                    result = false;
                    break;
                }
            }

            if (result)
            {
                InsertDashes(ref keyPretender);
            }

            return result;
        }

        /// <summary>
        /// All dashes are stripped and then reinserted at indexes 4, 9, 14, 19, 24 and 29. The loop
        /// stops at the first index at or past the end, so no trailing dash is added. Example:
        /// ABCDEFGH becomes ABCD-EFGH, while ABCD stays ABCD because index 4 is past its end.
        /// </summary>
        private void InsertDashes(ref string keyPretender)
        {
            keyPretender = keyPretender.Replace("-", "");

            int[] dashIndexes = { 4, 9, 14, 19, 24, 29 };
            for (int i = 0; i < dashIndexes.Length; i++)
            {
                int index = dashIndexes[i];
                if (keyPretender.Length <= index) break;

                if (keyPretender[index] != '-')
                {
                    var sb = new System.Text.StringBuilder(keyPretender);
                    keyPretender = sb.Insert(index, '-').ToString();
                    // Setting i to -1 makes the loop's increment bring it back to 0, so every
                    // earlier position is rechecked against the lengthened string.
                    i = -1;
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread. The numeric result reaches the completed handler through
        /// e.Result, and the messages through the shared field.
        /// </summary>
        private void bgWorkerCheckKey_DoWork(object sender, DoWorkEventArgs e)
        {
            OutputMessageInfo[] arrMessagesInfo;
            int result = Singleton<ServerWrapper>.Instance.Server.IsVal(out arrMessagesInfo, _serverInfo, tbActivationKey.Text);
            _arrMessagesInfo = arrMessagesInfo;
            e.Result = result;
        }

        /// <summary>
        /// An exception from IsVal ends the chain with a message box. A valid key goes straight to
        /// activation while keeping the busy state, and only the other outcomes restore the
        /// buttons.
        /// </summary>
        private void bgWorkerCheckKey_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                ShowPleaseWait(false);
                EnableControlButtons(true);
                RadMessageBox.Show(this, e.Error.Message, SM.Properties.strings.ErrorWord, MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }
            
            int key_isval_result = (int)e.Result;
            if (key_isval_result == KEY_VALID)
            {
                bgWorkerActivate.RunWorkerAsync();
                return;
            }

            ShowPleaseWait(false);
            EnableControlButtons(true);

            if (key_isval_result == KEY_INVALID)
            {
                lblActivationKey.Visible = true;
                return;
            }

            // For a failed check the server messages are shown when there are any; without them,
            // the code is formatted into the check-error text.
            if (_arrMessagesInfo != null && _arrMessagesInfo.Length > 0)
            {
                var outputLogForm = new OutputMessageLogForm(_arrMessagesInfo, SM.Properties.strings.ActivationWizard_CheckKeyError);
                outputLogForm.ShowDialog(this);
            }
            else
            {
                Telerik.WinControls.RadMessageBox.Show(this, string.Format(SM.Properties.strings.ActivationWizard_CheckKeyError, key_isval_result),
                    SM.Properties.strings.ErrorWord, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        #endregion

        #region activate

        /// <summary>
        /// Online activation with an empty proxy and an empty response text. The third argument is
        /// true in both online calls and false in the offline one.
        /// </summary>
        private void bkWorkerActivate_DoWork(object sender, DoWorkEventArgs e)
        {
            var ret = Singleton<ServerWrapper>.Instance.Server.IsAct(out _arrMessagesInfo, _serverInfo, true, tbActivationKey.Text, "", "");
            e.Result = ret;
        }

        /// <summary>
        /// Success jumps to the completion page. Every failure code is first passed to
        /// ShowTurboActivateErrorMessage, and the three internet errors then move to the
        /// failed-activation page for a proxy retry or offline activation. Other codes it does not
        /// recognise produce an unknown-code box and, when messages exist, the log form.
        /// </summary>
        private void bkWorkerActivate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ShowPleaseWait(false);
            EnableControlButtons(true);

            if (e.Error != null)
            {
                RadMessageBox.Show(this, e.Error.Message, SM.Properties.strings.ErrorWord, MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }

            var code = (ActivationErrorCode)e.Result;
            if (code == ActivationErrorCode.Success)
            {
                radWizard.SelectedPage = wizardCompletionPage;
                return;
            }

            // try to show TA error message
            var knownError = SMUtils.ShowTurboActivateErrorMessage(code, this);

            switch (code)
            {
                case ActivationErrorCode.TA_E_INET:
                case ActivationErrorCode.TA_E_INET_TIMEOUT:
                case ActivationErrorCode.TA_E_INET_TLS:
                    radWizard.SelectedPage = wizardOnlineActivationFailedPage;
                    break;
                default:
                    if (!knownError)
                    {
                        string msg = string.Format(SM.Properties.strings.Licence_ErrorUnknownCode, (int)code);
                        RadMessageBox.Show(this, msg, SM.Properties.strings.ErrorWord, MessageBoxButtons.OK, RadMessageIcon.Error);

                        if (_arrMessagesInfo != null && _arrMessagesInfo.Length > 0)
                        {
                            var outputLogForm = new OutputMessageLogForm(_arrMessagesInfo, SM.Properties.strings.ActivationWizard_CheckKeyError);
                            outputLogForm.ShowDialog(this);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Each page has its own busy-indicator pair: ShowPleaseWait for the key page,
        /// ShowPleaseWait2 for the failed page and ShowPleaseWait3 for the manual offline page.
        /// </summary>
        private void ShowPleaseWait(bool show)
        {
            pictureBoxProgress_SnPage.Visible = lblPleaseWait_SnPage.Visible = show;
        }
        #endregion

        #region offline activation
        /// <summary>
        /// Writes the request fetched by the get-request worker, followed by a line break, into the
        /// chosen file, with the xml filter preselected. The check image confirms the save, and any
        /// dialog or write exception is shown in a message box.
        /// </summary>
        private void linkSaveRequestToFile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                var saveFileDialog = new SaveFileDialog();
                saveFileDialog.FileName = "ActivationRequest.xml";
                saveFileDialog.Filter = "All files (*.*)|*.*|xml files (*.xml)|*.xml";
                saveFileDialog.FilterIndex = 2;
                saveFileDialog.RestoreDirectory = true;

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    var sw = new StreamWriter(saveFileDialog.FileName);
                    sw.WriteLine(_serverRequestForOfflineActivation);
                    sw.Close();
                    imageOk.Visible = true;
                    RadMessageBox.Show(this, SM.Properties.strings.ActivationWizard_RequestSavedToFile, SM.Properties.strings.SuccessWord, MessageBoxButtons.OK, RadMessageIcon.Info);
                }
            }
            catch (Exception ex)
            {
                RadMessageBox.Show(this, ex.Message, SM.Properties.strings.ErrorWord, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// The whole response file is read into _activationResponse before the offline worker
        /// starts, so a read failure is reported and no activation is attempted.
        /// </summary>
        private void linkOfflineActivateUsingFile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var openFileDialog = new OpenFileDialog();

            openFileDialog.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    _activationResponse = File.ReadAllText(openFileDialog.FileName);
                    ShowPleaseWait3(true);
                    EnableControlButtons(false);
                    bgWorkerActivateOffline.RunWorkerAsync();
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"Error: Could not read file from disk. Original error: {ex.Message}");
                }
            }            
        }

        /// <summary>
        /// Shows the messages left by the last worker call; on this page that is the offline
        /// activation.
        /// </summary>
        private void linkDetailedErrorLog3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var outputLogForm = new OutputMessageLogForm(_arrMessagesInfo, SM.Properties.strings.ActivationWizard_OfflineActivationError);
            outputLogForm.ShowDialog(this);
        }

        /// <summary>
        /// Copies the activation page link to the clipboard and shows the check image as
        /// confirmation.
        /// </summary>
        private void linkCopyActivationUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Clipboard.SetText(WebSiteLinks.ACTIVATION_PAGE);
            imageOk2.Visible = true;
        }

        /// <summary>
        /// Offline activation passes false, the entered key and the response file text to IsAct.
        /// </summary>
        private void bgWorkerActivateOffline_DoWork(object sender, DoWorkEventArgs e)
        {
            var result = Singleton<ServerWrapper>.Instance.Server.IsAct(out _arrMessagesInfo, _serverInfo, false, tbActivationKey.Text, "", _activationResponse);
            e.Result = result;
        }

        /// <summary>
        /// Success moves to the completion page. Otherwise Next is turned off again after
        /// EnableControlButtons, and the error text and log link appear, leaving the user on this
        /// page to try another file.
        /// </summary>
        private void bgWorkerActivateOffline_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ShowPleaseWait3(false);
            EnableControlButtons(true);
            var code = (ActivationErrorCode)e.Result;
            if (code == ActivationErrorCode.Success)
            {
                radWizard.SelectedPage = wizardCompletionPage;
                return;
            }

            radWizard.NextButton.Enabled = false;
            lblErrorText3.Visible = linkDetailedErrorLog3.Visible = true;
        }

        private void ShowPleaseWait3(bool show)
        {
            imageProgress3.Visible = lblPleaseWait3.Visible = show;
        }

        #endregion

        #region online activation

        /// <summary>
        /// Navigation is always cancelled, and the chosen worker moves the page on success; earlier
        /// error text and the log link are hidden first. An online retry validates the proxy only
        /// when the proxy box is checked and passes an empty string otherwise. The offline choice
        /// fetches the request string instead.
        /// </summary>
        private void OnNext_OnlineActivationFailedPage(WizardCancelEventArgs e)
        {
            e.Cancel = true;
            linkDetailedErrorLog2.Visible = lblErrorText2.Visible = false;

            if (radioActivateOnline.IsChecked)
            {
                if ((cbUseProxy.CheckState == CheckState.Checked) && !ValidProxy(tbProxyAddr.Text))
                {
                    lblErrorText2.Text = SM.Properties.strings.ActivationWizard_ProxyIsInvalid;
                    lblErrorText2.Visible = true;
                    return;
                }

                ShowPleaseWait2(true);
                EnableControlButtons(false);
                
                string proxy = "";
                if (cbUseProxy.CheckState == CheckState.Checked)
                {
                    proxy = tbProxyAddr.Text;
                }

                bgWorkerActivate2.RunWorkerAsync(proxy);
            }
            else
            {
                ShowPleaseWait2(true);
                EnableControlButtons(false);
                bgWorkerGetRequest.RunWorkerAsync();
            }
        }

        public static bool ValidProxy(string proxy)
        {
            bool res = true;

            // minimal validation: http://x
            res = proxy.StartsWith("http://");
            res = res && proxy.Contains(".");
            res = res && proxy[7] != '.';
            res = res && proxy.Length > "http://".Length + 1;

            return res;
        }

        /// <summary>
        /// Editing the proxy hides the error shown by the last attempt.
        /// </summary>
        private void tbProxyAddr_TextChanged(object sender, EventArgs e)
        {
            lblErrorText2.Visible = false;
        }

        /// <summary>
        /// Runs on every toggle change of this button, without reading the new state, and disables
        /// both proxy controls.
        /// </summary>
        private void radioActivateOffline_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            cbUseProxy.Enabled = false;
            tbProxyAddr.Enabled = false;
        }

        /// <summary>
        /// Enables the proxy check box, and leaves the address box enabled only while that check
        /// box is checked.
        /// </summary>
        private void radioActivateOnline_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            cbUseProxy.Enabled = true;
            tbProxyAddr.Enabled = (cbUseProxy.CheckState == CheckState.Checked);
        }

        private void cbUseProxy_CheckedChanged(object sender, EventArgs e)
        {
            tbProxyAddr.Enabled = (cbUseProxy.CheckState == CheckState.Checked);
        }

        /// <summary>
        /// The title was set by whichever operation on this page last failed: getting the request
        /// or the online activation.
        /// </summary>
        private void linkDetailedErrorLog2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var outputLogForm = new OutputMessageLogForm(_arrMessagesInfo, _errorMessagesLogFormTitle);
            outputLogForm.ShowDialog(this);
        }

        #endregion

        #region get request

        /// <summary>
        /// Fetches the offline request string into _serverRequestForOfflineActivation for the save
        /// link, together with any server messages.
        /// </summary>
        private void bgWorkerGetRequest_DoWork(object sender, DoWorkEventArgs e)
        {
            int result = Singleton<ServerWrapper>.Instance.Server.GetServerRequestString(out _serverRequestForOfflineActivation, out _arrMessagesInfo, _serverInfo, tbActivationKey.Text);
            e.Result = result;
        }

        /// <summary>
        /// Success opens the manual offline page. An unrecognised failure shows the offline error
        /// text, plus the log link with the get-request title only when the server returned
        /// messages.
        /// </summary>
        private void bgWorkerGetRequest_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var code = (ActivationErrorCode)e.Result;
            ShowPleaseWait2(false);
            EnableControlButtons(true);

            if (code == ActivationErrorCode.Success)
            {
                radWizard.SelectedPage = wizardManualOfflineActivationPage;
                return;
            }

            // try to show TA error
            bool knownError = SMUtils.ShowTurboActivateErrorMessage(code, this);

            if (!knownError)
            {
                lblErrorText2.Visible = true;
                lblErrorText2.Text = SM.Properties.strings.ActivationWizard_OfflineActivationError;

                // logFile
                if (_arrMessagesInfo != null && _arrMessagesInfo.Length > 0)
                {
                    _errorMessagesLogFormTitle = SM.Properties.strings.ActivationWizard_GetRequestError;
                    linkDetailedErrorLog2.Visible = true;
                }
            }
        }

        #endregion

        #region online activation

        private void bgWorkerActivate2_DoWork(object sender, DoWorkEventArgs e)
        {
            string proxy = (string)e.Argument;
            var result = Singleton<ServerWrapper>.Instance.Server.IsAct(out _arrMessagesInfo, _serverInfo, true, tbActivationKey.Text, proxy, "");
            e.Result = result;
        }

        /// <summary>
        /// An unrecognised online failure always shows both the error text and the log link, even
        /// if no messages came back.
        /// </summary>
        private void bgWorkerActivate2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            var code = (ActivationErrorCode)e.Result;

            ShowPleaseWait2(false);
            EnableControlButtons(true);

            if (code == ActivationErrorCode.Success)
            {
                radWizard.SelectedPage = wizardCompletionPage;
                return;
            }
            
            // try to show TA error
            bool knownError = SMUtils.ShowTurboActivateErrorMessage(code, this);

            if (!knownError)
            {
                lblErrorText2.Text = SM.Properties.strings.ActivationWizard_OnlineActivationError;
                _errorMessagesLogFormTitle = SM.Properties.strings.ActivationWizard_OnlineActivationError;

                // logFile
                lblErrorText2.Visible = linkDetailedErrorLog2.Visible = true;
            }
        }

        private void ShowPleaseWait2(bool show)
        {
            lblPleaseWait_OnlineActivationFailedPage.Visible = imagePleaseWait_OnlineActivationFailedPage.Visible = show;
        }
        #endregion

        #region designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the five pages in order (welcome, key, failed activation, manual offline,
        /// completion), each with a panel as its content area. It also wires every worker's DoWork
        /// and RunWorkerCompleted pair; the activate worker uses the bkWorkerActivate handlers. The
        /// welcome check box and the offline radio button start on, so the failed page defaults to
        /// offline activation.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ActivationLicenceWizard));
            radWizard = new RadWizard();
            wizardCompletionPage = new WizardCompletionPage();
            panel3 = new Panel();
            lblThanks = new RadLabel();
            lblFinaltext = new RadLabel();
            panel1 = new Panel();
            cbActivate = new RadCheckBox();
            lblWelcome = new RadLabel();
            panel2 = new Panel();
            lblActivationKey = new RadLabel();
            lblPleaseWait_SnPage = new RadLabel();
            pictureBoxProgress_SnPage = new PictureBox();
            lblAboutActivationKey = new RadLabel();
            tbActivationKey = new RadTextBox();
            radLabel3 = new RadLabel();
            radLabel2 = new RadLabel();
            radLabel1 = new RadLabel();
            panel4 = new Panel();
            lblPleaseWait_OnlineActivationFailedPage = new RadLabel();
            imagePleaseWait_OnlineActivationFailedPage = new PictureBox();
            linkDetailedErrorLog2 = new LinkLabel();
            cbUseProxy = new CheckBox();
            lblErrorText2 = new RadLabel();
            radLabel5 = new RadLabel();
            tbProxyAddr = new RadTextBox();
            radioActivateOffline = new RadRadioButton();
            radioActivateOnline = new RadRadioButton();
            radLabel4 = new RadLabel();
            panel5 = new Panel();
            imageOk = new PictureBox();
            imageOk2 = new PictureBox();
            linkCopyActivationUrl = new LinkLabel();
            lblErrorText3 = new RadLabel();
            linkDetailedErrorLog3 = new LinkLabel();
            imageProgress3 = new PictureBox();
            label4 = new Label();
            label2 = new Label();
            label1 = new Label();
            linkOfflineActivateUsingFile = new LinkLabel();
            linkSaveRequestToFile = new LinkLabel();
            lblPleaseWait3 = new RadLabel();
            lblGotoActivationPage = new RadLabel();
            lblOfflineActivation = new RadLabel();
            wizardWelcomePage = new WizardWelcomePage();
            wizarEnterKeydPage = new WizardPage();
            wizardOnlineActivationFailedPage = new WizardPage();
            wizardManualOfflineActivationPage = new WizardPage();
            bgWorkerCheckKey = new BackgroundWorker();
            bgWorkerActivate = new BackgroundWorker();
            bgWorkerGetRequest = new BackgroundWorker();
            bgWorkerActivateOffline = new BackgroundWorker();
            bgWorkerActivate2 = new BackgroundWorker();
            ((ISupportInitialize)(radWizard)).BeginInit();
            radWizard.SuspendLayout();
            panel3.SuspendLayout();
            ((ISupportInitialize)(lblThanks)).BeginInit();
            ((ISupportInitialize)(lblFinaltext)).BeginInit();
            panel1.SuspendLayout();
            ((ISupportInitialize)(cbActivate)).BeginInit();
            ((ISupportInitialize)(lblWelcome)).BeginInit();
            panel2.SuspendLayout();
            ((ISupportInitialize)(lblActivationKey)).BeginInit();
            ((ISupportInitialize)(lblPleaseWait_SnPage)).BeginInit();
            ((ISupportInitialize)(pictureBoxProgress_SnPage)).BeginInit();
            ((ISupportInitialize)(lblAboutActivationKey)).BeginInit();
            ((ISupportInitialize)(tbActivationKey)).BeginInit();
            ((ISupportInitialize)(radLabel3)).BeginInit();
            ((ISupportInitialize)(radLabel2)).BeginInit();
            ((ISupportInitialize)(radLabel1)).BeginInit();
            panel4.SuspendLayout();
            ((ISupportInitialize)(lblPleaseWait_OnlineActivationFailedPage)).BeginInit();
            ((ISupportInitialize)(imagePleaseWait_OnlineActivationFailedPage)).BeginInit();
            ((ISupportInitialize)(lblErrorText2)).BeginInit();
            ((ISupportInitialize)(radLabel5)).BeginInit();
            ((ISupportInitialize)(tbProxyAddr)).BeginInit();
            ((ISupportInitialize)(radioActivateOffline)).BeginInit();
            ((ISupportInitialize)(radioActivateOnline)).BeginInit();
            ((ISupportInitialize)(radLabel4)).BeginInit();
            panel5.SuspendLayout();
            ((ISupportInitialize)(imageOk)).BeginInit();
            ((ISupportInitialize)(imageOk2)).BeginInit();
            ((ISupportInitialize)(lblErrorText3)).BeginInit();
            ((ISupportInitialize)(imageProgress3)).BeginInit();
            ((ISupportInitialize)(lblPleaseWait3)).BeginInit();
            ((ISupportInitialize)(lblGotoActivationPage)).BeginInit();
            ((ISupportInitialize)(lblOfflineActivation)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            SuspendLayout();
            // 
            // radWizard
            // 
            resources.ApplyResources(radWizard, "radWizard");
            radWizard.CompletionPage = wizardCompletionPage;
            radWizard.Controls.Add(panel1);
            radWizard.Controls.Add(panel3);
            radWizard.Controls.Add(panel2);
            radWizard.Controls.Add(panel4);
            radWizard.Controls.Add(panel5);
            radWizard.Name = "radWizard";
            radWizard.PageHeaderIcon = ((Image)(resources.GetObject("radWizard.PageHeaderIcon")));
            radWizard.Pages.Add(wizardWelcomePage);
            radWizard.Pages.Add(wizarEnterKeydPage);
            radWizard.Pages.Add(wizardOnlineActivationFailedPage);
            radWizard.Pages.Add(wizardManualOfflineActivationPage);
            radWizard.Pages.Add(wizardCompletionPage);
            radWizard.RootElement.AccessibleDescription = resources.GetString("radWizard.RootElement.AccessibleDescription");
            radWizard.RootElement.AccessibleName = resources.GetString("radWizard.RootElement.AccessibleName");
            radWizard.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radWizard.RootElement.Alignment")));
            radWizard.RootElement.AngleTransform = ((float)(resources.GetObject("radWizard.RootElement.AngleTransform")));
            radWizard.RootElement.FlipText = ((bool)(resources.GetObject("radWizard.RootElement.FlipText")));
            radWizard.RootElement.KeyTip = resources.GetString("radWizard.RootElement.KeyTip");
            radWizard.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radWizard.RootElement.Margin")));
            radWizard.RootElement.Text = resources.GetString("radWizard.RootElement.Text");
            radWizard.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radWizard.RootElement.TextOrientation")));
            radWizard.RootElement.ToolTipText = resources.GetString("radWizard.RootElement.ToolTipText");
            radWizard.WelcomePage = wizardWelcomePage;
            radWizard.Next += new WizardCancelEventHandler(radWizard_Next);
            radWizard.Finish += new EventHandler(radWizard_Finish);
            radWizard.Cancel += new EventHandler(radWizard_Cancel);
            radWizard.Help += new EventHandler(radWizard_Help);
            radWizard.SelectedPageChanged += new SelectedPageChangedEventHandler(radWizard_SelectedPageChanged);
            // 
            // wizardCompletionPage
            // 
            resources.ApplyResources(wizardCompletionPage, "wizardCompletionPage");
            wizardCompletionPage.ContentArea = panel3;
            wizardCompletionPage.Name = "wizardCompletionPage";
            // 
            // panel3
            // 
            resources.ApplyResources(panel3, "panel3");
            panel3.BackColor = Color.White;
            panel3.Controls.Add(lblThanks);
            panel3.Controls.Add(lblFinaltext);
            panel3.Name = "panel3";
            // 
            // lblThanks
            // 
            resources.ApplyResources(lblThanks, "lblThanks");
            lblThanks.Name = "lblThanks";
            lblThanks.RootElement.AccessibleDescription = resources.GetString("lblThanks.RootElement.AccessibleDescription");
            lblThanks.RootElement.AccessibleName = resources.GetString("lblThanks.RootElement.AccessibleName");
            lblThanks.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblThanks.RootElement.Alignment")));
            lblThanks.RootElement.AngleTransform = ((float)(resources.GetObject("lblThanks.RootElement.AngleTransform")));
            lblThanks.RootElement.FlipText = ((bool)(resources.GetObject("lblThanks.RootElement.FlipText")));
            lblThanks.RootElement.KeyTip = resources.GetString("lblThanks.RootElement.KeyTip");
            lblThanks.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblThanks.RootElement.Margin")));
            lblThanks.RootElement.Text = resources.GetString("lblThanks.RootElement.Text");
            lblThanks.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblThanks.RootElement.TextOrientation")));
            lblThanks.RootElement.ToolTipText = resources.GetString("lblThanks.RootElement.ToolTipText");
            // 
            // lblFinaltext
            // 
            resources.ApplyResources(lblFinaltext, "lblFinaltext");
            lblFinaltext.Name = "lblFinaltext";
            lblFinaltext.RootElement.AccessibleDescription = resources.GetString("lblFinaltext.RootElement.AccessibleDescription");
            lblFinaltext.RootElement.AccessibleName = resources.GetString("lblFinaltext.RootElement.AccessibleName");
            lblFinaltext.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFinaltext.RootElement.Alignment")));
            lblFinaltext.RootElement.AngleTransform = ((float)(resources.GetObject("lblFinaltext.RootElement.AngleTransform")));
            lblFinaltext.RootElement.FlipText = ((bool)(resources.GetObject("lblFinaltext.RootElement.FlipText")));
            lblFinaltext.RootElement.KeyTip = resources.GetString("lblFinaltext.RootElement.KeyTip");
            lblFinaltext.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblFinaltext.RootElement.Margin")));
            lblFinaltext.RootElement.Text = resources.GetString("lblFinaltext.RootElement.Text");
            lblFinaltext.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblFinaltext.RootElement.TextOrientation")));
            lblFinaltext.RootElement.ToolTipText = resources.GetString("lblFinaltext.RootElement.ToolTipText");
            // 
            // panel1
            // 
            resources.ApplyResources(panel1, "panel1");
            panel1.BackColor = Color.White;
            panel1.Controls.Add(cbActivate);
            panel1.Controls.Add(lblWelcome);
            panel1.Name = "panel1";
            // 
            // cbActivate
            // 
            resources.ApplyResources(cbActivate, "cbActivate");
            cbActivate.CheckState = CheckState.Checked;
            cbActivate.Name = "cbActivate";
            cbActivate.RootElement.AccessibleDescription = resources.GetString("cbActivate.RootElement.AccessibleDescription");
            cbActivate.RootElement.AccessibleName = resources.GetString("cbActivate.RootElement.AccessibleName");
            cbActivate.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("cbActivate.RootElement.Alignment")));
            cbActivate.RootElement.AngleTransform = ((float)(resources.GetObject("cbActivate.RootElement.AngleTransform")));
            cbActivate.RootElement.FlipText = ((bool)(resources.GetObject("cbActivate.RootElement.FlipText")));
            cbActivate.RootElement.KeyTip = resources.GetString("cbActivate.RootElement.KeyTip");
            cbActivate.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("cbActivate.RootElement.Margin")));
            cbActivate.RootElement.Text = resources.GetString("cbActivate.RootElement.Text");
            cbActivate.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("cbActivate.RootElement.TextOrientation")));
            cbActivate.RootElement.ToolTipText = resources.GetString("cbActivate.RootElement.ToolTipText");
            cbActivate.ToggleState = ToggleState.On;
            cbActivate.ToggleStateChanged += new StateChangedEventHandler(cbActivate_ToggleStateChanged);
            // 
            // lblWelcome
            // 
            resources.ApplyResources(lblWelcome, "lblWelcome");
            lblWelcome.Name = "lblWelcome";
            lblWelcome.RootElement.AccessibleDescription = resources.GetString("lblWelcome.RootElement.AccessibleDescription");
            lblWelcome.RootElement.AccessibleName = resources.GetString("lblWelcome.RootElement.AccessibleName");
            lblWelcome.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblWelcome.RootElement.Alignment")));
            lblWelcome.RootElement.AngleTransform = ((float)(resources.GetObject("lblWelcome.RootElement.AngleTransform")));
            lblWelcome.RootElement.FlipText = ((bool)(resources.GetObject("lblWelcome.RootElement.FlipText")));
            lblWelcome.RootElement.KeyTip = resources.GetString("lblWelcome.RootElement.KeyTip");
            lblWelcome.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblWelcome.RootElement.Margin")));
            lblWelcome.RootElement.Text = resources.GetString("lblWelcome.RootElement.Text");
            lblWelcome.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblWelcome.RootElement.TextOrientation")));
            lblWelcome.RootElement.ToolTipText = resources.GetString("lblWelcome.RootElement.ToolTipText");
            // 
            // panel2
            // 
            resources.ApplyResources(panel2, "panel2");
            panel2.BackColor = Color.White;
            panel2.Controls.Add(lblActivationKey);
            panel2.Controls.Add(lblPleaseWait_SnPage);
            panel2.Controls.Add(pictureBoxProgress_SnPage);
            panel2.Controls.Add(lblAboutActivationKey);
            panel2.Controls.Add(tbActivationKey);
            panel2.Controls.Add(radLabel3);
            panel2.Controls.Add(radLabel2);
            panel2.Controls.Add(radLabel1);
            panel2.Name = "panel2";
            // 
            // lblActivationKey
            // 
            resources.ApplyResources(lblActivationKey, "lblActivationKey");
            lblActivationKey.ForeColor = Color.Red;
            lblActivationKey.Name = "lblActivationKey";
            lblActivationKey.RootElement.AccessibleDescription = resources.GetString("lblActivationKey.RootElement.AccessibleDescription");
            lblActivationKey.RootElement.AccessibleName = resources.GetString("lblActivationKey.RootElement.AccessibleName");
            lblActivationKey.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblActivationKey.RootElement.Alignment")));
            lblActivationKey.RootElement.AngleTransform = ((float)(resources.GetObject("lblActivationKey.RootElement.AngleTransform")));
            lblActivationKey.RootElement.FlipText = ((bool)(resources.GetObject("lblActivationKey.RootElement.FlipText")));
            lblActivationKey.RootElement.KeyTip = resources.GetString("lblActivationKey.RootElement.KeyTip");
            lblActivationKey.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblActivationKey.RootElement.Margin")));
            lblActivationKey.RootElement.Text = resources.GetString("lblActivationKey.RootElement.Text");
            lblActivationKey.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblActivationKey.RootElement.TextOrientation")));
            lblActivationKey.RootElement.ToolTipText = resources.GetString("lblActivationKey.RootElement.ToolTipText");
            // 
            // lblPleaseWait_SnPage
            // 
            resources.ApplyResources(lblPleaseWait_SnPage, "lblPleaseWait_SnPage");
            lblPleaseWait_SnPage.ForeColor = Color.ForestGreen;
            lblPleaseWait_SnPage.Name = "lblPleaseWait_SnPage";
            lblPleaseWait_SnPage.RootElement.AccessibleDescription = resources.GetString("lblPleaseWait_SnPage.RootElement.AccessibleDescription");
            lblPleaseWait_SnPage.RootElement.AccessibleName = resources.GetString("lblPleaseWait_SnPage.RootElement.AccessibleName");
            lblPleaseWait_SnPage.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPleaseWait_SnPage.RootElement.Alignment")));
            lblPleaseWait_SnPage.RootElement.AngleTransform = ((float)(resources.GetObject("lblPleaseWait_SnPage.RootElement.AngleTransform")));
            lblPleaseWait_SnPage.RootElement.FlipText = ((bool)(resources.GetObject("lblPleaseWait_SnPage.RootElement.FlipText")));
            lblPleaseWait_SnPage.RootElement.KeyTip = resources.GetString("lblPleaseWait_SnPage.RootElement.KeyTip");
            lblPleaseWait_SnPage.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblPleaseWait_SnPage.RootElement.Margin")));
            lblPleaseWait_SnPage.RootElement.Text = resources.GetString("lblPleaseWait_SnPage.RootElement.Text");
            lblPleaseWait_SnPage.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblPleaseWait_SnPage.RootElement.TextOrientation")));
            lblPleaseWait_SnPage.RootElement.ToolTipText = resources.GetString("lblPleaseWait_SnPage.RootElement.ToolTipText");
            // 
            // pictureBoxProgress_SnPage
            // 
            resources.ApplyResources(pictureBoxProgress_SnPage, "pictureBoxProgress_SnPage");
            pictureBoxProgress_SnPage.Image = SM.Properties.Resources.animated_progress_green16;
            pictureBoxProgress_SnPage.Name = "pictureBoxProgress_SnPage";
            pictureBoxProgress_SnPage.TabStop = false;
            // 
            // lblAboutActivationKey
            // 
            resources.ApplyResources(lblAboutActivationKey, "lblAboutActivationKey");
            lblAboutActivationKey.Name = "lblAboutActivationKey";
            lblAboutActivationKey.RootElement.AccessibleDescription = resources.GetString("lblAboutActivationKey.RootElement.AccessibleDescription");
            lblAboutActivationKey.RootElement.AccessibleName = resources.GetString("lblAboutActivationKey.RootElement.AccessibleName");
            lblAboutActivationKey.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblAboutActivationKey.RootElement.Alignment")));
            lblAboutActivationKey.RootElement.AngleTransform = ((float)(resources.GetObject("lblAboutActivationKey.RootElement.AngleTransform")));
            lblAboutActivationKey.RootElement.FlipText = ((bool)(resources.GetObject("lblAboutActivationKey.RootElement.FlipText")));
            lblAboutActivationKey.RootElement.KeyTip = resources.GetString("lblAboutActivationKey.RootElement.KeyTip");
            lblAboutActivationKey.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblAboutActivationKey.RootElement.Margin")));
            lblAboutActivationKey.RootElement.Text = resources.GetString("lblAboutActivationKey.RootElement.Text");
            lblAboutActivationKey.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblAboutActivationKey.RootElement.TextOrientation")));
            lblAboutActivationKey.RootElement.ToolTipText = resources.GetString("lblAboutActivationKey.RootElement.ToolTipText");
            // 
            // tbActivationKey
            // 
            resources.ApplyResources(tbActivationKey, "tbActivationKey");
            tbActivationKey.Name = "tbActivationKey";
            tbActivationKey.RootElement.AccessibleDescription = resources.GetString("tbActivationKey.RootElement.AccessibleDescription");
            tbActivationKey.RootElement.AccessibleName = resources.GetString("tbActivationKey.RootElement.AccessibleName");
            tbActivationKey.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("tbActivationKey.RootElement.Alignment")));
            tbActivationKey.RootElement.AngleTransform = ((float)(resources.GetObject("tbActivationKey.RootElement.AngleTransform")));
            tbActivationKey.RootElement.FlipText = ((bool)(resources.GetObject("tbActivationKey.RootElement.FlipText")));
            tbActivationKey.RootElement.KeyTip = resources.GetString("tbActivationKey.RootElement.KeyTip");
            tbActivationKey.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("tbActivationKey.RootElement.Margin")));
            tbActivationKey.RootElement.Text = resources.GetString("tbActivationKey.RootElement.Text");
            tbActivationKey.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("tbActivationKey.RootElement.TextOrientation")));
            tbActivationKey.RootElement.ToolTipText = resources.GetString("tbActivationKey.RootElement.ToolTipText");
            tbActivationKey.TextAlign = HorizontalAlignment.Center;
            tbActivationKey.TextChanging += new TextChangingEventHandler(tbActivationKey_TextChanging);
            tbActivationKey.TextChanged += new EventHandler(tbActivationKey_TextChanged);
            // 
            // radLabel3
            // 
            resources.ApplyResources(radLabel3, "radLabel3");
            radLabel3.Name = "radLabel3";
            radLabel3.RootElement.AccessibleDescription = resources.GetString("radLabel3.RootElement.AccessibleDescription");
            radLabel3.RootElement.AccessibleName = resources.GetString("radLabel3.RootElement.AccessibleName");
            radLabel3.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel3.RootElement.Alignment")));
            radLabel3.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel3.RootElement.AngleTransform")));
            radLabel3.RootElement.FlipText = ((bool)(resources.GetObject("radLabel3.RootElement.FlipText")));
            radLabel3.RootElement.KeyTip = resources.GetString("radLabel3.RootElement.KeyTip");
            radLabel3.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel3.RootElement.Margin")));
            radLabel3.RootElement.Text = resources.GetString("radLabel3.RootElement.Text");
            radLabel3.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel3.RootElement.TextOrientation")));
            radLabel3.RootElement.ToolTipText = resources.GetString("radLabel3.RootElement.ToolTipText");
            // 
            // radLabel2
            // 
            resources.ApplyResources(radLabel2, "radLabel2");
            radLabel2.Name = "radLabel2";
            radLabel2.RootElement.AccessibleDescription = resources.GetString("radLabel2.RootElement.AccessibleDescription");
            radLabel2.RootElement.AccessibleName = resources.GetString("radLabel2.RootElement.AccessibleName");
            radLabel2.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel2.RootElement.Alignment")));
            radLabel2.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel2.RootElement.AngleTransform")));
            radLabel2.RootElement.FlipText = ((bool)(resources.GetObject("radLabel2.RootElement.FlipText")));
            radLabel2.RootElement.KeyTip = resources.GetString("radLabel2.RootElement.KeyTip");
            radLabel2.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel2.RootElement.Margin")));
            radLabel2.RootElement.Text = resources.GetString("radLabel2.RootElement.Text");
            radLabel2.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel2.RootElement.TextOrientation")));
            radLabel2.RootElement.ToolTipText = resources.GetString("radLabel2.RootElement.ToolTipText");
            // 
            // radLabel1
            // 
            resources.ApplyResources(radLabel1, "radLabel1");
            radLabel1.Name = "radLabel1";
            radLabel1.RootElement.AccessibleDescription = resources.GetString("radLabel1.RootElement.AccessibleDescription");
            radLabel1.RootElement.AccessibleName = resources.GetString("radLabel1.RootElement.AccessibleName");
            radLabel1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel1.RootElement.Alignment")));
            radLabel1.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel1.RootElement.AngleTransform")));
            radLabel1.RootElement.FlipText = ((bool)(resources.GetObject("radLabel1.RootElement.FlipText")));
            radLabel1.RootElement.KeyTip = resources.GetString("radLabel1.RootElement.KeyTip");
            radLabel1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel1.RootElement.Margin")));
            radLabel1.RootElement.Text = resources.GetString("radLabel1.RootElement.Text");
            radLabel1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel1.RootElement.TextOrientation")));
            radLabel1.RootElement.ToolTipText = resources.GetString("radLabel1.RootElement.ToolTipText");
            // 
            // panel4
            // 
            resources.ApplyResources(panel4, "panel4");
            panel4.BackColor = Color.White;
            panel4.Controls.Add(lblPleaseWait_OnlineActivationFailedPage);
            panel4.Controls.Add(imagePleaseWait_OnlineActivationFailedPage);
            panel4.Controls.Add(linkDetailedErrorLog2);
            panel4.Controls.Add(cbUseProxy);
            panel4.Controls.Add(lblErrorText2);
            panel4.Controls.Add(radLabel5);
            panel4.Controls.Add(tbProxyAddr);
            panel4.Controls.Add(radioActivateOffline);
            panel4.Controls.Add(radioActivateOnline);
            panel4.Controls.Add(radLabel4);
            panel4.Name = "panel4";
            // 
            // lblPleaseWait_OnlineActivationFailedPage
            // 
            resources.ApplyResources(lblPleaseWait_OnlineActivationFailedPage, "lblPleaseWait_OnlineActivationFailedPage");
            lblPleaseWait_OnlineActivationFailedPage.ForeColor = Color.ForestGreen;
            lblPleaseWait_OnlineActivationFailedPage.Name = "lblPleaseWait_OnlineActivationFailedPage";
            lblPleaseWait_OnlineActivationFailedPage.RootElement.AccessibleDescription = resources.GetString("lblPleaseWait_OnlineActivationFailedPage.RootElement.AccessibleDescription");
            lblPleaseWait_OnlineActivationFailedPage.RootElement.AccessibleName = resources.GetString("lblPleaseWait_OnlineActivationFailedPage.RootElement.AccessibleName");
            lblPleaseWait_OnlineActivationFailedPage.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPleaseWait_OnlineActivationFailedPage.RootElement.Alignment")));
            lblPleaseWait_OnlineActivationFailedPage.RootElement.AngleTransform = ((float)(resources.GetObject("lblPleaseWait_OnlineActivationFailedPage.RootElement.AngleTransform")));
            lblPleaseWait_OnlineActivationFailedPage.RootElement.FlipText = ((bool)(resources.GetObject("lblPleaseWait_OnlineActivationFailedPage.RootElement.FlipText")));
            lblPleaseWait_OnlineActivationFailedPage.RootElement.KeyTip = resources.GetString("lblPleaseWait_OnlineActivationFailedPage.RootElement.KeyTip");
            lblPleaseWait_OnlineActivationFailedPage.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblPleaseWait_OnlineActivationFailedPage.RootElement.Margin")));
            lblPleaseWait_OnlineActivationFailedPage.RootElement.Text = resources.GetString("lblPleaseWait_OnlineActivationFailedPage.RootElement.Text");
            lblPleaseWait_OnlineActivationFailedPage.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblPleaseWait_OnlineActivationFailedPage.RootElement.TextOrientation")));
            lblPleaseWait_OnlineActivationFailedPage.RootElement.ToolTipText = resources.GetString("lblPleaseWait_OnlineActivationFailedPage.RootElement.ToolTipText");
            // 
            // imagePleaseWait_OnlineActivationFailedPage
            // 
            resources.ApplyResources(imagePleaseWait_OnlineActivationFailedPage, "imagePleaseWait_OnlineActivationFailedPage");
            imagePleaseWait_OnlineActivationFailedPage.Image = SM.Properties.Resources.animated_progress_green16;
            imagePleaseWait_OnlineActivationFailedPage.Name = "imagePleaseWait_OnlineActivationFailedPage";
            imagePleaseWait_OnlineActivationFailedPage.TabStop = false;
            // 
            // linkDetailedErrorLog2
            // 
            resources.ApplyResources(linkDetailedErrorLog2, "linkDetailedErrorLog2");
            linkDetailedErrorLog2.ActiveLinkColor = Color.FromArgb(255, 192, 192);
            linkDetailedErrorLog2.LinkColor = Color.Red;
            linkDetailedErrorLog2.Name = "linkDetailedErrorLog2";
            linkDetailedErrorLog2.TabStop = true;
            linkDetailedErrorLog2.LinkClicked += new LinkLabelLinkClickedEventHandler(linkDetailedErrorLog2_LinkClicked);
            // 
            // cbUseProxy
            // 
            resources.ApplyResources(cbUseProxy, "cbUseProxy");
            cbUseProxy.Name = "cbUseProxy";
            cbUseProxy.UseVisualStyleBackColor = true;
            cbUseProxy.CheckedChanged += new EventHandler(cbUseProxy_CheckedChanged);
            // 
            // lblErrorText2
            // 
            resources.ApplyResources(lblErrorText2, "lblErrorText2");
            lblErrorText2.ForeColor = Color.Red;
            lblErrorText2.Name = "lblErrorText2";
            lblErrorText2.RootElement.AccessibleDescription = resources.GetString("lblErrorText2.RootElement.AccessibleDescription");
            lblErrorText2.RootElement.AccessibleName = resources.GetString("lblErrorText2.RootElement.AccessibleName");
            lblErrorText2.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblErrorText2.RootElement.Alignment")));
            lblErrorText2.RootElement.AngleTransform = ((float)(resources.GetObject("lblErrorText2.RootElement.AngleTransform")));
            lblErrorText2.RootElement.FlipText = ((bool)(resources.GetObject("lblErrorText2.RootElement.FlipText")));
            lblErrorText2.RootElement.KeyTip = resources.GetString("lblErrorText2.RootElement.KeyTip");
            lblErrorText2.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblErrorText2.RootElement.Margin")));
            lblErrorText2.RootElement.Text = resources.GetString("lblErrorText2.RootElement.Text");
            lblErrorText2.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblErrorText2.RootElement.TextOrientation")));
            lblErrorText2.RootElement.ToolTipText = resources.GetString("lblErrorText2.RootElement.ToolTipText");
            // 
            // radLabel5
            // 
            resources.ApplyResources(radLabel5, "radLabel5");
            radLabel5.ForeColor = Color.DarkGray;
            radLabel5.Name = "radLabel5";
            radLabel5.RootElement.AccessibleDescription = resources.GetString("radLabel5.RootElement.AccessibleDescription");
            radLabel5.RootElement.AccessibleName = resources.GetString("radLabel5.RootElement.AccessibleName");
            radLabel5.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel5.RootElement.Alignment")));
            radLabel5.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel5.RootElement.AngleTransform")));
            radLabel5.RootElement.FlipText = ((bool)(resources.GetObject("radLabel5.RootElement.FlipText")));
            radLabel5.RootElement.KeyTip = resources.GetString("radLabel5.RootElement.KeyTip");
            radLabel5.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel5.RootElement.Margin")));
            radLabel5.RootElement.Text = resources.GetString("radLabel5.RootElement.Text");
            radLabel5.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel5.RootElement.TextOrientation")));
            radLabel5.RootElement.ToolTipText = resources.GetString("radLabel5.RootElement.ToolTipText");
            // 
            // tbProxyAddr
            // 
            resources.ApplyResources(tbProxyAddr, "tbProxyAddr");
            tbProxyAddr.Name = "tbProxyAddr";
            tbProxyAddr.RootElement.AccessibleDescription = resources.GetString("tbProxyAddr.RootElement.AccessibleDescription");
            tbProxyAddr.RootElement.AccessibleName = resources.GetString("tbProxyAddr.RootElement.AccessibleName");
            tbProxyAddr.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("tbProxyAddr.RootElement.Alignment")));
            tbProxyAddr.RootElement.AngleTransform = ((float)(resources.GetObject("tbProxyAddr.RootElement.AngleTransform")));
            tbProxyAddr.RootElement.FlipText = ((bool)(resources.GetObject("tbProxyAddr.RootElement.FlipText")));
            tbProxyAddr.RootElement.KeyTip = resources.GetString("tbProxyAddr.RootElement.KeyTip");
            tbProxyAddr.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("tbProxyAddr.RootElement.Margin")));
            tbProxyAddr.RootElement.Text = resources.GetString("tbProxyAddr.RootElement.Text");
            tbProxyAddr.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("tbProxyAddr.RootElement.TextOrientation")));
            tbProxyAddr.RootElement.ToolTipText = resources.GetString("tbProxyAddr.RootElement.ToolTipText");
            tbProxyAddr.TextChanged += new EventHandler(tbProxyAddr_TextChanged);
            // 
            // radioActivateOffline
            // 
            resources.ApplyResources(radioActivateOffline, "radioActivateOffline");
            radioActivateOffline.CheckState = CheckState.Checked;
            radioActivateOffline.Name = "radioActivateOffline";
            radioActivateOffline.RootElement.AccessibleDescription = resources.GetString("radioActivateOffline.RootElement.AccessibleDescription");
            radioActivateOffline.RootElement.AccessibleName = resources.GetString("radioActivateOffline.RootElement.AccessibleName");
            radioActivateOffline.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radioActivateOffline.RootElement.Alignment")));
            radioActivateOffline.RootElement.AngleTransform = ((float)(resources.GetObject("radioActivateOffline.RootElement.AngleTransform")));
            radioActivateOffline.RootElement.FlipText = ((bool)(resources.GetObject("radioActivateOffline.RootElement.FlipText")));
            radioActivateOffline.RootElement.KeyTip = resources.GetString("radioActivateOffline.RootElement.KeyTip");
            radioActivateOffline.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radioActivateOffline.RootElement.Margin")));
            radioActivateOffline.RootElement.Text = resources.GetString("radioActivateOffline.RootElement.Text");
            radioActivateOffline.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radioActivateOffline.RootElement.TextOrientation")));
            radioActivateOffline.RootElement.ToolTipText = resources.GetString("radioActivateOffline.RootElement.ToolTipText");
            radioActivateOffline.ToggleState = ToggleState.On;
            radioActivateOffline.ToggleStateChanged += new StateChangedEventHandler(radioActivateOffline_ToggleStateChanged);
            // 
            // radioActivateOnline
            // 
            resources.ApplyResources(radioActivateOnline, "radioActivateOnline");
            radioActivateOnline.Name = "radioActivateOnline";
            radioActivateOnline.RootElement.AccessibleDescription = resources.GetString("radioActivateOnline.RootElement.AccessibleDescription");
            radioActivateOnline.RootElement.AccessibleName = resources.GetString("radioActivateOnline.RootElement.AccessibleName");
            radioActivateOnline.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radioActivateOnline.RootElement.Alignment")));
            radioActivateOnline.RootElement.AngleTransform = ((float)(resources.GetObject("radioActivateOnline.RootElement.AngleTransform")));
            radioActivateOnline.RootElement.FlipText = ((bool)(resources.GetObject("radioActivateOnline.RootElement.FlipText")));
            radioActivateOnline.RootElement.KeyTip = resources.GetString("radioActivateOnline.RootElement.KeyTip");
            radioActivateOnline.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radioActivateOnline.RootElement.Margin")));
            radioActivateOnline.RootElement.Text = resources.GetString("radioActivateOnline.RootElement.Text");
            radioActivateOnline.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radioActivateOnline.RootElement.TextOrientation")));
            radioActivateOnline.RootElement.ToolTipText = resources.GetString("radioActivateOnline.RootElement.ToolTipText");
            radioActivateOnline.ToggleStateChanged += new StateChangedEventHandler(radioActivateOnline_ToggleStateChanged);
            // 
            // radLabel4
            // 
            resources.ApplyResources(radLabel4, "radLabel4");
            radLabel4.Name = "radLabel4";
            radLabel4.RootElement.AccessibleDescription = resources.GetString("radLabel4.RootElement.AccessibleDescription");
            radLabel4.RootElement.AccessibleName = resources.GetString("radLabel4.RootElement.AccessibleName");
            radLabel4.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel4.RootElement.Alignment")));
            radLabel4.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel4.RootElement.AngleTransform")));
            radLabel4.RootElement.FlipText = ((bool)(resources.GetObject("radLabel4.RootElement.FlipText")));
            radLabel4.RootElement.KeyTip = resources.GetString("radLabel4.RootElement.KeyTip");
            radLabel4.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel4.RootElement.Margin")));
            radLabel4.RootElement.Text = resources.GetString("radLabel4.RootElement.Text");
            radLabel4.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel4.RootElement.TextOrientation")));
            radLabel4.RootElement.ToolTipText = resources.GetString("radLabel4.RootElement.ToolTipText");
            // 
            // panel5
            // 
            resources.ApplyResources(panel5, "panel5");
            panel5.BackColor = Color.White;
            panel5.Controls.Add(imageOk);
            panel5.Controls.Add(imageOk2);
            panel5.Controls.Add(linkCopyActivationUrl);
            panel5.Controls.Add(lblErrorText3);
            panel5.Controls.Add(linkDetailedErrorLog3);
            panel5.Controls.Add(imageProgress3);
            panel5.Controls.Add(label4);
            panel5.Controls.Add(label2);
            panel5.Controls.Add(label1);
            panel5.Controls.Add(linkOfflineActivateUsingFile);
            panel5.Controls.Add(linkSaveRequestToFile);
            panel5.Controls.Add(lblPleaseWait3);
            panel5.Controls.Add(lblGotoActivationPage);
            panel5.Controls.Add(lblOfflineActivation);
            panel5.Name = "panel5";
            // 
            // imageOk
            // 
            resources.ApplyResources(imageOk, "imageOk");
            imageOk.Image = SM.Properties.Resources.ok16_2;
            imageOk.Name = "imageOk";
            imageOk.TabStop = false;
            // 
            // imageOk2
            // 
            resources.ApplyResources(imageOk2, "imageOk2");
            imageOk2.Image = SM.Properties.Resources.ok16_2;
            imageOk2.Name = "imageOk2";
            imageOk2.TabStop = false;
            // 
            // linkCopyActivationUrl
            // 
            resources.ApplyResources(linkCopyActivationUrl, "linkCopyActivationUrl");
            linkCopyActivationUrl.Name = "linkCopyActivationUrl";
            linkCopyActivationUrl.TabStop = true;
            linkCopyActivationUrl.LinkClicked += new LinkLabelLinkClickedEventHandler(linkCopyActivationUrl_LinkClicked);
            // 
            // lblErrorText3
            // 
            resources.ApplyResources(lblErrorText3, "lblErrorText3");
            lblErrorText3.ForeColor = Color.Red;
            lblErrorText3.Name = "lblErrorText3";
            lblErrorText3.RootElement.AccessibleDescription = resources.GetString("lblErrorText3.RootElement.AccessibleDescription");
            lblErrorText3.RootElement.AccessibleName = resources.GetString("lblErrorText3.RootElement.AccessibleName");
            lblErrorText3.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblErrorText3.RootElement.Alignment")));
            lblErrorText3.RootElement.AngleTransform = ((float)(resources.GetObject("lblErrorText3.RootElement.AngleTransform")));
            lblErrorText3.RootElement.FlipText = ((bool)(resources.GetObject("lblErrorText3.RootElement.FlipText")));
            lblErrorText3.RootElement.KeyTip = resources.GetString("lblErrorText3.RootElement.KeyTip");
            lblErrorText3.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblErrorText3.RootElement.Margin")));
            lblErrorText3.RootElement.Text = resources.GetString("lblErrorText3.RootElement.Text");
            lblErrorText3.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblErrorText3.RootElement.TextOrientation")));
            lblErrorText3.RootElement.ToolTipText = resources.GetString("lblErrorText3.RootElement.ToolTipText");
            // 
            // linkDetailedErrorLog3
            // 
            resources.ApplyResources(linkDetailedErrorLog3, "linkDetailedErrorLog3");
            linkDetailedErrorLog3.ActiveLinkColor = Color.FromArgb(255, 192, 192);
            linkDetailedErrorLog3.LinkColor = Color.Red;
            linkDetailedErrorLog3.Name = "linkDetailedErrorLog3";
            linkDetailedErrorLog3.TabStop = true;
            linkDetailedErrorLog3.LinkClicked += new LinkLabelLinkClickedEventHandler(linkDetailedErrorLog3_LinkClicked);
            // 
            // imageProgress3
            // 
            resources.ApplyResources(imageProgress3, "imageProgress3");
            imageProgress3.Image = SM.Properties.Resources.animated_progress_green16;
            imageProgress3.Name = "imageProgress3";
            imageProgress3.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // linkOfflineActivateUsingFile
            // 
            resources.ApplyResources(linkOfflineActivateUsingFile, "linkOfflineActivateUsingFile");
            linkOfflineActivateUsingFile.Name = "linkOfflineActivateUsingFile";
            linkOfflineActivateUsingFile.TabStop = true;
            linkOfflineActivateUsingFile.LinkClicked += new LinkLabelLinkClickedEventHandler(linkOfflineActivateUsingFile_LinkClicked);
            // 
            // linkSaveRequestToFile
            // 
            resources.ApplyResources(linkSaveRequestToFile, "linkSaveRequestToFile");
            linkSaveRequestToFile.Name = "linkSaveRequestToFile";
            linkSaveRequestToFile.TabStop = true;
            linkSaveRequestToFile.LinkClicked += new LinkLabelLinkClickedEventHandler(linkSaveRequestToFile_LinkClicked);
            // 
            // lblPleaseWait3
            // 
            resources.ApplyResources(lblPleaseWait3, "lblPleaseWait3");
            lblPleaseWait3.ForeColor = Color.ForestGreen;
            lblPleaseWait3.Name = "lblPleaseWait3";
            lblPleaseWait3.RootElement.AccessibleDescription = resources.GetString("lblPleaseWait3.RootElement.AccessibleDescription");
            lblPleaseWait3.RootElement.AccessibleName = resources.GetString("lblPleaseWait3.RootElement.AccessibleName");
            lblPleaseWait3.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPleaseWait3.RootElement.Alignment")));
            lblPleaseWait3.RootElement.AngleTransform = ((float)(resources.GetObject("lblPleaseWait3.RootElement.AngleTransform")));
            lblPleaseWait3.RootElement.FlipText = ((bool)(resources.GetObject("lblPleaseWait3.RootElement.FlipText")));
            lblPleaseWait3.RootElement.KeyTip = resources.GetString("lblPleaseWait3.RootElement.KeyTip");
            lblPleaseWait3.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblPleaseWait3.RootElement.Margin")));
            lblPleaseWait3.RootElement.Text = resources.GetString("lblPleaseWait3.RootElement.Text");
            lblPleaseWait3.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblPleaseWait3.RootElement.TextOrientation")));
            lblPleaseWait3.RootElement.ToolTipText = resources.GetString("lblPleaseWait3.RootElement.ToolTipText");
            // 
            // lblGotoActivationPage
            // 
            resources.ApplyResources(lblGotoActivationPage, "lblGotoActivationPage");
            lblGotoActivationPage.Name = "lblGotoActivationPage";
            lblGotoActivationPage.RootElement.AccessibleDescription = resources.GetString("lblGotoActivationPage.RootElement.AccessibleDescription");
            lblGotoActivationPage.RootElement.AccessibleName = resources.GetString("lblGotoActivationPage.RootElement.AccessibleName");
            lblGotoActivationPage.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblGotoActivationPage.RootElement.Alignment")));
            lblGotoActivationPage.RootElement.AngleTransform = ((float)(resources.GetObject("lblGotoActivationPage.RootElement.AngleTransform")));
            lblGotoActivationPage.RootElement.FlipText = ((bool)(resources.GetObject("lblGotoActivationPage.RootElement.FlipText")));
            lblGotoActivationPage.RootElement.KeyTip = resources.GetString("lblGotoActivationPage.RootElement.KeyTip");
            lblGotoActivationPage.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblGotoActivationPage.RootElement.Margin")));
            lblGotoActivationPage.RootElement.Text = resources.GetString("lblGotoActivationPage.RootElement.Text");
            lblGotoActivationPage.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblGotoActivationPage.RootElement.TextOrientation")));
            lblGotoActivationPage.RootElement.ToolTipText = resources.GetString("lblGotoActivationPage.RootElement.ToolTipText");
            // 
            // lblOfflineActivation
            // 
            resources.ApplyResources(lblOfflineActivation, "lblOfflineActivation");
            lblOfflineActivation.Name = "lblOfflineActivation";
            lblOfflineActivation.RootElement.AccessibleDescription = resources.GetString("lblOfflineActivation.RootElement.AccessibleDescription");
            lblOfflineActivation.RootElement.AccessibleName = resources.GetString("lblOfflineActivation.RootElement.AccessibleName");
            lblOfflineActivation.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblOfflineActivation.RootElement.Alignment")));
            lblOfflineActivation.RootElement.AngleTransform = ((float)(resources.GetObject("lblOfflineActivation.RootElement.AngleTransform")));
            lblOfflineActivation.RootElement.FlipText = ((bool)(resources.GetObject("lblOfflineActivation.RootElement.FlipText")));
            lblOfflineActivation.RootElement.KeyTip = resources.GetString("lblOfflineActivation.RootElement.KeyTip");
            lblOfflineActivation.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblOfflineActivation.RootElement.Margin")));
            lblOfflineActivation.RootElement.Text = resources.GetString("lblOfflineActivation.RootElement.Text");
            lblOfflineActivation.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblOfflineActivation.RootElement.TextOrientation")));
            lblOfflineActivation.RootElement.ToolTipText = resources.GetString("lblOfflineActivation.RootElement.ToolTipText");
            // 
            // wizardWelcomePage
            // 
            resources.ApplyResources(wizardWelcomePage, "wizardWelcomePage");
            wizardWelcomePage.ContentArea = panel1;
            wizardWelcomePage.Name = "wizardWelcomePage";
            // 
            // wizarEnterKeydPage
            // 
            resources.ApplyResources(wizarEnterKeydPage, "wizarEnterKeydPage");
            wizarEnterKeydPage.ContentArea = panel2;
            wizarEnterKeydPage.Name = "wizarEnterKeydPage";
            // 
            // wizardOnlineActivationFailedPage
            // 
            resources.ApplyResources(wizardOnlineActivationFailedPage, "wizardOnlineActivationFailedPage");
            wizardOnlineActivationFailedPage.ContentArea = panel4;
            wizardOnlineActivationFailedPage.Name = "wizardOnlineActivationFailedPage";
            // 
            // wizardManualOfflineActivationPage
            // 
            resources.ApplyResources(wizardManualOfflineActivationPage, "wizardManualOfflineActivationPage");
            wizardManualOfflineActivationPage.ContentArea = panel5;
            wizardManualOfflineActivationPage.Name = "wizardManualOfflineActivationPage";
            // 
            // background workers
            // 
            bgWorkerCheckKey.DoWork += new DoWorkEventHandler(bgWorkerCheckKey_DoWork);
            bgWorkerCheckKey.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerCheckKey_RunWorkerCompleted);
            bgWorkerActivate.DoWork += new DoWorkEventHandler(bkWorkerActivate_DoWork);
            bgWorkerActivate.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bkWorkerActivate_RunWorkerCompleted);
            bgWorkerGetRequest.DoWork += new DoWorkEventHandler(bgWorkerGetRequest_DoWork);
            bgWorkerGetRequest.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerGetRequest_RunWorkerCompleted);
            bgWorkerActivateOffline.DoWork += new DoWorkEventHandler(bgWorkerActivateOffline_DoWork);
            bgWorkerActivateOffline.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerActivateOffline_RunWorkerCompleted);
            bgWorkerActivate2.DoWork += new DoWorkEventHandler(bgWorkerActivate2_DoWork);
            bgWorkerActivate2.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerActivate2_RunWorkerCompleted);
            // 
            // ActivationLicenceWizard
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(radWizard);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ActivationLicenceWizard";
            RootElement.AccessibleDescription = resources.GetString("ActivationLicenceWizard.RootElement.AccessibleDescription");
            RootElement.AccessibleName = resources.GetString("ActivationLicenceWizard.RootElement.AccessibleName");
            RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("ActivationLicenceWizard.RootElement.Alignment")));
            RootElement.AngleTransform = ((float)(resources.GetObject("ActivationLicenceWizard.RootElement.AngleTransform")));
            RootElement.ApplyShapeToControl = true;
            RootElement.FlipText = ((bool)(resources.GetObject("ActivationLicenceWizard.RootElement.FlipText")));
            RootElement.KeyTip = resources.GetString("ActivationLicenceWizard.RootElement.KeyTip");
            RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("ActivationLicenceWizard.RootElement.Margin")));
            RootElement.Text = resources.GetString("ActivationLicenceWizard.RootElement.Text");
            RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("ActivationLicenceWizard.RootElement.TextOrientation")));
            RootElement.ToolTipText = resources.GetString("ActivationLicenceWizard.RootElement.ToolTipText");
            ShowInTaskbar = false;
            ThemeName = "ControlDefault";
            Load += new EventHandler(ActivationLicenceWizard_Load);
            ((ISupportInitialize)(radWizard)).EndInit();
            radWizard.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            ((ISupportInitialize)(lblThanks)).EndInit();
            ((ISupportInitialize)(lblFinaltext)).EndInit();
            panel1.ResumeLayout(false);
            ((ISupportInitialize)(cbActivate)).EndInit();
            ((ISupportInitialize)(lblWelcome)).EndInit();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((ISupportInitialize)(lblActivationKey)).EndInit();
            ((ISupportInitialize)(lblPleaseWait_SnPage)).EndInit();
            ((ISupportInitialize)(pictureBoxProgress_SnPage)).EndInit();
            ((ISupportInitialize)(lblAboutActivationKey)).EndInit();
            ((ISupportInitialize)(tbActivationKey)).EndInit();
            ((ISupportInitialize)(radLabel3)).EndInit();
            ((ISupportInitialize)(radLabel2)).EndInit();
            ((ISupportInitialize)(radLabel1)).EndInit();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            ((ISupportInitialize)(lblPleaseWait_OnlineActivationFailedPage)).EndInit();
            ((ISupportInitialize)(imagePleaseWait_OnlineActivationFailedPage)).EndInit();
            ((ISupportInitialize)(lblErrorText2)).EndInit();
            ((ISupportInitialize)(radLabel5)).EndInit();
            ((ISupportInitialize)(tbProxyAddr)).EndInit();
            ((ISupportInitialize)(radioActivateOffline)).EndInit();
            ((ISupportInitialize)(radioActivateOnline)).EndInit();
            ((ISupportInitialize)(radLabel4)).EndInit();
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            ((ISupportInitialize)(imageOk)).EndInit();
            ((ISupportInitialize)(imageOk2)).EndInit();
            ((ISupportInitialize)(lblErrorText3)).EndInit();
            ((ISupportInitialize)(imageProgress3)).EndInit();
            ((ISupportInitialize)(lblPleaseWait3)).EndInit();
            ((ISupportInitialize)(lblGotoActivationPage)).EndInit();
            ((ISupportInitialize)(lblOfflineActivation)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
            ResumeLayout(false);
        }

        #endregion

    }
}

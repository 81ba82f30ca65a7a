/*
 * Runs a Telerik wizard dialog that deactivates the licence of one server, given as a ServerInfo.
 * Next on the welcome page starts an online attempt on a BackgroundWorker. Success jumps to the
 * completion page; failure opens a page where the user retries online, optionally through a proxy,
 * or asks for an offline request. Every attempt calls ServerWrapper's IsDct, which fills the
 * shared request-text and message-array fields that the UI thread reads after the worker
 * completes. Navigation is driven by code: the Next handlers cancel the wizard's own step and the
 * completed handlers pick the page, while copying or saving the offline request enables Finish.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ScriptManager.Helpers;
using ScriptManagerServer.Core.Types;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI.LicenceWizard.DeactivationWizard
{
    public class DeactivationLicenceWizard : RadForm
    {
        /// <summary>
        /// Read by the caller after the dialog closes; set to true when either the completion page
        /// or the offline request page is shown.
        /// </summary>
        public bool DeactivationWasMade;

        /// <summary>
        /// The server being deactivated; passed to every IsDct call, used in window and label
        /// texts, and used in the saved request file name.
        /// </summary>
        private readonly ServerInfo _serverInfo;
        /// <summary>
        /// Messages from the most recent IsDct call, written by a worker thread and shown by the
        /// detailed error log link.
        /// </summary>
        private OutputMessageInfo[] _arrMessagesInfo;
        /// <summary>
        /// Request text from the most recent IsDct call, also written by a worker thread; copied to
        /// the clipboard or written to a file on the offline page.
        /// </summary>
        private string _requestForOfflineDeactivation;

        private IContainer components;
        private RadWizard radWizard;
        private WizardCompletionPage wizardCompletionPage;
        private Panel panel3;
        private Panel panel1;
        private Panel panel2;
        private WizardWelcomePage wizardWelcomePage1;
        private WizardPage pageOfflineDeactivationFailed;
        private Panel panel4;
        private WizardPage pageOfflineDeactivation;
        private RadLabel lblWelcome;
        private RadLabel radLabel2;
        private RadCheckBox cbDeactivate;
        private RadLabel lblPleaseWait;
        private PictureBox imagePleaseWait;
        private BackgroundWorker bgWorkerDeactivationOnline;
        private RadLabel lblOnlineSuccessfull;
        private RadTextBox tbProxy;
        private CheckBox cbUseProxy;
        private RadRadioButton radioOfflineDeactivation;
        private RadRadioButton radioOnlineDeactivation;
        private RadLabel radLabel1;
        private RadLabel radLabel5;
        private LinkLabel linkDetailedErrorLog2;
        private RadLabel lblErrorText2;
        private RadLabel lblPleaseWait2;
        private PictureBox imagePleaseWait2;
        private BackgroundWorker bgWorkerDeactivationOnline2;
        private LinkLabel linkCopyRequestToClipboard;
        private RadLabel lblOfflineDeactivationInstr;
        private RadLabel radLabel4;
        private LinkLabel linkSaveRequestToFile;
        private RadLabel radLabel3;
        private LinkLabel linkCopyDeactivationUrl;
        private PictureBox imageOk;
        private PictureBox imageOk2;
        private PictureBox imageOk3;
        private BackgroundWorker bgWorkerOfflineDeactivation;
        /// <summary>
        /// Title for the error log form, set to the online or offline error text by whichever
        /// attempt failed last.
        /// </summary>
        private string _errorMessagesLogFormTitle;

        public DeactivationLicenceWizard(ServerInfo serverInfo)
        {
            _serverInfo = serverInfo;
            InitializeComponent();
            // The Back button is hidden so the user can only move forward through pages that the
            // completed handlers choose.
            radWizard.BackButton.Visibility = ElementVisibility.Hidden;
        }

        private void DeactivationLicenceWizard_Load(object sender, EventArgs e)
        {
            Text = string.Format(Properties.strings.DeactivationWizard_WindowTitle, Properties.strings.ShortAppName, _serverInfo.Name);

            lblWelcome.Text = string.Format(Properties.strings.DeactivationWizard_Welcome, Properties.strings.FullAppName, _serverInfo.Name, Properties.strings.ShortAppName);
            cbDeactivate.Text = string.Format(Properties.strings.DeactivationWizard_DeactivateCheckBoxText, Properties.strings.ShortAppName, _serverInfo.Name);
            lblOnlineSuccessfull.Text = string.Format(Properties.strings.DeactivationWizard_OnlineDeactivSuccessfull, _serverInfo.Name);
            // The designer text of this label serves as a format string, so its {0} placeholder
            // receives the deactivation page link.
            lblOfflineDeactivationInstr.Text = string.Format(lblOfflineDeactivationInstr.Text, WebSiteLinks.DEACTIVATION_PAGE);
        }

        /// <summary>
        /// Next and Cancel are always switched together, so a running worker cannot be restarted or
        /// the dialog cancelled mid-call.
        /// </summary>
        private void EnableControlButtons(bool enable)
        {
            radWizard.NextButton.Enabled = radWizard.CancelButton.Enabled = enable;
        }

        /// <summary>
        /// Only the welcome page and the retry page have custom Next logic; both cancel the default
        /// navigation.
        /// </summary>
        private void radWizard_Next(object sender, WizardCancelEventArgs e)
        {
            if (radWizard.SelectedPage == wizardWelcomePage1)
            {
                WelcomePage_Next(e);
            }
            else if (radWizard.SelectedPage == pageOfflineDeactivationFailed)
            {
                OnNext_OnlineDeactivationFailedPage(e);
            }
        }

        private void radWizard_SelectedPageChanged(object sender, SelectedPageChangedEventArgs e)
        {
            // Reaching the completion page means IsDct succeeded, so Cancel is disabled and the
            // dialog can only end through Finish.
            if (radWizard.SelectedPage == wizardCompletionPage)
            {
                radWizard.CancelButton.Enabled = false;
                DeactivationWasMade = true;
            }
            else if (radWizard.SelectedPage == pageOfflineDeactivation)
            {
                // On the offline path the completion page is removed, which makes this page the
                // last one. Finish then stays disabled until the request has been copied or saved.
                radWizard.Pages.Remove(wizardCompletionPage);
                DeactivationWasMade = true;
                radWizard.CancelButton.Visibility = radWizard.NextButton.Visibility = ElementVisibility.Hidden;
                radWizard.FinishButton.Visibility = ElementVisibility.Visible;
                radWizard.FinishButton.Enabled = false;
            }
        }

        private void cbDeactivate_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // Next is usable only while the confirmation box is checked; the designer starts it
            // checked.
            radWizard.NextButton.Enabled = cbDeactivate.IsChecked;
        }

        private void radWizard_Cancel(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void radWizard_Finish(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// F1 opens the deactivation help topic and reports the key as handled; any other key
        /// returns false.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            var result = false;
            if (keyData == Keys.F1)
            {
                result = true;
                SelnorenShowHelp.Instance.ShowHelp(SelnorenShowHelp.DEACTIVATION_WIZARD);
            }
            return result;
        }

        private void radWizard_Help(object sender, EventArgs e)
        {
            SelnorenShowHelp.Instance.ShowHelp(SelnorenShowHelp.DEACTIVATION_WIZARD);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Loads eight RootElement properties from resource keys built as the control name plus
        /// ".RootElement." plus the property. The value-typed ones are cast from GetObject, so
        /// every key must exist for the given name.
        /// </summary>
        private static void ApplyRootElementResources(ComponentResourceManager resources, RadControl control, string name)
        {
            control.RootElement.AccessibleDescription = resources.GetString(name + ".RootElement.AccessibleDescription");
            control.RootElement.AccessibleName = resources.GetString(name + ".RootElement.AccessibleName");
            control.RootElement.Alignment = (System.Drawing.ContentAlignment) resources.GetObject(name + ".RootElement.Alignment");
            control.RootElement.AngleTransform = (float) resources.GetObject(name + ".RootElement.AngleTransform");
            control.RootElement.FlipText = (bool) resources.GetObject(name + ".RootElement.FlipText");
            control.RootElement.Margin = (System.Windows.Forms.Padding) resources.GetObject(name + ".RootElement.Margin");
            control.RootElement.Text = resources.GetString(name + ".RootElement.Text");
            control.RootElement.TextOrientation = (System.Windows.Forms.Orientation) resources.GetObject(name + ".RootElement.TextOrientation");
        }

        /// <summary>
        /// Builds four pages: welcome on panel1, retry choice on panel2, offline request on panel4
        /// and completion on panel3. It also wires the three workers' DoWork and RunWorkerCompleted
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(DeactivationLicenceWizard));
            bgWorkerDeactivationOnline = new BackgroundWorker();
            bgWorkerDeactivationOnline2 = new BackgroundWorker();
            radWizard = new RadWizard();
            wizardCompletionPage = new WizardCompletionPage();
            panel3 = new Panel();
            lblOnlineSuccessfull = new RadLabel();
            panel1 = new Panel();
            lblPleaseWait = new RadLabel();
            imagePleaseWait = new PictureBox();
            cbDeactivate = new RadCheckBox();
            radLabel2 = new RadLabel();
            lblWelcome = new RadLabel();
            panel2 = new Panel();
            lblPleaseWait2 = new RadLabel();
            imagePleaseWait2 = new PictureBox();
            linkDetailedErrorLog2 = new LinkLabel();
            lblErrorText2 = new RadLabel();
            radLabel5 = new RadLabel();
            tbProxy = new RadTextBox();
            cbUseProxy = new CheckBox();
            radioOfflineDeactivation = new RadRadioButton();
            radioOnlineDeactivation = new RadRadioButton();
            radLabel1 = new RadLabel();
            panel4 = new Panel();
            imageOk3 = new PictureBox();
            linkCopyDeactivationUrl = new LinkLabel();
            imageOk = new PictureBox();
            imageOk2 = new PictureBox();
            radLabel3 = new RadLabel();
            radLabel4 = new RadLabel();
            linkSaveRequestToFile = new LinkLabel();
            linkCopyRequestToClipboard = new LinkLabel();
            lblOfflineDeactivationInstr = new RadLabel();
            wizardWelcomePage1 = new WizardWelcomePage();
            pageOfflineDeactivationFailed = new WizardPage();
            pageOfflineDeactivation = new WizardPage();
            bgWorkerOfflineDeactivation = new BackgroundWorker();
            ((ISupportInitialize) radWizard).BeginInit();
            radWizard.SuspendLayout();
            panel3.SuspendLayout();
            ((ISupportInitialize) lblOnlineSuccessfull).BeginInit();
            panel1.SuspendLayout();
            ((ISupportInitialize) lblPleaseWait).BeginInit();
            ((ISupportInitialize) imagePleaseWait).BeginInit();
            ((ISupportInitialize) cbDeactivate).BeginInit();
            ((ISupportInitialize) radLabel2).BeginInit();
            ((ISupportInitialize) lblWelcome).BeginInit();
            panel2.SuspendLayout();
            ((ISupportInitialize) lblPleaseWait2).BeginInit();
            ((ISupportInitialize) imagePleaseWait2).BeginInit();
            ((ISupportInitialize) lblErrorText2).BeginInit();
            ((ISupportInitialize) radLabel5).BeginInit();
            ((ISupportInitialize) tbProxy).BeginInit();
            ((ISupportInitialize) radioOfflineDeactivation).BeginInit();
            ((ISupportInitialize) radioOnlineDeactivation).BeginInit();
            ((ISupportInitialize) radLabel1).BeginInit();
            panel4.SuspendLayout();
            ((ISupportInitialize) imageOk3).BeginInit();
            ((ISupportInitialize) imageOk).BeginInit();
            ((ISupportInitialize) imageOk2).BeginInit();
            ((ISupportInitialize) radLabel3).BeginInit();
            ((ISupportInitialize) radLabel4).BeginInit();
            ((ISupportInitialize) lblOfflineDeactivationInstr).BeginInit();
            ((ISupportInitialize) this).BeginInit();
            SuspendLayout();
            // 
            // bgWorkerDeactivationOnline
            // 
            bgWorkerDeactivationOnline.DoWork += new DoWorkEventHandler(bgWorkerDeactivationOnline_DoWork);
            bgWorkerDeactivationOnline.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerDeactivationOnline_RunWorkerCompleted);
            // 
            // bgWorkerDeactivationOnline2
            // 
            bgWorkerDeactivationOnline2.DoWork += new DoWorkEventHandler(bgWorkerDeactivationOnline2_DoWork);
            bgWorkerDeactivationOnline2.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerDeactivationOnline2_RunWorkerCompleted);
            // 
            // radWizard
            // 
            radWizard.CompletionPage = wizardCompletionPage;
            radWizard.Controls.Add(panel1);
            radWizard.Controls.Add(panel2);
            radWizard.Controls.Add(panel3);
            radWizard.Controls.Add(panel4);
            resources.ApplyResources(radWizard, "radWizard");
            radWizard.Name = "radWizard";
            radWizard.PageHeaderIcon = (System.Drawing.Image) resources.GetObject("radWizard.PageHeaderIcon");
            radWizard.Pages.Add(wizardWelcomePage1);
            radWizard.Pages.Add(pageOfflineDeactivationFailed);
            radWizard.Pages.Add(pageOfflineDeactivation);
            radWizard.Pages.Add(wizardCompletionPage);
            ApplyRootElementResources(resources, radWizard, "radWizard");
            radWizard.WelcomePage = wizardWelcomePage1;
            radWizard.Next += new WizardCancelEventHandler(radWizard_Next);
            radWizard.Finish += new EventHandler(radWizard_Finish);
            radWizard.Cancel += new EventHandler(radWizard_Cancel);
            radWizard.Help += new EventHandler(radWizard_Help);
            radWizard.SelectedPageChanged += new SelectedPageChangedEventHandler(radWizard_SelectedPageChanged);
            // 
            // wizardCompletionPage
            // 
            wizardCompletionPage.ContentArea = panel3;
            resources.ApplyResources(wizardCompletionPage, "wizardCompletionPage");
            wizardCompletionPage.Name = "wizardCompletionPage";
            // 
            // panel3
            // 
            panel3.BackColor = System.Drawing.Color.White;
            panel3.Controls.Add(lblOnlineSuccessfull);
            resources.ApplyResources(panel3, "panel3");
            panel3.Name = "panel3";
            // 
            // lblOnlineSuccessfull
            // 
            resources.ApplyResources(lblOnlineSuccessfull, "lblOnlineSuccessfull");
            lblOnlineSuccessfull.Name = "lblOnlineSuccessfull";
            ApplyRootElementResources(resources, lblOnlineSuccessfull, "lblOnlineSuccessfull");
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.White;
            panel1.Controls.Add(lblPleaseWait);
            panel1.Controls.Add(imagePleaseWait);
            panel1.Controls.Add(cbDeactivate);
            panel1.Controls.Add(radLabel2);
            panel1.Controls.Add(lblWelcome);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            // 
            // lblPleaseWait
            // 
            lblPleaseWait.ForeColor = System.Drawing.Color.ForestGreen;
            resources.ApplyResources(lblPleaseWait, "lblPleaseWait");
            lblPleaseWait.Name = "lblPleaseWait";
            ApplyRootElementResources(resources, lblPleaseWait, "lblPleaseWait");
            // 
            // imagePleaseWait
            // 
            imagePleaseWait.Image = Properties.Resources.animated_progress_green16;
            resources.ApplyResources(imagePleaseWait, "imagePleaseWait");
            imagePleaseWait.Name = "imagePleaseWait";
            imagePleaseWait.TabStop = false;
            // 
            // cbDeactivate
            // 
            cbDeactivate.CheckState = CheckState.Checked;
            resources.ApplyResources(cbDeactivate, "cbDeactivate");
            cbDeactivate.Name = "cbDeactivate";
            ApplyRootElementResources(resources, cbDeactivate, "cbDeactivate");
            cbDeactivate.ToggleState = ToggleState.On;
            cbDeactivate.ToggleStateChanged += new StateChangedEventHandler(cbDeactivate_ToggleStateChanged);
            // 
            // radLabel2
            // 
            resources.ApplyResources(radLabel2, "radLabel2");
            radLabel2.Name = "radLabel2";
            ApplyRootElementResources(resources, radLabel2, "radLabel2");
            // 
            // lblWelcome
            // 
            resources.ApplyResources(lblWelcome, "lblWelcome");
            lblWelcome.Name = "lblWelcome";
            ApplyRootElementResources(resources, lblWelcome, "lblWelcome");
            // 
            // panel2
            // 
            panel2.BackColor = System.Drawing.Color.White;
            panel2.Controls.Add(lblPleaseWait2);
            panel2.Controls.Add(imagePleaseWait2);
            panel2.Controls.Add(linkDetailedErrorLog2);
            panel2.Controls.Add(lblErrorText2);
            panel2.Controls.Add(radLabel5);
            panel2.Controls.Add(tbProxy);
            panel2.Controls.Add(cbUseProxy);
            panel2.Controls.Add(radioOfflineDeactivation);
            panel2.Controls.Add(radioOnlineDeactivation);
            panel2.Controls.Add(radLabel1);
            resources.ApplyResources(panel2, "panel2");
            panel2.Name = "panel2";
            // 
            // lblPleaseWait2
            // 
            lblPleaseWait2.ForeColor = System.Drawing.Color.ForestGreen;
            resources.ApplyResources(lblPleaseWait2, "lblPleaseWait2");
            lblPleaseWait2.Name = "lblPleaseWait2";
            ApplyRootElementResources(resources, lblPleaseWait2, "lblPleaseWait2");
            // 
            // imagePleaseWait2
            // 
            imagePleaseWait2.Image = Properties.Resources.animated_progress_green16;
            resources.ApplyResources(imagePleaseWait2, "imagePleaseWait2");
            imagePleaseWait2.Name = "imagePleaseWait2";
            imagePleaseWait2.TabStop = false;
            // 
            // linkDetailedErrorLog2
            // 
            linkDetailedErrorLog2.ActiveLinkColor = System.Drawing.Color.FromArgb(255, 192, 192);
            resources.ApplyResources(linkDetailedErrorLog2, "linkDetailedErrorLog2");
            linkDetailedErrorLog2.LinkColor = System.Drawing.Color.Red;
            linkDetailedErrorLog2.Name = "linkDetailedErrorLog2";
            linkDetailedErrorLog2.TabStop = true;
            linkDetailedErrorLog2.LinkClicked += new LinkLabelLinkClickedEventHandler(linkDetailedErrorLog2_LinkClicked);
            // 
            // lblErrorText2
            // 
            resources.ApplyResources(lblErrorText2, "lblErrorText2");
            lblErrorText2.ForeColor = System.Drawing.Color.Red;
            lblErrorText2.Name = "lblErrorText2";
            ApplyRootElementResources(resources, lblErrorText2, "lblErrorText2");
            // 
            // radLabel5
            // 
            radLabel5.ForeColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(radLabel5, "radLabel5");
            radLabel5.Name = "radLabel5";
            ApplyRootElementResources(resources, radLabel5, "radLabel5");
            // 
            // tbProxy
            // 
            resources.ApplyResources(tbProxy, "tbProxy");
            tbProxy.Name = "tbProxy";
            ApplyRootElementResources(resources, tbProxy, "tbProxy");
            tbProxy.TextChanged += new EventHandler(tbProxy_TextChanged);
            // 
            // cbUseProxy
            // 
            resources.ApplyResources(cbUseProxy, "cbUseProxy");
            cbUseProxy.Name = "cbUseProxy";
            cbUseProxy.UseVisualStyleBackColor = true;
            cbUseProxy.CheckedChanged += new EventHandler(cbUseProxyServer_CheckedChanged);
            // 
            // radioOfflineDeactivation
            // 
            radioOfflineDeactivation.CheckState = CheckState.Checked;
            resources.ApplyResources(radioOfflineDeactivation, "radioOfflineDeactivation");
            radioOfflineDeactivation.Name = "radioOfflineDeactivation";
            ApplyRootElementResources(resources, radioOfflineDeactivation, "radioOfflineDeactivation");
            radioOfflineDeactivation.ToggleState = ToggleState.On;
            radioOfflineDeactivation.ToggleStateChanged += new StateChangedEventHandler(radioOfflineDeactivation_ToggleStateChanged);
            // 
            // radioOnlineDeactivation
            // 
            resources.ApplyResources(radioOnlineDeactivation, "radioOnlineDeactivation");
            radioOnlineDeactivation.Name = "radioOnlineDeactivation";
            ApplyRootElementResources(resources, radioOnlineDeactivation, "radioOnlineDeactivation");
            radioOnlineDeactivation.ToggleStateChanged += new StateChangedEventHandler(radioOnlineDeactivation_ToggleStateChanged);
            // 
            // radLabel1
            // 
            resources.ApplyResources(radLabel1, "radLabel1");
            radLabel1.Name = "radLabel1";
            ApplyRootElementResources(resources, radLabel1, "radLabel1");
            // 
            // panel4
            // 
            panel4.BackColor = System.Drawing.Color.White;
            panel4.Controls.Add(imageOk3);
            panel4.Controls.Add(linkCopyDeactivationUrl);
            panel4.Controls.Add(imageOk);
            panel4.Controls.Add(imageOk2);
            panel4.Controls.Add(radLabel3);
            panel4.Controls.Add(radLabel4);
            panel4.Controls.Add(linkSaveRequestToFile);
            panel4.Controls.Add(linkCopyRequestToClipboard);
            panel4.Controls.Add(lblOfflineDeactivationInstr);
            resources.ApplyResources(panel4, "panel4");
            panel4.Name = "panel4";
            // 
            // imageOk3
            // 
            imageOk3.Image = Properties.Resources.ok16_2;
            resources.ApplyResources(imageOk3, "imageOk3");
            imageOk3.Name = "imageOk3";
            imageOk3.TabStop = false;
            // 
            // linkCopyDeactivationUrl
            // 
            resources.ApplyResources(linkCopyDeactivationUrl, "linkCopyDeactivationUrl");
            linkCopyDeactivationUrl.Name = "linkCopyDeactivationUrl";
            linkCopyDeactivationUrl.TabStop = true;
            linkCopyDeactivationUrl.LinkClicked += new LinkLabelLinkClickedEventHandler(linkCopyDeactivationUrl_LinkClicked);
            // 
            // imageOk
            // 
            imageOk.Image = Properties.Resources.ok16_2;
            resources.ApplyResources(imageOk, "imageOk");
            imageOk.Name = "imageOk";
            imageOk.TabStop = false;
            // 
            // imageOk2
            // 
            imageOk2.Image = Properties.Resources.ok16_2;
            resources.ApplyResources(imageOk2, "imageOk2");
            imageOk2.Name = "imageOk2";
            imageOk2.TabStop = false;
            // 
            // radLabel3
            // 
            resources.ApplyResources(radLabel3, "radLabel3");
            radLabel3.Name = "radLabel3";
            ApplyRootElementResources(resources, radLabel3, "radLabel3");
            // 
            // radLabel4
            // 
            resources.ApplyResources(radLabel4, "radLabel4");
            radLabel4.Name = "radLabel4";
            ApplyRootElementResources(resources, radLabel4, "radLabel4");
            // 
            // linkSaveRequestToFile
            // 
            resources.ApplyResources(linkSaveRequestToFile, "linkSaveRequestToFile");
            linkSaveRequestToFile.Name = "linkSaveRequestToFile";
            linkSaveRequestToFile.TabStop = true;
            linkSaveRequestToFile.LinkClicked += new LinkLabelLinkClickedEventHandler(linkSaveRequestToFile_LinkClicked);
            // 
            // linkCopyRequestToClipboard
            // 
            resources.ApplyResources(linkCopyRequestToClipboard, "linkCopyRequestToClipboard");
            linkCopyRequestToClipboard.Name = "linkCopyRequestToClipboard";
            linkCopyRequestToClipboard.TabStop = true;
            linkCopyRequestToClipboard.LinkClicked += new LinkLabelLinkClickedEventHandler(linkCopyRequestToClipboard_LinkClicked);
            // 
            // lblOfflineDeactivationInstr
            // 
            resources.ApplyResources(lblOfflineDeactivationInstr, "lblOfflineDeactivationInstr");
            lblOfflineDeactivationInstr.Name = "lblOfflineDeactivationInstr";
            ApplyRootElementResources(resources, lblOfflineDeactivationInstr, "lblOfflineDeactivationInstr");
            // 
            // wizardWelcomePage1
            // 
            wizardWelcomePage1.ContentArea = panel1;
            resources.ApplyResources(wizardWelcomePage1, "wizardWelcomePage1");
            wizardWelcomePage1.Name = "wizardWelcomePage1";
            // 
            // pageOfflineDeactivationFailed
            // 
            pageOfflineDeactivationFailed.ContentArea = panel2;
            resources.ApplyResources(pageOfflineDeactivationFailed, "pageOfflineDeactivationFailed");
            pageOfflineDeactivationFailed.Name = "pageOfflineDeactivationFailed";
            // 
            // pageOfflineDeactivation
            // 
            pageOfflineDeactivation.ContentArea = panel4;
            resources.ApplyResources(pageOfflineDeactivation, "pageOfflineDeactivation");
            pageOfflineDeactivation.Name = "pageOfflineDeactivation";
            // 
            // bgWorkerOfflineDeactivation
            // 
            bgWorkerOfflineDeactivation.DoWork += new DoWorkEventHandler(bgWorkerOfflineDeactivation_DoWork);
            bgWorkerOfflineDeactivation.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerOfflineDeactivation_RunWorkerCompleted);
            // 
            // DeactivationLicenceWizard
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(radWizard);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Name = "DeactivationLicenceWizard";
            ApplyRootElementResources(resources, this, "DeactivationLicenceWizard");
            RootElement.ApplyShapeToControl = true;
            ShowInTaskbar = false;
            ThemeName = "ControlDefault";
            Load += new EventHandler(DeactivationLicenceWizard_Load);
            ((ISupportInitialize) radWizard).EndInit();
            radWizard.ResumeLayout(false);
            panel3.ResumeLayout(false);
            ((ISupportInitialize) lblOnlineSuccessfull).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize) lblPleaseWait).EndInit();
            ((ISupportInitialize) imagePleaseWait).EndInit();
            ((ISupportInitialize) cbDeactivate).EndInit();
            ((ISupportInitialize) radLabel2).EndInit();
            ((ISupportInitialize) lblWelcome).EndInit();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((ISupportInitialize) lblPleaseWait2).EndInit();
            ((ISupportInitialize) imagePleaseWait2).EndInit();
            ((ISupportInitialize) lblErrorText2).EndInit();
            ((ISupportInitialize) radLabel5).EndInit();
            ((ISupportInitialize) tbProxy).EndInit();
            ((ISupportInitialize) radioOfflineDeactivation).EndInit();
            ((ISupportInitialize) radioOnlineDeactivation).EndInit();
            ((ISupportInitialize) radLabel1).EndInit();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            ((ISupportInitialize) imageOk3).EndInit();
            ((ISupportInitialize) imageOk).EndInit();
            ((ISupportInitialize) imageOk2).EndInit();
            ((ISupportInitialize) radLabel3).EndInit();
            ((ISupportInitialize) radLabel4).EndInit();
            ((ISupportInitialize) lblOfflineDeactivationInstr).EndInit();
            ((ISupportInitialize) this).EndInit();
            ResumeLayout(false);
        }

        // OFFLINE DEACTIVATION

        private void linkCopyRequestToClipboard_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // imageOk and imageOk3 mark which item is now on the clipboard, the request or the
            // URL, so showing one hides the other.
            imageOk.Visible = true;
            imageOk3.Visible = false;
            Clipboard.SetText(_requestForOfflineDeactivation);

            // Copying the request counts as handing it over, so the offline page can now be
            // finished.
            radWizard.FinishButton.Enabled = true;
        }

        private void linkSaveRequestToFile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // FilterIndex is 1-based, so 2 preselects the xml filter.
            var saveFileDialog1 = new SaveFileDialog
                                      {
                                          FileName = "DeactivationRequest.xml",
                                          Filter = "All files (*.*)|*.*|xml files (*.xml)|*.xml",
                                          FilterIndex = 2,
                                          RestoreDirectory = true
                                      };
            var result = saveFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                string errMessage;
                if (SaveFile(saveFileDialog1.FileName, _requestForOfflineDeactivation, out errMessage))
                {
                    RadMessageBox.Show(this, Properties.strings.DeactivationWizard_RequestSavedToFile, "",
                                       MessageBoxButtons.OK, RadMessageIcon.Info);

                    // Only a successful save shows the tick and enables Finish; a failed save
                    // leaves Finish as it was.
                    imageOk2.Visible = true;

                    radWizard.FinishButton.Enabled = true;
                }
                else
                {
                    RadMessageBox.Show(this, errMessage, Properties.strings.ErrorWord, MessageBoxButtons.OK,
                            RadMessageIcon.Error);
                }
            }
        }

        private void linkCopyDeactivationUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Copying the URL does not enable Finish, because the request itself still has to be
            // passed on.
            Clipboard.SetText(WebSiteLinks.DEACTIVATION_PAGE);
            imageOk3.Visible = true;
            imageOk.Visible = false;
        }

        /// <summary>
        /// Keeps a second copy of the request in the server-side folder. It is skipped when no
        /// folder is known, and write errors are discarded.
        /// </summary>
        private void SaveCopyOfDeactivationRequestToFile(string deactivationRequest)
        {
            var fullFileName = GetFilePathForDeactivationRequest();
            if (!string.IsNullOrEmpty(fullFileName))
            {
                string errMessage;
                SaveFile(fullFileName, deactivationRequest, out errMessage);
            }
        }

        /// <summary>
        /// Returns an empty string when the server reports no folder; otherwise it ensures a
        /// DeactivationRequests subfolder exists. Backslashes in the server name become "$", so
        /// "HOST\INST" gives "DeactivationRequest_HOST$INST_" plus the dd-MM-yyyy date plus ".xml".
        /// A repeat on the same day reuses that name.
        /// </summary>
        private string GetFilePathForDeactivationRequest()
        {
            var filePath = string.Empty;
            var serverFolder = ServerWrapper.Instance.Server.GetServerSideFolder();
            if (!string.IsNullOrEmpty(serverFolder))
            {
                var deactivationRequestsFolder = System.IO.Path.Combine(serverFolder, "DeactivationRequests");
                System.IO.Directory.CreateDirectory(deactivationRequestsFolder);

                string date = DateTime.Now.ToString("dd-MM-yyyy");
                string file = string.Format("DeactivationRequest_{0}_{1}.xml", _serverInfo.Name, date).Replace("\\", "$");
                filePath = System.IO.Path.Combine(deactivationRequestsFolder, file);
            }
            return filePath;
        }

        /// <summary>
        /// Returns true on success. Any exception is turned into false plus its message, so callers
        /// decide how to report it.
        /// </summary>
        private bool SaveFile(string fullFileName, string content, out string errorMessage)
        {
            errorMessage = string.Empty;
            var res = true;

            try
            {
                // StreamWriter with a path overwrites an existing file, and WriteLine adds a line
                // break after the content.
                var file = new System.IO.StreamWriter(fullFileName);
                file.WriteLine(content);
                file.Close();

            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                res = false;
            }
            return res;
        }

        private void OnNext_OnlineDeactivationFailedPage(WizardCancelEventArgs e)
        {
            // The page stays put; the worker's completed handler moves the wizard once the call
            // finishes.
            e.Cancel = true;

            lblErrorText2.Visible = linkDetailedErrorLog2.Visible = false;
            ShowPleaseWait2(true);
            EnableControlButtons(false);

            if (radioOnlineDeactivation.IsChecked)
            {
                // An invalid proxy ends the attempt at once, restoring the buttons and hiding the
                // wait indicator without starting a worker.
                if (cbUseProxy.CheckState == CheckState.Checked && !ActivationLicenceWizard.ValidProxy(tbProxy.Text))
                {
                    lblErrorText2.Text = Properties.strings.ActivationWizard_ProxyIsInvalid;
                    lblErrorText2.Visible = true;
                    ShowPleaseWait2(false);
                    EnableControlButtons(true);
                    return;
                }

                // The proxy text is passed only when the box is checked; otherwise the worker
                // receives an empty string.
                string proxy = "";
                if (cbUseProxy.CheckState == CheckState.Checked)
                {
                    proxy = tbProxy.Text;
                }
                bgWorkerDeactivationOnline2.RunWorkerAsync(proxy);
            }
            else
            {
                bgWorkerOfflineDeactivation.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on every toggle of this radio button, whether it turned on or off.
        /// </summary>
        private void radioOfflineDeactivation_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            cbUseProxy.Enabled = false;
            tbProxy.Enabled = false;
        }

        private void radioOnlineDeactivation_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // The proxy box follows the checkbox only once online mode re-enables the checkbox.
            tbProxy.Enabled = (cbUseProxy.CheckState == CheckState.Checked);
            cbUseProxy.Enabled = true;
        }

        private void cbUseProxyServer_CheckedChanged(object sender, EventArgs e)
        {
            tbProxy.Enabled = (cbUseProxy.CheckState == CheckState.Checked);
        }

        /// <summary>
        /// Runs on a worker thread. The out arguments write the shared request and message fields
        /// directly; the UI reads them only in the completed handler or later.
        /// </summary>
        private void bgWorkerDeactivationOnline2_DoWork(object sender, DoWorkEventArgs e)
        {
            string proxy = (string) e.Argument;

            const bool online = true;
            var res = ServerWrapper.Instance.Server.IsDct(
                            out _requestForOfflineDeactivation,
                            out _arrMessagesInfo,
                            _serverInfo,
                            online,
                            proxy
                            );
            e.Result = res;
        }

        private void bgWorkerDeactivationOnline2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            int res = (int) e.Result;

            ShowPleaseWait2(false);
            EnableControlButtons(true);

            // Zero is treated as success and opens the completion page. Any other value keeps the
            // user on this page with the error text and the log link shown.
            if (res == 0)
            {
                radWizard.SelectedPage = wizardCompletionPage;
            }
            else
            {
                lblErrorText2.Text = Properties.strings.DeactivationWizard_OnlineDeactivationError;
    
                _errorMessagesLogFormTitle = Properties.strings.DeactivationWizard_OnlineDeactivationError;
                lblErrorText2.Visible = linkDetailedErrorLog2.Visible = true;
            }
        }

        private void bgWorkerOfflineDeactivation_DoWork(object sender, DoWorkEventArgs e)
        {
            // The offline attempt never uses a proxy, and in this mode IsDct produces the request
            // text that the user passes on.
            const bool online = false;
            const string proxy = "";
            var res = ServerWrapper.Instance.Server.IsDct(
                out _requestForOfflineDeactivation,
                out _arrMessagesInfo,
                _serverInfo,
                online,
                proxy);
            e.Result = res;
        }

        private void bgWorkerOfflineDeactivation_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            int res = (int) e.Result;

            ShowPleaseWait2(false);
            EnableControlButtons(true);

            if (res == 0)
            {
                // Selecting the page first runs SelectedPageChanged, which removes the completion
                // page and sets up Finish before the server-side copy is written.
                radWizard.SelectedPage = pageOfflineDeactivation;

                SaveCopyOfDeactivationRequestToFile(_requestForOfflineDeactivation);
            }
            else
            {
                lblErrorText2.Text = Properties.strings.DeactivationWizard_OfflineDeactivationError;
                
                _errorMessagesLogFormTitle = Properties.strings.DeactivationWizard_OfflineDeactivationError;
                lblErrorText2.Visible = linkDetailedErrorLog2.Visible = true;
            }
        }

        private void tbProxy_TextChanged(object sender, EventArgs e)
        {
            // Editing the proxy hides any earlier error, including the invalid-proxy message.
            lblErrorText2.Visible = false;
        }

        private void linkDetailedErrorLog2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shows the messages of the last IsDct call under the title of the last failure, modal
            // to this wizard.
            var form = new OutputMessageLogForm(_arrMessagesInfo, _errorMessagesLogFormTitle);
            form.ShowDialog(this);
        }

        private void ShowPleaseWait2(bool show)
        {
            imagePleaseWait2.Visible = lblPleaseWait2.Visible = show;
        }

        private void WelcomePage_Next(WizardCancelEventArgs e)
        {
            // This first attempt is always online and without a proxy; its completed handler
            // decides which page follows.
            e.Cancel = true;
            EnableControlButtons(false);
            lblPleaseWait.Visible = imagePleaseWait.Visible = true;
            bgWorkerDeactivationOnline.RunWorkerAsync();
        }

        private void bgWorkerDeactivationOnline_DoWork(object sender, DoWorkEventArgs e)
        {
            const bool online = true;
            const string proxy = "";
            var res = ServerWrapper.Instance.Server.IsDct(
                            out _requestForOfflineDeactivation,
                            out _arrMessagesInfo,
                            _serverInfo,
                            online,
                            proxy
                            );
            e.Result = res;
        }

        private void bgWorkerDeactivationOnline_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            EnableControlButtons(true);

            // Success opens the completion page; any other code opens the retry page, whose
            // offline radio is checked by default.
            var result = (ActivationErrorCode) e.Result;
            if (result == ActivationErrorCode.Success)
            {
                radWizard.SelectedPage = wizardCompletionPage;
            }
            else
            {
                radWizard.SelectedPage = pageOfflineDeactivationFailed;
            }
        }

    }
}

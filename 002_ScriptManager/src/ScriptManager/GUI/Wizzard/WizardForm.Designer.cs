using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Windows;


namespace ScriptManager.GUI.Wizzard
{
	public partial class WizardForm : Telerik.WinControls.UI.RadForm
	{
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardForm));
			this.wizardControl = new Telerik.WinControls.UI.RadWizard();
			this.panelWelcomePage = new System.Windows.Forms.Panel();
			this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
			this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
			this.panelSmtpPage = new System.Windows.Forms.Panel();
			this.panelMainSmtpInfo = new Telerik.WinControls.UI.RadPanel();
			this.lblExampeSepatatedEmails = new Telerik.WinControls.UI.RadLabel();
			this.radLabel15 = new Telerik.WinControls.UI.RadLabel();
			this.testBuiltinSmtpAccountButton = new Telerik.WinControls.UI.RadButton();
			this.myOwnSmtpAccountRadioButton = new Telerik.WinControls.UI.RadRadioButton();
			this.builtinSmtpAccountRadioButton = new Telerik.WinControls.UI.RadRadioButton();
			this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
			this.tbEmailReceivers = new Telerik.WinControls.UI.RadTextBox();
			this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
			this.checkEnableNotifications = new Telerik.WinControls.UI.RadCheckBox();
			this.panelSmtpPage2 = new System.Windows.Forms.Panel();
			this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
			this.btnCheckAccount = new Telerik.WinControls.UI.RadButton();
			this.cbUseSsl = new Telerik.WinControls.UI.RadCheckBox();
			this.tbSmtpServerPassword = new Telerik.WinControls.UI.RadTextBox();
			this.tbSmtpServerUser = new Telerik.WinControls.UI.RadTextBox();
			this.tbSmtpServerPort = new Telerik.WinControls.UI.RadTextBox();
			this.tbSmtpServerAddress = new Telerik.WinControls.UI.RadTextBox();
			this.radLabel9 = new Telerik.WinControls.UI.RadLabel();
			this.radLabel10 = new Telerik.WinControls.UI.RadLabel();
			this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
			this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
			this.tbSmtpSenderName = new Telerik.WinControls.UI.RadTextBox();
			this.tbSmtpSenderEmail = new Telerik.WinControls.UI.RadTextBox();
			this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
			this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
			this.panelServerInfoPage = new System.Windows.Forms.Panel();
			this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
			this.btnTestSqlAccount = new Telerik.WinControls.UI.RadButton();
			this.tbSqlServerPassword = new Telerik.WinControls.UI.RadTextBox();
			this.radLabel13 = new Telerik.WinControls.UI.RadLabel();
			this.tbSqlUserName = new Telerik.WinControls.UI.RadTextBox();
			this.radLabel12 = new Telerik.WinControls.UI.RadLabel();
			this.rbUseSqlServerWinAuth = new Telerik.WinControls.UI.RadRadioButton();
			this.rbUseWinAuth = new Telerik.WinControls.UI.RadRadioButton();
			this.tbSqlServerName = new Telerik.WinControls.UI.RadTextBox();
			this.radLabel11 = new Telerik.WinControls.UI.RadLabel();
			this.panelServerInfoPage2 = new System.Windows.Forms.Panel();
			this.lblLicenceInfo = new Telerik.WinControls.UI.RadLabel();
			this.radLabel18 = new Telerik.WinControls.UI.RadLabel();
			this.cbEnableBackupCompression = new Telerik.WinControls.UI.RadCheckBox();
			this.lblSupportCompression = new Telerik.WinControls.UI.RadLabel();
			this.tbServerNote = new System.Windows.Forms.TextBox();
			this.radLabel17 = new Telerik.WinControls.UI.RadLabel();
			this.lblServerEdition = new Telerik.WinControls.UI.RadLabel();
			this.radLabel16 = new Telerik.WinControls.UI.RadLabel();
			this.lblServerVersion = new Telerik.WinControls.UI.RadLabel();
			this.radLabel14 = new Telerik.WinControls.UI.RadLabel();
			this.panelServerDiskMonPage = new System.Windows.Forms.Panel();
			this.lblDiskMonNotes = new Telerik.WinControls.UI.RadLabel();
			this.lblWarningEmailNotificationDisabled = new Telerik.WinControls.UI.RadLabel();
			this.listDisksInfo = new Telerik.WinControls.UI.RadListView();
			this.panelServerInfoLastPage = new System.Windows.Forms.Panel();
			this.cbBackupSystemDatabases = new Telerik.WinControls.UI.RadCheckBox();
			this.radioCreateStandaloneTask = new Telerik.WinControls.UI.RadRadioButton();
			this.radioSetupMaintenancePlan = new Telerik.WinControls.UI.RadRadioButton();
			this.radioCloseWizard = new Telerik.WinControls.UI.RadRadioButton();
			this.radLabel19 = new Telerik.WinControls.UI.RadLabel();
			this.wizardWelcomePage = new Telerik.WinControls.UI.WizardWelcomePage();
			this.wizardSmtpSettingsPage = new Telerik.WinControls.UI.WizardPage();
			this.wizardSmtpSettingsPage2 = new Telerik.WinControls.UI.WizardPage();
			this.wizardServerInfoPage = new Telerik.WinControls.UI.WizardPage();
			this.wizardServerInfoPage2 = new Telerik.WinControls.UI.WizardPage();
			this.wizardServerDisksMonPage = new Telerik.WinControls.UI.WizardPage();
			this.wizardServerLastPage = new Telerik.WinControls.UI.WizardPage();
			this.object_deeebaff_b156_4a4a_a466_f49285708399 = new Telerik.WinControls.RootRadElement();
			((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
			this.wizardControl.SuspendLayout();
			this.panelWelcomePage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
			this.panelSmtpPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelMainSmtpInfo)).BeginInit();
			this.panelMainSmtpInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lblExampeSepatatedEmails)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.testBuiltinSmtpAccountButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.myOwnSmtpAccountRadioButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.builtinSmtpAccountRadioButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbEmailReceivers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEnableNotifications)).BeginInit();
			this.panelSmtpPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
			this.radGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnCheckAccount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbUseSsl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSmtpServerPassword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSmtpServerUser)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSmtpServerPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSmtpServerAddress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSmtpSenderName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSmtpSenderEmail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
			this.panelServerInfoPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radPanel2)).BeginInit();
			this.radPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnTestSqlAccount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSqlServerPassword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSqlUserName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbUseSqlServerWinAuth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbUseWinAuth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSqlServerName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel11)).BeginInit();
			this.panelServerInfoPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lblLicenceInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbEnableBackupCompression)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSupportCompression)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblServerEdition)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblServerVersion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel14)).BeginInit();
			this.panelServerDiskMonPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lblDiskMonNotes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblWarningEmailNotificationDisabled)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.listDisksInfo)).BeginInit();
			this.panelServerInfoLastPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbBackupSystemDatabases)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radioCreateStandaloneTask)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radioSetupMaintenancePlan)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radioCloseWizard)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// wizardControl
			// 
			resources.ApplyResources(this.wizardControl, "wizardControl");
			this.wizardControl.CompletionPage = null;
			this.wizardControl.Controls.Add(this.panelWelcomePage);
			this.wizardControl.Controls.Add(this.panelSmtpPage);
			this.wizardControl.Controls.Add(this.panelSmtpPage2);
			this.wizardControl.Controls.Add(this.panelServerInfoPage);
			this.wizardControl.Controls.Add(this.panelServerInfoPage2);
			this.wizardControl.Controls.Add(this.panelServerDiskMonPage);
			this.wizardControl.Controls.Add(this.panelServerInfoLastPage);
			this.wizardControl.Name = "wizardControl";
			this.wizardControl.PageHeaderIcon = ((System.Drawing.Image)(resources.GetObject("wizardControl.PageHeaderIcon")));
			this.wizardControl.RootElement.AccessibleDescription = resources.GetString("wizardControl.RootElement.AccessibleDescription");
			this.wizardControl.RootElement.AccessibleName = resources.GetString("wizardControl.RootElement.AccessibleName");
			this.wizardControl.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("wizardControl.RootElement.Alignment")));
			this.wizardControl.RootElement.AngleTransform = ((float)(resources.GetObject("wizardControl.RootElement.AngleTransform")));
			this.wizardControl.RootElement.FlipText = ((bool)(resources.GetObject("wizardControl.RootElement.FlipText")));
			this.wizardControl.RootElement.KeyTip = resources.GetString("wizardControl.RootElement.KeyTip");
			this.wizardControl.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("wizardControl.RootElement.Margin")));
			this.wizardControl.RootElement.Text = resources.GetString("wizardControl.RootElement.Text");
			this.wizardControl.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("wizardControl.RootElement.TextOrientation")));
			this.wizardControl.RootElement.ToolTipText = resources.GetString("wizardControl.RootElement.ToolTipText");
			this.wizardControl.Pages.AddRange(new Telerik.WinControls.UI.WizardPage[] {
									this.wizardWelcomePage,
									this.wizardSmtpSettingsPage,
									this.wizardSmtpSettingsPage2,
									this.wizardServerInfoPage,
									this.wizardServerInfoPage2,
									this.wizardServerDisksMonPage,
									this.wizardServerLastPage});
			this.wizardControl.WelcomePage = this.wizardWelcomePage;
			this.wizardControl.Next += new Telerik.WinControls.UI.WizardCancelEventHandler(this.wizardControl_Next);
			this.wizardControl.Previous += new Telerik.WinControls.UI.WizardCancelEventHandler(this.wizardControl_Previous);
			this.wizardControl.Finish += new System.EventHandler(this.wizardControl_Finish);
			this.wizardControl.Cancel += new System.EventHandler(this.wizardControl_Cancel);
			this.wizardControl.Help += new System.EventHandler(this.wizardControl_Help);
			this.wizardControl.SelectedPageChanged += new Telerik.WinControls.UI.SelectedPageChangedEventHandler(this.wizardControl_SelectedPageChanged);
			// 
			// resource
			// 
			((Telerik.WinControls.UI.WizardPageHeaderElement)(this.wizardControl.GetChildAt(0).GetChildAt(0).GetChildAt(0))).Icon = ((System.Drawing.Image)(resources.GetObject("resource.Icon")));
			((Telerik.WinControls.UI.WizardPageHeaderElement)(this.wizardControl.GetChildAt(0).GetChildAt(0).GetChildAt(0))).AutoSize = true;
			((Telerik.WinControls.UI.WizardPageHeaderElement)(this.wizardControl.GetChildAt(0).GetChildAt(0).GetChildAt(0))).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("resource.Alignment")));
			((Telerik.WinControls.UI.WizardPageHeaderElement)(this.wizardControl.GetChildAt(0).GetChildAt(0).GetChildAt(0))).AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
			
			((Telerik.WinControls.UI.WizardTextElement)(this.wizardControl.GetChildAt(0).GetChildAt(0).GetChildAt(0).GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			((Telerik.WinControls.UI.WizardTextElement)(this.wizardControl.GetChildAt(0).GetChildAt(0).GetChildAt(0).GetChildAt(0))).Text = resources.GetString("resource.Text");
			((Telerik.WinControls.UI.WizardTextElement)(this.wizardControl.GetChildAt(0).GetChildAt(0).GetChildAt(0).GetChildAt(0))).Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			((Telerik.WinControls.UI.WizardTextElement)(this.wizardControl.GetChildAt(0).GetChildAt(0).GetChildAt(0).GetChildAt(0))).AutoSize = true;
			
			((Telerik.WinControls.UI.WizardTextElement)(this.wizardControl.GetChildAt(0).GetChildAt(0).GetChildAt(0).GetChildAt(1))).TextAlignment = System.Drawing.ContentAlignment.TopLeft;
			((Telerik.WinControls.UI.WizardTextElement)(this.wizardControl.GetChildAt(0).GetChildAt(0).GetChildAt(0).GetChildAt(1))).Text = resources.GetString("resource.Text1");
			((Telerik.WinControls.UI.WizardTextElement)(this.wizardControl.GetChildAt(0).GetChildAt(0).GetChildAt(0).GetChildAt(1))).Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			// 
			// panelWelcomePage
			// 
			resources.ApplyResources(this.panelWelcomePage, "panelWelcomePage");
			this.panelWelcomePage.BackColor = System.Drawing.Color.White;
			this.panelWelcomePage.Controls.Add(this.radLabel2);
			this.panelWelcomePage.Controls.Add(this.radLabel1);
			this.panelWelcomePage.Name = "panelWelcomePage";
			// 
			// radLabel2
			// 
			resources.ApplyResources(this.radLabel2, "radLabel2");
			this.radLabel2.Name = "radLabel2";
			this.radLabel2.RootElement.AccessibleDescription = resources.GetString("radLabel2.RootElement.AccessibleDescription");
			this.radLabel2.RootElement.AccessibleName = resources.GetString("radLabel2.RootElement.AccessibleName");
			this.radLabel2.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel2.RootElement.Alignment")));
			this.radLabel2.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel2.RootElement.AngleTransform")));
			this.radLabel2.RootElement.FlipText = ((bool)(resources.GetObject("radLabel2.RootElement.FlipText")));
			this.radLabel2.RootElement.KeyTip = resources.GetString("radLabel2.RootElement.KeyTip");
			this.radLabel2.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel2.RootElement.Margin")));
			this.radLabel2.RootElement.Text = resources.GetString("radLabel2.RootElement.Text");
			this.radLabel2.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel2.RootElement.TextOrientation")));
			this.radLabel2.RootElement.ToolTipText = resources.GetString("radLabel2.RootElement.ToolTipText");
			// 
			// radLabel1
			// 
			resources.ApplyResources(this.radLabel1, "radLabel1");
			this.radLabel1.Name = "radLabel1";
			this.radLabel1.RootElement.AccessibleDescription = resources.GetString("radLabel1.RootElement.AccessibleDescription");
			this.radLabel1.RootElement.AccessibleName = resources.GetString("radLabel1.RootElement.AccessibleName");
			this.radLabel1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel1.RootElement.Alignment")));
			this.radLabel1.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel1.RootElement.AngleTransform")));
			this.radLabel1.RootElement.FlipText = ((bool)(resources.GetObject("radLabel1.RootElement.FlipText")));
			this.radLabel1.RootElement.KeyTip = resources.GetString("radLabel1.RootElement.KeyTip");
			this.radLabel1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel1.RootElement.Margin")));
			this.radLabel1.RootElement.Text = resources.GetString("radLabel1.RootElement.Text");
			this.radLabel1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel1.RootElement.TextOrientation")));
			this.radLabel1.RootElement.ToolTipText = resources.GetString("radLabel1.RootElement.ToolTipText");
			// 
			// panelSmtpPage
			// 
			resources.ApplyResources(this.panelSmtpPage, "panelSmtpPage");
			this.panelSmtpPage.BackColor = System.Drawing.Color.White;
			this.panelSmtpPage.Controls.Add(this.panelMainSmtpInfo);
			this.panelSmtpPage.Controls.Add(this.checkEnableNotifications);
			this.panelSmtpPage.Name = "panelSmtpPage";
			this.panelSmtpPage.VisibleChanged += new System.EventHandler(this.panelSmtpPage_VisibleChanged);
			// 
			// panelMainSmtpInfo
			// 
			resources.ApplyResources(this.panelMainSmtpInfo, "panelMainSmtpInfo");
			this.panelMainSmtpInfo.Controls.Add(this.lblExampeSepatatedEmails);
			this.panelMainSmtpInfo.Controls.Add(this.radLabel15);
			this.panelMainSmtpInfo.Controls.Add(this.testBuiltinSmtpAccountButton);
			this.panelMainSmtpInfo.Controls.Add(this.myOwnSmtpAccountRadioButton);
			this.panelMainSmtpInfo.Controls.Add(this.builtinSmtpAccountRadioButton);
			this.panelMainSmtpInfo.Controls.Add(this.radLabel4);
			this.panelMainSmtpInfo.Controls.Add(this.tbEmailReceivers);
			this.panelMainSmtpInfo.Controls.Add(this.radLabel3);
			this.panelMainSmtpInfo.Name = "panelMainSmtpInfo";
			this.panelMainSmtpInfo.RootElement.AccessibleDescription = resources.GetString("panelMainSmtpInfo.RootElement.AccessibleDescription");
			this.panelMainSmtpInfo.RootElement.AccessibleName = resources.GetString("panelMainSmtpInfo.RootElement.AccessibleName");
			this.panelMainSmtpInfo.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("panelMainSmtpInfo.RootElement.Alignment")));
			this.panelMainSmtpInfo.RootElement.AngleTransform = ((float)(resources.GetObject("panelMainSmtpInfo.RootElement.AngleTransform")));
			this.panelMainSmtpInfo.RootElement.FlipText = ((bool)(resources.GetObject("panelMainSmtpInfo.RootElement.FlipText")));
			this.panelMainSmtpInfo.RootElement.KeyTip = resources.GetString("panelMainSmtpInfo.RootElement.KeyTip");
			this.panelMainSmtpInfo.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("panelMainSmtpInfo.RootElement.Margin")));
			this.panelMainSmtpInfo.RootElement.Text = resources.GetString("panelMainSmtpInfo.RootElement.Text");
			this.panelMainSmtpInfo.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("panelMainSmtpInfo.RootElement.TextOrientation")));
			this.panelMainSmtpInfo.RootElement.ToolTipText = resources.GetString("panelMainSmtpInfo.RootElement.ToolTipText");
			// 
			// lblExampeSepatatedEmails
			// 
			resources.ApplyResources(this.lblExampeSepatatedEmails, "lblExampeSepatatedEmails");
			this.lblExampeSepatatedEmails.ForeColor = System.Drawing.Color.DimGray;
			this.lblExampeSepatatedEmails.Name = "lblExampeSepatatedEmails";
			this.lblExampeSepatatedEmails.RootElement.AccessibleDescription = resources.GetString("lblExampeSepatatedEmails.RootElement.AccessibleDescription");
			this.lblExampeSepatatedEmails.RootElement.AccessibleName = resources.GetString("lblExampeSepatatedEmails.RootElement.AccessibleName");
			this.lblExampeSepatatedEmails.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblExampeSepatatedEmails.RootElement.Alignment")));
			this.lblExampeSepatatedEmails.RootElement.AngleTransform = ((float)(resources.GetObject("lblExampeSepatatedEmails.RootElement.AngleTransform")));
			this.lblExampeSepatatedEmails.RootElement.FlipText = ((bool)(resources.GetObject("lblExampeSepatatedEmails.RootElement.FlipText")));
			this.lblExampeSepatatedEmails.RootElement.KeyTip = resources.GetString("lblExampeSepatatedEmails.RootElement.KeyTip");
			this.lblExampeSepatatedEmails.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblExampeSepatatedEmails.RootElement.Margin")));
			this.lblExampeSepatatedEmails.RootElement.Text = resources.GetString("lblExampeSepatatedEmails.RootElement.Text");
			this.lblExampeSepatatedEmails.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblExampeSepatatedEmails.RootElement.TextOrientation")));
			this.lblExampeSepatatedEmails.RootElement.ToolTipText = resources.GetString("lblExampeSepatatedEmails.RootElement.ToolTipText");
			// 
			// radLabel15
			// 
			resources.ApplyResources(this.radLabel15, "radLabel15");
			this.radLabel15.ForeColor = System.Drawing.Color.Gray;
			this.radLabel15.Name = "radLabel15";
			this.radLabel15.RootElement.AccessibleDescription = resources.GetString("radLabel15.RootElement.AccessibleDescription");
			this.radLabel15.RootElement.AccessibleName = resources.GetString("radLabel15.RootElement.AccessibleName");
			this.radLabel15.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel15.RootElement.Alignment")));
			this.radLabel15.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel15.RootElement.AngleTransform")));
			this.radLabel15.RootElement.FlipText = ((bool)(resources.GetObject("radLabel15.RootElement.FlipText")));
			this.radLabel15.RootElement.KeyTip = resources.GetString("radLabel15.RootElement.KeyTip");
			this.radLabel15.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel15.RootElement.Margin")));
			this.radLabel15.RootElement.Text = resources.GetString("radLabel15.RootElement.Text");
			this.radLabel15.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel15.RootElement.TextOrientation")));
			this.radLabel15.RootElement.ToolTipText = resources.GetString("radLabel15.RootElement.ToolTipText");
			// 
			// testBuiltinSmtpAccountButton
			// 
			resources.ApplyResources(this.testBuiltinSmtpAccountButton, "testBuiltinSmtpAccountButton");
			this.testBuiltinSmtpAccountButton.Name = "testBuiltinSmtpAccountButton";
			this.testBuiltinSmtpAccountButton.RootElement.AccessibleDescription = resources.GetString("testBuiltinSmtpAccountButton.RootElement.AccessibleDescription");
			this.testBuiltinSmtpAccountButton.RootElement.AccessibleName = resources.GetString("testBuiltinSmtpAccountButton.RootElement.AccessibleName");
			this.testBuiltinSmtpAccountButton.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("testBuiltinSmtpAccountButton.RootElement.Alignment")));
			this.testBuiltinSmtpAccountButton.RootElement.AngleTransform = ((float)(resources.GetObject("testBuiltinSmtpAccountButton.RootElement.AngleTransform")));
			this.testBuiltinSmtpAccountButton.RootElement.FlipText = ((bool)(resources.GetObject("testBuiltinSmtpAccountButton.RootElement.FlipText")));
			this.testBuiltinSmtpAccountButton.RootElement.KeyTip = resources.GetString("testBuiltinSmtpAccountButton.RootElement.KeyTip");
			this.testBuiltinSmtpAccountButton.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("testBuiltinSmtpAccountButton.RootElement.Margin")));
			this.testBuiltinSmtpAccountButton.RootElement.Text = resources.GetString("testBuiltinSmtpAccountButton.RootElement.Text");
			this.testBuiltinSmtpAccountButton.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("testBuiltinSmtpAccountButton.RootElement.TextOrientation")));
			this.testBuiltinSmtpAccountButton.RootElement.ToolTipText = resources.GetString("testBuiltinSmtpAccountButton.RootElement.ToolTipText");
			this.testBuiltinSmtpAccountButton.Click += new System.EventHandler(this.testBuiltinSmtpAccountButton_Click);
			// 
			// myOwnSmtpAccountRadioButton
			// 
			resources.ApplyResources(this.myOwnSmtpAccountRadioButton, "myOwnSmtpAccountRadioButton");
			this.myOwnSmtpAccountRadioButton.Name = "myOwnSmtpAccountRadioButton";
			this.myOwnSmtpAccountRadioButton.RootElement.AccessibleDescription = resources.GetString("myOwnSmtpAccountRadioButton.RootElement.AccessibleDescription");
			this.myOwnSmtpAccountRadioButton.RootElement.AccessibleName = resources.GetString("myOwnSmtpAccountRadioButton.RootElement.AccessibleName");
			this.myOwnSmtpAccountRadioButton.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("myOwnSmtpAccountRadioButton.RootElement.Alignment")));
			this.myOwnSmtpAccountRadioButton.RootElement.AngleTransform = ((float)(resources.GetObject("myOwnSmtpAccountRadioButton.RootElement.AngleTransform")));
			this.myOwnSmtpAccountRadioButton.RootElement.FlipText = ((bool)(resources.GetObject("myOwnSmtpAccountRadioButton.RootElement.FlipText")));
			this.myOwnSmtpAccountRadioButton.RootElement.KeyTip = resources.GetString("myOwnSmtpAccountRadioButton.RootElement.KeyTip");
			this.myOwnSmtpAccountRadioButton.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("myOwnSmtpAccountRadioButton.RootElement.Margin")));
			this.myOwnSmtpAccountRadioButton.RootElement.Text = resources.GetString("myOwnSmtpAccountRadioButton.RootElement.Text");
			this.myOwnSmtpAccountRadioButton.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("myOwnSmtpAccountRadioButton.RootElement.TextOrientation")));
			this.myOwnSmtpAccountRadioButton.RootElement.ToolTipText = resources.GetString("myOwnSmtpAccountRadioButton.RootElement.ToolTipText");
			this.myOwnSmtpAccountRadioButton.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ToogleSmtpAccountType);
			// 
			// builtinSmtpAccountRadioButton
			// 
			resources.ApplyResources(this.builtinSmtpAccountRadioButton, "builtinSmtpAccountRadioButton");
			this.builtinSmtpAccountRadioButton.CheckState = System.Windows.Forms.CheckState.Checked;
			this.builtinSmtpAccountRadioButton.Name = "builtinSmtpAccountRadioButton";
			this.builtinSmtpAccountRadioButton.RootElement.AccessibleDescription = resources.GetString("builtinSmtpAccountRadioButton.RootElement.AccessibleDescription");
			this.builtinSmtpAccountRadioButton.RootElement.AccessibleName = resources.GetString("builtinSmtpAccountRadioButton.RootElement.AccessibleName");
			this.builtinSmtpAccountRadioButton.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("builtinSmtpAccountRadioButton.RootElement.Alignment")));
			this.builtinSmtpAccountRadioButton.RootElement.AngleTransform = ((float)(resources.GetObject("builtinSmtpAccountRadioButton.RootElement.AngleTransform")));
			this.builtinSmtpAccountRadioButton.RootElement.FlipText = ((bool)(resources.GetObject("builtinSmtpAccountRadioButton.RootElement.FlipText")));
			this.builtinSmtpAccountRadioButton.RootElement.KeyTip = resources.GetString("builtinSmtpAccountRadioButton.RootElement.KeyTip");
			this.builtinSmtpAccountRadioButton.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("builtinSmtpAccountRadioButton.RootElement.Margin")));
			this.builtinSmtpAccountRadioButton.RootElement.Text = resources.GetString("builtinSmtpAccountRadioButton.RootElement.Text");
			this.builtinSmtpAccountRadioButton.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("builtinSmtpAccountRadioButton.RootElement.TextOrientation")));
			this.builtinSmtpAccountRadioButton.RootElement.ToolTipText = resources.GetString("builtinSmtpAccountRadioButton.RootElement.ToolTipText");
			this.builtinSmtpAccountRadioButton.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			this.builtinSmtpAccountRadioButton.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ToogleSmtpAccountType);
			// 
			// radLabel4
			// 
			resources.ApplyResources(this.radLabel4, "radLabel4");
			this.radLabel4.Name = "radLabel4";
			this.radLabel4.RootElement.AccessibleDescription = resources.GetString("radLabel4.RootElement.AccessibleDescription");
			this.radLabel4.RootElement.AccessibleName = resources.GetString("radLabel4.RootElement.AccessibleName");
			this.radLabel4.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel4.RootElement.Alignment")));
			this.radLabel4.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel4.RootElement.AngleTransform")));
			this.radLabel4.RootElement.FlipText = ((bool)(resources.GetObject("radLabel4.RootElement.FlipText")));
			this.radLabel4.RootElement.KeyTip = resources.GetString("radLabel4.RootElement.KeyTip");
			this.radLabel4.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel4.RootElement.Margin")));
			this.radLabel4.RootElement.Text = resources.GetString("radLabel4.RootElement.Text");
			this.radLabel4.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel4.RootElement.TextOrientation")));
			this.radLabel4.RootElement.ToolTipText = resources.GetString("radLabel4.RootElement.ToolTipText");
			// 
			// tbEmailReceivers
			// 
			resources.ApplyResources(this.tbEmailReceivers, "tbEmailReceivers");
			this.tbEmailReceivers.Name = "tbEmailReceivers";
			this.tbEmailReceivers.RootElement.AccessibleDescription = resources.GetString("tbEmailReceivers.RootElement.AccessibleDescription");
			this.tbEmailReceivers.RootElement.AccessibleName = resources.GetString("tbEmailReceivers.RootElement.AccessibleName");
			this.tbEmailReceivers.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("tbEmailReceivers.RootElement.Alignment")));
			this.tbEmailReceivers.RootElement.AngleTransform = ((float)(resources.GetObject("tbEmailReceivers.RootElement.AngleTransform")));
			this.tbEmailReceivers.RootElement.FlipText = ((bool)(resources.GetObject("tbEmailReceivers.RootElement.FlipText")));
			this.tbEmailReceivers.RootElement.KeyTip = resources.GetString("tbEmailReceivers.RootElement.KeyTip");
			this.tbEmailReceivers.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("tbEmailReceivers.RootElement.Margin")));
			this.tbEmailReceivers.RootElement.Text = resources.GetString("tbEmailReceivers.RootElement.Text");
			this.tbEmailReceivers.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("tbEmailReceivers.RootElement.TextOrientation")));
			this.tbEmailReceivers.RootElement.ToolTipText = resources.GetString("tbEmailReceivers.RootElement.ToolTipText");
			// 
			// radLabel3
			// 
			resources.ApplyResources(this.radLabel3, "radLabel3");
			this.radLabel3.Name = "radLabel3";
			this.radLabel3.RootElement.AccessibleDescription = resources.GetString("radLabel3.RootElement.AccessibleDescription");
			this.radLabel3.RootElement.AccessibleName = resources.GetString("radLabel3.RootElement.AccessibleName");
			this.radLabel3.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel3.RootElement.Alignment")));
			this.radLabel3.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel3.RootElement.AngleTransform")));
			this.radLabel3.RootElement.FlipText = ((bool)(resources.GetObject("radLabel3.RootElement.FlipText")));
			this.radLabel3.RootElement.KeyTip = resources.GetString("radLabel3.RootElement.KeyTip");
			this.radLabel3.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel3.RootElement.Margin")));
			this.radLabel3.RootElement.Text = resources.GetString("radLabel3.RootElement.Text");
			this.radLabel3.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel3.RootElement.TextOrientation")));
			this.radLabel3.RootElement.ToolTipText = resources.GetString("radLabel3.RootElement.ToolTipText");
			// 
			// checkEnableNotifications
			// 
			resources.ApplyResources(this.checkEnableNotifications, "checkEnableNotifications");
			this.checkEnableNotifications.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkEnableNotifications.Name = "checkEnableNotifications";
			this.checkEnableNotifications.RootElement.AccessibleDescription = resources.GetString("checkEnableNotifications.RootElement.AccessibleDescription");
			this.checkEnableNotifications.RootElement.AccessibleName = resources.GetString("checkEnableNotifications.RootElement.AccessibleName");
			this.checkEnableNotifications.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("checkEnableNotifications.RootElement.Alignment")));
			this.checkEnableNotifications.RootElement.AngleTransform = ((float)(resources.GetObject("checkEnableNotifications.RootElement.AngleTransform")));
			this.checkEnableNotifications.RootElement.FlipText = ((bool)(resources.GetObject("checkEnableNotifications.RootElement.FlipText")));
			this.checkEnableNotifications.RootElement.KeyTip = resources.GetString("checkEnableNotifications.RootElement.KeyTip");
			this.checkEnableNotifications.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("checkEnableNotifications.RootElement.Margin")));
			this.checkEnableNotifications.RootElement.Text = resources.GetString("checkEnableNotifications.RootElement.Text");
			this.checkEnableNotifications.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("checkEnableNotifications.RootElement.TextOrientation")));
			this.checkEnableNotifications.RootElement.ToolTipText = resources.GetString("checkEnableNotifications.RootElement.ToolTipText");
			this.checkEnableNotifications.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			this.checkEnableNotifications.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.checkEnableNotifications_ToggleStateChanged);
			// 
			// panelSmtpPage2
			// 
			resources.ApplyResources(this.panelSmtpPage2, "panelSmtpPage2");
			this.panelSmtpPage2.BackColor = System.Drawing.Color.White;
			this.panelSmtpPage2.Controls.Add(this.radGroupBox1);
			this.panelSmtpPage2.Controls.Add(this.tbSmtpSenderName);
			this.panelSmtpPage2.Controls.Add(this.tbSmtpSenderEmail);
			this.panelSmtpPage2.Controls.Add(this.radLabel6);
			this.panelSmtpPage2.Controls.Add(this.radLabel5);
			this.panelSmtpPage2.Name = "panelSmtpPage2";
			this.panelSmtpPage2.VisibleChanged += new System.EventHandler(this.panelSmtpPage2_VisibleChanged);
			// 
			// radGroupBox1
			// 
			resources.ApplyResources(this.radGroupBox1, "radGroupBox1");
			this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.radGroupBox1.Controls.Add(this.btnCheckAccount);
			this.radGroupBox1.Controls.Add(this.cbUseSsl);
			this.radGroupBox1.Controls.Add(this.tbSmtpServerPassword);
			this.radGroupBox1.Controls.Add(this.tbSmtpServerUser);
			this.radGroupBox1.Controls.Add(this.tbSmtpServerPort);
			this.radGroupBox1.Controls.Add(this.tbSmtpServerAddress);
			this.radGroupBox1.Controls.Add(this.radLabel9);
			this.radGroupBox1.Controls.Add(this.radLabel10);
			this.radGroupBox1.Controls.Add(this.radLabel8);
			this.radGroupBox1.Controls.Add(this.radLabel7);
			this.radGroupBox1.Name = "radGroupBox1";
			this.radGroupBox1.RootElement.AccessibleDescription = resources.GetString("radGroupBox1.RootElement.AccessibleDescription");
			this.radGroupBox1.RootElement.AccessibleName = resources.GetString("radGroupBox1.RootElement.AccessibleName");
			this.radGroupBox1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radGroupBox1.RootElement.Alignment")));
			this.radGroupBox1.RootElement.AngleTransform = ((float)(resources.GetObject("radGroupBox1.RootElement.AngleTransform")));
			this.radGroupBox1.RootElement.FlipText = ((bool)(resources.GetObject("radGroupBox1.RootElement.FlipText")));
			this.radGroupBox1.RootElement.KeyTip = resources.GetString("radGroupBox1.RootElement.KeyTip");
			this.radGroupBox1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radGroupBox1.RootElement.Margin")));
			this.radGroupBox1.RootElement.Text = resources.GetString("radGroupBox1.RootElement.Text");
			this.radGroupBox1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radGroupBox1.RootElement.TextOrientation")));
			this.radGroupBox1.RootElement.ToolTipText = resources.GetString("radGroupBox1.RootElement.ToolTipText");
			// 
			// btnCheckAccount
			// 
			resources.ApplyResources(this.btnCheckAccount, "btnCheckAccount");
			this.btnCheckAccount.Name = "btnCheckAccount";
			this.btnCheckAccount.RootElement.AccessibleDescription = resources.GetString("btnCheckAccount.RootElement.AccessibleDescription");
			this.btnCheckAccount.RootElement.AccessibleName = resources.GetString("btnCheckAccount.RootElement.AccessibleName");
			this.btnCheckAccount.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCheckAccount.RootElement.Alignment")));
			this.btnCheckAccount.RootElement.AngleTransform = ((float)(resources.GetObject("btnCheckAccount.RootElement.AngleTransform")));
			this.btnCheckAccount.RootElement.FlipText = ((bool)(resources.GetObject("btnCheckAccount.RootElement.FlipText")));
			this.btnCheckAccount.RootElement.KeyTip = resources.GetString("btnCheckAccount.RootElement.KeyTip");
			this.btnCheckAccount.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnCheckAccount.RootElement.Margin")));
			this.btnCheckAccount.RootElement.Text = resources.GetString("btnCheckAccount.RootElement.Text");
			this.btnCheckAccount.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnCheckAccount.RootElement.TextOrientation")));
			this.btnCheckAccount.RootElement.ToolTipText = resources.GetString("btnCheckAccount.RootElement.ToolTipText");
			this.btnCheckAccount.Click += new System.EventHandler(this.CheckCustomSMTPSettings_Click);
			// 
			// cbUseSsl
			// 
			resources.ApplyResources(this.cbUseSsl, "cbUseSsl");
			this.cbUseSsl.Name = "cbUseSsl";
			this.cbUseSsl.RootElement.AccessibleDescription = resources.GetString("cbUseSsl.RootElement.AccessibleDescription");
			this.cbUseSsl.RootElement.AccessibleName = resources.GetString("cbUseSsl.RootElement.AccessibleName");
			this.cbUseSsl.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("cbUseSsl.RootElement.Alignment")));
			this.cbUseSsl.RootElement.AngleTransform = ((float)(resources.GetObject("cbUseSsl.RootElement.AngleTransform")));
			this.cbUseSsl.RootElement.FlipText = ((bool)(resources.GetObject("cbUseSsl.RootElement.FlipText")));
			this.cbUseSsl.RootElement.KeyTip = resources.GetString("cbUseSsl.RootElement.KeyTip");
			this.cbUseSsl.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("cbUseSsl.RootElement.Margin")));
			this.cbUseSsl.RootElement.Text = resources.GetString("cbUseSsl.RootElement.Text");
			this.cbUseSsl.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("cbUseSsl.RootElement.TextOrientation")));
			this.cbUseSsl.RootElement.ToolTipText = resources.GetString("cbUseSsl.RootElement.ToolTipText");
			// 
			// tbSmtpServerPassword
			// 
			resources.ApplyResources(this.tbSmtpServerPassword, "tbSmtpServerPassword");
			this.tbSmtpServerPassword.Name = "tbSmtpServerPassword";
			this.tbSmtpServerPassword.PasswordChar = '*';
			this.tbSmtpServerPassword.RootElement.AccessibleDescription = resources.GetString("tbSmtpServerPassword.RootElement.AccessibleDescription");
			this.tbSmtpServerPassword.RootElement.AccessibleName = resources.GetString("tbSmtpServerPassword.RootElement.AccessibleName");
			this.tbSmtpServerPassword.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("tbSmtpServerPassword.RootElement.Alignment")));
			this.tbSmtpServerPassword.RootElement.AngleTransform = ((float)(resources.GetObject("tbSmtpServerPassword.RootElement.AngleTransform")));
			this.tbSmtpServerPassword.RootElement.FlipText = ((bool)(resources.GetObject("tbSmtpServerPassword.RootElement.FlipText")));
			this.tbSmtpServerPassword.RootElement.KeyTip = resources.GetString("tbSmtpServerPassword.RootElement.KeyTip");
			this.tbSmtpServerPassword.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("tbSmtpServerPassword.RootElement.Margin")));
			this.tbSmtpServerPassword.RootElement.Text = resources.GetString("tbSmtpServerPassword.RootElement.Text");
			this.tbSmtpServerPassword.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("tbSmtpServerPassword.RootElement.TextOrientation")));
			this.tbSmtpServerPassword.RootElement.ToolTipText = resources.GetString("tbSmtpServerPassword.RootElement.ToolTipText");
			// 
			// tbSmtpServerUser
			// 
			resources.ApplyResources(this.tbSmtpServerUser, "tbSmtpServerUser");
			this.tbSmtpServerUser.Name = "tbSmtpServerUser";
			this.tbSmtpServerUser.RootElement.AccessibleDescription = resources.GetString("tbSmtpServerUser.RootElement.AccessibleDescription");
			this.tbSmtpServerUser.RootElement.AccessibleName = resources.GetString("tbSmtpServerUser.RootElement.AccessibleName");
			this.tbSmtpServerUser.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("tbSmtpServerUser.RootElement.Alignment")));
			this.tbSmtpServerUser.RootElement.AngleTransform = ((float)(resources.GetObject("tbSmtpServerUser.RootElement.AngleTransform")));
			this.tbSmtpServerUser.RootElement.FlipText = ((bool)(resources.GetObject("tbSmtpServerUser.RootElement.FlipText")));
			this.tbSmtpServerUser.RootElement.KeyTip = resources.GetString("tbSmtpServerUser.RootElement.KeyTip");
			this.tbSmtpServerUser.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("tbSmtpServerUser.RootElement.Margin")));
			this.tbSmtpServerUser.RootElement.Text = resources.GetString("tbSmtpServerUser.RootElement.Text");
			this.tbSmtpServerUser.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("tbSmtpServerUser.RootElement.TextOrientation")));
			this.tbSmtpServerUser.RootElement.ToolTipText = resources.GetString("tbSmtpServerUser.RootElement.ToolTipText");
			// 
			// tbSmtpServerPort
			// 
			resources.ApplyResources(this.tbSmtpServerPort, "tbSmtpServerPort");
			this.tbSmtpServerPort.BackColor = System.Drawing.Color.White;
			this.tbSmtpServerPort.ForeColor = System.Drawing.Color.Black;
			this.tbSmtpServerPort.MaxLength = 5;
			this.tbSmtpServerPort.Name = "tbSmtpServerPort";
			this.tbSmtpServerPort.RootElement.AccessibleDescription = resources.GetString("tbSmtpServerPort.RootElement.AccessibleDescription");
			this.tbSmtpServerPort.RootElement.AccessibleName = resources.GetString("tbSmtpServerPort.RootElement.AccessibleName");
			this.tbSmtpServerPort.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("tbSmtpServerPort.RootElement.Alignment")));
			this.tbSmtpServerPort.RootElement.AngleTransform = ((float)(resources.GetObject("tbSmtpServerPort.RootElement.AngleTransform")));
			this.tbSmtpServerPort.RootElement.FlipText = ((bool)(resources.GetObject("tbSmtpServerPort.RootElement.FlipText")));
			this.tbSmtpServerPort.RootElement.KeyTip = resources.GetString("tbSmtpServerPort.RootElement.KeyTip");
			this.tbSmtpServerPort.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("tbSmtpServerPort.RootElement.Margin")));
			this.tbSmtpServerPort.RootElement.Text = resources.GetString("tbSmtpServerPort.RootElement.Text");
			this.tbSmtpServerPort.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("tbSmtpServerPort.RootElement.TextOrientation")));
			this.tbSmtpServerPort.RootElement.ToolTipText = resources.GetString("tbSmtpServerPort.RootElement.ToolTipText");
			// 
			// tbSmtpServerAddress
			// 
			resources.ApplyResources(this.tbSmtpServerAddress, "tbSmtpServerAddress");
			this.tbSmtpServerAddress.Name = "tbSmtpServerAddress";
			this.tbSmtpServerAddress.RootElement.AccessibleDescription = resources.GetString("tbSmtpServerAddress.RootElement.AccessibleDescription");
			this.tbSmtpServerAddress.RootElement.AccessibleName = resources.GetString("tbSmtpServerAddress.RootElement.AccessibleName");
			this.tbSmtpServerAddress.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("tbSmtpServerAddress.RootElement.Alignment")));
			this.tbSmtpServerAddress.RootElement.AngleTransform = ((float)(resources.GetObject("tbSmtpServerAddress.RootElement.AngleTransform")));
			this.tbSmtpServerAddress.RootElement.FlipText = ((bool)(resources.GetObject("tbSmtpServerAddress.RootElement.FlipText")));
			this.tbSmtpServerAddress.RootElement.KeyTip = resources.GetString("tbSmtpServerAddress.RootElement.KeyTip");
			this.tbSmtpServerAddress.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("tbSmtpServerAddress.RootElement.Margin")));
			this.tbSmtpServerAddress.RootElement.Text = resources.GetString("tbSmtpServerAddress.RootElement.Text");
			this.tbSmtpServerAddress.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("tbSmtpServerAddress.RootElement.TextOrientation")));
			this.tbSmtpServerAddress.RootElement.ToolTipText = resources.GetString("tbSmtpServerAddress.RootElement.ToolTipText");
			// 
			// radLabel9
			// 
			resources.ApplyResources(this.radLabel9, "radLabel9");
			this.radLabel9.Name = "radLabel9";
			this.radLabel9.RootElement.AccessibleDescription = resources.GetString("radLabel9.RootElement.AccessibleDescription");
			this.radLabel9.RootElement.AccessibleName = resources.GetString("radLabel9.RootElement.AccessibleName");
			this.radLabel9.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel9.RootElement.Alignment")));
			this.radLabel9.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel9.RootElement.AngleTransform")));
			this.radLabel9.RootElement.FlipText = ((bool)(resources.GetObject("radLabel9.RootElement.FlipText")));
			this.radLabel9.RootElement.KeyTip = resources.GetString("radLabel9.RootElement.KeyTip");
			this.radLabel9.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel9.RootElement.Margin")));
			this.radLabel9.RootElement.Text = resources.GetString("radLabel9.RootElement.Text");
			this.radLabel9.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel9.RootElement.TextOrientation")));
			this.radLabel9.RootElement.ToolTipText = resources.GetString("radLabel9.RootElement.ToolTipText");
			// 
			// radLabel10
			// 
			resources.ApplyResources(this.radLabel10, "radLabel10");
			this.radLabel10.Name = "radLabel10";
			this.radLabel10.RootElement.AccessibleDescription = resources.GetString("radLabel10.RootElement.AccessibleDescription");
			this.radLabel10.RootElement.AccessibleName = resources.GetString("radLabel10.RootElement.AccessibleName");
			this.radLabel10.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel10.RootElement.Alignment")));
			this.radLabel10.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel10.RootElement.AngleTransform")));
			this.radLabel10.RootElement.FlipText = ((bool)(resources.GetObject("radLabel10.RootElement.FlipText")));
			this.radLabel10.RootElement.KeyTip = resources.GetString("radLabel10.RootElement.KeyTip");
			this.radLabel10.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel10.RootElement.Margin")));
			this.radLabel10.RootElement.Text = resources.GetString("radLabel10.RootElement.Text");
			this.radLabel10.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel10.RootElement.TextOrientation")));
			this.radLabel10.RootElement.ToolTipText = resources.GetString("radLabel10.RootElement.ToolTipText");
			// 
			// radLabel8
			// 
			resources.ApplyResources(this.radLabel8, "radLabel8");
			this.radLabel8.Name = "radLabel8";
			this.radLabel8.RootElement.AccessibleDescription = resources.GetString("radLabel8.RootElement.AccessibleDescription");
			this.radLabel8.RootElement.AccessibleName = resources.GetString("radLabel8.RootElement.AccessibleName");
			this.radLabel8.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel8.RootElement.Alignment")));
			this.radLabel8.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel8.RootElement.AngleTransform")));
			this.radLabel8.RootElement.FlipText = ((bool)(resources.GetObject("radLabel8.RootElement.FlipText")));
			this.radLabel8.RootElement.KeyTip = resources.GetString("radLabel8.RootElement.KeyTip");
			this.radLabel8.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel8.RootElement.Margin")));
			this.radLabel8.RootElement.Text = resources.GetString("radLabel8.RootElement.Text");
			this.radLabel8.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel8.RootElement.TextOrientation")));
			this.radLabel8.RootElement.ToolTipText = resources.GetString("radLabel8.RootElement.ToolTipText");
			// 
			// radLabel7
			// 
			resources.ApplyResources(this.radLabel7, "radLabel7");
			this.radLabel7.Name = "radLabel7";
			this.radLabel7.RootElement.AccessibleDescription = resources.GetString("radLabel7.RootElement.AccessibleDescription");
			this.radLabel7.RootElement.AccessibleName = resources.GetString("radLabel7.RootElement.AccessibleName");
			this.radLabel7.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel7.RootElement.Alignment")));
			this.radLabel7.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel7.RootElement.AngleTransform")));
			this.radLabel7.RootElement.FlipText = ((bool)(resources.GetObject("radLabel7.RootElement.FlipText")));
			this.radLabel7.RootElement.KeyTip = resources.GetString("radLabel7.RootElement.KeyTip");
			this.radLabel7.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel7.RootElement.Margin")));
			this.radLabel7.RootElement.Text = resources.GetString("radLabel7.RootElement.Text");
			this.radLabel7.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel7.RootElement.TextOrientation")));
			this.radLabel7.RootElement.ToolTipText = resources.GetString("radLabel7.RootElement.ToolTipText");
			// 
			// tbSmtpSenderName
			// 
			resources.ApplyResources(this.tbSmtpSenderName, "tbSmtpSenderName");
			this.tbSmtpSenderName.Name = "tbSmtpSenderName";
			this.tbSmtpSenderName.RootElement.AccessibleDescription = resources.GetString("tbSmtpSenderName.RootElement.AccessibleDescription");
			this.tbSmtpSenderName.RootElement.AccessibleName = resources.GetString("tbSmtpSenderName.RootElement.AccessibleName");
			this.tbSmtpSenderName.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("tbSmtpSenderName.RootElement.Alignment")));
			this.tbSmtpSenderName.RootElement.AngleTransform = ((float)(resources.GetObject("tbSmtpSenderName.RootElement.AngleTransform")));
			this.tbSmtpSenderName.RootElement.FlipText = ((bool)(resources.GetObject("tbSmtpSenderName.RootElement.FlipText")));
			this.tbSmtpSenderName.RootElement.KeyTip = resources.GetString("tbSmtpSenderName.RootElement.KeyTip");
			this.tbSmtpSenderName.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("tbSmtpSenderName.RootElement.Margin")));
			this.tbSmtpSenderName.RootElement.Text = resources.GetString("tbSmtpSenderName.RootElement.Text");
			this.tbSmtpSenderName.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("tbSmtpSenderName.RootElement.TextOrientation")));
			this.tbSmtpSenderName.RootElement.ToolTipText = resources.GetString("tbSmtpSenderName.RootElement.ToolTipText");
			// 
			// tbSmtpSenderEmail
			// 
			resources.ApplyResources(this.tbSmtpSenderEmail, "tbSmtpSenderEmail");
			this.tbSmtpSenderEmail.Name = "tbSmtpSenderEmail";
			this.tbSmtpSenderEmail.RootElement.AccessibleDescription = resources.GetString("tbSmtpSenderEmail.RootElement.AccessibleDescription");
			this.tbSmtpSenderEmail.RootElement.AccessibleName = resources.GetString("tbSmtpSenderEmail.RootElement.AccessibleName");
			this.tbSmtpSenderEmail.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("tbSmtpSenderEmail.RootElement.Alignment")));
			this.tbSmtpSenderEmail.RootElement.AngleTransform = ((float)(resources.GetObject("tbSmtpSenderEmail.RootElement.AngleTransform")));
			this.tbSmtpSenderEmail.RootElement.FlipText = ((bool)(resources.GetObject("tbSmtpSenderEmail.RootElement.FlipText")));
			this.tbSmtpSenderEmail.RootElement.KeyTip = resources.GetString("tbSmtpSenderEmail.RootElement.KeyTip");
			this.tbSmtpSenderEmail.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("tbSmtpSenderEmail.RootElement.Margin")));
			this.tbSmtpSenderEmail.RootElement.Text = resources.GetString("tbSmtpSenderEmail.RootElement.Text");
			this.tbSmtpSenderEmail.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("tbSmtpSenderEmail.RootElement.TextOrientation")));
			this.tbSmtpSenderEmail.RootElement.ToolTipText = resources.GetString("tbSmtpSenderEmail.RootElement.ToolTipText");
			// 
			// radLabel6
			// 
			resources.ApplyResources(this.radLabel6, "radLabel6");
			this.radLabel6.Name = "radLabel6";
			this.radLabel6.RootElement.AccessibleDescription = resources.GetString("radLabel6.RootElement.AccessibleDescription");
			this.radLabel6.RootElement.AccessibleName = resources.GetString("radLabel6.RootElement.AccessibleName");
			this.radLabel6.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel6.RootElement.Alignment")));
			this.radLabel6.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel6.RootElement.AngleTransform")));
			this.radLabel6.RootElement.FlipText = ((bool)(resources.GetObject("radLabel6.RootElement.FlipText")));
			this.radLabel6.RootElement.KeyTip = resources.GetString("radLabel6.RootElement.KeyTip");
			this.radLabel6.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel6.RootElement.Margin")));
			this.radLabel6.RootElement.Text = resources.GetString("radLabel6.RootElement.Text");
			this.radLabel6.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel6.RootElement.TextOrientation")));
			this.radLabel6.RootElement.ToolTipText = resources.GetString("radLabel6.RootElement.ToolTipText");
			// 
			// radLabel5
			// 
			resources.ApplyResources(this.radLabel5, "radLabel5");
			this.radLabel5.Name = "radLabel5";
			this.radLabel5.RootElement.AccessibleDescription = resources.GetString("radLabel5.RootElement.AccessibleDescription");
			this.radLabel5.RootElement.AccessibleName = resources.GetString("radLabel5.RootElement.AccessibleName");
			this.radLabel5.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel5.RootElement.Alignment")));
			this.radLabel5.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel5.RootElement.AngleTransform")));
			this.radLabel5.RootElement.FlipText = ((bool)(resources.GetObject("radLabel5.RootElement.FlipText")));
			this.radLabel5.RootElement.KeyTip = resources.GetString("radLabel5.RootElement.KeyTip");
			this.radLabel5.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel5.RootElement.Margin")));
			this.radLabel5.RootElement.Text = resources.GetString("radLabel5.RootElement.Text");
			this.radLabel5.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel5.RootElement.TextOrientation")));
			this.radLabel5.RootElement.ToolTipText = resources.GetString("radLabel5.RootElement.ToolTipText");
			// 
			// panelServerInfoPage
			// 
			resources.ApplyResources(this.panelServerInfoPage, "panelServerInfoPage");
			this.panelServerInfoPage.BackColor = System.Drawing.Color.White;
			this.panelServerInfoPage.Controls.Add(this.radPanel2);
			this.panelServerInfoPage.Controls.Add(this.rbUseSqlServerWinAuth);
			this.panelServerInfoPage.Controls.Add(this.rbUseWinAuth);
			this.panelServerInfoPage.Controls.Add(this.tbSqlServerName);
			this.panelServerInfoPage.Controls.Add(this.radLabel11);
			this.panelServerInfoPage.Name = "panelServerInfoPage";
			this.panelServerInfoPage.VisibleChanged += new System.EventHandler(this.panelServerInfoPage_VisibleChanged);
			// 
			// radPanel2
			// 
			resources.ApplyResources(this.radPanel2, "radPanel2");
			this.radPanel2.Controls.Add(this.btnTestSqlAccount);
			this.radPanel2.Controls.Add(this.tbSqlServerPassword);
			this.radPanel2.Controls.Add(this.radLabel13);
			this.radPanel2.Controls.Add(this.tbSqlUserName);
			this.radPanel2.Controls.Add(this.radLabel12);
			this.radPanel2.Name = "radPanel2";
			this.radPanel2.RootElement.AccessibleDescription = resources.GetString("radPanel2.RootElement.AccessibleDescription");
			this.radPanel2.RootElement.AccessibleName = resources.GetString("radPanel2.RootElement.AccessibleName");
			this.radPanel2.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radPanel2.RootElement.Alignment")));
			this.radPanel2.RootElement.AngleTransform = ((float)(resources.GetObject("radPanel2.RootElement.AngleTransform")));
			this.radPanel2.RootElement.FlipText = ((bool)(resources.GetObject("radPanel2.RootElement.FlipText")));
			this.radPanel2.RootElement.KeyTip = resources.GetString("radPanel2.RootElement.KeyTip");
			this.radPanel2.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radPanel2.RootElement.Margin")));
			this.radPanel2.RootElement.Text = resources.GetString("radPanel2.RootElement.Text");
			this.radPanel2.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radPanel2.RootElement.TextOrientation")));
			this.radPanel2.RootElement.ToolTipText = resources.GetString("radPanel2.RootElement.ToolTipText");
			// 
			// btnTestSqlAccount
			// 
			resources.ApplyResources(this.btnTestSqlAccount, "btnTestSqlAccount");
			this.btnTestSqlAccount.Name = "btnTestSqlAccount";
			this.btnTestSqlAccount.RootElement.AccessibleDescription = resources.GetString("btnTestSqlAccount.RootElement.AccessibleDescription");
			this.btnTestSqlAccount.RootElement.AccessibleName = resources.GetString("btnTestSqlAccount.RootElement.AccessibleName");
			this.btnTestSqlAccount.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnTestSqlAccount.RootElement.Alignment")));
			this.btnTestSqlAccount.RootElement.AngleTransform = ((float)(resources.GetObject("btnTestSqlAccount.RootElement.AngleTransform")));
			this.btnTestSqlAccount.RootElement.FlipText = ((bool)(resources.GetObject("btnTestSqlAccount.RootElement.FlipText")));
			this.btnTestSqlAccount.RootElement.KeyTip = resources.GetString("btnTestSqlAccount.RootElement.KeyTip");
			this.btnTestSqlAccount.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnTestSqlAccount.RootElement.Margin")));
			this.btnTestSqlAccount.RootElement.Text = resources.GetString("btnTestSqlAccount.RootElement.Text");
			this.btnTestSqlAccount.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnTestSqlAccount.RootElement.TextOrientation")));
			this.btnTestSqlAccount.RootElement.ToolTipText = resources.GetString("btnTestSqlAccount.RootElement.ToolTipText");
			this.btnTestSqlAccount.Click += new System.EventHandler(this.btnTestSqlConnection_Click);
			// 
			// tbSqlServerPassword
			// 
			resources.ApplyResources(this.tbSqlServerPassword, "tbSqlServerPassword");
			this.tbSqlServerPassword.Name = "tbSqlServerPassword";
			this.tbSqlServerPassword.PasswordChar = '*';
			this.tbSqlServerPassword.RootElement.AccessibleDescription = resources.GetString("tbSqlServerPassword.RootElement.AccessibleDescription");
			this.tbSqlServerPassword.RootElement.AccessibleName = resources.GetString("tbSqlServerPassword.RootElement.AccessibleName");
			this.tbSqlServerPassword.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("tbSqlServerPassword.RootElement.Alignment")));
			this.tbSqlServerPassword.RootElement.AngleTransform = ((float)(resources.GetObject("tbSqlServerPassword.RootElement.AngleTransform")));
			this.tbSqlServerPassword.RootElement.FlipText = ((bool)(resources.GetObject("tbSqlServerPassword.RootElement.FlipText")));
			this.tbSqlServerPassword.RootElement.KeyTip = resources.GetString("tbSqlServerPassword.RootElement.KeyTip");
			this.tbSqlServerPassword.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("tbSqlServerPassword.RootElement.Margin")));
			this.tbSqlServerPassword.RootElement.Text = resources.GetString("tbSqlServerPassword.RootElement.Text");
			this.tbSqlServerPassword.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("tbSqlServerPassword.RootElement.TextOrientation")));
			this.tbSqlServerPassword.RootElement.ToolTipText = resources.GetString("tbSqlServerPassword.RootElement.ToolTipText");
			// 
			// radLabel13
			// 
			resources.ApplyResources(this.radLabel13, "radLabel13");
			this.radLabel13.Name = "radLabel13";
			this.radLabel13.RootElement.AccessibleDescription = resources.GetString("radLabel13.RootElement.AccessibleDescription");
			this.radLabel13.RootElement.AccessibleName = resources.GetString("radLabel13.RootElement.AccessibleName");
			this.radLabel13.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel13.RootElement.Alignment")));
			this.radLabel13.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel13.RootElement.AngleTransform")));
			this.radLabel13.RootElement.FlipText = ((bool)(resources.GetObject("radLabel13.RootElement.FlipText")));
			this.radLabel13.RootElement.KeyTip = resources.GetString("radLabel13.RootElement.KeyTip");
			this.radLabel13.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel13.RootElement.Margin")));
			this.radLabel13.RootElement.Text = resources.GetString("radLabel13.RootElement.Text");
			this.radLabel13.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel13.RootElement.TextOrientation")));
			this.radLabel13.RootElement.ToolTipText = resources.GetString("radLabel13.RootElement.ToolTipText");
			// 
			// tbSqlUserName
			// 
			resources.ApplyResources(this.tbSqlUserName, "tbSqlUserName");
			this.tbSqlUserName.Name = "tbSqlUserName";
			this.tbSqlUserName.RootElement.AccessibleDescription = resources.GetString("tbSqlUserName.RootElement.AccessibleDescription");
			this.tbSqlUserName.RootElement.AccessibleName = resources.GetString("tbSqlUserName.RootElement.AccessibleName");
			this.tbSqlUserName.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("tbSqlUserName.RootElement.Alignment")));
			this.tbSqlUserName.RootElement.AngleTransform = ((float)(resources.GetObject("tbSqlUserName.RootElement.AngleTransform")));
			this.tbSqlUserName.RootElement.FlipText = ((bool)(resources.GetObject("tbSqlUserName.RootElement.FlipText")));
			this.tbSqlUserName.RootElement.KeyTip = resources.GetString("tbSqlUserName.RootElement.KeyTip");
			this.tbSqlUserName.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("tbSqlUserName.RootElement.Margin")));
			this.tbSqlUserName.RootElement.Text = resources.GetString("tbSqlUserName.RootElement.Text");
			this.tbSqlUserName.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("tbSqlUserName.RootElement.TextOrientation")));
			this.tbSqlUserName.RootElement.ToolTipText = resources.GetString("tbSqlUserName.RootElement.ToolTipText");
			// 
			// radLabel12
			// 
			resources.ApplyResources(this.radLabel12, "radLabel12");
			this.radLabel12.Name = "radLabel12";
			this.radLabel12.RootElement.AccessibleDescription = resources.GetString("radLabel12.RootElement.AccessibleDescription");
			this.radLabel12.RootElement.AccessibleName = resources.GetString("radLabel12.RootElement.AccessibleName");
			this.radLabel12.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel12.RootElement.Alignment")));
			this.radLabel12.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel12.RootElement.AngleTransform")));
			this.radLabel12.RootElement.FlipText = ((bool)(resources.GetObject("radLabel12.RootElement.FlipText")));
			this.radLabel12.RootElement.KeyTip = resources.GetString("radLabel12.RootElement.KeyTip");
			this.radLabel12.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel12.RootElement.Margin")));
			this.radLabel12.RootElement.Text = resources.GetString("radLabel12.RootElement.Text");
			this.radLabel12.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel12.RootElement.TextOrientation")));
			this.radLabel12.RootElement.ToolTipText = resources.GetString("radLabel12.RootElement.ToolTipText");
			// 
			// rbUseSqlServerWinAuth
			// 
			resources.ApplyResources(this.rbUseSqlServerWinAuth, "rbUseSqlServerWinAuth");
			this.rbUseSqlServerWinAuth.CheckState = System.Windows.Forms.CheckState.Checked;
			this.rbUseSqlServerWinAuth.Name = "rbUseSqlServerWinAuth";
			this.rbUseSqlServerWinAuth.RootElement.AccessibleDescription = resources.GetString("rbUseSqlServerWinAuth.RootElement.AccessibleDescription");
			this.rbUseSqlServerWinAuth.RootElement.AccessibleName = resources.GetString("rbUseSqlServerWinAuth.RootElement.AccessibleName");
			this.rbUseSqlServerWinAuth.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("rbUseSqlServerWinAuth.RootElement.Alignment")));
			this.rbUseSqlServerWinAuth.RootElement.AngleTransform = ((float)(resources.GetObject("rbUseSqlServerWinAuth.RootElement.AngleTransform")));
			this.rbUseSqlServerWinAuth.RootElement.FlipText = ((bool)(resources.GetObject("rbUseSqlServerWinAuth.RootElement.FlipText")));
			this.rbUseSqlServerWinAuth.RootElement.KeyTip = resources.GetString("rbUseSqlServerWinAuth.RootElement.KeyTip");
			this.rbUseSqlServerWinAuth.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("rbUseSqlServerWinAuth.RootElement.Margin")));
			this.rbUseSqlServerWinAuth.RootElement.Text = resources.GetString("rbUseSqlServerWinAuth.RootElement.Text");
			this.rbUseSqlServerWinAuth.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("rbUseSqlServerWinAuth.RootElement.TextOrientation")));
			this.rbUseSqlServerWinAuth.RootElement.ToolTipText = resources.GetString("rbUseSqlServerWinAuth.RootElement.ToolTipText");
			this.rbUseSqlServerWinAuth.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			this.rbUseSqlServerWinAuth.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.SqlServerAuthChanged);
			// 
			// rbUseWinAuth
			// 
			resources.ApplyResources(this.rbUseWinAuth, "rbUseWinAuth");
			this.rbUseWinAuth.Name = "rbUseWinAuth";
			this.rbUseWinAuth.RootElement.AccessibleDescription = resources.GetString("rbUseWinAuth.RootElement.AccessibleDescription");
			this.rbUseWinAuth.RootElement.AccessibleName = resources.GetString("rbUseWinAuth.RootElement.AccessibleName");
			this.rbUseWinAuth.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("rbUseWinAuth.RootElement.Alignment")));
			this.rbUseWinAuth.RootElement.AngleTransform = ((float)(resources.GetObject("rbUseWinAuth.RootElement.AngleTransform")));
			this.rbUseWinAuth.RootElement.FlipText = ((bool)(resources.GetObject("rbUseWinAuth.RootElement.FlipText")));
			this.rbUseWinAuth.RootElement.KeyTip = resources.GetString("rbUseWinAuth.RootElement.KeyTip");
			this.rbUseWinAuth.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("rbUseWinAuth.RootElement.Margin")));
			this.rbUseWinAuth.RootElement.Text = resources.GetString("rbUseWinAuth.RootElement.Text");
			this.rbUseWinAuth.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("rbUseWinAuth.RootElement.TextOrientation")));
			this.rbUseWinAuth.RootElement.ToolTipText = resources.GetString("rbUseWinAuth.RootElement.ToolTipText");
			this.rbUseWinAuth.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.SqlServerAuthChanged);
			// 
			// tbSqlServerName
			// 
			resources.ApplyResources(this.tbSqlServerName, "tbSqlServerName");
			this.tbSqlServerName.Name = "tbSqlServerName";
			this.tbSqlServerName.RootElement.AccessibleDescription = resources.GetString("tbSqlServerName.RootElement.AccessibleDescription");
			this.tbSqlServerName.RootElement.AccessibleName = resources.GetString("tbSqlServerName.RootElement.AccessibleName");
			this.tbSqlServerName.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("tbSqlServerName.RootElement.Alignment")));
			this.tbSqlServerName.RootElement.AngleTransform = ((float)(resources.GetObject("tbSqlServerName.RootElement.AngleTransform")));
			this.tbSqlServerName.RootElement.FlipText = ((bool)(resources.GetObject("tbSqlServerName.RootElement.FlipText")));
			this.tbSqlServerName.RootElement.KeyTip = resources.GetString("tbSqlServerName.RootElement.KeyTip");
			this.tbSqlServerName.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("tbSqlServerName.RootElement.Margin")));
			this.tbSqlServerName.RootElement.Text = resources.GetString("tbSqlServerName.RootElement.Text");
			this.tbSqlServerName.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("tbSqlServerName.RootElement.TextOrientation")));
			this.tbSqlServerName.RootElement.ToolTipText = resources.GetString("tbSqlServerName.RootElement.ToolTipText");
			// 
			// radLabel11
			// 
			resources.ApplyResources(this.radLabel11, "radLabel11");
			this.radLabel11.Name = "radLabel11";
			this.radLabel11.RootElement.AccessibleDescription = resources.GetString("radLabel11.RootElement.AccessibleDescription");
			this.radLabel11.RootElement.AccessibleName = resources.GetString("radLabel11.RootElement.AccessibleName");
			this.radLabel11.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel11.RootElement.Alignment")));
			this.radLabel11.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel11.RootElement.AngleTransform")));
			this.radLabel11.RootElement.FlipText = ((bool)(resources.GetObject("radLabel11.RootElement.FlipText")));
			this.radLabel11.RootElement.KeyTip = resources.GetString("radLabel11.RootElement.KeyTip");
			this.radLabel11.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel11.RootElement.Margin")));
			this.radLabel11.RootElement.Text = resources.GetString("radLabel11.RootElement.Text");
			this.radLabel11.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel11.RootElement.TextOrientation")));
			this.radLabel11.RootElement.ToolTipText = resources.GetString("radLabel11.RootElement.ToolTipText");
			// 
			// panelServerInfoPage2
			// 
			resources.ApplyResources(this.panelServerInfoPage2, "panelServerInfoPage2");
			this.panelServerInfoPage2.BackColor = System.Drawing.Color.White;
			this.panelServerInfoPage2.Controls.Add(this.lblLicenceInfo);
			this.panelServerInfoPage2.Controls.Add(this.radLabel18);
			this.panelServerInfoPage2.Controls.Add(this.cbEnableBackupCompression);
			this.panelServerInfoPage2.Controls.Add(this.lblSupportCompression);
			this.panelServerInfoPage2.Controls.Add(this.tbServerNote);
			this.panelServerInfoPage2.Controls.Add(this.radLabel17);
			this.panelServerInfoPage2.Controls.Add(this.lblServerEdition);
			this.panelServerInfoPage2.Controls.Add(this.radLabel16);
			this.panelServerInfoPage2.Controls.Add(this.lblServerVersion);
			this.panelServerInfoPage2.Controls.Add(this.radLabel14);
			this.panelServerInfoPage2.Name = "panelServerInfoPage2";
			// 
			// lblLicenceInfo
			// 
			resources.ApplyResources(this.lblLicenceInfo, "lblLicenceInfo");
			this.lblLicenceInfo.Name = "lblLicenceInfo";
			this.lblLicenceInfo.RootElement.AccessibleDescription = resources.GetString("lblLicenceInfo.RootElement.AccessibleDescription");
			this.lblLicenceInfo.RootElement.AccessibleName = resources.GetString("lblLicenceInfo.RootElement.AccessibleName");
			this.lblLicenceInfo.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLicenceInfo.RootElement.Alignment")));
			this.lblLicenceInfo.RootElement.AngleTransform = ((float)(resources.GetObject("lblLicenceInfo.RootElement.AngleTransform")));
			this.lblLicenceInfo.RootElement.FlipText = ((bool)(resources.GetObject("lblLicenceInfo.RootElement.FlipText")));
			this.lblLicenceInfo.RootElement.KeyTip = resources.GetString("lblLicenceInfo.RootElement.KeyTip");
			this.lblLicenceInfo.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblLicenceInfo.RootElement.Margin")));
			this.lblLicenceInfo.RootElement.Text = resources.GetString("lblLicenceInfo.RootElement.Text");
			this.lblLicenceInfo.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblLicenceInfo.RootElement.TextOrientation")));
			this.lblLicenceInfo.RootElement.ToolTipText = resources.GetString("lblLicenceInfo.RootElement.ToolTipText");
			// 
			// radLabel18
			// 
			resources.ApplyResources(this.radLabel18, "radLabel18");
			this.radLabel18.Name = "radLabel18";
			this.radLabel18.RootElement.AccessibleDescription = resources.GetString("radLabel18.RootElement.AccessibleDescription");
			this.radLabel18.RootElement.AccessibleName = resources.GetString("radLabel18.RootElement.AccessibleName");
			this.radLabel18.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel18.RootElement.Alignment")));
			this.radLabel18.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel18.RootElement.AngleTransform")));
			this.radLabel18.RootElement.FlipText = ((bool)(resources.GetObject("radLabel18.RootElement.FlipText")));
			this.radLabel18.RootElement.KeyTip = resources.GetString("radLabel18.RootElement.KeyTip");
			this.radLabel18.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel18.RootElement.Margin")));
			this.radLabel18.RootElement.Text = resources.GetString("radLabel18.RootElement.Text");
			this.radLabel18.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel18.RootElement.TextOrientation")));
			this.radLabel18.RootElement.ToolTipText = resources.GetString("radLabel18.RootElement.ToolTipText");
			// 
			// cbEnableBackupCompression
			// 
			resources.ApplyResources(this.cbEnableBackupCompression, "cbEnableBackupCompression");
			this.cbEnableBackupCompression.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbEnableBackupCompression.Name = "cbEnableBackupCompression";
			this.cbEnableBackupCompression.RootElement.AccessibleDescription = resources.GetString("cbEnableBackupCompression.RootElement.AccessibleDescription");
			this.cbEnableBackupCompression.RootElement.AccessibleName = resources.GetString("cbEnableBackupCompression.RootElement.AccessibleName");
			this.cbEnableBackupCompression.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("cbEnableBackupCompression.RootElement.Alignment")));
			this.cbEnableBackupCompression.RootElement.AngleTransform = ((float)(resources.GetObject("cbEnableBackupCompression.RootElement.AngleTransform")));
			this.cbEnableBackupCompression.RootElement.FlipText = ((bool)(resources.GetObject("cbEnableBackupCompression.RootElement.FlipText")));
			this.cbEnableBackupCompression.RootElement.KeyTip = resources.GetString("cbEnableBackupCompression.RootElement.KeyTip");
			this.cbEnableBackupCompression.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("cbEnableBackupCompression.RootElement.Margin")));
			this.cbEnableBackupCompression.RootElement.Text = resources.GetString("cbEnableBackupCompression.RootElement.Text");
			this.cbEnableBackupCompression.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("cbEnableBackupCompression.RootElement.TextOrientation")));
			this.cbEnableBackupCompression.RootElement.ToolTipText = resources.GetString("cbEnableBackupCompression.RootElement.ToolTipText");
			this.cbEnableBackupCompression.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			// 
			// lblSupportCompression
			// 
			resources.ApplyResources(this.lblSupportCompression, "lblSupportCompression");
			this.lblSupportCompression.Name = "lblSupportCompression";
			this.lblSupportCompression.RootElement.AccessibleDescription = resources.GetString("lblSupportCompression.RootElement.AccessibleDescription");
			this.lblSupportCompression.RootElement.AccessibleName = resources.GetString("lblSupportCompression.RootElement.AccessibleName");
			this.lblSupportCompression.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSupportCompression.RootElement.Alignment")));
			this.lblSupportCompression.RootElement.AngleTransform = ((float)(resources.GetObject("lblSupportCompression.RootElement.AngleTransform")));
			this.lblSupportCompression.RootElement.FlipText = ((bool)(resources.GetObject("lblSupportCompression.RootElement.FlipText")));
			this.lblSupportCompression.RootElement.KeyTip = resources.GetString("lblSupportCompression.RootElement.KeyTip");
			this.lblSupportCompression.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblSupportCompression.RootElement.Margin")));
			this.lblSupportCompression.RootElement.Text = resources.GetString("lblSupportCompression.RootElement.Text");
			this.lblSupportCompression.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblSupportCompression.RootElement.TextOrientation")));
			this.lblSupportCompression.RootElement.ToolTipText = resources.GetString("lblSupportCompression.RootElement.ToolTipText");
			// 
			// tbServerNote
			// 
			resources.ApplyResources(this.tbServerNote, "tbServerNote");
			this.tbServerNote.Name = "tbServerNote";
			// 
			// radLabel17
			// 
			resources.ApplyResources(this.radLabel17, "radLabel17");
			this.radLabel17.Name = "radLabel17";
			this.radLabel17.RootElement.AccessibleDescription = resources.GetString("radLabel17.RootElement.AccessibleDescription");
			this.radLabel17.RootElement.AccessibleName = resources.GetString("radLabel17.RootElement.AccessibleName");
			this.radLabel17.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel17.RootElement.Alignment")));
			this.radLabel17.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel17.RootElement.AngleTransform")));
			this.radLabel17.RootElement.FlipText = ((bool)(resources.GetObject("radLabel17.RootElement.FlipText")));
			this.radLabel17.RootElement.KeyTip = resources.GetString("radLabel17.RootElement.KeyTip");
			this.radLabel17.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel17.RootElement.Margin")));
			this.radLabel17.RootElement.Text = resources.GetString("radLabel17.RootElement.Text");
			this.radLabel17.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel17.RootElement.TextOrientation")));
			this.radLabel17.RootElement.ToolTipText = resources.GetString("radLabel17.RootElement.ToolTipText");
			// 
			// lblServerEdition
			// 
			resources.ApplyResources(this.lblServerEdition, "lblServerEdition");
			this.lblServerEdition.Name = "lblServerEdition";
			this.lblServerEdition.RootElement.AccessibleDescription = resources.GetString("lblServerEdition.RootElement.AccessibleDescription");
			this.lblServerEdition.RootElement.AccessibleName = resources.GetString("lblServerEdition.RootElement.AccessibleName");
			this.lblServerEdition.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblServerEdition.RootElement.Alignment")));
			this.lblServerEdition.RootElement.AngleTransform = ((float)(resources.GetObject("lblServerEdition.RootElement.AngleTransform")));
			this.lblServerEdition.RootElement.FlipText = ((bool)(resources.GetObject("lblServerEdition.RootElement.FlipText")));
			this.lblServerEdition.RootElement.KeyTip = resources.GetString("lblServerEdition.RootElement.KeyTip");
			this.lblServerEdition.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblServerEdition.RootElement.Margin")));
			this.lblServerEdition.RootElement.Text = resources.GetString("lblServerEdition.RootElement.Text");
			this.lblServerEdition.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblServerEdition.RootElement.TextOrientation")));
			this.lblServerEdition.RootElement.ToolTipText = resources.GetString("lblServerEdition.RootElement.ToolTipText");
			// 
			// radLabel16
			// 
			resources.ApplyResources(this.radLabel16, "radLabel16");
			this.radLabel16.Name = "radLabel16";
			this.radLabel16.RootElement.AccessibleDescription = resources.GetString("radLabel16.RootElement.AccessibleDescription");
			this.radLabel16.RootElement.AccessibleName = resources.GetString("radLabel16.RootElement.AccessibleName");
			this.radLabel16.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel16.RootElement.Alignment")));
			this.radLabel16.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel16.RootElement.AngleTransform")));
			this.radLabel16.RootElement.FlipText = ((bool)(resources.GetObject("radLabel16.RootElement.FlipText")));
			this.radLabel16.RootElement.KeyTip = resources.GetString("radLabel16.RootElement.KeyTip");
			this.radLabel16.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel16.RootElement.Margin")));
			this.radLabel16.RootElement.Text = resources.GetString("radLabel16.RootElement.Text");
			this.radLabel16.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel16.RootElement.TextOrientation")));
			this.radLabel16.RootElement.ToolTipText = resources.GetString("radLabel16.RootElement.ToolTipText");
			// 
			// lblServerVersion
			// 
			resources.ApplyResources(this.lblServerVersion, "lblServerVersion");
			this.lblServerVersion.Name = "lblServerVersion";
			this.lblServerVersion.RootElement.AccessibleDescription = resources.GetString("lblServerVersion.RootElement.AccessibleDescription");
			this.lblServerVersion.RootElement.AccessibleName = resources.GetString("lblServerVersion.RootElement.AccessibleName");
			this.lblServerVersion.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblServerVersion.RootElement.Alignment")));
			this.lblServerVersion.RootElement.AngleTransform = ((float)(resources.GetObject("lblServerVersion.RootElement.AngleTransform")));
			this.lblServerVersion.RootElement.FlipText = ((bool)(resources.GetObject("lblServerVersion.RootElement.FlipText")));
			this.lblServerVersion.RootElement.KeyTip = resources.GetString("lblServerVersion.RootElement.KeyTip");
			this.lblServerVersion.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblServerVersion.RootElement.Margin")));
			this.lblServerVersion.RootElement.Text = resources.GetString("lblServerVersion.RootElement.Text");
			this.lblServerVersion.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblServerVersion.RootElement.TextOrientation")));
			this.lblServerVersion.RootElement.ToolTipText = resources.GetString("lblServerVersion.RootElement.ToolTipText");
			// 
			// radLabel14
			// 
			resources.ApplyResources(this.radLabel14, "radLabel14");
			this.radLabel14.Name = "radLabel14";
			this.radLabel14.RootElement.AccessibleDescription = resources.GetString("radLabel14.RootElement.AccessibleDescription");
			this.radLabel14.RootElement.AccessibleName = resources.GetString("radLabel14.RootElement.AccessibleName");
			this.radLabel14.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel14.RootElement.Alignment")));
			this.radLabel14.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel14.RootElement.AngleTransform")));
			this.radLabel14.RootElement.FlipText = ((bool)(resources.GetObject("radLabel14.RootElement.FlipText")));
			this.radLabel14.RootElement.KeyTip = resources.GetString("radLabel14.RootElement.KeyTip");
			this.radLabel14.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel14.RootElement.Margin")));
			this.radLabel14.RootElement.Text = resources.GetString("radLabel14.RootElement.Text");
			this.radLabel14.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel14.RootElement.TextOrientation")));
			this.radLabel14.RootElement.ToolTipText = resources.GetString("radLabel14.RootElement.ToolTipText");
			// 
			// panelServerDiskMonPage
			// 
			resources.ApplyResources(this.panelServerDiskMonPage, "panelServerDiskMonPage");
			this.panelServerDiskMonPage.BackColor = System.Drawing.Color.White;
			this.panelServerDiskMonPage.Controls.Add(this.lblDiskMonNotes);
			this.panelServerDiskMonPage.Controls.Add(this.lblWarningEmailNotificationDisabled);
			this.panelServerDiskMonPage.Controls.Add(this.listDisksInfo);
			this.panelServerDiskMonPage.Name = "panelServerDiskMonPage";
			// 
			// lblDiskMonNotes
			// 
			resources.ApplyResources(this.lblDiskMonNotes, "lblDiskMonNotes");
			this.lblDiskMonNotes.ForeColor = System.Drawing.Color.Gray;
			this.lblDiskMonNotes.Name = "lblDiskMonNotes";
			this.lblDiskMonNotes.RootElement.AccessibleDescription = resources.GetString("lblDiskMonNotes.RootElement.AccessibleDescription");
			this.lblDiskMonNotes.RootElement.AccessibleName = resources.GetString("lblDiskMonNotes.RootElement.AccessibleName");
			this.lblDiskMonNotes.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDiskMonNotes.RootElement.Alignment")));
			this.lblDiskMonNotes.RootElement.AngleTransform = ((float)(resources.GetObject("lblDiskMonNotes.RootElement.AngleTransform")));
			this.lblDiskMonNotes.RootElement.FlipText = ((bool)(resources.GetObject("lblDiskMonNotes.RootElement.FlipText")));
			this.lblDiskMonNotes.RootElement.KeyTip = resources.GetString("lblDiskMonNotes.RootElement.KeyTip");
			this.lblDiskMonNotes.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblDiskMonNotes.RootElement.Margin")));
			this.lblDiskMonNotes.RootElement.Text = resources.GetString("lblDiskMonNotes.RootElement.Text");
			this.lblDiskMonNotes.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblDiskMonNotes.RootElement.TextOrientation")));
			this.lblDiskMonNotes.RootElement.ToolTipText = resources.GetString("lblDiskMonNotes.RootElement.ToolTipText");
			// 
			// lblWarningEmailNotificationDisabled
			// 
			resources.ApplyResources(this.lblWarningEmailNotificationDisabled, "lblWarningEmailNotificationDisabled");
			this.lblWarningEmailNotificationDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(137)))), ((int)(((byte)(122)))));
			this.lblWarningEmailNotificationDisabled.Name = "lblWarningEmailNotificationDisabled";
			this.lblWarningEmailNotificationDisabled.RootElement.AccessibleDescription = resources.GetString("lblWarningEmailNotificationDisabled.RootElement.AccessibleDescription");
			this.lblWarningEmailNotificationDisabled.RootElement.AccessibleName = resources.GetString("lblWarningEmailNotificationDisabled.RootElement.AccessibleName");
			this.lblWarningEmailNotificationDisabled.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblWarningEmailNotificationDisabled.RootElement.Alignment")));
			this.lblWarningEmailNotificationDisabled.RootElement.AngleTransform = ((float)(resources.GetObject("lblWarningEmailNotificationDisabled.RootElement.AngleTransform")));
			this.lblWarningEmailNotificationDisabled.RootElement.FlipText = ((bool)(resources.GetObject("lblWarningEmailNotificationDisabled.RootElement.FlipText")));
			this.lblWarningEmailNotificationDisabled.RootElement.KeyTip = resources.GetString("lblWarningEmailNotificationDisabled.RootElement.KeyTip");
			this.lblWarningEmailNotificationDisabled.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblWarningEmailNotificationDisabled.RootElement.Margin")));
			this.lblWarningEmailNotificationDisabled.RootElement.Text = resources.GetString("lblWarningEmailNotificationDisabled.RootElement.Text");
			this.lblWarningEmailNotificationDisabled.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblWarningEmailNotificationDisabled.RootElement.TextOrientation")));
			this.lblWarningEmailNotificationDisabled.RootElement.ToolTipText = resources.GetString("lblWarningEmailNotificationDisabled.RootElement.ToolTipText");
			// 
			// listDisksInfo
			// 
			resources.ApplyResources(this.listDisksInfo, "listDisksInfo");
			this.listDisksInfo.FullRowSelect = false;
			this.listDisksInfo.HotTracking = false;
			this.listDisksInfo.ItemSize = new System.Drawing.Size(470, 20);
			this.listDisksInfo.Name = "listDisksInfo";
			this.listDisksInfo.RootElement.AccessibleDescription = resources.GetString("listDisksInfo.RootElement.AccessibleDescription");
			this.listDisksInfo.RootElement.AccessibleName = resources.GetString("listDisksInfo.RootElement.AccessibleName");
			this.listDisksInfo.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("listDisksInfo.RootElement.Alignment")));
			this.listDisksInfo.RootElement.AngleTransform = ((float)(resources.GetObject("listDisksInfo.RootElement.AngleTransform")));
			this.listDisksInfo.RootElement.FlipText = ((bool)(resources.GetObject("listDisksInfo.RootElement.FlipText")));
			this.listDisksInfo.RootElement.KeyTip = resources.GetString("listDisksInfo.RootElement.KeyTip");
			this.listDisksInfo.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("listDisksInfo.RootElement.Margin")));
			this.listDisksInfo.RootElement.Text = resources.GetString("listDisksInfo.RootElement.Text");
			this.listDisksInfo.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("listDisksInfo.RootElement.TextOrientation")));
			this.listDisksInfo.RootElement.ToolTipText = resources.GetString("listDisksInfo.RootElement.ToolTipText");
			this.listDisksInfo.VisualItemFormatting += new Telerik.WinControls.UI.ListViewVisualItemEventHandler(this.listDisksInfo_VisualItemFormatting);
			this.listDisksInfo.VisualItemCreating += new Telerik.WinControls.UI.ListViewVisualItemCreatingEventHandler(this.listDisksInfo_VisualItemCreating);
			((Telerik.WinControls.UI.RadListViewElement)(this.listDisksInfo.GetChildAt(0))).BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			// 
			// panelServerInfoLastPage
			// 
			resources.ApplyResources(this.panelServerInfoLastPage, "panelServerInfoLastPage");
			this.panelServerInfoLastPage.BackColor = System.Drawing.Color.White;
			this.panelServerInfoLastPage.Controls.Add(this.cbBackupSystemDatabases);
			this.panelServerInfoLastPage.Controls.Add(this.radioCreateStandaloneTask);
			this.panelServerInfoLastPage.Controls.Add(this.radioSetupMaintenancePlan);
			this.panelServerInfoLastPage.Controls.Add(this.radioCloseWizard);
			this.panelServerInfoLastPage.Controls.Add(this.radLabel19);
			this.panelServerInfoLastPage.Name = "panelServerInfoLastPage";
			// 
			// cbBackupSystemDatabases
			// 
			resources.ApplyResources(this.cbBackupSystemDatabases, "cbBackupSystemDatabases");
			this.cbBackupSystemDatabases.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbBackupSystemDatabases.Name = "cbBackupSystemDatabases";
			this.cbBackupSystemDatabases.RootElement.AccessibleDescription = resources.GetString("cbBackupSystemDatabases.RootElement.AccessibleDescription");
			this.cbBackupSystemDatabases.RootElement.AccessibleName = resources.GetString("cbBackupSystemDatabases.RootElement.AccessibleName");
			this.cbBackupSystemDatabases.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("cbBackupSystemDatabases.RootElement.Alignment")));
			this.cbBackupSystemDatabases.RootElement.AngleTransform = ((float)(resources.GetObject("cbBackupSystemDatabases.RootElement.AngleTransform")));
			this.cbBackupSystemDatabases.RootElement.FlipText = ((bool)(resources.GetObject("cbBackupSystemDatabases.RootElement.FlipText")));
			this.cbBackupSystemDatabases.RootElement.KeyTip = resources.GetString("cbBackupSystemDatabases.RootElement.KeyTip");
			this.cbBackupSystemDatabases.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("cbBackupSystemDatabases.RootElement.Margin")));
			this.cbBackupSystemDatabases.RootElement.Text = resources.GetString("cbBackupSystemDatabases.RootElement.Text");
			this.cbBackupSystemDatabases.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("cbBackupSystemDatabases.RootElement.TextOrientation")));
			this.cbBackupSystemDatabases.RootElement.ToolTipText = resources.GetString("cbBackupSystemDatabases.RootElement.ToolTipText");
			this.cbBackupSystemDatabases.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			// 
			// radioCreateStandaloneTask
			// 
			resources.ApplyResources(this.radioCreateStandaloneTask, "radioCreateStandaloneTask");
			this.radioCreateStandaloneTask.Name = "radioCreateStandaloneTask";
			this.radioCreateStandaloneTask.RootElement.AccessibleDescription = resources.GetString("radioCreateStandaloneTask.RootElement.AccessibleDescription");
			this.radioCreateStandaloneTask.RootElement.AccessibleName = resources.GetString("radioCreateStandaloneTask.RootElement.AccessibleName");
			this.radioCreateStandaloneTask.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radioCreateStandaloneTask.RootElement.Alignment")));
			this.radioCreateStandaloneTask.RootElement.AngleTransform = ((float)(resources.GetObject("radioCreateStandaloneTask.RootElement.AngleTransform")));
			this.radioCreateStandaloneTask.RootElement.FlipText = ((bool)(resources.GetObject("radioCreateStandaloneTask.RootElement.FlipText")));
			this.radioCreateStandaloneTask.RootElement.KeyTip = resources.GetString("radioCreateStandaloneTask.RootElement.KeyTip");
			this.radioCreateStandaloneTask.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radioCreateStandaloneTask.RootElement.Margin")));
			this.radioCreateStandaloneTask.RootElement.Text = resources.GetString("radioCreateStandaloneTask.RootElement.Text");
			this.radioCreateStandaloneTask.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radioCreateStandaloneTask.RootElement.TextOrientation")));
			this.radioCreateStandaloneTask.RootElement.ToolTipText = resources.GetString("radioCreateStandaloneTask.RootElement.ToolTipText");
			this.radioCreateStandaloneTask.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.FinishWizardRradioButton_ToggleStateChanged);
			// 
			// radioSetupMaintenancePlan
			// 
			resources.ApplyResources(this.radioSetupMaintenancePlan, "radioSetupMaintenancePlan");
			this.radioSetupMaintenancePlan.CheckState = System.Windows.Forms.CheckState.Checked;
			this.radioSetupMaintenancePlan.Name = "radioSetupMaintenancePlan";
			this.radioSetupMaintenancePlan.RootElement.AccessibleDescription = resources.GetString("radioSetupMaintenancePlan.RootElement.AccessibleDescription");
			this.radioSetupMaintenancePlan.RootElement.AccessibleName = resources.GetString("radioSetupMaintenancePlan.RootElement.AccessibleName");
			this.radioSetupMaintenancePlan.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radioSetupMaintenancePlan.RootElement.Alignment")));
			this.radioSetupMaintenancePlan.RootElement.AngleTransform = ((float)(resources.GetObject("radioSetupMaintenancePlan.RootElement.AngleTransform")));
			this.radioSetupMaintenancePlan.RootElement.FlipText = ((bool)(resources.GetObject("radioSetupMaintenancePlan.RootElement.FlipText")));
			this.radioSetupMaintenancePlan.RootElement.KeyTip = resources.GetString("radioSetupMaintenancePlan.RootElement.KeyTip");
			this.radioSetupMaintenancePlan.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radioSetupMaintenancePlan.RootElement.Margin")));
			this.radioSetupMaintenancePlan.RootElement.Text = resources.GetString("radioSetupMaintenancePlan.RootElement.Text");
			this.radioSetupMaintenancePlan.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radioSetupMaintenancePlan.RootElement.TextOrientation")));
			this.radioSetupMaintenancePlan.RootElement.ToolTipText = resources.GetString("radioSetupMaintenancePlan.RootElement.ToolTipText");
			this.radioSetupMaintenancePlan.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			this.radioSetupMaintenancePlan.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.FinishWizardRradioButton_ToggleStateChanged);
			// 
			// radioCloseWizard
			// 
			resources.ApplyResources(this.radioCloseWizard, "radioCloseWizard");
			this.radioCloseWizard.Name = "radioCloseWizard";
			this.radioCloseWizard.RootElement.AccessibleDescription = resources.GetString("radioCloseWizard.RootElement.AccessibleDescription");
			this.radioCloseWizard.RootElement.AccessibleName = resources.GetString("radioCloseWizard.RootElement.AccessibleName");
			this.radioCloseWizard.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radioCloseWizard.RootElement.Alignment")));
			this.radioCloseWizard.RootElement.AngleTransform = ((float)(resources.GetObject("radioCloseWizard.RootElement.AngleTransform")));
			this.radioCloseWizard.RootElement.FlipText = ((bool)(resources.GetObject("radioCloseWizard.RootElement.FlipText")));
			this.radioCloseWizard.RootElement.KeyTip = resources.GetString("radioCloseWizard.RootElement.KeyTip");
			this.radioCloseWizard.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radioCloseWizard.RootElement.Margin")));
			this.radioCloseWizard.RootElement.Text = resources.GetString("radioCloseWizard.RootElement.Text");
			this.radioCloseWizard.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radioCloseWizard.RootElement.TextOrientation")));
			this.radioCloseWizard.RootElement.ToolTipText = resources.GetString("radioCloseWizard.RootElement.ToolTipText");
			this.radioCloseWizard.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.FinishWizardRradioButton_ToggleStateChanged);
			// 
			// radLabel19
			// 
			resources.ApplyResources(this.radLabel19, "radLabel19");
			this.radLabel19.Name = "radLabel19";
			this.radLabel19.RootElement.AccessibleDescription = resources.GetString("radLabel19.RootElement.AccessibleDescription");
			this.radLabel19.RootElement.AccessibleName = resources.GetString("radLabel19.RootElement.AccessibleName");
			this.radLabel19.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel19.RootElement.Alignment")));
			this.radLabel19.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel19.RootElement.AngleTransform")));
			this.radLabel19.RootElement.FlipText = ((bool)(resources.GetObject("radLabel19.RootElement.FlipText")));
			this.radLabel19.RootElement.KeyTip = resources.GetString("radLabel19.RootElement.KeyTip");
			this.radLabel19.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel19.RootElement.Margin")));
			this.radLabel19.RootElement.Text = resources.GetString("radLabel19.RootElement.Text");
			this.radLabel19.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel19.RootElement.TextOrientation")));
			this.radLabel19.RootElement.ToolTipText = resources.GetString("radLabel19.RootElement.ToolTipText");
			// 
			// wizardWelcomePage
			// 
			resources.ApplyResources(this.wizardWelcomePage, "wizardWelcomePage");
			this.wizardWelcomePage.ContentArea = this.panelWelcomePage;
			this.wizardWelcomePage.Name = "wizardWelcomePage";
			// 
			// wizardSmtpSettingsPage
			// 
			resources.ApplyResources(this.wizardSmtpSettingsPage, "wizardSmtpSettingsPage");
			this.wizardSmtpSettingsPage.ContentArea = this.panelSmtpPage;
			this.wizardSmtpSettingsPage.Name = "wizardSmtpSettingsPage";
			// 
			// wizardSmtpSettingsPage2
			// 
			resources.ApplyResources(this.wizardSmtpSettingsPage2, "wizardSmtpSettingsPage2");
			this.wizardSmtpSettingsPage2.ContentArea = this.panelSmtpPage2;
			this.wizardSmtpSettingsPage2.Name = "wizardSmtpSettingsPage2";
			// 
			// wizardServerInfoPage
			// 
			resources.ApplyResources(this.wizardServerInfoPage, "wizardServerInfoPage");
			this.wizardServerInfoPage.ContentArea = this.panelServerInfoPage;
			this.wizardServerInfoPage.CustomizePageHeader = false;
			this.wizardServerInfoPage.Name = "wizardServerInfoPage";
			// 
			// wizardServerInfoPage2
			// 
			resources.ApplyResources(this.wizardServerInfoPage2, "wizardServerInfoPage2");
			this.wizardServerInfoPage2.ContentArea = this.panelServerInfoPage2;
			this.wizardServerInfoPage2.Name = "wizardServerInfoPage2";
			// 
			// wizardServerDisksMonPage
			// 
			resources.ApplyResources(this.wizardServerDisksMonPage, "wizardServerDisksMonPage");
			this.wizardServerDisksMonPage.ContentArea = this.panelServerDiskMonPage;
			this.wizardServerDisksMonPage.Name = "wizardServerDisksMonPage";
			// 
			// wizardServerLastPage
			// 
			resources.ApplyResources(this.wizardServerLastPage, "wizardServerLastPage");
			this.wizardServerLastPage.ContentArea = this.panelServerInfoLastPage;
			this.wizardServerLastPage.Name = "wizardServerLastPage";
			// 
			// object_deeebaff_b156_4a4a_a466_f49285708399
			// 
			resources.ApplyResources(this.object_deeebaff_b156_4a4a_a466_f49285708399, "object_deeebaff_b156_4a4a_a466_f49285708399");
			this.object_deeebaff_b156_4a4a_a466_f49285708399.Name = "object_deeebaff_b156_4a4a_a466_f49285708399";
			this.object_deeebaff_b156_4a4a_a466_f49285708399.StretchHorizontally = true;
			this.object_deeebaff_b156_4a4a_a466_f49285708399.StretchVertically = true;
			// 
			// WizardForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.wizardControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WizardForm";
			this.RootElement.AccessibleDescription = resources.GetString("WizardForm.RootElement.AccessibleDescription");
			this.RootElement.AccessibleName = resources.GetString("WizardForm.RootElement.AccessibleName");
			this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("WizardForm.RootElement.Alignment")));
			this.RootElement.AngleTransform = ((float)(resources.GetObject("WizardForm.RootElement.AngleTransform")));
			this.RootElement.ApplyShapeToControl = true;
			this.RootElement.FlipText = ((bool)(resources.GetObject("WizardForm.RootElement.FlipText")));
			this.RootElement.KeyTip = resources.GetString("WizardForm.RootElement.KeyTip");
			this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("WizardForm.RootElement.Margin")));
			this.RootElement.Text = resources.GetString("WizardForm.RootElement.Text");
			this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("WizardForm.RootElement.TextOrientation")));
			this.RootElement.ToolTipText = resources.GetString("WizardForm.RootElement.ToolTipText");
			this.ShowInTaskbar = false;
			this.ThemeName = "ControlDefault";
			((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
			this.wizardControl.ResumeLayout(false);
			this.panelWelcomePage.ResumeLayout(false);
			this.panelWelcomePage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
			this.panelSmtpPage.ResumeLayout(false);
			this.panelSmtpPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelMainSmtpInfo)).EndInit();
			this.panelMainSmtpInfo.ResumeLayout(false);
			this.panelMainSmtpInfo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lblExampeSepatatedEmails)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.testBuiltinSmtpAccountButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.myOwnSmtpAccountRadioButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.builtinSmtpAccountRadioButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbEmailReceivers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEnableNotifications)).EndInit();
			this.panelSmtpPage2.ResumeLayout(false);
			this.panelSmtpPage2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
			this.radGroupBox1.ResumeLayout(false);
			this.radGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnCheckAccount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbUseSsl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSmtpServerPassword)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSmtpServerUser)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSmtpServerPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSmtpServerAddress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSmtpSenderName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSmtpSenderEmail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
			this.panelServerInfoPage.ResumeLayout(false);
			this.panelServerInfoPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.radPanel2)).EndInit();
			this.radPanel2.ResumeLayout(false);
			this.radPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnTestSqlAccount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSqlServerPassword)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSqlUserName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbUseSqlServerWinAuth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbUseWinAuth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSqlServerName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel11)).EndInit();
			this.panelServerInfoPage2.ResumeLayout(false);
			this.panelServerInfoPage2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lblLicenceInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbEnableBackupCompression)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSupportCompression)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblServerEdition)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblServerVersion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel14)).EndInit();
			this.panelServerDiskMonPage.ResumeLayout(false);
			this.panelServerDiskMonPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lblDiskMonNotes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblWarningEmailNotificationDisabled)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.listDisksInfo)).EndInit();
			this.panelServerInfoLastPage.ResumeLayout(false);
			this.panelServerInfoLastPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbBackupSystemDatabases)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radioCreateStandaloneTask)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radioSetupMaintenancePlan)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radioCloseWizard)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
		}
	}
}

namespace ScriptManager.GUI.Options
{
    partial class OptionsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.optionsView = new Telerik.WinControls.UI.RadPageView();
            this.pageGeneral = new Telerik.WinControls.UI.RadPageViewPage();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.comboLanguage = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.switchEnableNotifications = new ScriptManager.GUI.Custom.SelnorenSwitchButton();
            this.labelEmailNotifiersDescr = new Telerik.WinControls.UI.RadLabel();
            this.tbEmailReceivers = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.linkSmtpAccount = new System.Windows.Forms.LinkLabel();
            this.pageUpdate = new Telerik.WinControls.UI.RadPageViewPage();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radSeparator4 = new Telerik.WinControls.UI.RadSeparator();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.lblCurAppVerInfo = new Telerik.WinControls.UI.RadLabel();
            this.linkCheckUpdate = new System.Windows.Forms.LinkLabel();
            this.cbCheckUpdateAtStartup = new Telerik.WinControls.UI.RadCheckBox();
            this.cbSendNotificationsWhenNewVersion = new Telerik.WinControls.UI.RadCheckBox();
            this.linkEditUpdateSchedule = new ScriptManager.GUI.Custom.SelnorenLinkText();
            this.pageOther = new Telerik.WinControls.UI.RadPageViewPage();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.radSeparator2 = new Telerik.WinControls.UI.RadSeparator();
            this.radLabel11 = new Telerik.WinControls.UI.RadLabel();
            this.spinnerMonthCount = new Telerik.WinControls.UI.RadSpinEditor();
            this.radLabel12 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel13 = new Telerik.WinControls.UI.RadLabel();
            this.spinnerRemoveDbSizeInMonth = new Telerik.WinControls.UI.RadSpinEditor();
            this.radLabel14 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.spinnerClearBackupHistoryInMonths = new Telerik.WinControls.UI.RadSpinEditor();
            this.radLabel16 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.radSeparator3 = new Telerik.WinControls.UI.RadSeparator();
            this.cbEnableFreeDisksSizeSchedule = new Telerik.WinControls.UI.RadCheckBox();
            this.lblFreeDisksSizeScheduleDescr = new ScriptManager.GUI.Custom.SelnorenLinkText();
            this.lblAttensionDisksSizeScheduleDisabled = new Telerik.WinControls.UI.RadLabel();
            this.cbEnableDbSizeSchedule = new Telerik.WinControls.UI.RadCheckBox();
            this.lblDbSizeScheduleDescr = new ScriptManager.GUI.Custom.SelnorenLinkText();
            this.radLabel10 = new Telerik.WinControls.UI.RadLabel();
            this.lblDeveloperOptionsTitle = new Telerik.WinControls.UI.RadLabel();
            this.separatorDevOptions = new Telerik.WinControls.UI.RadSeparator();
            this.btnRefreshStoredProcedures = new Telerik.WinControls.UI.RadButton();
            this.btnRefreshLicences = new Telerik.WinControls.UI.RadButton();
            this.pageConnections = new Telerik.WinControls.UI.RadPageViewPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.linkAddNewConnection = new System.Windows.Forms.LinkLabel();
            this.listConnections = new Telerik.WinControls.UI.RadListView();
            this.radSeparator1 = new Telerik.WinControls.UI.RadSeparator();
            this.btnApply = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.optionsView.SuspendLayout();
            this.pageGeneral.SuspendLayout();
            this.pageUpdate.SuspendLayout();
            this.pageOther.SuspendLayout();
            this.pageConnections.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // optionsView
            // 
            this.optionsView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.optionsView.Controls.Add(this.pageGeneral);
            this.optionsView.Controls.Add(this.pageUpdate);
            this.optionsView.Controls.Add(this.pageOther);
            this.optionsView.Controls.Add(this.pageConnections);
            this.optionsView.Location = new System.Drawing.Point(0, 0);
            this.optionsView.Name = "optionsView";
            this.optionsView.SelectedPage = this.pageGeneral;
            this.optionsView.Size = new System.Drawing.Size(640, 440);
            this.optionsView.TabIndex = 0;
            // 
            // pageGeneral
            // 
            this.pageGeneral.Controls.Add(this.radLabel1);
            this.pageGeneral.Controls.Add(this.comboLanguage);
            this.pageGeneral.Controls.Add(this.radLabel4);
            this.pageGeneral.Controls.Add(this.radLabel5);
            this.pageGeneral.Controls.Add(this.switchEnableNotifications);
            this.pageGeneral.Controls.Add(this.labelEmailNotifiersDescr);
            this.pageGeneral.Controls.Add(this.tbEmailReceivers);
            this.pageGeneral.Controls.Add(this.radLabel6);
            this.pageGeneral.Controls.Add(this.linkSmtpAccount);
            this.pageGeneral.Name = "pageGeneral";
            this.pageGeneral.Text = "General";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(15, 18);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Text = "Interface language:";
            // 
            // comboLanguage
            // 
            this.comboLanguage.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.comboLanguage.Location = new System.Drawing.Point(230, 15);
            this.comboLanguage.Name = "comboLanguage";
            this.comboLanguage.Size = new System.Drawing.Size(200, 20);
            this.comboLanguage.TabIndex = 1;
            // 
            // radLabel4
            // 
            this.radLabel4.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel4.Location = new System.Drawing.Point(15, 60);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Text = "E-mail notifications";
            // 
            // radLabel5
            // 
            this.radLabel5.Location = new System.Drawing.Point(15, 92);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Text = "Send e-mail notifications:";
            // 
            // switchEnableNotifications
            // 
            this.switchEnableNotifications.Location = new System.Drawing.Point(230, 92);
            this.switchEnableNotifications.Name = "switchEnableNotifications";
            this.switchEnableNotifications.Size = new System.Drawing.Size(50, 17);
            this.switchEnableNotifications.TabIndex = 2;
            this.switchEnableNotifications.StateChanged += new ScriptManager.GUI.Custom.SelnorenSwitchButton.StateChangedHandler(this.switchEnableNotifications_StateChanged);
            // 
            // labelEmailNotifiersDescr
            // 
            this.labelEmailNotifiersDescr.Location = new System.Drawing.Point(15, 124);
            this.labelEmailNotifiersDescr.Name = "labelEmailNotifiersDescr";
            this.labelEmailNotifiersDescr.Text = "Receivers of the notifications (addresses separated by ';'):";
            // 
            // tbEmailReceivers
            // 
            this.tbEmailReceivers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbEmailReceivers.Location = new System.Drawing.Point(15, 146);
            this.tbEmailReceivers.Name = "tbEmailReceivers";
            this.tbEmailReceivers.Size = new System.Drawing.Size(590, 20);
            this.tbEmailReceivers.TabIndex = 3;
            // 
            // radLabel6
            // 
            this.radLabel6.Location = new System.Drawing.Point(15, 182);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Text = "SMTP account:";
            // 
            // linkSmtpAccount
            // 
            this.linkSmtpAccount.AutoSize = true;
            this.linkSmtpAccount.Location = new System.Drawing.Point(230, 182);
            this.linkSmtpAccount.Name = "linkSmtpAccount";
            this.linkSmtpAccount.TabIndex = 4;
            this.linkSmtpAccount.TabStop = true;
            this.linkSmtpAccount.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSmtpAccount_LinkClicked);
            // 
            // pageUpdate
            // 
            this.pageUpdate.Controls.Add(this.radLabel3);
            this.pageUpdate.Controls.Add(this.radSeparator4);
            this.pageUpdate.Controls.Add(this.radLabel2);
            this.pageUpdate.Controls.Add(this.lblCurAppVerInfo);
            this.pageUpdate.Controls.Add(this.linkCheckUpdate);
            this.pageUpdate.Controls.Add(this.cbCheckUpdateAtStartup);
            this.pageUpdate.Controls.Add(this.cbSendNotificationsWhenNewVersion);
            this.pageUpdate.Controls.Add(this.linkEditUpdateSchedule);
            this.pageUpdate.Name = "pageUpdate";
            this.pageUpdate.Text = "Update";
            // 
            // radLabel3
            // 
            this.radLabel3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel3.Location = new System.Drawing.Point(15, 15);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Text = "Application updates";
            // 
            // radSeparator4
            // 
            this.radSeparator4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radSeparator4.Location = new System.Drawing.Point(15, 38);
            this.radSeparator4.Name = "radSeparator4";
            this.radSeparator4.Size = new System.Drawing.Size(590, 4);
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(15, 52);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Text = "Installed version:";
            // 
            // lblCurAppVerInfo
            // 
            this.lblCurAppVerInfo.Location = new System.Drawing.Point(230, 52);
            this.lblCurAppVerInfo.Name = "lblCurAppVerInfo";
            // 
            // linkCheckUpdate
            // 
            this.linkCheckUpdate.AutoSize = true;
            this.linkCheckUpdate.Location = new System.Drawing.Point(15, 84);
            this.linkCheckUpdate.Name = "linkCheckUpdate";
            this.linkCheckUpdate.TabIndex = 0;
            this.linkCheckUpdate.TabStop = true;
            this.linkCheckUpdate.Text = "Check for updates now";
            this.linkCheckUpdate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkCheckUpdate_LinkClicked);
            // 
            // cbCheckUpdateAtStartup
            // 
            this.cbCheckUpdateAtStartup.Location = new System.Drawing.Point(15, 116);
            this.cbCheckUpdateAtStartup.Name = "cbCheckUpdateAtStartup";
            this.cbCheckUpdateAtStartup.Size = new System.Drawing.Size(400, 18);
            this.cbCheckUpdateAtStartup.TabIndex = 1;
            this.cbCheckUpdateAtStartup.Text = "Check for updates when the application starts";
            this.cbCheckUpdateAtStartup.CheckStateChanged += new System.EventHandler(this.cbCheckUpdateAtStartup_CheckStateChanged);
            // 
            // cbSendNotificationsWhenNewVersion
            // 
            this.cbSendNotificationsWhenNewVersion.Location = new System.Drawing.Point(15, 148);
            this.cbSendNotificationsWhenNewVersion.Name = "cbSendNotificationsWhenNewVersion";
            this.cbSendNotificationsWhenNewVersion.Size = new System.Drawing.Size(400, 18);
            this.cbSendNotificationsWhenNewVersion.TabIndex = 2;
            this.cbSendNotificationsWhenNewVersion.Text = "Send an e-mail notification when a new version is available";
            this.cbSendNotificationsWhenNewVersion.Click += new System.EventHandler(this.cbSendNotificationsWhenNewVersion_Click);
            // 
            // linkEditUpdateSchedule
            // 
            this.linkEditUpdateSchedule.Location = new System.Drawing.Point(35, 172);
            this.linkEditUpdateSchedule.AutoSize = false;
            this.linkEditUpdateSchedule.Name = "linkEditUpdateSchedule";
            this.linkEditUpdateSchedule.Size = new System.Drawing.Size(400, 18);
            this.linkEditUpdateSchedule.Text = "Schedule of the check";
            this.linkEditUpdateSchedule.Click += new System.EventHandler(this.linkEditUpdateSchedule_Click);
            // 
            // pageOther
            // 
            this.pageOther.Controls.Add(this.radLabel8);
            this.pageOther.Controls.Add(this.radSeparator2);
            this.pageOther.Controls.Add(this.radLabel11);
            this.pageOther.Controls.Add(this.spinnerMonthCount);
            this.pageOther.Controls.Add(this.radLabel12);
            this.pageOther.Controls.Add(this.radLabel13);
            this.pageOther.Controls.Add(this.spinnerRemoveDbSizeInMonth);
            this.pageOther.Controls.Add(this.radLabel14);
            this.pageOther.Controls.Add(this.radLabel7);
            this.pageOther.Controls.Add(this.spinnerClearBackupHistoryInMonths);
            this.pageOther.Controls.Add(this.radLabel16);
            this.pageOther.Controls.Add(this.radLabel9);
            this.pageOther.Controls.Add(this.radSeparator3);
            this.pageOther.Controls.Add(this.cbEnableFreeDisksSizeSchedule);
            this.pageOther.Controls.Add(this.lblFreeDisksSizeScheduleDescr);
            this.pageOther.Controls.Add(this.lblAttensionDisksSizeScheduleDisabled);
            this.pageOther.Controls.Add(this.cbEnableDbSizeSchedule);
            this.pageOther.Controls.Add(this.lblDbSizeScheduleDescr);
            this.pageOther.Controls.Add(this.radLabel10);
            this.pageOther.Controls.Add(this.lblDeveloperOptionsTitle);
            this.pageOther.Controls.Add(this.separatorDevOptions);
            this.pageOther.Controls.Add(this.btnRefreshStoredProcedures);
            this.pageOther.Controls.Add(this.btnRefreshLicences);
            this.pageOther.Name = "pageOther";
            this.pageOther.Text = "Other";
            // 
            // radLabel8
            // 
            this.radLabel8.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel8.Location = new System.Drawing.Point(15, 15);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.Text = "Storage of records";
            // 
            // radSeparator2
            // 
            this.radSeparator2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radSeparator2.Location = new System.Drawing.Point(15, 38);
            this.radSeparator2.Name = "radSeparator2";
            this.radSeparator2.Size = new System.Drawing.Size(590, 4);
            // 
            // radLabel11
            // 
            this.radLabel11.Location = new System.Drawing.Point(15, 52);
            this.radLabel11.Name = "radLabel11";
            this.radLabel11.Text = "Keep the service log records:";
            // 
            // spinnerMonthCount
            // 
            this.spinnerMonthCount.Location = new System.Drawing.Point(330, 50);
            this.spinnerMonthCount.Maximum = new decimal(new int[] { 1200, 0, 0, 0 });
            this.spinnerMonthCount.Name = "spinnerMonthCount";
            this.spinnerMonthCount.Size = new System.Drawing.Size(60, 20);
            this.spinnerMonthCount.TabIndex = 0;
            // 
            // radLabel12
            // 
            this.radLabel12.Location = new System.Drawing.Point(400, 52);
            this.radLabel12.Name = "radLabel12";
            this.radLabel12.Text = "month(s)";
            // 
            // radLabel13
            // 
            this.radLabel13.Location = new System.Drawing.Point(15, 82);
            this.radLabel13.Name = "radLabel13";
            this.radLabel13.Text = "Keep the history of database sizes:";
            // 
            // spinnerRemoveDbSizeInMonth
            // 
            this.spinnerRemoveDbSizeInMonth.Location = new System.Drawing.Point(330, 80);
            this.spinnerRemoveDbSizeInMonth.Maximum = new decimal(new int[] { 1200, 0, 0, 0 });
            this.spinnerRemoveDbSizeInMonth.Name = "spinnerRemoveDbSizeInMonth";
            this.spinnerRemoveDbSizeInMonth.Size = new System.Drawing.Size(60, 20);
            this.spinnerRemoveDbSizeInMonth.TabIndex = 1;
            // 
            // radLabel14
            // 
            this.radLabel14.Location = new System.Drawing.Point(400, 82);
            this.radLabel14.Name = "radLabel14";
            this.radLabel14.Text = "month(s)";
            // 
            // radLabel7
            // 
            this.radLabel7.Location = new System.Drawing.Point(15, 112);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Text = "Keep the backup history:";
            // 
            // spinnerClearBackupHistoryInMonths
            // 
            this.spinnerClearBackupHistoryInMonths.Location = new System.Drawing.Point(330, 110);
            this.spinnerClearBackupHistoryInMonths.Maximum = new decimal(new int[] { 1200, 0, 0, 0 });
            this.spinnerClearBackupHistoryInMonths.Name = "spinnerClearBackupHistoryInMonths";
            this.spinnerClearBackupHistoryInMonths.Size = new System.Drawing.Size(60, 20);
            this.spinnerClearBackupHistoryInMonths.TabIndex = 2;
            // 
            // radLabel16
            // 
            this.radLabel16.Location = new System.Drawing.Point(400, 112);
            this.radLabel16.Name = "radLabel16";
            this.radLabel16.Text = "month(s)";
            // 
            // radLabel9
            // 
            this.radLabel9.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.radLabel9.Location = new System.Drawing.Point(15, 150);
            this.radLabel9.Name = "radLabel9";
            this.radLabel9.Text = "Monitoring";
            // 
            // radSeparator3
            // 
            this.radSeparator3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radSeparator3.Location = new System.Drawing.Point(15, 173);
            this.radSeparator3.Name = "radSeparator3";
            this.radSeparator3.Size = new System.Drawing.Size(590, 4);
            // 
            // cbEnableFreeDisksSizeSchedule
            // 
            this.cbEnableFreeDisksSizeSchedule.Location = new System.Drawing.Point(15, 187);
            this.cbEnableFreeDisksSizeSchedule.Name = "cbEnableFreeDisksSizeSchedule";
            this.cbEnableFreeDisksSizeSchedule.Size = new System.Drawing.Size(230, 18);
            this.cbEnableFreeDisksSizeSchedule.TabIndex = 3;
            this.cbEnableFreeDisksSizeSchedule.Text = "Check the free space of disks:";
            this.cbEnableFreeDisksSizeSchedule.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.cbEnableFreeDisksSizeSchedule_ToggleStateChanged);
            // 
            // lblFreeDisksSizeScheduleDescr
            // 
            this.lblFreeDisksSizeScheduleDescr.Location = new System.Drawing.Point(250, 188);
            this.lblFreeDisksSizeScheduleDescr.AutoSize = false;
            this.lblFreeDisksSizeScheduleDescr.Name = "lblFreeDisksSizeScheduleDescr";
            this.lblFreeDisksSizeScheduleDescr.Size = new System.Drawing.Size(355, 18);
            this.lblFreeDisksSizeScheduleDescr.Click += new System.EventHandler(this.lblFreeDisksSizeScheduleDescr_Click);
            // 
            // lblAttensionDisksSizeScheduleDisabled
            // 
            this.lblAttensionDisksSizeScheduleDisabled.ForeColor = System.Drawing.Color.Red;
            this.lblAttensionDisksSizeScheduleDisabled.Location = new System.Drawing.Point(35, 210);
            this.lblAttensionDisksSizeScheduleDisabled.Name = "lblAttensionDisksSizeScheduleDisabled";
            this.lblAttensionDisksSizeScheduleDisabled.Text = "The free space of disks is not checked.";
            this.lblAttensionDisksSizeScheduleDisabled.Visible = false;
            // 
            // cbEnableDbSizeSchedule
            // 
            this.cbEnableDbSizeSchedule.Location = new System.Drawing.Point(15, 237);
            this.cbEnableDbSizeSchedule.Name = "cbEnableDbSizeSchedule";
            this.cbEnableDbSizeSchedule.Size = new System.Drawing.Size(230, 18);
            this.cbEnableDbSizeSchedule.TabIndex = 4;
            this.cbEnableDbSizeSchedule.Text = "Collect the sizes of databases:";
            this.cbEnableDbSizeSchedule.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.cbEnableDbSizeSchedule_ToggleStateChanged);
            // 
            // lblDbSizeScheduleDescr
            // 
            this.lblDbSizeScheduleDescr.Location = new System.Drawing.Point(250, 238);
            this.lblDbSizeScheduleDescr.AutoSize = false;
            this.lblDbSizeScheduleDescr.Name = "lblDbSizeScheduleDescr";
            this.lblDbSizeScheduleDescr.Size = new System.Drawing.Size(355, 18);
            this.lblDbSizeScheduleDescr.Click += new System.EventHandler(this.lblDbSizeScheduleDescr_Click);
            // 
            // radLabel10
            // 
            this.radLabel10.ForeColor = System.Drawing.Color.DimGray;
            this.radLabel10.Location = new System.Drawing.Point(35, 260);
            this.radLabel10.Name = "radLabel10";
            this.radLabel10.Text = "Click a schedule to change it.";
            // 
            // lblDeveloperOptionsTitle
            // 
            this.lblDeveloperOptionsTitle.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblDeveloperOptionsTitle.Location = new System.Drawing.Point(15, 292);
            this.lblDeveloperOptionsTitle.Name = "lblDeveloperOptionsTitle";
            this.lblDeveloperOptionsTitle.Text = "Service operations";
            // 
            // separatorDevOptions
            // 
            this.separatorDevOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.separatorDevOptions.Location = new System.Drawing.Point(15, 315);
            this.separatorDevOptions.Name = "separatorDevOptions";
            this.separatorDevOptions.Size = new System.Drawing.Size(590, 4);
            // 
            // btnRefreshStoredProcedures
            // 
            this.btnRefreshStoredProcedures.Location = new System.Drawing.Point(15, 329);
            this.btnRefreshStoredProcedures.Name = "btnRefreshStoredProcedures";
            this.btnRefreshStoredProcedures.Size = new System.Drawing.Size(220, 24);
            this.btnRefreshStoredProcedures.TabIndex = 5;
            this.btnRefreshStoredProcedures.Text = "Update stored procedures";
            this.btnRefreshStoredProcedures.Click += new System.EventHandler(this.btnRefreshStoredProcedures_Click);
            // 
            // btnRefreshLicences
            // 
            this.btnRefreshLicences.Location = new System.Drawing.Point(245, 329);
            this.btnRefreshLicences.Name = "btnRefreshLicences";
            this.btnRefreshLicences.Size = new System.Drawing.Size(220, 24);
            this.btnRefreshLicences.TabIndex = 6;
            this.btnRefreshLicences.Text = "Update licences";
            this.btnRefreshLicences.Click += new System.EventHandler(this.btnRefreshLicences_Click);
            // 
            // pageConnections
            // 
            this.pageConnections.Controls.Add(this.pictureBox1);
            this.pageConnections.Controls.Add(this.linkAddNewConnection);
            this.pageConnections.Controls.Add(this.listConnections);
            this.pageConnections.Name = "pageConnections";
            this.pageConnections.Text = "Connections";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = global::ScriptManager.Properties.Resources.folder_share16;
            this.pictureBox1.Location = new System.Drawing.Point(470, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.TabStop = false;
            // 
            // linkAddNewConnection
            // 
            this.linkAddNewConnection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkAddNewConnection.AutoSize = true;
            this.linkAddNewConnection.Location = new System.Drawing.Point(490, 7);
            this.linkAddNewConnection.Name = "linkAddNewConnection";
            this.linkAddNewConnection.TabIndex = 0;
            this.linkAddNewConnection.TabStop = true;
            this.linkAddNewConnection.Text = "Add a connection";
            this.linkAddNewConnection.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAddNewConnection_LinkClicked);
            // 
            // listConnections
            // 
            this.listConnections.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listConnections.Location = new System.Drawing.Point(4, 30);
            this.listConnections.Name = "listConnections";
            this.listConnections.Size = new System.Drawing.Size(612, 360);
            this.listConnections.TabIndex = 1;
            this.listConnections.VisualItemCreating += new Telerik.WinControls.UI.ListViewVisualItemCreatingEventHandler(this.listConnections_VisualItemCreating);
            this.listConnections.VisualItemFormatting += new Telerik.WinControls.UI.ListViewVisualItemEventHandler(this.listConnections_VisualItemFormatting);
            // 
            // radSeparator1
            // 
            this.radSeparator1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radSeparator1.Location = new System.Drawing.Point(0, 444);
            this.radSeparator1.Name = "radSeparator1";
            this.radSeparator1.Size = new System.Drawing.Size(640, 4);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Location = new System.Drawing.Point(434, 456);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(95, 24);
            this.btnApply.TabIndex = 1;
            this.btnApply.Text = "OK";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(535, 456);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // OptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(640, 490);
            this.Controls.Add(this.optionsView);
            this.Controls.Add(this.radSeparator1);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(560, 420);
            this.Name = "OptionsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OptionsForm_FormClosed);
            this.Load += new System.EventHandler(this.OptionsForm_Load);
            this.optionsView.ResumeLayout(false);
            this.pageGeneral.ResumeLayout(false);
            this.pageGeneral.PerformLayout();
            this.pageUpdate.ResumeLayout(false);
            this.pageUpdate.PerformLayout();
            this.pageOther.ResumeLayout(false);
            this.pageOther.PerformLayout();
            this.pageConnections.ResumeLayout(false);
            this.pageConnections.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Telerik.WinControls.UI.RadPageView optionsView;
        private Telerik.WinControls.UI.RadPageViewPage pageGeneral;
        private Telerik.WinControls.UI.RadPageViewPage pageUpdate;
        private Telerik.WinControls.UI.RadPageViewPage pageOther;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadDropDownList comboLanguage;
        private Telerik.WinControls.UI.RadTextBox tbEmailReceivers;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        private ScriptManager.GUI.Custom.SelnorenSwitchButton switchEnableNotifications;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadSeparator radSeparator1;
        private Telerik.WinControls.UI.RadButton btnApply;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private Telerik.WinControls.UI.RadLabel labelEmailNotifiersDescr;
        private Telerik.WinControls.UI.RadLabel radLabel10;
        private Telerik.WinControls.UI.RadSeparator radSeparator3;
        private Telerik.WinControls.UI.RadLabel radLabel9;
        private Telerik.WinControls.UI.RadSeparator radSeparator2;
        private Telerik.WinControls.UI.RadLabel radLabel8;
        private System.Windows.Forms.LinkLabel linkSmtpAccount;
        private Telerik.WinControls.UI.RadLabel radLabel11;
        private Telerik.WinControls.UI.RadSpinEditor spinnerMonthCount;
        private Telerik.WinControls.UI.RadLabel radLabel12;
        private System.Windows.Forms.LinkLabel linkCheckUpdate;
        private Telerik.WinControls.UI.RadCheckBox cbSendNotificationsWhenNewVersion;
        private Telerik.WinControls.UI.RadLabel lblCurAppVerInfo;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadCheckBox cbCheckUpdateAtStartup;
        private Telerik.WinControls.UI.RadLabel lblAttensionDisksSizeScheduleDisabled;
        private Telerik.WinControls.UI.RadCheckBox cbEnableFreeDisksSizeSchedule;
        private Telerik.WinControls.UI.RadCheckBox cbEnableDbSizeSchedule;
        private Telerik.WinControls.UI.RadSeparator separatorDevOptions;
        private Telerik.WinControls.UI.RadButton btnRefreshStoredProcedures;
        private ScriptManager.GUI.Custom.SelnorenLinkText lblFreeDisksSizeScheduleDescr;
        private ScriptManager.GUI.Custom.SelnorenLinkText lblDbSizeScheduleDescr;
        private Telerik.WinControls.UI.RadLabel lblDeveloperOptionsTitle;
        private ScriptManager.GUI.Custom.SelnorenLinkText linkEditUpdateSchedule;
        private Telerik.WinControls.UI.RadButton btnRefreshLicences;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadSeparator radSeparator4;
        private Telerik.WinControls.UI.RadPageViewPage pageConnections;
        private System.Windows.Forms.LinkLabel linkAddNewConnection;
        private Telerik.WinControls.UI.RadListView listConnections;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private Telerik.WinControls.UI.RadLabel radLabel13;
        private Telerik.WinControls.UI.RadSpinEditor spinnerRemoveDbSizeInMonth;
        private Telerik.WinControls.UI.RadLabel radLabel14;
        private Telerik.WinControls.UI.RadLabel radLabel16;
        private Telerik.WinControls.UI.RadSpinEditor spinnerClearBackupHistoryInMonths;
    }
}

namespace ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard
{
	partial class MP_WizardForm
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.radWizard = new Telerik.WinControls.UI.RadWizard();
			this.pageTemplateSelection = new Telerik.WinControls.UI.WizardPage();
			this.panelTemplateSelection = new System.Windows.Forms.Panel();
			this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
			this.gridTemplates = new Telerik.WinControls.UI.RadGridView();
			this.pageDbSelection = new Telerik.WinControls.UI.WizardPage();
			this.panelDbSelection = new System.Windows.Forms.Panel();
			this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
			this.listViewDatabases = new Telerik.WinControls.UI.RadListView();
			this.imageListDatabase = new System.Windows.Forms.ImageList(this.components);
			this.btnSelectAllDatabases = new Telerik.WinControls.UI.RadButton();
			this.btnDeselectAllDatabases = new Telerik.WinControls.UI.RadButton();
			this.lblSelectedText = new Telerik.WinControls.UI.RadLabel();
			this.pageBackupSettings = new Telerik.WinControls.UI.WizardPage();
			this.panelBackupSettings = new System.Windows.Forms.Panel();
			this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
			this.tbBackupFolder = new Telerik.WinControls.UI.RadTextBox();
			this.btnSetBackupFolder = new Telerik.WinControls.UI.RadButton();
			this.lblNamingOfBackups = new Telerik.WinControls.UI.RadLabel();
			this.comboBackupNamingTempl = new Telerik.WinControls.UI.RadDropDownList();
			this.cbCreateSubFolders = new Telerik.WinControls.UI.RadCheckBox();
			this.tbSubfolderTemplate = new Telerik.WinControls.UI.RadTextBox();
			this.btnAddMacrosToTemplate = new Telerik.WinControls.UI.RadButton();
			this.pictureStopXmlPlan = new System.Windows.Forms.PictureBox();
			this.cbCreateRestorationPlan = new Telerik.WinControls.UI.RadCheckBox();
			this.tbRestorationPlanFileName = new Telerik.WinControls.UI.RadTextBox();
			this.pictureStopCopyBackups = new System.Windows.Forms.PictureBox();
			this.cbCopyBackupFiles = new Telerik.WinControls.UI.RadCheckBox();
			this.lblCopyBackupForDatabases = new ScriptManager.GUI.Custom.SelnorenLinkText();
			this.radLabel13 = new Telerik.WinControls.UI.RadLabel();
			this.dropDownRecoveryModel = new Telerik.WinControls.UI.RadDropDownList();
			this.cbDeleteOldFiles = new Telerik.WinControls.UI.RadCheckBox();
			this.panelBackupsExpirationBlock = new Telerik.WinControls.UI.RadPanel();
			this.radLabel10 = new Telerik.WinControls.UI.RadLabel();
			this.comboBackupStrategy = new Telerik.WinControls.UI.RadDropDownList();
			this.radLabel11 = new Telerik.WinControls.UI.RadLabel();
			this.spinUnitsCount = new Telerik.WinControls.UI.RadSpinEditor();
			this.comboBackupExpUnits = new Telerik.WinControls.UI.RadDropDownList();
			this.pageScenarios = new Telerik.WinControls.UI.WizardPage();
			this.panelScenarios = new System.Windows.Forms.Panel();
			this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
			this.lblDatabases = new Telerik.WinControls.UI.RadLabel();
			this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
			this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
			this.lblScenariosCount = new Telerik.WinControls.UI.RadLabel();
			this.gridPolicyScenarios = new Telerik.WinControls.UI.RadGridView();
			this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
			this.pageGeneralInfo = new Telerik.WinControls.UI.WizardPage();
			this.panel5 = new System.Windows.Forms.Panel();
			this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
			this.tbPolicyName = new Telerik.WinControls.UI.RadTextBox();
			this.lblPolicyComment = new Telerik.WinControls.UI.RadLabel();
			this.tbPolicyComment = new Telerik.WinControls.UI.RadTextBox();
			this.wizardCompletionPage = new Telerik.WinControls.UI.WizardCompletionPage();
			this.panel4 = new System.Windows.Forms.Panel();
			this.radLabel12 = new Telerik.WinControls.UI.RadLabel();
			this.lblPolicyNameOnFinishPage = new Telerik.WinControls.UI.RadLabel();
			this.radLabel15 = new Telerik.WinControls.UI.RadLabel();
			this.lblMaintainedDatabases = new Telerik.WinControls.UI.RadLabel();
			this.radLabel16 = new Telerik.WinControls.UI.RadLabel();
			this.lblRecoveryModelOnFinishPage = new Telerik.WinControls.UI.RadLabel();
			this.radLabel17 = new Telerik.WinControls.UI.RadLabel();
			this.lblBackupFolderOnFinishPage = new Telerik.WinControls.UI.RadLabel();
			this.radLabel18 = new Telerik.WinControls.UI.RadLabel();
			this.lblBackupCopyingOnFinishPage = new Telerik.WinControls.UI.RadLabel();
			this.wizardCompletionPage1 = new Telerik.WinControls.UI.WizardCompletionPage();
			this.panel3 = new System.Windows.Forms.Panel();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.imageListStatuses = new System.Windows.Forms.ImageList(this.components);
			this.object_8fe570f8_7936_4332_9c0d_28dce88867da = new Telerik.WinControls.RootRadElement();
			this.radWizard.SuspendLayout();
			this.panelTemplateSelection.SuspendLayout();
			this.panelDbSelection.SuspendLayout();
			this.panelBackupSettings.SuspendLayout();
			this.panelBackupsExpirationBlock.SuspendLayout();
			this.panelScenarios.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureStopXmlPlan)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureStopCopyBackups)).BeginInit();
			this.SuspendLayout();
			// 
			// radWizard
			// 
			this.radWizard.CompletionPage = this.wizardCompletionPage;
			this.radWizard.Controls.Add(this.panelTemplateSelection);
			this.radWizard.Controls.Add(this.panelDbSelection);
			this.radWizard.Controls.Add(this.panelBackupSettings);
			this.radWizard.Controls.Add(this.panelScenarios);
			this.radWizard.Controls.Add(this.panel5);
			this.radWizard.Controls.Add(this.panel4);
			this.radWizard.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radWizard.Location = new System.Drawing.Point(0, 0);
			this.radWizard.Name = "radWizard";
			this.radWizard.Pages.Add(this.pageTemplateSelection);
			this.radWizard.Pages.Add(this.pageDbSelection);
			this.radWizard.Pages.Add(this.pageBackupSettings);
			this.radWizard.Pages.Add(this.pageScenarios);
			this.radWizard.Pages.Add(this.pageGeneralInfo);
			this.radWizard.Pages.Add(this.wizardCompletionPage);
			this.radWizard.Size = new System.Drawing.Size(600, 500);
			this.radWizard.TabIndex = 0;
			this.radWizard.Next += new Telerik.WinControls.UI.WizardCancelEventHandler(this.radWizard_Next);
			this.radWizard.Previous += new Telerik.WinControls.UI.WizardCancelEventHandler(this.radWizard_Previous);
			this.radWizard.Finish += new System.EventHandler(this.radWizard_Finish);
			this.radWizard.Cancel += new System.EventHandler(this.radWizard1_Cancel);
			this.radWizard.Help += new System.EventHandler(this.radWizard_Help);
			this.radWizard.SelectedPageChanging += new Telerik.WinControls.UI.SelectedPageChangingEventHandler(this.radWizard_SelectedPageChanging);
			this.radWizard.SelectedPageChanged += new Telerik.WinControls.UI.SelectedPageChangedEventHandler(this.radWizard_SelectedPageChanged);
			// 
			// pageTemplateSelection
			// 
			this.pageTemplateSelection.ContentArea = this.panelTemplateSelection;
			this.pageTemplateSelection.Name = "pageTemplateSelection";
			this.pageTemplateSelection.Title = "Template of the maintenance policy";
			// 
			// panelTemplateSelection
			// 
			this.panelTemplateSelection.BackColor = System.Drawing.Color.White;
			this.panelTemplateSelection.Controls.Add(this.radLabel1);
			this.panelTemplateSelection.Controls.Add(this.gridTemplates);
			this.panelTemplateSelection.Location = new System.Drawing.Point(0, 60);
			this.panelTemplateSelection.Name = "panelTemplateSelection";
			this.panelTemplateSelection.Size = new System.Drawing.Size(600, 396);
			this.panelTemplateSelection.TabIndex = 0;
			this.panelTemplateSelection.VisibleChanged += new System.EventHandler(this.panelTemplateSelection_VisibleChanged);
			// 
			// radLabel1
			// 
			this.radLabel1.Location = new System.Drawing.Point(15, 10);
			this.radLabel1.Name = "radLabel1";
			this.radLabel1.Text = "Choose the template the new maintenance policy is made from:";
			// 
			// gridTemplates
			// 
			this.gridTemplates.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.gridTemplates.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
			new Telerik.WinControls.UI.GridViewCheckBoxColumn { Name = "columnSelected", Width = 30 },
			new Telerik.WinControls.UI.GridViewTextBoxColumn { Name = "columnTemplate", Width = 420, WrapText = true, ReadOnly = true },
			new Telerik.WinControls.UI.GridViewTextBoxColumn { Name = "columnDetails", Width = 80, ReadOnly = true }});
			this.gridTemplates.Location = new System.Drawing.Point(15, 35);
			this.gridTemplates.MasterTemplate.AllowAddNewRow = false;
			this.gridTemplates.MasterTemplate.ShowColumnHeaders = false;
			this.gridTemplates.MasterTemplate.ShowRowHeaderColumn = false;
			this.gridTemplates.Name = "gridTemplates";
			this.gridTemplates.ShowGroupPanel = false;
			this.gridTemplates.Size = new System.Drawing.Size(570, 350);
			this.gridTemplates.TabIndex = 0;
			this.gridTemplates.TableElement.RowHeight = 40;
			this.gridTemplates.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.gridTemplates_CellFormatting);
			// 
			// pageDbSelection
			// 
			this.pageDbSelection.ContentArea = this.panelDbSelection;
			this.pageDbSelection.Name = "pageDbSelection";
			// 
			// panelDbSelection
			// 
			this.panelDbSelection.BackColor = System.Drawing.Color.White;
			this.panelDbSelection.Controls.Add(this.radLabel2);
			this.panelDbSelection.Controls.Add(this.listViewDatabases);
			this.panelDbSelection.Controls.Add(this.btnSelectAllDatabases);
			this.panelDbSelection.Controls.Add(this.btnDeselectAllDatabases);
			this.panelDbSelection.Controls.Add(this.lblSelectedText);
			this.panelDbSelection.Location = new System.Drawing.Point(0, 60);
			this.panelDbSelection.Name = "panelDbSelection";
			this.panelDbSelection.Size = new System.Drawing.Size(600, 396);
			this.panelDbSelection.TabIndex = 1;
			this.panelDbSelection.VisibleChanged += new System.EventHandler(this.panelDbSelection_VisibleChanged);
			// 
			// radLabel2
			// 
			this.radLabel2.Location = new System.Drawing.Point(15, 10);
			this.radLabel2.Name = "radLabel2";
			this.radLabel2.Text = "Check the databases the policy maintains:";
			// 
			// imageListDatabase
			// 
			this.imageListDatabase.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageListDatabase.ImageSize = new System.Drawing.Size(16, 16);
			// 
			// listViewDatabases
			// 
			this.listViewDatabases.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewDatabases.Location = new System.Drawing.Point(15, 35);
			this.listViewDatabases.Name = "listViewDatabases";
			this.listViewDatabases.ShowCheckBoxes = true;
			this.listViewDatabases.Size = new System.Drawing.Size(470, 320);
			this.listViewDatabases.TabIndex = 0;
			this.listViewDatabases.ItemCheckedChanged += new Telerik.WinControls.UI.ListViewItemEventHandler(this.listViewDatabases_ItemCheckedChanged);
			// 
			// btnSelectAllDatabases
			// 
			this.btnSelectAllDatabases.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSelectAllDatabases.Location = new System.Drawing.Point(495, 35);
			this.btnSelectAllDatabases.Name = "btnSelectAllDatabases";
			this.btnSelectAllDatabases.Size = new System.Drawing.Size(90, 24);
			this.btnSelectAllDatabases.TabIndex = 1;
			this.btnSelectAllDatabases.Text = "Select all";
			this.btnSelectAllDatabases.Click += new System.EventHandler(this.btnSelectAllDatabases_Click);
			// 
			// btnDeselectAllDatabases
			// 
			this.btnDeselectAllDatabases.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDeselectAllDatabases.Location = new System.Drawing.Point(495, 65);
			this.btnDeselectAllDatabases.Name = "btnDeselectAllDatabases";
			this.btnDeselectAllDatabases.Size = new System.Drawing.Size(90, 24);
			this.btnDeselectAllDatabases.TabIndex = 2;
			this.btnDeselectAllDatabases.Text = "Deselect all";
			this.btnDeselectAllDatabases.Click += new System.EventHandler(this.btnDeselectAllDatabases_Click);
			// 
			// lblSelectedText
			// 
			this.lblSelectedText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblSelectedText.Location = new System.Drawing.Point(15, 365);
			this.lblSelectedText.Name = "lblSelectedText";
			// 
			// pageBackupSettings
			// 
			this.pageBackupSettings.ContentArea = this.panelBackupSettings;
			this.pageBackupSettings.Name = "pageBackupSettings";
			this.pageBackupSettings.Title = "Backup settings";
			// 
			// panelBackupSettings
			// 
			this.panelBackupSettings.BackColor = System.Drawing.Color.White;
			this.panelBackupSettings.Controls.Add(this.radLabel8);
			this.panelBackupSettings.Controls.Add(this.tbBackupFolder);
			this.panelBackupSettings.Controls.Add(this.btnSetBackupFolder);
			this.panelBackupSettings.Controls.Add(this.lblNamingOfBackups);
			this.panelBackupSettings.Controls.Add(this.comboBackupNamingTempl);
			this.panelBackupSettings.Controls.Add(this.cbCreateSubFolders);
			this.panelBackupSettings.Controls.Add(this.tbSubfolderTemplate);
			this.panelBackupSettings.Controls.Add(this.btnAddMacrosToTemplate);
			this.panelBackupSettings.Controls.Add(this.pictureStopXmlPlan);
			this.panelBackupSettings.Controls.Add(this.cbCreateRestorationPlan);
			this.panelBackupSettings.Controls.Add(this.tbRestorationPlanFileName);
			this.panelBackupSettings.Controls.Add(this.pictureStopCopyBackups);
			this.panelBackupSettings.Controls.Add(this.cbCopyBackupFiles);
			this.panelBackupSettings.Controls.Add(this.lblCopyBackupForDatabases);
			this.panelBackupSettings.Controls.Add(this.radLabel13);
			this.panelBackupSettings.Controls.Add(this.dropDownRecoveryModel);
			this.panelBackupSettings.Controls.Add(this.cbDeleteOldFiles);
			this.panelBackupSettings.Controls.Add(this.panelBackupsExpirationBlock);
			this.panelBackupSettings.Location = new System.Drawing.Point(0, 60);
			this.panelBackupSettings.Name = "panelBackupSettings";
			this.panelBackupSettings.Size = new System.Drawing.Size(600, 396);
			this.panelBackupSettings.TabIndex = 2;
			// 
			// radLabel8
			// 
			this.radLabel8.Location = new System.Drawing.Point(15, 12);
			this.radLabel8.Name = "radLabel8";
			this.radLabel8.Text = "Folder for the backup files:";
			// 
			// tbBackupFolder
			// 
			this.tbBackupFolder.Location = new System.Drawing.Point(15, 34);
			this.tbBackupFolder.Name = "tbBackupFolder";
			this.tbBackupFolder.Size = new System.Drawing.Size(530, 20);
			this.tbBackupFolder.TabIndex = 0;
			// 
			// btnSetBackupFolder
			// 
			this.btnSetBackupFolder.Location = new System.Drawing.Point(551, 33);
			this.btnSetBackupFolder.Name = "btnSetBackupFolder";
			this.btnSetBackupFolder.Size = new System.Drawing.Size(34, 22);
			this.btnSetBackupFolder.TabIndex = 1;
			this.btnSetBackupFolder.Text = "...";
			this.btnSetBackupFolder.Click += new System.EventHandler(this.btnSetBackupFolder_Click);
			// 
			// lblNamingOfBackups
			// 
			this.lblNamingOfBackups.Location = new System.Drawing.Point(15, 70);
			this.lblNamingOfBackups.Name = "lblNamingOfBackups";
			this.lblNamingOfBackups.Text = "Names of the backup files:";
			// 
			// comboBackupNamingTempl
			// 
			this.comboBackupNamingTempl.Items.Add("%database%_%backuptype%_%timestamp%");
			this.comboBackupNamingTempl.Items.Add("%instance%_%database%_%backuptype%_%timestamp%");
			this.comboBackupNamingTempl.Location = new System.Drawing.Point(220, 68);
			this.comboBackupNamingTempl.Name = "comboBackupNamingTempl";
			this.comboBackupNamingTempl.Size = new System.Drawing.Size(365, 20);
			this.comboBackupNamingTempl.TabIndex = 2;
			// 
			// cbCreateSubFolders
			// 
			this.cbCreateSubFolders.Location = new System.Drawing.Point(15, 102);
			this.cbCreateSubFolders.Name = "cbCreateSubFolders";
			this.cbCreateSubFolders.Size = new System.Drawing.Size(200, 18);
			this.cbCreateSubFolders.TabIndex = 3;
			this.cbCreateSubFolders.Text = "Create subfolders:";
			this.cbCreateSubFolders.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.cbCreateSubFolders_ToggleStateChanged);
			// 
			// tbSubfolderTemplate
			// 
			this.tbSubfolderTemplate.Location = new System.Drawing.Point(220, 100);
			this.tbSubfolderTemplate.Name = "tbSubfolderTemplate";
			this.tbSubfolderTemplate.Size = new System.Drawing.Size(325, 20);
			this.tbSubfolderTemplate.TabIndex = 4;
			// 
			// btnAddMacrosToTemplate
			// 
			this.btnAddMacrosToTemplate.Location = new System.Drawing.Point(551, 99);
			this.btnAddMacrosToTemplate.Name = "btnAddMacrosToTemplate";
			this.btnAddMacrosToTemplate.Size = new System.Drawing.Size(34, 22);
			this.btnAddMacrosToTemplate.TabIndex = 5;
			this.btnAddMacrosToTemplate.Text = "%";
			this.btnAddMacrosToTemplate.Click += new System.EventHandler(this.btnAddMacrosToTemplate_Click);
			// 
			// pictureStopXmlPlan
			// 
			this.pictureStopXmlPlan.Image = global::ScriptManager.Properties.Resources.RedExclamationCircle16;
			this.pictureStopXmlPlan.Location = new System.Drawing.Point(15, 134);
			this.pictureStopXmlPlan.Name = "pictureStopXmlPlan";
			this.pictureStopXmlPlan.Size = new System.Drawing.Size(16, 16);
			this.pictureStopXmlPlan.TabStop = false;
			this.pictureStopXmlPlan.Visible = false;
			// 
			// cbCreateRestorationPlan
			// 
			this.cbCreateRestorationPlan.Location = new System.Drawing.Point(15, 134);
			this.cbCreateRestorationPlan.Name = "cbCreateRestorationPlan";
			this.cbCreateRestorationPlan.Size = new System.Drawing.Size(200, 18);
			this.cbCreateRestorationPlan.TabIndex = 6;
			this.cbCreateRestorationPlan.Text = "Create a restoration plan:";
			this.cbCreateRestorationPlan.ToggleStateChanging += new Telerik.WinControls.UI.StateChangingEventHandler(this.cbCreateRestorationPlan_ToggleStateChanging);
			this.cbCreateRestorationPlan.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.cbCreateRestorationPlan_ToggleStateChanged);
			// 
			// tbRestorationPlanFileName
			// 
			this.tbRestorationPlanFileName.Location = new System.Drawing.Point(220, 132);
			this.tbRestorationPlanFileName.Name = "tbRestorationPlanFileName";
			this.tbRestorationPlanFileName.Size = new System.Drawing.Size(365, 20);
			this.tbRestorationPlanFileName.TabIndex = 7;
			// 
			// pictureStopCopyBackups
			// 
			this.pictureStopCopyBackups.Image = global::ScriptManager.Properties.Resources.RedExclamationCircle16;
			this.pictureStopCopyBackups.Location = new System.Drawing.Point(15, 166);
			this.pictureStopCopyBackups.Name = "pictureStopCopyBackups";
			this.pictureStopCopyBackups.Size = new System.Drawing.Size(16, 16);
			this.pictureStopCopyBackups.TabStop = false;
			this.pictureStopCopyBackups.Visible = false;
			// 
			// cbCopyBackupFiles
			// 
			this.cbCopyBackupFiles.Location = new System.Drawing.Point(15, 166);
			this.cbCopyBackupFiles.Name = "cbCopyBackupFiles";
			this.cbCopyBackupFiles.Size = new System.Drawing.Size(200, 18);
			this.cbCopyBackupFiles.TabIndex = 8;
			this.cbCopyBackupFiles.Text = "Copy the backup files:";
			this.cbCopyBackupFiles.CheckStateChanging += new Telerik.WinControls.UI.CheckStateChangingEventHandler(this.cbCopyBackupFiles_CheckStateChnaging);
			// 
			// lblCopyBackupForDatabases
			// 
			this.lblCopyBackupForDatabases.AutoSize = false;
			this.lblCopyBackupForDatabases.Location = new System.Drawing.Point(220, 166);
			this.lblCopyBackupForDatabases.Name = "lblCopyBackupForDatabases";
			this.lblCopyBackupForDatabases.Size = new System.Drawing.Size(365, 18);
			this.lblCopyBackupForDatabases.Click += new System.EventHandler(this.lblCopyBackupForDatabases_Click);
			// 
			// radLabel13
			// 
			this.radLabel13.Location = new System.Drawing.Point(15, 200);
			this.radLabel13.Name = "radLabel13";
			this.radLabel13.Text = "Recovery model of the databases:";
			// 
			// dropDownRecoveryModel
			// 
			this.dropDownRecoveryModel.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.dropDownRecoveryModel.Location = new System.Drawing.Point(220, 198);
			this.dropDownRecoveryModel.Name = "dropDownRecoveryModel";
			this.dropDownRecoveryModel.Size = new System.Drawing.Size(200, 20);
			this.dropDownRecoveryModel.TabIndex = 9;
			// 
			// cbDeleteOldFiles
			// 
			this.cbDeleteOldFiles.Location = new System.Drawing.Point(15, 236);
			this.cbDeleteOldFiles.Name = "cbDeleteOldFiles";
			this.cbDeleteOldFiles.Size = new System.Drawing.Size(300, 18);
			this.cbDeleteOldFiles.TabIndex = 10;
			this.cbDeleteOldFiles.Text = "Delete the old backup files";
			this.cbDeleteOldFiles.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.cbDeleteOldFiles_ToggleStateChanged);
			// 
			// panelBackupsExpirationBlock
			// 
			this.panelBackupsExpirationBlock.Controls.Add(this.radLabel10);
			this.panelBackupsExpirationBlock.Controls.Add(this.comboBackupStrategy);
			this.panelBackupsExpirationBlock.Controls.Add(this.radLabel11);
			this.panelBackupsExpirationBlock.Controls.Add(this.spinUnitsCount);
			this.panelBackupsExpirationBlock.Controls.Add(this.comboBackupExpUnits);
			this.panelBackupsExpirationBlock.Location = new System.Drawing.Point(35, 260);
			this.panelBackupsExpirationBlock.Name = "panelBackupsExpirationBlock";
			this.panelBackupsExpirationBlock.Size = new System.Drawing.Size(550, 62);
			this.panelBackupsExpirationBlock.TabIndex = 11;
			// 
			// radLabel10
			// 
			this.radLabel10.Location = new System.Drawing.Point(5, 7);
			this.radLabel10.Name = "radLabel10";
			this.radLabel10.Text = "Full backups are made:";
			// 
			// comboBackupStrategy
			// 
			this.comboBackupStrategy.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.comboBackupStrategy.Location = new System.Drawing.Point(185, 5);
			this.comboBackupStrategy.Name = "comboBackupStrategy";
			this.comboBackupStrategy.Size = new System.Drawing.Size(150, 20);
			this.comboBackupStrategy.TabIndex = 0;
			this.comboBackupStrategy.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.comboBackupFreqUnitCreation_SelectedIndexChanged);
			// 
			// radLabel11
			// 
			this.radLabel11.Location = new System.Drawing.Point(5, 36);
			this.radLabel11.Name = "radLabel11";
			this.radLabel11.Text = "Keep the backup files for:";
			// 
			// spinUnitsCount
			// 
			this.spinUnitsCount.Location = new System.Drawing.Point(185, 34);
			this.spinUnitsCount.Maximum = new decimal(new int[] { 52, 0, 0, 0 });
			this.spinUnitsCount.Name = "spinUnitsCount";
			this.spinUnitsCount.Size = new System.Drawing.Size(60, 20);
			this.spinUnitsCount.TabIndex = 1;
			// 
			// comboBackupExpUnits
			// 
			this.comboBackupExpUnits.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.comboBackupExpUnits.Location = new System.Drawing.Point(255, 34);
			this.comboBackupExpUnits.Name = "comboBackupExpUnits";
			this.comboBackupExpUnits.Size = new System.Drawing.Size(120, 20);
			this.comboBackupExpUnits.TabIndex = 2;
			this.comboBackupExpUnits.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.comboBackupExpUnits_SelectedIndexChanged);
			// 
			// pageScenarios
			// 
			this.pageScenarios.ContentArea = this.panelScenarios;
			this.pageScenarios.Name = "pageScenarios";
			this.pageScenarios.Title = "Scenarios of the policy";
			// 
			// panelScenarios
			// 
			this.panelScenarios.BackColor = System.Drawing.Color.White;
			this.panelScenarios.Controls.Add(this.radLabel4);
			this.panelScenarios.Controls.Add(this.lblDatabases);
			this.panelScenarios.Controls.Add(this.radLabel5);
			this.panelScenarios.Controls.Add(this.radLabel7);
			this.panelScenarios.Controls.Add(this.lblScenariosCount);
			this.panelScenarios.Controls.Add(this.gridPolicyScenarios);
			this.panelScenarios.Controls.Add(this.radLabel6);
			this.panelScenarios.Location = new System.Drawing.Point(0, 60);
			this.panelScenarios.Name = "panelScenarios";
			this.panelScenarios.Size = new System.Drawing.Size(600, 396);
			this.panelScenarios.TabIndex = 3;
			this.panelScenarios.VisibleChanged += new System.EventHandler(this.panelScenarios_VisibleChanged);
			// 
			// radLabel4
			// 
			this.radLabel4.Location = new System.Drawing.Point(15, 12);
			this.radLabel4.Name = "radLabel4";
			this.radLabel4.Text = "Databases:";
			// 
			// lblDatabases
			// 
			this.lblDatabases.AutoSize = false;
			this.lblDatabases.Location = new System.Drawing.Point(120, 12);
			this.lblDatabases.Name = "lblDatabases";
			this.lblDatabases.Size = new System.Drawing.Size(465, 18);
			// 
			// radLabel5
			// 
			this.radLabel5.Location = new System.Drawing.Point(15, 40);
			this.radLabel5.Name = "radLabel5";
			this.radLabel5.Text = "Scenarios of the policy";
			// 
			// radLabel7
			// 
			this.radLabel7.Location = new System.Drawing.Point(430, 40);
			this.radLabel7.Name = "radLabel7";
			this.radLabel7.Text = "Scenarios:";
			// 
			// lblScenariosCount
			// 
			this.lblScenariosCount.Location = new System.Drawing.Point(500, 40);
			this.lblScenariosCount.Name = "lblScenariosCount";
			// 
			// gridPolicyScenarios
			// 
			this.gridPolicyScenarios.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.gridPolicyScenarios.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
			new Telerik.WinControls.UI.GridViewTextBoxColumn { Name = "columnScenario", Width = 460, WrapText = true },
			new Telerik.WinControls.UI.GridViewTextBoxColumn { Name = "columnTasks", Width = 90 }});
			this.gridPolicyScenarios.Location = new System.Drawing.Point(15, 64);
			this.gridPolicyScenarios.MasterTemplate.AllowAddNewRow = false;
			this.gridPolicyScenarios.MasterTemplate.ShowColumnHeaders = false;
			this.gridPolicyScenarios.MasterTemplate.ShowRowHeaderColumn = false;
			this.gridPolicyScenarios.Name = "gridPolicyScenarios";
			this.gridPolicyScenarios.ReadOnly = true;
			this.gridPolicyScenarios.ShowGroupPanel = false;
			this.gridPolicyScenarios.Size = new System.Drawing.Size(570, 296);
			this.gridPolicyScenarios.TabIndex = 0;
			this.gridPolicyScenarios.TableElement.RowHeight = 40;
			// 
			// radLabel6
			// 
			this.radLabel6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.radLabel6.ForeColor = System.Drawing.Color.DimGray;
			this.radLabel6.Location = new System.Drawing.Point(15, 368);
			this.radLabel6.Name = "radLabel6";
			this.radLabel6.Text = "Click the tasks cell of a scenario to change it.";
			// 
			// pageGeneralInfo
			// 
			this.pageGeneralInfo.ContentArea = this.panel5;
			this.pageGeneralInfo.Name = "pageGeneralInfo";
			this.pageGeneralInfo.Title = "Name of the maintenance policy";
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.Color.White;
			this.panel5.Controls.Add(this.radLabel3);
			this.panel5.Controls.Add(this.tbPolicyName);
			this.panel5.Controls.Add(this.lblPolicyComment);
			this.panel5.Controls.Add(this.tbPolicyComment);
			this.panel5.Location = new System.Drawing.Point(0, 60);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(600, 396);
			this.panel5.TabIndex = 4;
			// 
			// radLabel3
			// 
			this.radLabel3.Location = new System.Drawing.Point(15, 12);
			this.radLabel3.Name = "radLabel3";
			this.radLabel3.Text = "Policy name:";
			// 
			// tbPolicyName
			// 
			this.tbPolicyName.Location = new System.Drawing.Point(15, 34);
			this.tbPolicyName.Name = "tbPolicyName";
			this.tbPolicyName.Size = new System.Drawing.Size(570, 20);
			this.tbPolicyName.TabIndex = 0;
			this.tbPolicyName.TextChanged += new System.EventHandler(this.tbPolicyName_TextChanged);
			// 
			// lblPolicyComment
			// 
			this.lblPolicyComment.Location = new System.Drawing.Point(15, 68);
			this.lblPolicyComment.Name = "lblPolicyComment";
			this.lblPolicyComment.Text = "Comment:";
			// 
			// tbPolicyComment
			// 
			this.tbPolicyComment.AutoSize = false;
			this.tbPolicyComment.Location = new System.Drawing.Point(15, 90);
			this.tbPolicyComment.Multiline = true;
			this.tbPolicyComment.Name = "tbPolicyComment";
			this.tbPolicyComment.Size = new System.Drawing.Size(570, 150);
			this.tbPolicyComment.TabIndex = 1;
			// 
			// wizardCompletionPage
			// 
			this.wizardCompletionPage.ContentArea = this.panel4;
			this.wizardCompletionPage.Name = "wizardCompletionPage";
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.White;
			this.panel4.Controls.Add(this.radLabel12);
			this.panel4.Controls.Add(this.lblPolicyNameOnFinishPage);
			this.panel4.Controls.Add(this.radLabel15);
			this.panel4.Controls.Add(this.lblMaintainedDatabases);
			this.panel4.Controls.Add(this.radLabel16);
			this.panel4.Controls.Add(this.lblRecoveryModelOnFinishPage);
			this.panel4.Controls.Add(this.radLabel17);
			this.panel4.Controls.Add(this.lblBackupFolderOnFinishPage);
			this.panel4.Controls.Add(this.radLabel18);
			this.panel4.Controls.Add(this.lblBackupCopyingOnFinishPage);
			this.panel4.Location = new System.Drawing.Point(0, 60);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(600, 396);
			this.panel4.TabIndex = 5;
			// 
			// radLabel12
			// 
			this.radLabel12.Location = new System.Drawing.Point(15, 15);
			this.radLabel12.Name = "radLabel12";
			this.radLabel12.Text = "Policy name:";
			// 
			// lblPolicyNameOnFinishPage
			// 
			this.lblPolicyNameOnFinishPage.AutoSize = false;
			this.lblPolicyNameOnFinishPage.Location = new System.Drawing.Point(170, 15);
			this.lblPolicyNameOnFinishPage.Name = "lblPolicyNameOnFinishPage";
			this.lblPolicyNameOnFinishPage.Size = new System.Drawing.Size(415, 18);
			// 
			// radLabel15
			// 
			this.radLabel15.Location = new System.Drawing.Point(15, 45);
			this.radLabel15.Name = "radLabel15";
			this.radLabel15.Text = "Databases:";
			// 
			// lblMaintainedDatabases
			// 
			this.lblMaintainedDatabases.AutoSize = false;
			this.lblMaintainedDatabases.Location = new System.Drawing.Point(170, 45);
			this.lblMaintainedDatabases.Name = "lblMaintainedDatabases";
			this.lblMaintainedDatabases.Size = new System.Drawing.Size(415, 18);
			// 
			// radLabel16
			// 
			this.radLabel16.Location = new System.Drawing.Point(15, 75);
			this.radLabel16.Name = "radLabel16";
			this.radLabel16.Text = "Recovery model:";
			// 
			// lblRecoveryModelOnFinishPage
			// 
			this.lblRecoveryModelOnFinishPage.AutoSize = false;
			this.lblRecoveryModelOnFinishPage.Location = new System.Drawing.Point(170, 75);
			this.lblRecoveryModelOnFinishPage.Name = "lblRecoveryModelOnFinishPage";
			this.lblRecoveryModelOnFinishPage.Size = new System.Drawing.Size(415, 18);
			// 
			// radLabel17
			// 
			this.radLabel17.Location = new System.Drawing.Point(15, 105);
			this.radLabel17.Name = "radLabel17";
			this.radLabel17.Text = "Backup folder:";
			// 
			// lblBackupFolderOnFinishPage
			// 
			this.lblBackupFolderOnFinishPage.AutoSize = false;
			this.lblBackupFolderOnFinishPage.Location = new System.Drawing.Point(170, 105);
			this.lblBackupFolderOnFinishPage.Name = "lblBackupFolderOnFinishPage";
			this.lblBackupFolderOnFinishPage.Size = new System.Drawing.Size(415, 18);
			// 
			// radLabel18
			// 
			this.radLabel18.Location = new System.Drawing.Point(15, 135);
			this.radLabel18.Name = "radLabel18";
			this.radLabel18.Text = "Copying of backups:";
			// 
			// lblBackupCopyingOnFinishPage
			// 
			this.lblBackupCopyingOnFinishPage.AutoSize = false;
			this.lblBackupCopyingOnFinishPage.Location = new System.Drawing.Point(170, 135);
			this.lblBackupCopyingOnFinishPage.Name = "lblBackupCopyingOnFinishPage";
			this.lblBackupCopyingOnFinishPage.Size = new System.Drawing.Size(415, 18);
			// 
			// wizardCompletionPage1
			// 
			this.wizardCompletionPage1.ContentArea = this.panel3;
			this.wizardCompletionPage1.Name = "wizardCompletionPage1";
			// 
			// panel3
			// 
			this.panel3.Name = "panel3";
			// 
			// imageListStatuses
			// 
			this.imageListStatuses.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageListStatuses.ImageSize = new System.Drawing.Size(16, 16);
			// 
			// MP_WizardForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(600, 500);
			this.Controls.Add(this.radWizard);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(560, 460);
			this.Name = "MP_WizardForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.MP_WizardForm_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MP_WizardForm_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.pictureStopXmlPlan)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureStopCopyBackups)).EndInit();
			this.panelTemplateSelection.ResumeLayout(false);
			this.panelTemplateSelection.PerformLayout();
			this.panelDbSelection.ResumeLayout(false);
			this.panelDbSelection.PerformLayout();
			this.panelBackupsExpirationBlock.ResumeLayout(false);
			this.panelBackupsExpirationBlock.PerformLayout();
			this.panelBackupSettings.ResumeLayout(false);
			this.panelBackupSettings.PerformLayout();
			this.panelScenarios.ResumeLayout(false);
			this.panelScenarios.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.radWizard.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}

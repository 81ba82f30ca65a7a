namespace ScriptManager.GUI.ScenarioPropsForm
{
    internal partial class TaskEditForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskEditForm));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.tbTaskName = new Telerik.WinControls.UI.RadTextBox();
            this.comboTaskType = new Telerik.WinControls.UI.RadDropDownList();
            this.radPageView = new Telerik.WinControls.UI.RadPageView();
            this.pageCreateBackupParams = new Telerik.WinControls.UI.RadPageViewPage();
            this.checkBackupCopy = new Telerik.WinControls.UI.RadCheckBox();
            this.archCopyTypeGroup = new Telerik.WinControls.UI.RadGroupBox();
            this.radioDiff = new Telerik.WinControls.UI.RadRadioButton();
            this.radioTransactionLog = new Telerik.WinControls.UI.RadRadioButton();
            this.radioFull = new Telerik.WinControls.UI.RadRadioButton();
            this.pageScript = new Telerik.WinControls.UI.RadPageViewPage();
            this.btnAddMacrosToTSQLScript = new Telerik.WinControls.UI.RadButton();
            this.checkUseTSQLScriptInStandaloneSelnorenJob = new Telerik.WinControls.UI.RadCheckBox();
            this.codeEditor = new ScintillaNET.Scintilla();
            this.checkPassDbName = new Telerik.WinControls.UI.RadCheckBox();
            this.pageRestoreBackupParams = new Telerik.WinControls.UI.RadPageViewPage();
            this.checkboxCheckRestoredDatabase = new Telerik.WinControls.UI.RadCheckBox();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.labelWarnig = new Telerik.WinControls.UI.RadLabel();
            this.btnChooseDstDatabase = new Telerik.WinControls.UI.RadButton();
            this.radioRestoreBackupDestDbSpecified = new Telerik.WinControls.UI.RadRadioButton();
            this.tbDestDatabase = new Telerik.WinControls.UI.RadTextBox();
            this.radioRestoreBackupDestDbIsTemp = new Telerik.WinControls.UI.RadRadioButton();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.btnChooseSrcDatabase = new Telerik.WinControls.UI.RadButton();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.tbSrcDatabase = new Telerik.WinControls.UI.RadTextBox();
            this.radioRestoreBackupSourceDbSpecified = new Telerik.WinControls.UI.RadRadioButton();
            this.radioRestoreBackupSourceDbFromPolicy = new Telerik.WinControls.UI.RadRadioButton();
            this.pageBackupCopingParams = new Telerik.WinControls.UI.RadPageViewPage();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.radLabel10 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.pageShellScriptExecParams = new Telerik.WinControls.UI.RadPageViewPage();
            this.rbExecuteShellOnServerSide = new Telerik.WinControls.UI.RadRadioButton();
            this.rbExecuteShellOnSelnorenSide = new Telerik.WinControls.UI.RadRadioButton();
            this.radLabel11 = new Telerik.WinControls.UI.RadLabel();
            this.pageShellScriptExecCommands = new Telerik.WinControls.UI.RadPageViewPage();
            this.btnAddMacrosToShellScript = new Telerik.WinControls.UI.RadButton();
            this.checkUseShellScriptInStandaloneSelnorenJob = new Telerik.WinControls.UI.RadCheckBox();
            this.checkPassDbName_NonTSQL = new Telerik.WinControls.UI.RadCheckBox();
            this.dropDownExecShellEncodings = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel13 = new Telerik.WinControls.UI.RadLabel();
            this.cbExecShellMsgLogInScript = new Telerik.WinControls.UI.RadCheckBox();
            this.tbShellScript = new ScintillaNET.Scintilla();
            this.dropDownScriptExtension = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel12 = new Telerik.WinControls.UI.RadLabel();
            this.pageCreateRestorationPlan = new Telerik.WinControls.UI.RadPageViewPage();
            this.radGroupBox5 = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel16 = new Telerik.WinControls.UI.RadLabel();
            this.ddCRP_Connections = new Telerik.WinControls.UI.RadDropDownList();
            this.cbCRP_CopyMissingFile = new Telerik.WinControls.UI.RadCheckBox();
            this.tbCRP_PlanFileName = new Telerik.WinControls.UI.RadTextBox();
            this.btnCRP_EditConnection = new Telerik.WinControls.UI.RadButton();
            this.radLabel17 = new Telerik.WinControls.UI.RadLabel();
            this.radGroupBox6 = new Telerik.WinControls.UI.RadGroupBox();
            this.btnCRP_ChooseSrcDatabase = new Telerik.WinControls.UI.RadSplitButton();
            this.radLabel18 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel14 = new Telerik.WinControls.UI.RadLabel();
            this.tbCRP_SrcDatabases = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pageApplyRestorationPlan = new Telerik.WinControls.UI.RadPageViewPage();
            this.btnARP_SelectXmlRestorationPlan = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox4 = new Telerik.WinControls.UI.RadGroupBox();
            this.rbARP_RestoreBackupDestDbIsTemp = new Telerik.WinControls.UI.RadRadioButton();
            this.tbARP_DstDatabase = new Telerik.WinControls.UI.RadTextBox();
            this.rbARP_RestoreToTheSameDb = new Telerik.WinControls.UI.RadRadioButton();
            this.rbARP_SpecifiedRestoreBackupDb = new Telerik.WinControls.UI.RadRadioButton();
            this.btnARP_ChooseDstDatabase = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox3 = new Telerik.WinControls.UI.RadGroupBox();
            this.rbARP_SourceDbIsAllDbOfRestPlan = new Telerik.WinControls.UI.RadRadioButton();
            this.tbARP_SourceDatabases = new Telerik.WinControls.UI.RadTextBox();
            this.rbARP_SourceDbIsSpecifiedDb = new Telerik.WinControls.UI.RadRadioButton();
            this.btnARP_ChooseSrcDatabases = new Telerik.WinControls.UI.RadButton();
            this.cbARP_CheckRestoredDatabase = new Telerik.WinControls.UI.RadCheckBox();
            this.tbARP_PlanFileName = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel20 = new Telerik.WinControls.UI.RadLabel();
            this.btnARP_EditConnection = new Telerik.WinControls.UI.RadButton();
            this.ddARP_Connections = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel21 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel19 = new Telerik.WinControls.UI.RadLabel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pageExecuteSELNORENJob = new Telerik.WinControls.UI.RadPageViewPage();
            this.radLabel15 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel22 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel24 = new Telerik.WinControls.UI.RadLabel();
            this.btnScenarioToExecute = new Telerik.WinControls.UI.RadButton();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.radLabel23 = new Telerik.WinControls.UI.RadLabel();
            this.eqmbjServer = new Telerik.WinControls.UI.RadLabel();
            this.eqmbjPolicy = new Telerik.WinControls.UI.RadLabel();
            this.tbScenarioToExecute = new Telerik.WinControls.UI.RadTextBox();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.tbNotes = new Telerik.WinControls.UI.RadTextBox();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.bntCancel = new Telerik.WinControls.UI.RadButton();
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            this.pictureBoxHelp = new System.Windows.Forms.PictureBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.listFolders = new Telerik.WinControls.UI.RadDropDownList();
            this.linkHelp = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTaskName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboTaskType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView)).BeginInit();
            this.radPageView.SuspendLayout();
            this.pageCreateBackupParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBackupCopy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.archCopyTypeGroup)).BeginInit();
            this.archCopyTypeGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioDiff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioTransactionLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioFull)).BeginInit();
            this.pageScript.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddMacrosToTSQLScript)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkUseTSQLScriptInStandaloneSelnorenJob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkPassDbName)).BeginInit();
            this.pageRestoreBackupParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkboxCheckRestoredDatabase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelWarnig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChooseDstDatabase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioRestoreBackupDestDbSpecified)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDestDatabase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioRestoreBackupDestDbIsTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnChooseSrcDatabase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSrcDatabase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioRestoreBackupSourceDbSpecified)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioRestoreBackupSourceDbFromPolicy)).BeginInit();
            this.pageBackupCopingParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            this.pageShellScriptExecParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbExecuteShellOnServerSide)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbExecuteShellOnSelnorenSide)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).BeginInit();
            this.pageShellScriptExecCommands.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddMacrosToShellScript)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkUseShellScriptInStandaloneSelnorenJob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkPassDbName_NonTSQL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownExecShellEncodings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbExecShellMsgLogInScript)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbShellScript)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownScriptExtension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).BeginInit();
            this.pageCreateRestorationPlan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox5)).BeginInit();
            this.radGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCRP_Connections)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCRP_CopyMissingFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCRP_PlanFileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCRP_EditConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox6)).BeginInit();
            this.radGroupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnCRP_ChooseSrcDatabase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCRP_SrcDatabases)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pageApplyRestorationPlan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnARP_SelectXmlRestorationPlan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).BeginInit();
            this.radGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbARP_RestoreBackupDestDbIsTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbARP_DstDatabase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbARP_RestoreToTheSameDb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbARP_SpecifiedRestoreBackupDb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnARP_ChooseDstDatabase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).BeginInit();
            this.radGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbARP_SourceDbIsAllDbOfRestPlan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbARP_SourceDatabases)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbARP_SourceDbIsSpecifiedDb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnARP_ChooseSrcDatabases)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbARP_CheckRestoredDatabase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbARP_PlanFileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnARP_EditConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddARP_Connections)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.pageExecuteSELNORENJob.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnScenarioToExecute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eqmbjServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eqmbjPolicy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbScenarioToExecute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bntCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listFolders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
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
            this.radLabel1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel1.RootElement.Margin")));
            this.radLabel1.RootElement.Text = resources.GetString("radLabel1.RootElement.Text");
            this.radLabel1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel1.RootElement.TextOrientation")));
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
            this.radLabel2.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel2.RootElement.Margin")));
            this.radLabel2.RootElement.Text = resources.GetString("radLabel2.RootElement.Text");
            this.radLabel2.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel2.RootElement.TextOrientation")));
            // 
            // tbTaskName
            // 
            resources.ApplyResources(this.tbTaskName, "tbTaskName");
            this.tbTaskName.Name = "tbTaskName";
            this.tbTaskName.RootElement.AccessibleDescription = resources.GetString("tbTaskName.RootElement.AccessibleDescription");
            this.tbTaskName.RootElement.AccessibleName = resources.GetString("tbTaskName.RootElement.AccessibleName");
            this.tbTaskName.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("tbTaskName.RootElement.Alignment")));
            this.tbTaskName.RootElement.AngleTransform = ((float)(resources.GetObject("tbTaskName.RootElement.AngleTransform")));
            this.tbTaskName.RootElement.FlipText = ((bool)(resources.GetObject("tbTaskName.RootElement.FlipText")));
            this.tbTaskName.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("tbTaskName.RootElement.Margin")));
            this.tbTaskName.RootElement.Text = resources.GetString("tbTaskName.RootElement.Text");
            this.tbTaskName.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("tbTaskName.RootElement.TextOrientation")));
            // 
            // comboTaskType
            // 
            this.comboTaskType.AutoCompleteDisplayMember = null;
            this.comboTaskType.AutoCompleteValueMember = null;
            this.comboTaskType.DropDownHeight = 170;
            this.comboTaskType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            resources.ApplyResources(this.comboTaskType, "comboTaskType");
            this.comboTaskType.Name = "comboTaskType";
            this.comboTaskType.RootElement.AccessibleDescription = resources.GetString("comboTaskType.RootElement.AccessibleDescription");
            this.comboTaskType.RootElement.AccessibleName = resources.GetString("comboTaskType.RootElement.AccessibleName");
            this.comboTaskType.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("comboTaskType.RootElement.Alignment")));
            this.comboTaskType.RootElement.AngleTransform = ((float)(resources.GetObject("comboTaskType.RootElement.AngleTransform")));
            this.comboTaskType.RootElement.FlipText = ((bool)(resources.GetObject("comboTaskType.RootElement.FlipText")));
            this.comboTaskType.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("comboTaskType.RootElement.Margin")));
            this.comboTaskType.RootElement.Text = resources.GetString("comboTaskType.RootElement.Text");
            this.comboTaskType.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("comboTaskType.RootElement.TextOrientation")));
            this.comboTaskType.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.comboTaskType_SelectedIndexChanged);
            this.comboTaskType.SelectedIndexChanging += new Telerik.WinControls.UI.Data.PositionChangingEventHandler(this.comboTaskType_SelectedIndexChanging);
            this.comboTaskType.VisualListItemFormatting += new Telerik.WinControls.UI.VisualListItemFormattingEventHandler(this.comboTaskType_VisualListItemFormatting);
            // 
            // radPageView
            // 
            resources.ApplyResources(this.radPageView, "radPageView");
            this.radPageView.Controls.Add(this.pageCreateBackupParams);
            this.radPageView.Controls.Add(this.pageScript);
            this.radPageView.Controls.Add(this.pageRestoreBackupParams);
            this.radPageView.Controls.Add(this.pageBackupCopingParams);
            this.radPageView.Controls.Add(this.pageShellScriptExecParams);
            this.radPageView.Controls.Add(this.pageShellScriptExecCommands);
            this.radPageView.Controls.Add(this.pageCreateRestorationPlan);
            this.radPageView.Controls.Add(this.pageApplyRestorationPlan);
            this.radPageView.Controls.Add(this.pageExecuteSELNORENJob);
            this.radPageView.Name = "radPageView";
            this.radPageView.RootElement.AccessibleDescription = resources.GetString("radPageView.RootElement.AccessibleDescription");
            this.radPageView.RootElement.AccessibleName = resources.GetString("radPageView.RootElement.AccessibleName");
            this.radPageView.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radPageView.RootElement.Alignment")));
            this.radPageView.RootElement.AngleTransform = ((float)(resources.GetObject("radPageView.RootElement.AngleTransform")));
            this.radPageView.RootElement.FlipText = ((bool)(resources.GetObject("radPageView.RootElement.FlipText")));
            this.radPageView.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radPageView.RootElement.Margin")));
            this.radPageView.RootElement.Text = resources.GetString("radPageView.RootElement.Text");
            this.radPageView.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radPageView.RootElement.TextOrientation")));
            this.radPageView.SelectedPage = this.pageScript;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageView.GetChildAt(0))).StripButtons = ((Telerik.WinControls.UI.StripViewButtons)(-1));
            // 
            // pageCreateBackupParams
            // 
            this.pageCreateBackupParams.Controls.Add(this.checkBackupCopy);
            this.pageCreateBackupParams.Controls.Add(this.archCopyTypeGroup);
            this.pageCreateBackupParams.ItemSize = new System.Drawing.SizeF(112F, 28F);
            resources.ApplyResources(this.pageCreateBackupParams, "pageCreateBackupParams");
            this.pageCreateBackupParams.Name = "pageCreateBackupParams";
            // 
            // checkBackupCopy
            // 
            this.checkBackupCopy.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkBackupCopy, "checkBackupCopy");
            this.checkBackupCopy.Name = "checkBackupCopy";
            this.checkBackupCopy.RootElement.AccessibleDescription = resources.GetString("checkBackupCopy.RootElement.AccessibleDescription");
            this.checkBackupCopy.RootElement.AccessibleName = resources.GetString("checkBackupCopy.RootElement.AccessibleName");
            this.checkBackupCopy.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBackupCopy.RootElement.Alignment")));
            this.checkBackupCopy.RootElement.AngleTransform = ((float)(resources.GetObject("checkBackupCopy.RootElement.AngleTransform")));
            this.checkBackupCopy.RootElement.FlipText = ((bool)(resources.GetObject("checkBackupCopy.RootElement.FlipText")));
            this.checkBackupCopy.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("checkBackupCopy.RootElement.Margin")));
            this.checkBackupCopy.RootElement.Text = resources.GetString("checkBackupCopy.RootElement.Text");
            this.checkBackupCopy.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("checkBackupCopy.RootElement.TextOrientation")));
            this.checkBackupCopy.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.checkBackupCopy.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.checkBackupCopy_ToggleStateChanged);
            // 
            // archCopyTypeGroup
            // 
            this.archCopyTypeGroup.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            resources.ApplyResources(this.archCopyTypeGroup, "archCopyTypeGroup");
            this.archCopyTypeGroup.Controls.Add(this.radioDiff);
            this.archCopyTypeGroup.Controls.Add(this.radioTransactionLog);
            this.archCopyTypeGroup.Controls.Add(this.radioFull);
            this.archCopyTypeGroup.Name = "archCopyTypeGroup";
            this.archCopyTypeGroup.RootElement.AccessibleDescription = resources.GetString("archCopyTypeGroup.RootElement.AccessibleDescription");
            this.archCopyTypeGroup.RootElement.AccessibleName = resources.GetString("archCopyTypeGroup.RootElement.AccessibleName");
            this.archCopyTypeGroup.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("archCopyTypeGroup.RootElement.Alignment")));
            this.archCopyTypeGroup.RootElement.AngleTransform = ((float)(resources.GetObject("archCopyTypeGroup.RootElement.AngleTransform")));
            this.archCopyTypeGroup.RootElement.FlipText = ((bool)(resources.GetObject("archCopyTypeGroup.RootElement.FlipText")));
            this.archCopyTypeGroup.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("archCopyTypeGroup.RootElement.Margin")));
            this.archCopyTypeGroup.RootElement.Text = resources.GetString("archCopyTypeGroup.RootElement.Text");
            this.archCopyTypeGroup.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("archCopyTypeGroup.RootElement.TextOrientation")));
            // 
            // radioDiff
            // 
            resources.ApplyResources(this.radioDiff, "radioDiff");
            this.radioDiff.Name = "radioDiff";
            this.radioDiff.RootElement.AccessibleDescription = resources.GetString("radioDiff.RootElement.AccessibleDescription");
            this.radioDiff.RootElement.AccessibleName = resources.GetString("radioDiff.RootElement.AccessibleName");
            this.radioDiff.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radioDiff.RootElement.Alignment")));
            this.radioDiff.RootElement.AngleTransform = ((float)(resources.GetObject("radioDiff.RootElement.AngleTransform")));
            this.radioDiff.RootElement.FlipText = ((bool)(resources.GetObject("radioDiff.RootElement.FlipText")));
            this.radioDiff.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radioDiff.RootElement.Margin")));
            this.radioDiff.RootElement.Text = resources.GetString("radioDiff.RootElement.Text");
            this.radioDiff.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radioDiff.RootElement.TextOrientation")));
            this.radioDiff.ToggleStateChanging += new Telerik.WinControls.UI.StateChangingEventHandler(this.radioDiff_ToggleStateChanging);
            this.radioDiff.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radioDiff_ToggleStateChanged);
            // 
            // radioTransactionLog
            // 
            resources.ApplyResources(this.radioTransactionLog, "radioTransactionLog");
            this.radioTransactionLog.Name = "radioTransactionLog";
            this.radioTransactionLog.RootElement.AccessibleDescription = resources.GetString("radioTransactionLog.RootElement.AccessibleDescription");
            this.radioTransactionLog.RootElement.AccessibleName = resources.GetString("radioTransactionLog.RootElement.AccessibleName");
            this.radioTransactionLog.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radioTransactionLog.RootElement.Alignment")));
            this.radioTransactionLog.RootElement.AngleTransform = ((float)(resources.GetObject("radioTransactionLog.RootElement.AngleTransform")));
            this.radioTransactionLog.RootElement.FlipText = ((bool)(resources.GetObject("radioTransactionLog.RootElement.FlipText")));
            this.radioTransactionLog.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radioTransactionLog.RootElement.Margin")));
            this.radioTransactionLog.RootElement.Text = resources.GetString("radioTransactionLog.RootElement.Text");
            this.radioTransactionLog.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radioTransactionLog.RootElement.TextOrientation")));
            this.radioTransactionLog.ToggleStateChanging += new Telerik.WinControls.UI.StateChangingEventHandler(this.radioTransactionLog_ToggleStateChanging);
            this.radioTransactionLog.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radioTransactionLog_ToggleStateChanged);
            // 
            // radioFull
            // 
            this.radioFull.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.radioFull, "radioFull");
            this.radioFull.Name = "radioFull";
            this.radioFull.RootElement.AccessibleDescription = resources.GetString("radioFull.RootElement.AccessibleDescription");
            this.radioFull.RootElement.AccessibleName = resources.GetString("radioFull.RootElement.AccessibleName");
            this.radioFull.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radioFull.RootElement.Alignment")));
            this.radioFull.RootElement.AngleTransform = ((float)(resources.GetObject("radioFull.RootElement.AngleTransform")));
            this.radioFull.RootElement.FlipText = ((bool)(resources.GetObject("radioFull.RootElement.FlipText")));
            this.radioFull.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radioFull.RootElement.Margin")));
            this.radioFull.RootElement.Text = resources.GetString("radioFull.RootElement.Text");
            this.radioFull.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radioFull.RootElement.TextOrientation")));
            this.radioFull.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.radioFull.ToggleStateChanging += new Telerik.WinControls.UI.StateChangingEventHandler(this.rarioFull_ToggleStateChanging);
            this.radioFull.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rarioFull_ToggleStateChanged);
            // 
            // pageScript
            // 
            this.pageScript.Controls.Add(this.btnAddMacrosToTSQLScript);
            this.pageScript.Controls.Add(this.checkUseTSQLScriptInStandaloneSelnorenJob);
            this.pageScript.Controls.Add(this.codeEditor);
            this.pageScript.Controls.Add(this.checkPassDbName);
            this.pageScript.ItemSize = new System.Drawing.SizeF(77F, 28F);
            resources.ApplyResources(this.pageScript, "pageScript");
            this.pageScript.Name = "pageScript";
            // 
            // btnAddMacrosToTSQLScript
            // 
            resources.ApplyResources(this.btnAddMacrosToTSQLScript, "btnAddMacrosToTSQLScript");
            this.btnAddMacrosToTSQLScript.Name = "btnAddMacrosToTSQLScript";
            this.btnAddMacrosToTSQLScript.RootElement.AccessibleDescription = resources.GetString("btnAddMacrosToTSQLScript.RootElement.AccessibleDescription");
            this.btnAddMacrosToTSQLScript.RootElement.AccessibleName = resources.GetString("btnAddMacrosToTSQLScript.RootElement.AccessibleName");
            this.btnAddMacrosToTSQLScript.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAddMacrosToTSQLScript.RootElement.Alignment")));
            this.btnAddMacrosToTSQLScript.RootElement.AngleTransform = ((float)(resources.GetObject("btnAddMacrosToTSQLScript.RootElement.AngleTransform")));
            this.btnAddMacrosToTSQLScript.RootElement.FlipText = ((bool)(resources.GetObject("btnAddMacrosToTSQLScript.RootElement.FlipText")));
            this.btnAddMacrosToTSQLScript.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnAddMacrosToTSQLScript.RootElement.Margin")));
            this.btnAddMacrosToTSQLScript.RootElement.Text = resources.GetString("btnAddMacrosToTSQLScript.RootElement.Text");
            this.btnAddMacrosToTSQLScript.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnAddMacrosToTSQLScript.RootElement.TextOrientation")));
            this.btnAddMacrosToTSQLScript.Click += new System.EventHandler(this.btnAddMacrosToTSQLScript_Click);
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnAddMacrosToTSQLScript.GetChildAt(0))).Text = resources.GetString("resource.Text");
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnAddMacrosToTSQLScript.GetChildAt(0))).ToolTipText = resources.GetString("resource.ToolTipText");
            // 
            // checkUseTSQLScriptInStandaloneSelnorenJob
            // 
            this.checkUseTSQLScriptInStandaloneSelnorenJob.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkUseTSQLScriptInStandaloneSelnorenJob, "checkUseTSQLScriptInStandaloneSelnorenJob");
            this.checkUseTSQLScriptInStandaloneSelnorenJob.Name = "checkUseTSQLScriptInStandaloneSelnorenJob";
            this.checkUseTSQLScriptInStandaloneSelnorenJob.RootElement.AccessibleDescription = resources.GetString("checkUseTSQLScriptInStandaloneSelnorenJob.RootElement.AccessibleDescription");
            this.checkUseTSQLScriptInStandaloneSelnorenJob.RootElement.AccessibleName = resources.GetString("checkUseTSQLScriptInStandaloneSelnorenJob.RootElement.AccessibleName");
            this.checkUseTSQLScriptInStandaloneSelnorenJob.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("checkUseTSQLScriptInStandaloneSelnorenJob.RootElement.Alignment")));
            this.checkUseTSQLScriptInStandaloneSelnorenJob.RootElement.AngleTransform = ((float)(resources.GetObject("checkUseTSQLScriptInStandaloneSelnorenJob.RootElement.AngleTransform")));
            this.checkUseTSQLScriptInStandaloneSelnorenJob.RootElement.FlipText = ((bool)(resources.GetObject("checkUseTSQLScriptInStandaloneSelnorenJob.RootElement.FlipText")));
            this.checkUseTSQLScriptInStandaloneSelnorenJob.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("checkUseTSQLScriptInStandaloneSelnorenJob.RootElement.Margin")));
            this.checkUseTSQLScriptInStandaloneSelnorenJob.RootElement.Text = resources.GetString("checkUseTSQLScriptInStandaloneSelnorenJob.RootElement.Text");
            this.checkUseTSQLScriptInStandaloneSelnorenJob.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("checkUseTSQLScriptInStandaloneSelnorenJob.RootElement.TextOrientation")));
            this.checkUseTSQLScriptInStandaloneSelnorenJob.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.checkUseTSQLScriptInStandaloneSelnorenJob.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.checkUseTSQLScriptInStandaloneSelnorenJob_ToggleStateChanged);
            // 
            // codeEditor
            // 
            resources.ApplyResources(this.codeEditor, "codeEditor");
            this.codeEditor.ConfigurationManager.Language = "mssql";
            this.codeEditor.Name = "codeEditor";
            this.codeEditor.Styles.BraceBad.FontName = "Verdana\0";
            this.codeEditor.Styles.BraceLight.FontName = "Verdana\0";
            this.codeEditor.Styles.ControlChar.FontName = "Verdana\0";
            this.codeEditor.Styles.Default.BackColor = System.Drawing.SystemColors.Window;
            this.codeEditor.Styles.Default.FontName = "Verdana\0";
            this.codeEditor.Styles.IndentGuide.FontName = "Verdana\0";
            this.codeEditor.Styles.LastPredefined.FontName = "Verdana\0";
            this.codeEditor.Styles.LineNumber.FontName = "Verdana\0";
            this.codeEditor.Styles.Max.FontName = "Verdana\0";
            // 
            // checkPassDbName
            // 
            resources.ApplyResources(this.checkPassDbName, "checkPassDbName");
            this.checkPassDbName.Name = "checkPassDbName";
            this.checkPassDbName.RootElement.AccessibleDescription = resources.GetString("checkPassDbName.RootElement.AccessibleDescription");
            this.checkPassDbName.RootElement.AccessibleName = resources.GetString("checkPassDbName.RootElement.AccessibleName");
            this.checkPassDbName.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("checkPassDbName.RootElement.Alignment")));
            this.checkPassDbName.RootElement.AngleTransform = ((float)(resources.GetObject("checkPassDbName.RootElement.AngleTransform")));
            this.checkPassDbName.RootElement.FlipText = ((bool)(resources.GetObject("checkPassDbName.RootElement.FlipText")));
            this.checkPassDbName.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("checkPassDbName.RootElement.Margin")));
            this.checkPassDbName.RootElement.Text = resources.GetString("checkPassDbName.RootElement.Text");
            this.checkPassDbName.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("checkPassDbName.RootElement.TextOrientation")));
            // 
            // pageRestoreBackupParams
            // 
            this.pageRestoreBackupParams.Controls.Add(this.checkboxCheckRestoredDatabase);
            this.pageRestoreBackupParams.Controls.Add(this.radGroupBox2);
            this.pageRestoreBackupParams.Controls.Add(this.radGroupBox1);
            this.pageRestoreBackupParams.ItemSize = new System.Drawing.SizeF(153F, 28F);
            resources.ApplyResources(this.pageRestoreBackupParams, "pageRestoreBackupParams");
            this.pageRestoreBackupParams.Name = "pageRestoreBackupParams";
            // 
            // checkboxCheckRestoredDatabase
            // 
            this.checkboxCheckRestoredDatabase.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkboxCheckRestoredDatabase, "checkboxCheckRestoredDatabase");
            this.checkboxCheckRestoredDatabase.Name = "checkboxCheckRestoredDatabase";
            this.checkboxCheckRestoredDatabase.RootElement.AccessibleDescription = resources.GetString("checkboxCheckRestoredDatabase.RootElement.AccessibleDescription");
            this.checkboxCheckRestoredDatabase.RootElement.AccessibleName = resources.GetString("checkboxCheckRestoredDatabase.RootElement.AccessibleName");
            this.checkboxCheckRestoredDatabase.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("checkboxCheckRestoredDatabase.RootElement.Alignment")));
            this.checkboxCheckRestoredDatabase.RootElement.AngleTransform = ((float)(resources.GetObject("checkboxCheckRestoredDatabase.RootElement.AngleTransform")));
            this.checkboxCheckRestoredDatabase.RootElement.FlipText = ((bool)(resources.GetObject("checkboxCheckRestoredDatabase.RootElement.FlipText")));
            this.checkboxCheckRestoredDatabase.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("checkboxCheckRestoredDatabase.RootElement.Margin")));
            this.checkboxCheckRestoredDatabase.RootElement.Text = resources.GetString("checkboxCheckRestoredDatabase.RootElement.Text");
            this.checkboxCheckRestoredDatabase.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("checkboxCheckRestoredDatabase.RootElement.TextOrientation")));
            this.checkboxCheckRestoredDatabase.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            resources.ApplyResources(this.radGroupBox2, "radGroupBox2");
            this.radGroupBox2.Controls.Add(this.labelWarnig);
            this.radGroupBox2.Controls.Add(this.btnChooseDstDatabase);
            this.radGroupBox2.Controls.Add(this.radioRestoreBackupDestDbSpecified);
            this.radGroupBox2.Controls.Add(this.tbDestDatabase);
            this.radGroupBox2.Controls.Add(this.radioRestoreBackupDestDbIsTemp);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.RootElement.AccessibleDescription = resources.GetString("radGroupBox2.RootElement.AccessibleDescription");
            this.radGroupBox2.RootElement.AccessibleName = resources.GetString("radGroupBox2.RootElement.AccessibleName");
            this.radGroupBox2.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radGroupBox2.RootElement.Alignment")));
            this.radGroupBox2.RootElement.AngleTransform = ((float)(resources.GetObject("radGroupBox2.RootElement.AngleTransform")));
            this.radGroupBox2.RootElement.FlipText = ((bool)(resources.GetObject("radGroupBox2.RootElement.FlipText")));
            this.radGroupBox2.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radGroupBox2.RootElement.Margin")));
            this.radGroupBox2.RootElement.Text = resources.GetString("radGroupBox2.RootElement.Text");
            this.radGroupBox2.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radGroupBox2.RootElement.TextOrientation")));
            // 
            // labelWarnig
            // 
            this.labelWarnig.ForeColor = System.Drawing.Color.Maroon;
            resources.ApplyResources(this.labelWarnig, "labelWarnig");
            this.labelWarnig.Name = "labelWarnig";
            this.labelWarnig.RootElement.AccessibleDescription = resources.GetString("labelWarnig.RootElement.AccessibleDescription");
            this.labelWarnig.RootElement.AccessibleName = resources.GetString("labelWarnig.RootElement.AccessibleName");
            this.labelWarnig.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("labelWarnig.RootElement.Alignment")));
            this.labelWarnig.RootElement.AngleTransform = ((float)(resources.GetObject("labelWarnig.RootElement.AngleTransform")));
            this.labelWarnig.RootElement.FlipText = ((bool)(resources.GetObject("labelWarnig.RootElement.FlipText")));
            this.labelWarnig.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("labelWarnig.RootElement.Margin")));
            this.labelWarnig.RootElement.Text = resources.GetString("labelWarnig.RootElement.Text");
            this.labelWarnig.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("labelWarnig.RootElement.TextOrientation")));
            // 
            // btnChooseDstDatabase
            // 
            resources.ApplyResources(this.btnChooseDstDatabase, "btnChooseDstDatabase");
            this.btnChooseDstDatabase.Name = "btnChooseDstDatabase";
            this.btnChooseDstDatabase.RootElement.AccessibleDescription = resources.GetString("btnChooseDstDatabase.RootElement.AccessibleDescription");
            this.btnChooseDstDatabase.RootElement.AccessibleName = resources.GetString("btnChooseDstDatabase.RootElement.AccessibleName");
            this.btnChooseDstDatabase.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnChooseDstDatabase.RootElement.Alignment")));
            this.btnChooseDstDatabase.RootElement.AngleTransform = ((float)(resources.GetObject("btnChooseDstDatabase.RootElement.AngleTransform")));
            this.btnChooseDstDatabase.RootElement.FlipText = ((bool)(resources.GetObject("btnChooseDstDatabase.RootElement.FlipText")));
            this.btnChooseDstDatabase.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnChooseDstDatabase.RootElement.Margin")));
            this.btnChooseDstDatabase.RootElement.Text = resources.GetString("btnChooseDstDatabase.RootElement.Text");
            this.btnChooseDstDatabase.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnChooseDstDatabase.RootElement.TextOrientation")));
            this.btnChooseDstDatabase.Click += new System.EventHandler(this.btnChooseDstDatabase_Click);
            // 
            // radioRestoreBackupDestDbSpecified
            // 
            resources.ApplyResources(this.radioRestoreBackupDestDbSpecified, "radioRestoreBackupDestDbSpecified");
            this.radioRestoreBackupDestDbSpecified.Name = "radioRestoreBackupDestDbSpecified";
            this.radioRestoreBackupDestDbSpecified.RootElement.AccessibleDescription = resources.GetString("radioRestoreBackupDestDbSpecified.RootElement.AccessibleDescription");
            this.radioRestoreBackupDestDbSpecified.RootElement.AccessibleName = resources.GetString("radioRestoreBackupDestDbSpecified.RootElement.AccessibleName");
            this.radioRestoreBackupDestDbSpecified.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radioRestoreBackupDestDbSpecified.RootElement.Alignment")));
            this.radioRestoreBackupDestDbSpecified.RootElement.AngleTransform = ((float)(resources.GetObject("radioRestoreBackupDestDbSpecified.RootElement.AngleTransform")));
            this.radioRestoreBackupDestDbSpecified.RootElement.FlipText = ((bool)(resources.GetObject("radioRestoreBackupDestDbSpecified.RootElement.FlipText")));
            this.radioRestoreBackupDestDbSpecified.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radioRestoreBackupDestDbSpecified.RootElement.Margin")));
            this.radioRestoreBackupDestDbSpecified.RootElement.Text = resources.GetString("radioRestoreBackupDestDbSpecified.RootElement.Text");
            this.radioRestoreBackupDestDbSpecified.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radioRestoreBackupDestDbSpecified.RootElement.TextOrientation")));
            this.radioRestoreBackupDestDbSpecified.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radioRestoreBackupDestDbSpecified_ToggleStateChanged);
            // 
            // tbDestDatabase
            // 
            resources.ApplyResources(this.tbDestDatabase, "tbDestDatabase");
            this.tbDestDatabase.Name = "tbDestDatabase";
            this.tbDestDatabase.RootElement.AccessibleDescription = resources.GetString("tbDestDatabase.RootElement.AccessibleDescription");
            this.tbDestDatabase.RootElement.AccessibleName = resources.GetString("tbDestDatabase.RootElement.AccessibleName");
            this.tbDestDatabase.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("tbDestDatabase.RootElement.Alignment")));
            this.tbDestDatabase.RootElement.AngleTransform = ((float)(resources.GetObject("tbDestDatabase.RootElement.AngleTransform")));
            this.tbDestDatabase.RootElement.FlipText = ((bool)(resources.GetObject("tbDestDatabase.RootElement.FlipText")));
            this.tbDestDatabase.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("tbDestDatabase.RootElement.Margin")));
            this.tbDestDatabase.RootElement.Text = resources.GetString("tbDestDatabase.RootElement.Text");
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
    }
}

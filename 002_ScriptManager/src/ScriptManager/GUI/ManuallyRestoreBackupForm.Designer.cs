namespace ScriptManager.GUI
{
    partial class ManuallyRestoreBackupForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManuallyRestoreBackupForm));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.lblChoosedDatabase = new Telerik.WinControls.UI.RadLabel();
            this.btnChooseSrcDatabase = new Telerik.WinControls.UI.RadButton();
            this.tbSrcDatabase = new Telerik.WinControls.UI.RadTextBox();
            this.radioSourceFile = new Telerik.WinControls.UI.RadRadioButton();
            this.radioSourceDatabase = new Telerik.WinControls.UI.RadRadioButton();
            this.btnSelectBackupFile = new Telerik.WinControls.UI.RadButton();
            this.tbSourceDbFile = new Telerik.WinControls.UI.RadTextBox();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.btnChooseDstDatabase = new Telerik.WinControls.UI.RadButton();
            this.tbDestDatabase = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radGroupBox3 = new Telerik.WinControls.UI.RadGroupBox();
            this.radioRestoreToSpecificDate = new Telerik.WinControls.UI.RadRadioButton();
            this.radioRestoreToLastBackup = new Telerik.WinControls.UI.RadRadioButton();
            this.dateTimePickerBackupCheckpoint = new Telerik.WinControls.UI.RadDateTimePicker();
            this.btnExecute = new Telerik.WinControls.UI.RadButton();
            this.btnClose = new Telerik.WinControls.UI.RadButton();
            this.checkBoxCheckDatabase = new Telerik.WinControls.UI.RadCheckBox();
            this.linkDetailedRestoreLog = new System.Windows.Forms.LinkLabel();
            this.pictureBoxError = new System.Windows.Forms.PictureBox();
            this.bgWorkerGetDbNameFromBackupFile = new System.ComponentModel.BackgroundWorker();
            this.linkHelp = new System.Windows.Forms.LinkLabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblChoosedDatabase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChooseSrcDatabase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSrcDatabase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioSourceFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioSourceDatabase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectBackupFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSourceDbFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnChooseDstDatabase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDestDatabase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).BeginInit();
            this.radGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioRestoreToSpecificDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioRestoreToLastBackup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerBackupCheckpoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExecute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxCheckDatabase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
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
            // 
            // 
            // 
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
            // radGroupBox1
            // 
            resources.ApplyResources(this.radGroupBox1, "radGroupBox1");
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.lblChoosedDatabase);
            this.radGroupBox1.Controls.Add(this.btnChooseSrcDatabase);
            this.radGroupBox1.Controls.Add(this.tbSrcDatabase);
            this.radGroupBox1.Controls.Add(this.radioSourceFile);
            this.radGroupBox1.Controls.Add(this.radioSourceDatabase);
            this.radGroupBox1.Controls.Add(this.btnSelectBackupFile);
            this.radGroupBox1.Controls.Add(this.tbSourceDbFile);
            this.radGroupBox1.Name = "radGroupBox1";
            // 
            // 
            // 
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
            // lblChoosedDatabase
            // 
            resources.ApplyResources(this.lblChoosedDatabase, "lblChoosedDatabase");
            this.lblChoosedDatabase.Name = "lblChoosedDatabase";
            // 
            // 
            // 
            this.lblChoosedDatabase.RootElement.AccessibleDescription = resources.GetString("lblChoosedDatabase.RootElement.AccessibleDescription");
            this.lblChoosedDatabase.RootElement.AccessibleName = resources.GetString("lblChoosedDatabase.RootElement.AccessibleName");
            this.lblChoosedDatabase.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblChoosedDatabase.RootElement.Alignment")));
            this.lblChoosedDatabase.RootElement.AngleTransform = ((float)(resources.GetObject("lblChoosedDatabase.RootElement.AngleTransform")));
            this.lblChoosedDatabase.RootElement.FlipText = ((bool)(resources.GetObject("lblChoosedDatabase.RootElement.FlipText")));
            this.lblChoosedDatabase.RootElement.KeyTip = resources.GetString("lblChoosedDatabase.RootElement.KeyTip");
            this.lblChoosedDatabase.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblChoosedDatabase.RootElement.Margin")));
            this.lblChoosedDatabase.RootElement.Text = resources.GetString("lblChoosedDatabase.RootElement.Text");
            this.lblChoosedDatabase.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblChoosedDatabase.RootElement.TextOrientation")));
            this.lblChoosedDatabase.RootElement.ToolTipText = resources.GetString("lblChoosedDatabase.RootElement.ToolTipText");
            // 
            // btnChooseSrcDatabase
            // 
            resources.ApplyResources(this.btnChooseSrcDatabase, "btnChooseSrcDatabase");
            this.btnChooseSrcDatabase.Name = "btnChooseSrcDatabase";
            // 
            // 
            // 
            this.btnChooseSrcDatabase.RootElement.AccessibleDescription = resources.GetString("btnChooseSrcDatabase.RootElement.AccessibleDescription");
            this.btnChooseSrcDatabase.RootElement.AccessibleName = resources.GetString("btnChooseSrcDatabase.RootElement.AccessibleName");
            this.btnChooseSrcDatabase.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnChooseSrcDatabase.RootElement.Alignment")));
            this.btnChooseSrcDatabase.RootElement.AngleTransform = ((float)(resources.GetObject("btnChooseSrcDatabase.RootElement.AngleTransform")));
            this.btnChooseSrcDatabase.RootElement.FlipText = ((bool)(resources.GetObject("btnChooseSrcDatabase.RootElement.FlipText")));
            this.btnChooseSrcDatabase.RootElement.KeyTip = resources.GetString("btnChooseSrcDatabase.RootElement.KeyTip");
            this.btnChooseSrcDatabase.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnChooseSrcDatabase.RootElement.Margin")));
            this.btnChooseSrcDatabase.RootElement.Text = resources.GetString("btnChooseSrcDatabase.RootElement.Text");
            this.btnChooseSrcDatabase.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnChooseSrcDatabase.RootElement.TextOrientation")));
            this.btnChooseSrcDatabase.RootElement.ToolTipText = resources.GetString("btnChooseSrcDatabase.RootElement.ToolTipText");
            this.btnChooseSrcDatabase.Click += new System.EventHandler(this.btnChooseSrcDatabase_Click);
            // 
            // tbSrcDatabase
            // 
            resources.ApplyResources(this.tbSrcDatabase, "tbSrcDatabase");
            this.tbSrcDatabase.Name = "tbSrcDatabase";
            this.tbSrcDatabase.ReadOnly = true;
            // 
            // 
            // 
            this.tbSrcDatabase.RootElement.AccessibleDescription = resources.GetString("tbSrcDatabase.RootElement.AccessibleDescription");
            this.tbSrcDatabase.RootElement.AccessibleName = resources.GetString("tbSrcDatabase.RootElement.AccessibleName");
            this.tbSrcDatabase.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("tbSrcDatabase.RootElement.Alignment")));
            this.tbSrcDatabase.RootElement.AngleTransform = ((float)(resources.GetObject("tbSrcDatabase.RootElement.AngleTransform")));
            this.tbSrcDatabase.RootElement.FlipText = ((bool)(resources.GetObject("tbSrcDatabase.RootElement.FlipText")));
            this.tbSrcDatabase.RootElement.KeyTip = resources.GetString("tbSrcDatabase.RootElement.KeyTip");
            this.tbSrcDatabase.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("tbSrcDatabase.RootElement.Margin")));
            this.tbSrcDatabase.RootElement.Text = resources.GetString("tbSrcDatabase.RootElement.Text");
            this.tbSrcDatabase.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("tbSrcDatabase.RootElement.TextOrientation")));
            this.tbSrcDatabase.RootElement.ToolTipText = resources.GetString("tbSrcDatabase.RootElement.ToolTipText");
            // 
            // radioSourceFile
            // 
            resources.ApplyResources(this.radioSourceFile, "radioSourceFile");
            this.radioSourceFile.Name = "radioSourceFile";
            // 
            // 
            // 
            this.radioSourceFile.RootElement.AccessibleDescription = resources.GetString("radioSourceFile.RootElement.AccessibleDescription");
            this.radioSourceFile.RootElement.AccessibleName = resources.GetString("radioSourceFile.RootElement.AccessibleName");
            this.radioSourceFile.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radioSourceFile.RootElement.Alignment")));
            this.radioSourceFile.RootElement.AngleTransform = ((float)(resources.GetObject("radioSourceFile.RootElement.AngleTransform")));
            this.radioSourceFile.RootElement.FlipText = ((bool)(resources.GetObject("radioSourceFile.RootElement.FlipText")));
            this.radioSourceFile.RootElement.KeyTip = resources.GetString("radioSourceFile.RootElement.KeyTip");
            this.radioSourceFile.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radioSourceFile.RootElement.Margin")));
            this.radioSourceFile.RootElement.Text = resources.GetString("radioSourceFile.RootElement.Text");
            this.radioSourceFile.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radioSourceFile.RootElement.TextOrientation")));
            this.radioSourceFile.RootElement.ToolTipText = resources.GetString("radioSourceFile.RootElement.ToolTipText");
            this.radioSourceFile.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radioSourceFile_ToggleStateChanged);
            // 
            // radioSourceDatabase
            // 
            resources.ApplyResources(this.radioSourceDatabase, "radioSourceDatabase");
            this.radioSourceDatabase.CheckState = System.Windows.Forms.CheckState.Checked;
            this.radioSourceDatabase.Name = "radioSourceDatabase";
            // 
            // 
            // 
            this.radioSourceDatabase.RootElement.AccessibleDescription = resources.GetString("radioSourceDatabase.RootElement.AccessibleDescription");
            this.radioSourceDatabase.RootElement.AccessibleName = resources.GetString("radioSourceDatabase.RootElement.AccessibleName");
            this.radioSourceDatabase.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radioSourceDatabase.RootElement.Alignment")));
            this.radioSourceDatabase.RootElement.AngleTransform = ((float)(resources.GetObject("radioSourceDatabase.RootElement.AngleTransform")));
            this.radioSourceDatabase.RootElement.FlipText = ((bool)(resources.GetObject("radioSourceDatabase.RootElement.FlipText")));
            this.radioSourceDatabase.RootElement.KeyTip = resources.GetString("radioSourceDatabase.RootElement.KeyTip");
            this.radioSourceDatabase.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radioSourceDatabase.RootElement.Margin")));
            this.radioSourceDatabase.RootElement.Text = resources.GetString("radioSourceDatabase.RootElement.Text");
            this.radioSourceDatabase.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radioSourceDatabase.RootElement.TextOrientation")));
            this.radioSourceDatabase.RootElement.ToolTipText = resources.GetString("radioSourceDatabase.RootElement.ToolTipText");
            this.radioSourceDatabase.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.radioSourceDatabase.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radioSourceDatabase_ToggleStateChanged);
            // 
            // btnSelectBackupFile
            // 
            resources.ApplyResources(this.btnSelectBackupFile, "btnSelectBackupFile");
            this.btnSelectBackupFile.Name = "btnSelectBackupFile";
            // 
            // 
            // 
            this.btnSelectBackupFile.RootElement.AccessibleDescription = resources.GetString("btnSelectBackupFile.RootElement.AccessibleDescription");
            this.btnSelectBackupFile.RootElement.AccessibleName = resources.GetString("btnSelectBackupFile.RootElement.AccessibleName");
            this.btnSelectBackupFile.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSelectBackupFile.RootElement.Alignment")));
            this.btnSelectBackupFile.RootElement.AngleTransform = ((float)(resources.GetObject("btnSelectBackupFile.RootElement.AngleTransform")));
            this.btnSelectBackupFile.RootElement.FlipText = ((bool)(resources.GetObject("btnSelectBackupFile.RootElement.FlipText")));
            this.btnSelectBackupFile.RootElement.KeyTip = resources.GetString("btnSelectBackupFile.RootElement.KeyTip");
            this.btnSelectBackupFile.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnSelectBackupFile.RootElement.Margin")));
            this.btnSelectBackupFile.RootElement.Text = resources.GetString("btnSelectBackupFile.RootElement.Text");
            this.btnSelectBackupFile.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnSelectBackupFile.RootElement.TextOrientation")));
            this.btnSelectBackupFile.RootElement.ToolTipText = resources.GetString("btnSelectBackupFile.RootElement.ToolTipText");
            this.btnSelectBackupFile.Click += new System.EventHandler(this.btnSelectBackupFile_Click);
            // 
            // tbSourceDbFile
            // 
            resources.ApplyResources(this.tbSourceDbFile, "tbSourceDbFile");
            this.tbSourceDbFile.Name = "tbSourceDbFile";
            // 
            // 
            // 
            this.tbSourceDbFile.RootElement.AccessibleDescription = resources.GetString("tbSourceDbFile.RootElement.AccessibleDescription");
            this.tbSourceDbFile.RootElement.AccessibleName = resources.GetString("tbSourceDbFile.RootElement.AccessibleName");
            this.tbSourceDbFile.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("tbSourceDbFile.RootElement.Alignment")));
            this.tbSourceDbFile.RootElement.AngleTransform = ((float)(resources.GetObject("tbSourceDbFile.RootElement.AngleTransform")));
            this.tbSourceDbFile.RootElement.FlipText = ((bool)(resources.GetObject("tbSourceDbFile.RootElement.FlipText")));
            this.tbSourceDbFile.RootElement.KeyTip = resources.GetString("tbSourceDbFile.RootElement.KeyTip");
            this.tbSourceDbFile.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("tbSourceDbFile.RootElement.Margin")));
            this.tbSourceDbFile.RootElement.Text = resources.GetString("tbSourceDbFile.RootElement.Text");
            this.tbSourceDbFile.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("tbSourceDbFile.RootElement.TextOrientation")));
            this.tbSourceDbFile.RootElement.ToolTipText = resources.GetString("tbSourceDbFile.RootElement.ToolTipText");
            // 
            // radGroupBox2
            // 
            resources.ApplyResources(this.radGroupBox2, "radGroupBox2");
            this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox2.Controls.Add(this.btnChooseDstDatabase);
            this.radGroupBox2.Controls.Add(this.tbDestDatabase);
            this.radGroupBox2.Controls.Add(this.radLabel3);
            this.radGroupBox2.Name = "radGroupBox2";
            // 
            // 
            // 
            this.radGroupBox2.RootElement.AccessibleDescription = resources.GetString("radGroupBox2.RootElement.AccessibleDescription");
            this.radGroupBox2.RootElement.AccessibleName = resources.GetString("radGroupBox2.RootElement.AccessibleName");
            this.radGroupBox2.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radGroupBox2.RootElement.Alignment")));
            this.radGroupBox2.RootElement.AngleTransform = ((float)(resources.GetObject("radGroupBox2.RootElement.AngleTransform")));
            this.radGroupBox2.RootElement.FlipText = ((bool)(resources.GetObject("radGroupBox2.RootElement.FlipText")));
            this.radGroupBox2.RootElement.KeyTip = resources.GetString("radGroupBox2.RootElement.KeyTip");
            this.radGroupBox2.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radGroupBox2.RootElement.Margin")));
            this.radGroupBox2.RootElement.Text = resources.GetString("radGroupBox2.RootElement.Text");
            this.radGroupBox2.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radGroupBox2.RootElement.TextOrientation")));
            this.radGroupBox2.RootElement.ToolTipText = resources.GetString("radGroupBox2.RootElement.ToolTipText");
            // 
            // btnChooseDstDatabase
            // 
            resources.ApplyResources(this.btnChooseDstDatabase, "btnChooseDstDatabase");
            this.btnChooseDstDatabase.Name = "btnChooseDstDatabase";
            // 
            // 
            // 
            this.btnChooseDstDatabase.RootElement.AccessibleDescription = resources.GetString("btnChooseDstDatabase.RootElement.AccessibleDescription");
            this.btnChooseDstDatabase.RootElement.AccessibleName = resources.GetString("btnChooseDstDatabase.RootElement.AccessibleName");
            this.btnChooseDstDatabase.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnChooseDstDatabase.RootElement.Alignment")));
            this.btnChooseDstDatabase.RootElement.AngleTransform = ((float)(resources.GetObject("btnChooseDstDatabase.RootElement.AngleTransform")));
            this.btnChooseDstDatabase.RootElement.FlipText = ((bool)(resources.GetObject("btnChooseDstDatabase.RootElement.FlipText")));
            this.btnChooseDstDatabase.RootElement.KeyTip = resources.GetString("btnChooseDstDatabase.RootElement.KeyTip");
            this.btnChooseDstDatabase.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnChooseDstDatabase.RootElement.Margin")));
            this.btnChooseDstDatabase.RootElement.Text = resources.GetString("btnChooseDstDatabase.RootElement.Text");
            this.btnChooseDstDatabase.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnChooseDstDatabase.RootElement.TextOrientation")));
            this.btnChooseDstDatabase.RootElement.ToolTipText = resources.GetString("btnChooseDstDatabase.RootElement.ToolTipText");
            this.btnChooseDstDatabase.Click += new System.EventHandler(this.btnChooseDstDatabase_Click);
            // 
            // tbDestDatabase
            // 
            resources.ApplyResources(this.tbDestDatabase, "tbDestDatabase");
            this.tbDestDatabase.Name = "tbDestDatabase";
            // 
            // 
            // 
            this.tbDestDatabase.RootElement.AccessibleDescription = resources.GetString("tbDestDatabase.RootElement.AccessibleDescription");
            this.tbDestDatabase.RootElement.AccessibleName = resources.GetString("tbDestDatabase.RootElement.AccessibleName");
            this.tbDestDatabase.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("tbDestDatabase.RootElement.Alignment")));
            this.tbDestDatabase.RootElement.AngleTransform = ((float)(resources.GetObject("tbDestDatabase.RootElement.AngleTransform")));
            this.tbDestDatabase.RootElement.FlipText = ((bool)(resources.GetObject("tbDestDatabase.RootElement.FlipText")));
            this.tbDestDatabase.RootElement.KeyTip = resources.GetString("tbDestDatabase.RootElement.KeyTip");
            this.tbDestDatabase.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("tbDestDatabase.RootElement.Margin")));
            this.tbDestDatabase.RootElement.Text = resources.GetString("tbDestDatabase.RootElement.Text");
            this.tbDestDatabase.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("tbDestDatabase.RootElement.TextOrientation")));
            this.tbDestDatabase.RootElement.ToolTipText = resources.GetString("tbDestDatabase.RootElement.ToolTipText");
            // 
            // radLabel3
            // 
            resources.ApplyResources(this.radLabel3, "radLabel3");
            this.radLabel3.Name = "radLabel3";
            // 
            // 
            // 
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
            // radGroupBox3
            // 
            resources.ApplyResources(this.radGroupBox3, "radGroupBox3");
            this.radGroupBox3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox3.Controls.Add(this.radioRestoreToSpecificDate);
            this.radGroupBox3.Controls.Add(this.radioRestoreToLastBackup);
            this.radGroupBox3.Controls.Add(this.dateTimePickerBackupCheckpoint);
            this.radGroupBox3.Name = "radGroupBox3";
            // 
            // 
            // 
            this.radGroupBox3.RootElement.AccessibleDescription = resources.GetString("radGroupBox3.RootElement.AccessibleDescription");
            this.radGroupBox3.RootElement.AccessibleName = resources.GetString("radGroupBox3.RootElement.AccessibleName");
            this.radGroupBox3.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radGroupBox3.RootElement.Alignment")));
            this.radGroupBox3.RootElement.AngleTransform = ((float)(resources.GetObject("radGroupBox3.RootElement.AngleTransform")));
            this.radGroupBox3.RootElement.FlipText = ((bool)(resources.GetObject("radGroupBox3.RootElement.FlipText")));
            this.radGroupBox3.RootElement.KeyTip = resources.GetString("radGroupBox3.RootElement.KeyTip");
            this.radGroupBox3.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radGroupBox3.RootElement.Margin")));
            this.radGroupBox3.RootElement.Text = resources.GetString("radGroupBox3.RootElement.Text");
            this.radGroupBox3.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radGroupBox3.RootElement.TextOrientation")));
            this.radGroupBox3.RootElement.ToolTipText = resources.GetString("radGroupBox3.RootElement.ToolTipText");
            // 
            // radioRestoreToSpecificDate
            // 
            resources.ApplyResources(this.radioRestoreToSpecificDate, "radioRestoreToSpecificDate");
            this.radioRestoreToSpecificDate.Name = "radioRestoreToSpecificDate";
            // 
            // 
            // 
            this.radioRestoreToSpecificDate.RootElement.AccessibleDescription = resources.GetString("radioRestoreToSpecificDate.RootElement.AccessibleDescription");
            this.radioRestoreToSpecificDate.RootElement.AccessibleName = resources.GetString("radioRestoreToSpecificDate.RootElement.AccessibleName");
            this.radioRestoreToSpecificDate.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radioRestoreToSpecificDate.RootElement.Alignment")));
            this.radioRestoreToSpecificDate.RootElement.AngleTransform = ((float)(resources.GetObject("radioRestoreToSpecificDate.RootElement.AngleTransform")));
            this.radioRestoreToSpecificDate.RootElement.FlipText = ((bool)(resources.GetObject("radioRestoreToSpecificDate.RootElement.FlipText")));
            this.radioRestoreToSpecificDate.RootElement.KeyTip = resources.GetString("radioRestoreToSpecificDate.RootElement.KeyTip");
            this.radioRestoreToSpecificDate.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radioRestoreToSpecificDate.RootElement.Margin")));
            this.radioRestoreToSpecificDate.RootElement.Text = resources.GetString("radioRestoreToSpecificDate.RootElement.Text");
            this.radioRestoreToSpecificDate.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radioRestoreToSpecificDate.RootElement.TextOrientation")));
            this.radioRestoreToSpecificDate.RootElement.ToolTipText = resources.GetString("radioRestoreToSpecificDate.RootElement.ToolTipText");
            this.radioRestoreToSpecificDate.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radioRestoreToSpecificDate_ToggleStateChanged);
            // 
            // radioRestoreToLastBackup
            // 
            resources.ApplyResources(this.radioRestoreToLastBackup, "radioRestoreToLastBackup");
            this.radioRestoreToLastBackup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.radioRestoreToLastBackup.Name = "radioRestoreToLastBackup";
            // 
            // 
            // 
            this.radioRestoreToLastBackup.RootElement.AccessibleDescription = resources.GetString("radioRestoreToLastBackup.RootElement.AccessibleDescription");
            this.radioRestoreToLastBackup.RootElement.AccessibleName = resources.GetString("radioRestoreToLastBackup.RootElement.AccessibleName");
            this.radioRestoreToLastBackup.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radioRestoreToLastBackup.RootElement.Alignment")));
            this.radioRestoreToLastBackup.RootElement.AngleTransform = ((float)(resources.GetObject("radioRestoreToLastBackup.RootElement.AngleTransform")));
            this.radioRestoreToLastBackup.RootElement.FlipText = ((bool)(resources.GetObject("radioRestoreToLastBackup.RootElement.FlipText")));
            this.radioRestoreToLastBackup.RootElement.KeyTip = resources.GetString("radioRestoreToLastBackup.RootElement.KeyTip");
            this.radioRestoreToLastBackup.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radioRestoreToLastBackup.RootElement.Margin")));
            this.radioRestoreToLastBackup.RootElement.Text = resources.GetString("radioRestoreToLastBackup.RootElement.Text");
            this.radioRestoreToLastBackup.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radioRestoreToLastBackup.RootElement.TextOrientation")));
            this.radioRestoreToLastBackup.RootElement.ToolTipText = resources.GetString("radioRestoreToLastBackup.RootElement.ToolTipText");
            this.radioRestoreToLastBackup.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.radioRestoreToLastBackup.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radioRestoreToLastBackup_ToggleStateChanged);
            // 
            // dateTimePickerBackupCheckpoint
            // 
            resources.ApplyResources(this.dateTimePickerBackupCheckpoint, "dateTimePickerBackupCheckpoint");
            this.dateTimePickerBackupCheckpoint.Name = "dateTimePickerBackupCheckpoint";
            // 
            // 
            // 
            this.dateTimePickerBackupCheckpoint.RootElement.AccessibleDescription = resources.GetString("dateTimePickerBackupCheckpoint.RootElement.AccessibleDescription");
            this.dateTimePickerBackupCheckpoint.RootElement.AccessibleName = resources.GetString("dateTimePickerBackupCheckpoint.RootElement.AccessibleName");
            this.dateTimePickerBackupCheckpoint.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("dateTimePickerBackupCheckpoint.RootElement.Alignment")));
            this.dateTimePickerBackupCheckpoint.RootElement.AngleTransform = ((float)(resources.GetObject("dateTimePickerBackupCheckpoint.RootElement.AngleTransform")));
            this.dateTimePickerBackupCheckpoint.RootElement.FlipText = ((bool)(resources.GetObject("dateTimePickerBackupCheckpoint.RootElement.FlipText")));
            this.dateTimePickerBackupCheckpoint.RootElement.KeyTip = resources.GetString("dateTimePickerBackupCheckpoint.RootElement.KeyTip");
            this.dateTimePickerBackupCheckpoint.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("dateTimePickerBackupCheckpoint.RootElement.Margin")));
            this.dateTimePickerBackupCheckpoint.RootElement.Text = resources.GetString("dateTimePickerBackupCheckpoint.RootElement.Text");
            this.dateTimePickerBackupCheckpoint.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("dateTimePickerBackupCheckpoint.RootElement.TextOrientation")));
            this.dateTimePickerBackupCheckpoint.RootElement.ToolTipText = resources.GetString("dateTimePickerBackupCheckpoint.RootElement.ToolTipText");
            this.dateTimePickerBackupCheckpoint.TabStop = false;
            this.dateTimePickerBackupCheckpoint.Value = new System.DateTime(2014, 7, 23, 19, 10, 7, 188);
            // 
            // btnExecute
            // 
            resources.ApplyResources(this.btnExecute, "btnExecute");
            this.btnExecute.Name = "btnExecute";
            // 
            // 
            // 
            this.btnExecute.RootElement.AccessibleDescription = resources.GetString("btnExecute.RootElement.AccessibleDescription");
            this.btnExecute.RootElement.AccessibleName = resources.GetString("btnExecute.RootElement.AccessibleName");
            this.btnExecute.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnExecute.RootElement.Alignment")));
            this.btnExecute.RootElement.AngleTransform = ((float)(resources.GetObject("btnExecute.RootElement.AngleTransform")));
            this.btnExecute.RootElement.FlipText = ((bool)(resources.GetObject("btnExecute.RootElement.FlipText")));
            this.btnExecute.RootElement.KeyTip = resources.GetString("btnExecute.RootElement.KeyTip");
            this.btnExecute.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnExecute.RootElement.Margin")));
            this.btnExecute.RootElement.Text = resources.GetString("btnExecute.RootElement.Text");
            this.btnExecute.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnExecute.RootElement.TextOrientation")));
            this.btnExecute.RootElement.ToolTipText = resources.GetString("btnExecute.RootElement.ToolTipText");
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            // 
            // 
            // 
            this.btnClose.RootElement.AccessibleDescription = resources.GetString("btnClose.RootElement.AccessibleDescription");
            this.btnClose.RootElement.AccessibleName = resources.GetString("btnClose.RootElement.AccessibleName");
            this.btnClose.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnClose.RootElement.Alignment")));
            this.btnClose.RootElement.AngleTransform = ((float)(resources.GetObject("btnClose.RootElement.AngleTransform")));
            this.btnClose.RootElement.FlipText = ((bool)(resources.GetObject("btnClose.RootElement.FlipText")));
            this.btnClose.RootElement.KeyTip = resources.GetString("btnClose.RootElement.KeyTip");
            this.btnClose.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnClose.RootElement.Margin")));
            this.btnClose.RootElement.Text = resources.GetString("btnClose.RootElement.Text");
            this.btnClose.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnClose.RootElement.TextOrientation")));
            this.btnClose.RootElement.ToolTipText = resources.GetString("btnClose.RootElement.ToolTipText");
            // 
            // checkBoxCheckDatabase
            // 
            resources.ApplyResources(this.checkBoxCheckDatabase, "checkBoxCheckDatabase");
            this.checkBoxCheckDatabase.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCheckDatabase.Name = "checkBoxCheckDatabase";
            // 
            // 
            // 
            this.checkBoxCheckDatabase.RootElement.AccessibleDescription = resources.GetString("checkBoxCheckDatabase.RootElement.AccessibleDescription");
            this.checkBoxCheckDatabase.RootElement.AccessibleName = resources.GetString("checkBoxCheckDatabase.RootElement.AccessibleName");
            this.checkBoxCheckDatabase.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxCheckDatabase.RootElement.Alignment")));
            this.checkBoxCheckDatabase.RootElement.AngleTransform = ((float)(resources.GetObject("checkBoxCheckDatabase.RootElement.AngleTransform")));
            this.checkBoxCheckDatabase.RootElement.FlipText = ((bool)(resources.GetObject("checkBoxCheckDatabase.RootElement.FlipText")));
            this.checkBoxCheckDatabase.RootElement.KeyTip = resources.GetString("checkBoxCheckDatabase.RootElement.KeyTip");
            this.checkBoxCheckDatabase.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("checkBoxCheckDatabase.RootElement.Margin")));
            this.checkBoxCheckDatabase.RootElement.Text = resources.GetString("checkBoxCheckDatabase.RootElement.Text");
            this.checkBoxCheckDatabase.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("checkBoxCheckDatabase.RootElement.TextOrientation")));
            this.checkBoxCheckDatabase.RootElement.ToolTipText = resources.GetString("checkBoxCheckDatabase.RootElement.ToolTipText");
            this.checkBoxCheckDatabase.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // linkDetailedRestoreLog
            // 
            resources.ApplyResources(this.linkDetailedRestoreLog, "linkDetailedRestoreLog");
            this.linkDetailedRestoreLog.Name = "linkDetailedRestoreLog";
            this.linkDetailedRestoreLog.TabStop = true;
            this.linkDetailedRestoreLog.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDetailedRestoreLog_LinkClicked);
            // 
            // pictureBoxError
            // 
            resources.ApplyResources(this.pictureBoxError, "pictureBoxError");
            this.pictureBoxError.Name = "pictureBoxError";
            this.pictureBoxError.TabStop = false;
            // 
            // bgWorkerGetDbNameFromBackupFile
            // 
            this.bgWorkerGetDbNameFromBackupFile.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerGetDbNameFromBackupFile_DoWork);
            this.bgWorkerGetDbNameFromBackupFile.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkerGetDbNameFromBackupFile_RunWorkerCompleted);
            // 
            // linkHelp
            // 
            resources.ApplyResources(this.linkHelp, "linkHelp");
            this.linkHelp.Name = "linkHelp";
            this.linkHelp.TabStop = true;
            this.linkHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHelp_LinkClicked);
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // ManuallyRestoreBackupForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkHelp);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBoxError);
            this.Controls.Add(this.linkDetailedRestoreLog);
            this.Controls.Add(this.checkBoxCheckDatabase);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.radGroupBox3);
            this.Controls.Add(this.radGroupBox2);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManuallyRestoreBackupForm";
            // 
            // 
            // 
            this.RootElement.AccessibleDescription = resources.GetString("ManuallyRestoreBackupForm.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("ManuallyRestoreBackupForm.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("ManuallyRestoreBackupForm.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("ManuallyRestoreBackupForm.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("ManuallyRestoreBackupForm.RootElement.FlipText")));
            this.RootElement.KeyTip = resources.GetString("ManuallyRestoreBackupForm.RootElement.KeyTip");
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("ManuallyRestoreBackupForm.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("ManuallyRestoreBackupForm.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("ManuallyRestoreBackupForm.RootElement.TextOrientation")));
            this.RootElement.ToolTipText = resources.GetString("ManuallyRestoreBackupForm.RootElement.ToolTipText");
            this.ShowInTaskbar = false;
            this.ShowItemToolTips = false;
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.ManuallyRestoreBackupForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblChoosedDatabase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChooseSrcDatabase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSrcDatabase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioSourceFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioSourceDatabase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectBackupFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSourceDbFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            this.radGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnChooseDstDatabase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDestDatabase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).EndInit();
            this.radGroupBox3.ResumeLayout(false);
            this.radGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioRestoreToSpecificDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioRestoreToLastBackup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerBackupCheckpoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExecute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxCheckDatabase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private Telerik.WinControls.UI.RadButton btnSelectBackupFile;
        private Telerik.WinControls.UI.RadTextBox tbSourceDbFile;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox3;
        private Telerik.WinControls.UI.RadDateTimePicker dateTimePickerBackupCheckpoint;
        private Telerik.WinControls.UI.RadButton btnExecute;
        private Telerik.WinControls.UI.RadButton btnClose;
        private Telerik.WinControls.UI.RadRadioButton radioSourceDatabase;
        private Telerik.WinControls.UI.RadRadioButton radioSourceFile;
        private Telerik.WinControls.UI.RadRadioButton radioRestoreToSpecificDate;
        private Telerik.WinControls.UI.RadRadioButton radioRestoreToLastBackup;
        private Telerik.WinControls.UI.RadCheckBox checkBoxCheckDatabase;
        private System.Windows.Forms.LinkLabel linkDetailedRestoreLog;
        private System.Windows.Forms.PictureBox pictureBoxError;
        private System.ComponentModel.BackgroundWorker bgWorkerGetDbNameFromBackupFile;
        private Telerik.WinControls.UI.RadButton btnChooseSrcDatabase;
        private Telerik.WinControls.UI.RadTextBox tbSrcDatabase;
        private Telerik.WinControls.UI.RadButton btnChooseDstDatabase;
        private Telerik.WinControls.UI.RadTextBox tbDestDatabase;
        private Telerik.WinControls.UI.RadLabel lblChoosedDatabase;
        private System.Windows.Forms.LinkLabel linkHelp;
        private System.Windows.Forms.PictureBox pictureBox2;

    }
}

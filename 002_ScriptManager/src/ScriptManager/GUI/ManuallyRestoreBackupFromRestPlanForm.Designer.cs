namespace ScriptManager.GUI
{
    partial class ManuallyRestoreBackupFromRestPlanForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManuallyRestoreBackupFromRestPlanForm));
            this.btnSelectXmlRestorationPlan = new Telerik.WinControls.UI.RadButton();
            this.tbPlanFileName = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel20 = new Telerik.WinControls.UI.RadLabel();
            this.btnEditConnection = new Telerik.WinControls.UI.RadButton();
            this.ddConnections = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel21 = new Telerik.WinControls.UI.RadLabel();
            this.tbSourceDatabases = new Telerik.WinControls.UI.RadTextBox();
            this.btnChooseSrcDatabases = new Telerik.WinControls.UI.RadButton();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radGroupBox4 = new Telerik.WinControls.UI.RadGroupBox();
            this.tbDstDatabase = new Telerik.WinControls.UI.RadTextBox();
            this.rbRestoreBackupDestDbIsTemp = new Telerik.WinControls.UI.RadRadioButton();
            this.rbRestoreToTheSameDb = new Telerik.WinControls.UI.RadRadioButton();
            this.rbSpecifiedRestoreBackupDb = new Telerik.WinControls.UI.RadRadioButton();
            this.btnChooseDstDatabase = new Telerik.WinControls.UI.RadButton();
            this.cbCheckRestoredDatabase = new Telerik.WinControls.UI.RadCheckBox();
            this.radSeparator1 = new Telerik.WinControls.UI.RadSeparator();
            this.linkHelp = new System.Windows.Forms.LinkLabel();
            this.pictureBoxHelp = new System.Windows.Forms.PictureBox();
            this.btnShowScript = new Telerik.WinControls.UI.RadButton();
            this.btnExecute = new Telerik.WinControls.UI.RadButton();
            this.btnClose = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectXmlRestorationPlan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPlanFileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddConnections)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSourceDatabases)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChooseSrcDatabases)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).BeginInit();
            this.radGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbDstDatabase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbRestoreBackupDestDbIsTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbRestoreToTheSameDb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSpecifiedRestoreBackupDb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChooseDstDatabase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheckRestoredDatabase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShowScript)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExecute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSelectXmlRestorationPlan
            // 
            resources.ApplyResources(this.btnSelectXmlRestorationPlan, "btnSelectXmlRestorationPlan");
            this.btnSelectXmlRestorationPlan.Name = "btnSelectXmlRestorationPlan";
            this.btnSelectXmlRestorationPlan.RootElement.AccessibleDescription = resources.GetString("btnSelectXmlRestorationPlan.RootElement.AccessibleDescription");
            this.btnSelectXmlRestorationPlan.RootElement.AccessibleName = resources.GetString("btnSelectXmlRestorationPlan.RootElement.AccessibleName");
            this.btnSelectXmlRestorationPlan.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSelectXmlRestorationPlan.RootElement.Alignment")));
            this.btnSelectXmlRestorationPlan.RootElement.AngleTransform = ((float)(resources.GetObject("btnSelectXmlRestorationPlan.RootElement.AngleTransform")));
            this.btnSelectXmlRestorationPlan.RootElement.FlipText = ((bool)(resources.GetObject("btnSelectXmlRestorationPlan.RootElement.FlipText")));
            this.btnSelectXmlRestorationPlan.RootElement.KeyTip = resources.GetString("btnSelectXmlRestorationPlan.RootElement.KeyTip");
            this.btnSelectXmlRestorationPlan.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnSelectXmlRestorationPlan.RootElement.Margin")));
            this.btnSelectXmlRestorationPlan.RootElement.Text = resources.GetString("btnSelectXmlRestorationPlan.RootElement.Text");
            this.btnSelectXmlRestorationPlan.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnSelectXmlRestorationPlan.RootElement.TextOrientation")));
            this.btnSelectXmlRestorationPlan.RootElement.ToolTipText = resources.GetString("btnSelectXmlRestorationPlan.RootElement.ToolTipText");
            this.btnSelectXmlRestorationPlan.Click += new System.EventHandler(this.btnSelectXmlRestorationPlan_Click);
            // 
            // tbPlanFileName
            // 
            resources.ApplyResources(this.tbPlanFileName, "tbPlanFileName");
            this.tbPlanFileName.Name = "tbPlanFileName";
            this.tbPlanFileName.RootElement.AccessibleDescription = resources.GetString("tbPlanFileName.RootElement.AccessibleDescription");
            this.tbPlanFileName.RootElement.AccessibleName = resources.GetString("tbPlanFileName.RootElement.AccessibleName");
            this.tbPlanFileName.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("tbPlanFileName.RootElement.Alignment")));
            this.tbPlanFileName.RootElement.AngleTransform = ((float)(resources.GetObject("tbPlanFileName.RootElement.AngleTransform")));
            this.tbPlanFileName.RootElement.FlipText = ((bool)(resources.GetObject("tbPlanFileName.RootElement.FlipText")));
            this.tbPlanFileName.RootElement.KeyTip = resources.GetString("tbPlanFileName.RootElement.KeyTip");
            this.tbPlanFileName.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("tbPlanFileName.RootElement.Margin")));
            this.tbPlanFileName.RootElement.Text = resources.GetString("tbPlanFileName.RootElement.Text");
            this.tbPlanFileName.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("tbPlanFileName.RootElement.TextOrientation")));
            this.tbPlanFileName.RootElement.ToolTipText = resources.GetString("tbPlanFileName.RootElement.ToolTipText");
            this.tbPlanFileName.TextChanged += new System.EventHandler(this.tbPlanFileName_TextChanged);
            // 
            // radLabel20
            // 
            resources.ApplyResources(this.radLabel20, "radLabel20");
            this.radLabel20.Name = "radLabel20";
            this.radLabel20.RootElement.AccessibleDescription = resources.GetString("radLabel20.RootElement.AccessibleDescription");
            this.radLabel20.RootElement.AccessibleName = resources.GetString("radLabel20.RootElement.AccessibleName");
            this.radLabel20.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel20.RootElement.Alignment")));
            this.radLabel20.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel20.RootElement.AngleTransform")));
            this.radLabel20.RootElement.FlipText = ((bool)(resources.GetObject("radLabel20.RootElement.FlipText")));
            this.radLabel20.RootElement.KeyTip = resources.GetString("radLabel20.RootElement.KeyTip");
            this.radLabel20.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel20.RootElement.Margin")));
            this.radLabel20.RootElement.Text = resources.GetString("radLabel20.RootElement.Text");
            this.radLabel20.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel20.RootElement.TextOrientation")));
            this.radLabel20.RootElement.ToolTipText = resources.GetString("radLabel20.RootElement.ToolTipText");
            // 
            // btnEditConnection
            // 
            resources.ApplyResources(this.btnEditConnection, "btnEditConnection");
            this.btnEditConnection.Name = "btnEditConnection";
            this.btnEditConnection.RootElement.AccessibleDescription = resources.GetString("btnEditConnection.RootElement.AccessibleDescription");
            this.btnEditConnection.RootElement.AccessibleName = resources.GetString("btnEditConnection.RootElement.AccessibleName");
            this.btnEditConnection.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnEditConnection.RootElement.Alignment")));
            this.btnEditConnection.RootElement.AngleTransform = ((float)(resources.GetObject("btnEditConnection.RootElement.AngleTransform")));
            this.btnEditConnection.RootElement.FlipText = ((bool)(resources.GetObject("btnEditConnection.RootElement.FlipText")));
            this.btnEditConnection.RootElement.KeyTip = resources.GetString("btnEditConnection.RootElement.KeyTip");
            this.btnEditConnection.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnEditConnection.RootElement.Margin")));
            this.btnEditConnection.RootElement.Text = resources.GetString("btnEditConnection.RootElement.Text");
            this.btnEditConnection.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnEditConnection.RootElement.TextOrientation")));
            this.btnEditConnection.RootElement.ToolTipText = resources.GetString("btnEditConnection.RootElement.ToolTipText");
            this.btnEditConnection.Click += new System.EventHandler(this.btnEditConnection_Click);
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnEditConnection.GetChildAt(0))).Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnEditConnection.GetChildAt(0))).ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnEditConnection.GetChildAt(0))).Text = resources.GetString("resource.Text");
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.btnEditConnection.GetChildAt(0).GetChildAt(2))).Width = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.btnEditConnection.GetChildAt(0).GetChildAt(2))).Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            // 
            // ddConnections
            // 
            resources.ApplyResources(this.ddConnections, "ddConnections");
            this.ddConnections.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddConnections.Name = "ddConnections";
            this.ddConnections.RootElement.AccessibleDescription = resources.GetString("ddConnections.RootElement.AccessibleDescription");
            this.ddConnections.RootElement.AccessibleName = resources.GetString("ddConnections.RootElement.AccessibleName");
            this.ddConnections.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("ddConnections.RootElement.Alignment")));
            this.ddConnections.RootElement.AngleTransform = ((float)(resources.GetObject("ddConnections.RootElement.AngleTransform")));
            this.ddConnections.RootElement.FlipText = ((bool)(resources.GetObject("ddConnections.RootElement.FlipText")));
            this.ddConnections.RootElement.KeyTip = resources.GetString("ddConnections.RootElement.KeyTip");
            this.ddConnections.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("ddConnections.RootElement.Margin")));
            this.ddConnections.RootElement.Text = resources.GetString("ddConnections.RootElement.Text");
            this.ddConnections.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("ddConnections.RootElement.TextOrientation")));
            this.ddConnections.RootElement.ToolTipText = resources.GetString("ddConnections.RootElement.ToolTipText");
            this.ddConnections.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddConnections_SelectedIndexChanged);
            this.ddConnections.SelectedIndexChanging += new Telerik.WinControls.UI.Data.PositionChangingEventHandler(this.ddConnections_SelectedIndexChanging);
            // 
            // radLabel21
            // 
            resources.ApplyResources(this.radLabel21, "radLabel21");
            this.radLabel21.Name = "radLabel21";
            this.radLabel21.RootElement.AccessibleDescription = resources.GetString("radLabel21.RootElement.AccessibleDescription");
            this.radLabel21.RootElement.AccessibleName = resources.GetString("radLabel21.RootElement.AccessibleName");
            this.radLabel21.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel21.RootElement.Alignment")));
            this.radLabel21.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel21.RootElement.AngleTransform")));
            this.radLabel21.RootElement.FlipText = ((bool)(resources.GetObject("radLabel21.RootElement.FlipText")));
            this.radLabel21.RootElement.KeyTip = resources.GetString("radLabel21.RootElement.KeyTip");
            this.radLabel21.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel21.RootElement.Margin")));
            this.radLabel21.RootElement.Text = resources.GetString("radLabel21.RootElement.Text");
            this.radLabel21.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel21.RootElement.TextOrientation")));
            this.radLabel21.RootElement.ToolTipText = resources.GetString("radLabel21.RootElement.ToolTipText");
            // 
            // tbSourceDatabases
            // 
            resources.ApplyResources(this.tbSourceDatabases, "tbSourceDatabases");
            this.tbSourceDatabases.Name = "tbSourceDatabases";
            this.tbSourceDatabases.RootElement.AccessibleDescription = resources.GetString("tbSourceDatabases.RootElement.AccessibleDescription");
            this.tbSourceDatabases.RootElement.AccessibleName = resources.GetString("tbSourceDatabases.RootElement.AccessibleName");
            this.tbSourceDatabases.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("tbSourceDatabases.RootElement.Alignment")));
            this.tbSourceDatabases.RootElement.AngleTransform = ((float)(resources.GetObject("tbSourceDatabases.RootElement.AngleTransform")));
            this.tbSourceDatabases.RootElement.FlipText = ((bool)(resources.GetObject("tbSourceDatabases.RootElement.FlipText")));
            this.tbSourceDatabases.RootElement.KeyTip = resources.GetString("tbSourceDatabases.RootElement.KeyTip");
            this.tbSourceDatabases.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("tbSourceDatabases.RootElement.Margin")));
            this.tbSourceDatabases.RootElement.Text = resources.GetString("tbSourceDatabases.RootElement.Text");
            this.tbSourceDatabases.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("tbSourceDatabases.RootElement.TextOrientation")));
            this.tbSourceDatabases.RootElement.ToolTipText = resources.GetString("tbSourceDatabases.RootElement.ToolTipText");
            // 
            // btnChooseSrcDatabases
            // 
            resources.ApplyResources(this.btnChooseSrcDatabases, "btnChooseSrcDatabases");
            this.btnChooseSrcDatabases.Name = "btnChooseSrcDatabases";
            this.btnChooseSrcDatabases.RootElement.AccessibleDescription = resources.GetString("btnChooseSrcDatabases.RootElement.AccessibleDescription");
            this.btnChooseSrcDatabases.RootElement.AccessibleName = resources.GetString("btnChooseSrcDatabases.RootElement.AccessibleName");
            this.btnChooseSrcDatabases.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnChooseSrcDatabases.RootElement.Alignment")));
            this.btnChooseSrcDatabases.RootElement.AngleTransform = ((float)(resources.GetObject("btnChooseSrcDatabases.RootElement.AngleTransform")));
            this.btnChooseSrcDatabases.RootElement.FlipText = ((bool)(resources.GetObject("btnChooseSrcDatabases.RootElement.FlipText")));
            this.btnChooseSrcDatabases.RootElement.KeyTip = resources.GetString("btnChooseSrcDatabases.RootElement.KeyTip");
            this.btnChooseSrcDatabases.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnChooseSrcDatabases.RootElement.Margin")));
            this.btnChooseSrcDatabases.RootElement.Text = resources.GetString("btnChooseSrcDatabases.RootElement.Text");
            this.btnChooseSrcDatabases.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnChooseSrcDatabases.RootElement.TextOrientation")));
            this.btnChooseSrcDatabases.RootElement.ToolTipText = resources.GetString("btnChooseSrcDatabases.RootElement.ToolTipText");
            this.btnChooseSrcDatabases.Click += new System.EventHandler(this.btnChooseSrcDatabases_Click);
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
            // radGroupBox4
            // 
            resources.ApplyResources(this.radGroupBox4, "radGroupBox4");
            this.radGroupBox4.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox4.Controls.Add(this.tbDstDatabase);
            this.radGroupBox4.Controls.Add(this.rbRestoreBackupDestDbIsTemp);
            this.radGroupBox4.Controls.Add(this.rbRestoreToTheSameDb);
            this.radGroupBox4.Controls.Add(this.rbSpecifiedRestoreBackupDb);
            this.radGroupBox4.Controls.Add(this.btnChooseDstDatabase);
            this.radGroupBox4.Name = "radGroupBox4";
            this.radGroupBox4.RootElement.AccessibleDescription = resources.GetString("radGroupBox4.RootElement.AccessibleDescription");
            this.radGroupBox4.RootElement.AccessibleName = resources.GetString("radGroupBox4.RootElement.AccessibleName");
            this.radGroupBox4.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radGroupBox4.RootElement.Alignment")));
            this.radGroupBox4.RootElement.AngleTransform = ((float)(resources.GetObject("radGroupBox4.RootElement.AngleTransform")));
            this.radGroupBox4.RootElement.FlipText = ((bool)(resources.GetObject("radGroupBox4.RootElement.FlipText")));
            this.radGroupBox4.RootElement.KeyTip = resources.GetString("radGroupBox4.RootElement.KeyTip");
            this.radGroupBox4.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radGroupBox4.RootElement.Margin")));
            this.radGroupBox4.RootElement.Text = resources.GetString("radGroupBox4.RootElement.Text");
            this.radGroupBox4.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radGroupBox4.RootElement.TextOrientation")));
            this.radGroupBox4.RootElement.ToolTipText = resources.GetString("radGroupBox4.RootElement.ToolTipText");
            // 
            // tbDstDatabase
            // 
            resources.ApplyResources(this.tbDstDatabase, "tbDstDatabase");
            this.tbDstDatabase.Name = "tbDstDatabase";
            this.tbDstDatabase.RootElement.AccessibleDescription = resources.GetString("tbDstDatabase.RootElement.AccessibleDescription");
            this.tbDstDatabase.RootElement.AccessibleName = resources.GetString("tbDstDatabase.RootElement.AccessibleName");
            this.tbDstDatabase.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("tbDstDatabase.RootElement.Alignment")));
            this.tbDstDatabase.RootElement.AngleTransform = ((float)(resources.GetObject("tbDstDatabase.RootElement.AngleTransform")));
            this.tbDstDatabase.RootElement.FlipText = ((bool)(resources.GetObject("tbDstDatabase.RootElement.FlipText")));
            this.tbDstDatabase.RootElement.KeyTip = resources.GetString("tbDstDatabase.RootElement.KeyTip");
            this.tbDstDatabase.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("tbDstDatabase.RootElement.Margin")));
            this.tbDstDatabase.RootElement.Text = resources.GetString("tbDstDatabase.RootElement.Text");
            this.tbDstDatabase.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("tbDstDatabase.RootElement.TextOrientation")));
            this.tbDstDatabase.RootElement.ToolTipText = resources.GetString("tbDstDatabase.RootElement.ToolTipText");
            // 
            // rbRestoreBackupDestDbIsTemp
            // 
            resources.ApplyResources(this.rbRestoreBackupDestDbIsTemp, "rbRestoreBackupDestDbIsTemp");
            this.rbRestoreBackupDestDbIsTemp.Name = "rbRestoreBackupDestDbIsTemp";
            this.rbRestoreBackupDestDbIsTemp.RootElement.AccessibleDescription = resources.GetString("rbRestoreBackupDestDbIsTemp.RootElement.AccessibleDescription");
            this.rbRestoreBackupDestDbIsTemp.RootElement.AccessibleName = resources.GetString("rbRestoreBackupDestDbIsTemp.RootElement.AccessibleName");
            this.rbRestoreBackupDestDbIsTemp.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("rbRestoreBackupDestDbIsTemp.RootElement.Alignment")));
            this.rbRestoreBackupDestDbIsTemp.RootElement.AngleTransform = ((float)(resources.GetObject("rbRestoreBackupDestDbIsTemp.RootElement.AngleTransform")));
            this.rbRestoreBackupDestDbIsTemp.RootElement.FlipText = ((bool)(resources.GetObject("rbRestoreBackupDestDbIsTemp.RootElement.FlipText")));
            this.rbRestoreBackupDestDbIsTemp.RootElement.KeyTip = resources.GetString("rbRestoreBackupDestDbIsTemp.RootElement.KeyTip");
            this.rbRestoreBackupDestDbIsTemp.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("rbRestoreBackupDestDbIsTemp.RootElement.Margin")));
            this.rbRestoreBackupDestDbIsTemp.RootElement.Text = resources.GetString("rbRestoreBackupDestDbIsTemp.RootElement.Text");
            this.rbRestoreBackupDestDbIsTemp.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("rbRestoreBackupDestDbIsTemp.RootElement.TextOrientation")));
            this.rbRestoreBackupDestDbIsTemp.RootElement.ToolTipText = resources.GetString("rbRestoreBackupDestDbIsTemp.RootElement.ToolTipText");
            this.rbRestoreBackupDestDbIsTemp.TabStop = false;
            // 
            // rbRestoreToTheSameDb
            // 
            resources.ApplyResources(this.rbRestoreToTheSameDb, "rbRestoreToTheSameDb");
            this.rbRestoreToTheSameDb.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbRestoreToTheSameDb.Name = "rbRestoreToTheSameDb";
            this.rbRestoreToTheSameDb.RootElement.AccessibleDescription = resources.GetString("rbRestoreToTheSameDb.RootElement.AccessibleDescription");
            this.rbRestoreToTheSameDb.RootElement.AccessibleName = resources.GetString("rbRestoreToTheSameDb.RootElement.AccessibleName");
            this.rbRestoreToTheSameDb.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("rbRestoreToTheSameDb.RootElement.Alignment")));
            this.rbRestoreToTheSameDb.RootElement.AngleTransform = ((float)(resources.GetObject("rbRestoreToTheSameDb.RootElement.AngleTransform")));
            this.rbRestoreToTheSameDb.RootElement.FlipText = ((bool)(resources.GetObject("rbRestoreToTheSameDb.RootElement.FlipText")));
            this.rbRestoreToTheSameDb.RootElement.KeyTip = resources.GetString("rbRestoreToTheSameDb.RootElement.KeyTip");
            this.rbRestoreToTheSameDb.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("rbRestoreToTheSameDb.RootElement.Margin")));
            this.rbRestoreToTheSameDb.RootElement.Text = resources.GetString("rbRestoreToTheSameDb.RootElement.Text");
            this.rbRestoreToTheSameDb.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("rbRestoreToTheSameDb.RootElement.TextOrientation")));
            this.rbRestoreToTheSameDb.RootElement.ToolTipText = resources.GetString("rbRestoreToTheSameDb.RootElement.ToolTipText");
            this.rbRestoreToTheSameDb.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // rbSpecifiedRestoreBackupDb
            // 
            resources.ApplyResources(this.rbSpecifiedRestoreBackupDb, "rbSpecifiedRestoreBackupDb");
            this.rbSpecifiedRestoreBackupDb.Name = "rbSpecifiedRestoreBackupDb";
            this.rbSpecifiedRestoreBackupDb.RootElement.AccessibleDescription = resources.GetString("rbSpecifiedRestoreBackupDb.RootElement.AccessibleDescription");
            this.rbSpecifiedRestoreBackupDb.RootElement.AccessibleName = resources.GetString("rbSpecifiedRestoreBackupDb.RootElement.AccessibleName");
            this.rbSpecifiedRestoreBackupDb.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("rbSpecifiedRestoreBackupDb.RootElement.Alignment")));
            this.rbSpecifiedRestoreBackupDb.RootElement.AngleTransform = ((float)(resources.GetObject("rbSpecifiedRestoreBackupDb.RootElement.AngleTransform")));
            this.rbSpecifiedRestoreBackupDb.RootElement.FlipText = ((bool)(resources.GetObject("rbSpecifiedRestoreBackupDb.RootElement.FlipText")));
            this.rbSpecifiedRestoreBackupDb.RootElement.KeyTip = resources.GetString("rbSpecifiedRestoreBackupDb.RootElement.KeyTip");
            this.rbSpecifiedRestoreBackupDb.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("rbSpecifiedRestoreBackupDb.RootElement.Margin")));
            this.rbSpecifiedRestoreBackupDb.RootElement.Text = resources.GetString("rbSpecifiedRestoreBackupDb.RootElement.Text");
            this.rbSpecifiedRestoreBackupDb.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("rbSpecifiedRestoreBackupDb.RootElement.TextOrientation")));
            this.rbSpecifiedRestoreBackupDb.RootElement.ToolTipText = resources.GetString("rbSpecifiedRestoreBackupDb.RootElement.ToolTipText");
            this.rbSpecifiedRestoreBackupDb.TabStop = false;
            this.rbSpecifiedRestoreBackupDb.CheckStateChanged += new System.EventHandler(this.rbSpecifiedRestoreBackupDb_CheckStateChanged);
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
            this.btnChooseDstDatabase.RootElement.KeyTip = resources.GetString("btnChooseDstDatabase.RootElement.KeyTip");
            this.btnChooseDstDatabase.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnChooseDstDatabase.RootElement.Margin")));
            this.btnChooseDstDatabase.RootElement.Text = resources.GetString("btnChooseDstDatabase.RootElement.Text");
            this.btnChooseDstDatabase.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnChooseDstDatabase.RootElement.TextOrientation")));
            this.btnChooseDstDatabase.RootElement.ToolTipText = resources.GetString("btnChooseDstDatabase.RootElement.ToolTipText");
            this.btnChooseDstDatabase.Click += new System.EventHandler(this.btnChooseDstDatabase_Click);
            // 
            // cbCheckRestoredDatabase
            // 
            resources.ApplyResources(this.cbCheckRestoredDatabase, "cbCheckRestoredDatabase");
            this.cbCheckRestoredDatabase.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCheckRestoredDatabase.Name = "cbCheckRestoredDatabase";
            this.cbCheckRestoredDatabase.RootElement.AccessibleDescription = resources.GetString("cbCheckRestoredDatabase.RootElement.AccessibleDescription");
            this.cbCheckRestoredDatabase.RootElement.AccessibleName = resources.GetString("cbCheckRestoredDatabase.RootElement.AccessibleName");
            this.cbCheckRestoredDatabase.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("cbCheckRestoredDatabase.RootElement.Alignment")));
            this.cbCheckRestoredDatabase.RootElement.AngleTransform = ((float)(resources.GetObject("cbCheckRestoredDatabase.RootElement.AngleTransform")));
            this.cbCheckRestoredDatabase.RootElement.FlipText = ((bool)(resources.GetObject("cbCheckRestoredDatabase.RootElement.FlipText")));
            this.cbCheckRestoredDatabase.RootElement.KeyTip = resources.GetString("cbCheckRestoredDatabase.RootElement.KeyTip");
            this.cbCheckRestoredDatabase.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("cbCheckRestoredDatabase.RootElement.Margin")));
            this.cbCheckRestoredDatabase.RootElement.Text = resources.GetString("cbCheckRestoredDatabase.RootElement.Text");
            this.cbCheckRestoredDatabase.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("cbCheckRestoredDatabase.RootElement.TextOrientation")));
            this.cbCheckRestoredDatabase.RootElement.ToolTipText = resources.GetString("cbCheckRestoredDatabase.RootElement.ToolTipText");
            this.cbCheckRestoredDatabase.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // radSeparator1
            // 
            resources.ApplyResources(this.radSeparator1, "radSeparator1");
            this.radSeparator1.Name = "radSeparator1";
            this.radSeparator1.RootElement.AccessibleDescription = resources.GetString("radSeparator1.RootElement.AccessibleDescription");
            this.radSeparator1.RootElement.AccessibleName = resources.GetString("radSeparator1.RootElement.AccessibleName");
            this.radSeparator1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radSeparator1.RootElement.Alignment")));
            this.radSeparator1.RootElement.AngleTransform = ((float)(resources.GetObject("radSeparator1.RootElement.AngleTransform")));
            this.radSeparator1.RootElement.FlipText = ((bool)(resources.GetObject("radSeparator1.RootElement.FlipText")));
            this.radSeparator1.RootElement.KeyTip = resources.GetString("radSeparator1.RootElement.KeyTip");
            this.radSeparator1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radSeparator1.RootElement.Margin")));
            this.radSeparator1.RootElement.Text = resources.GetString("radSeparator1.RootElement.Text");
            this.radSeparator1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radSeparator1.RootElement.TextOrientation")));
            this.radSeparator1.RootElement.ToolTipText = resources.GetString("radSeparator1.RootElement.ToolTipText");
            // 
            // linkHelp
            // 
            resources.ApplyResources(this.linkHelp, "linkHelp");
            this.linkHelp.Name = "linkHelp";
            this.linkHelp.TabStop = true;
            this.linkHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHelp_LinkClicked);
            // 
            // pictureBoxHelp
            // 
            resources.ApplyResources(this.pictureBoxHelp, "pictureBoxHelp");
            this.pictureBoxHelp.Name = "pictureBoxHelp";
            this.pictureBoxHelp.TabStop = false;
            // 
            // btnShowScript
            // 
            resources.ApplyResources(this.btnShowScript, "btnShowScript");
            this.btnShowScript.Name = "btnShowScript";
            this.btnShowScript.RootElement.AccessibleDescription = resources.GetString("btnShowScript.RootElement.AccessibleDescription");
            this.btnShowScript.RootElement.AccessibleName = resources.GetString("btnShowScript.RootElement.AccessibleName");
            this.btnShowScript.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnShowScript.RootElement.Alignment")));
            this.btnShowScript.RootElement.AngleTransform = ((float)(resources.GetObject("btnShowScript.RootElement.AngleTransform")));
            this.btnShowScript.RootElement.FlipText = ((bool)(resources.GetObject("btnShowScript.RootElement.FlipText")));
            this.btnShowScript.RootElement.KeyTip = resources.GetString("btnShowScript.RootElement.KeyTip");
            this.btnShowScript.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnShowScript.RootElement.Margin")));
            this.btnShowScript.RootElement.Text = resources.GetString("btnShowScript.RootElement.Text");
            this.btnShowScript.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnShowScript.RootElement.TextOrientation")));
            this.btnShowScript.RootElement.ToolTipText = resources.GetString("btnShowScript.RootElement.ToolTipText");
            this.btnShowScript.Click += new System.EventHandler(this.btnShowScript_Click);
            // 
            // btnExecute
            // 
            resources.ApplyResources(this.btnExecute, "btnExecute");
            this.btnExecute.Name = "btnExecute";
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
            // ManuallyRestoreBackupFromRestPlanForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.btnShowScript);
            this.Controls.Add(this.linkHelp);
            this.Controls.Add(this.pictureBoxHelp);
            this.Controls.Add(this.radSeparator1);
            this.Controls.Add(this.cbCheckRestoredDatabase);
            this.Controls.Add(this.radGroupBox4);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.tbSourceDatabases);
            this.Controls.Add(this.btnChooseSrcDatabases);
            this.Controls.Add(this.btnSelectXmlRestorationPlan);
            this.Controls.Add(this.tbPlanFileName);
            this.Controls.Add(this.radLabel20);
            this.Controls.Add(this.btnEditConnection);
            this.Controls.Add(this.ddConnections);
            this.Controls.Add(this.radLabel21);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManuallyRestoreBackupFromRestPlanForm";
            this.RootElement.AccessibleDescription = resources.GetString("ManuallyRestoreBackupFromRestPlanForm.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("ManuallyRestoreBackupFromRestPlanForm.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("ManuallyRestoreBackupFromRestPlanForm.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("ManuallyRestoreBackupFromRestPlanForm.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("ManuallyRestoreBackupFromRestPlanForm.RootElement.FlipText")));
            this.RootElement.KeyTip = resources.GetString("ManuallyRestoreBackupFromRestPlanForm.RootElement.KeyTip");
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("ManuallyRestoreBackupFromRestPlanForm.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("ManuallyRestoreBackupFromRestPlanForm.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("ManuallyRestoreBackupFromRestPlanForm.RootElement.TextOrientation")));
            this.RootElement.ToolTipText = resources.GetString("ManuallyRestoreBackupFromRestPlanForm.RootElement.ToolTipText");
            this.ShowInTaskbar = false;
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.ManuallyRestoreBackupFromRestPlanForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectXmlRestorationPlan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPlanFileName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddConnections)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSourceDatabases)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChooseSrcDatabases)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox4)).EndInit();
            this.radGroupBox4.ResumeLayout(false);
            this.radGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbDstDatabase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbRestoreBackupDestDbIsTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbRestoreToTheSameDb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSpecifiedRestoreBackupDb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChooseDstDatabase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCheckRestoredDatabase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShowScript)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExecute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadButton btnSelectXmlRestorationPlan;
        private Telerik.WinControls.UI.RadTextBox tbPlanFileName;
        private Telerik.WinControls.UI.RadLabel radLabel20;
        private Telerik.WinControls.UI.RadButton btnEditConnection;
        private Telerik.WinControls.UI.RadDropDownList ddConnections;
        private Telerik.WinControls.UI.RadLabel radLabel21;
        private Telerik.WinControls.UI.RadTextBox tbSourceDatabases;
        private Telerik.WinControls.UI.RadButton btnChooseSrcDatabases;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox4;
        private Telerik.WinControls.UI.RadTextBox tbDstDatabase;
        private Telerik.WinControls.UI.RadRadioButton rbRestoreBackupDestDbIsTemp;
        private Telerik.WinControls.UI.RadRadioButton rbRestoreToTheSameDb;
        private Telerik.WinControls.UI.RadRadioButton rbSpecifiedRestoreBackupDb;
        private Telerik.WinControls.UI.RadButton btnChooseDstDatabase;
        private Telerik.WinControls.UI.RadCheckBox cbCheckRestoredDatabase;
        private Telerik.WinControls.UI.RadSeparator radSeparator1;
        private System.Windows.Forms.LinkLabel linkHelp;
        private System.Windows.Forms.PictureBox pictureBoxHelp;
        private Telerik.WinControls.UI.RadButton btnShowScript;
        private Telerik.WinControls.UI.RadButton btnExecute;
        private Telerik.WinControls.UI.RadButton btnClose;
    }
}

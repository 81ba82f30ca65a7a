namespace ScriptManager.GUI.MainContentSubForms.MaintenancePolicy
{
    partial class MaintenancePolicyPropsForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintenancePolicyPropsForm));
            this.bgPanel = new Telerik.WinControls.UI.RadPanel();
            this.btnCopyPasteSharedBackupFolder = new Telerik.WinControls.UI.RadButton();
            this.btnCopyPasteBackupFolder = new Telerik.WinControls.UI.RadButton();
            this.lblCopyBackupsDeleteBackups = new Telerik.WinControls.UI.RadLabel();
            this.lblCopyBackupsFolder = new Telerik.WinControls.UI.RadLabel();
            this.lblCopyBackups = new Telerik.WinControls.UI.RadLabel();
            this.lblDelOldBackups = new Telerik.WinControls.UI.RadLabel();
            this.lblRestorationPlan = new Telerik.WinControls.UI.RadLabel();
            this.lblBackupFolder = new Telerik.WinControls.UI.RadLabel();
            this.lblRecoveryModel = new Telerik.WinControls.UI.RadLabel();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.lblCopyBackupsTitle = new Telerik.WinControls.UI.RadLabel();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.bgPanel)).BeginInit();
            this.bgPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnCopyPasteSharedBackupFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCopyPasteBackupFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCopyBackupsDeleteBackups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCopyBackupsFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCopyBackups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDelOldBackups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRestorationPlan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackupFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRecoveryModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCopyBackupsTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // bgPanel
            // 
            resources.ApplyResources(this.bgPanel, "bgPanel");
            this.bgPanel.Controls.Add(this.btnCopyPasteSharedBackupFolder);
            this.bgPanel.Controls.Add(this.btnCopyPasteBackupFolder);
            this.bgPanel.Controls.Add(this.lblCopyBackupsDeleteBackups);
            this.bgPanel.Controls.Add(this.lblCopyBackupsFolder);
            this.bgPanel.Controls.Add(this.lblCopyBackups);
            this.bgPanel.Controls.Add(this.lblDelOldBackups);
            this.bgPanel.Controls.Add(this.lblRestorationPlan);
            this.bgPanel.Controls.Add(this.lblBackupFolder);
            this.bgPanel.Controls.Add(this.lblRecoveryModel);
            this.bgPanel.Controls.Add(this.radLabel7);
            this.bgPanel.Controls.Add(this.radLabel6);
            this.bgPanel.Controls.Add(this.lblCopyBackupsTitle);
            this.bgPanel.Controls.Add(this.radLabel4);
            this.bgPanel.Controls.Add(this.radLabel3);
            this.bgPanel.Controls.Add(this.radLabel2);
            this.bgPanel.Controls.Add(this.radLabel1);
            this.bgPanel.ForeColor = System.Drawing.Color.Black;
            this.bgPanel.Name = "bgPanel";
            // 
            // bgPanel.RootElement
            // 
            this.bgPanel.RootElement.AccessibleDescription = resources.GetString("bgPanel.RootElement.AccessibleDescription");
            this.bgPanel.RootElement.AccessibleName = resources.GetString("bgPanel.RootElement.AccessibleName");
            this.bgPanel.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("bgPanel.RootElement.Alignment")));
            this.bgPanel.RootElement.AngleTransform = ((float)(resources.GetObject("bgPanel.RootElement.AngleTransform")));
            this.bgPanel.RootElement.FlipText = ((bool)(resources.GetObject("bgPanel.RootElement.FlipText")));
            this.bgPanel.RootElement.KeyTip = resources.GetString("bgPanel.RootElement.KeyTip");
            this.bgPanel.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("bgPanel.RootElement.Margin")));
            this.bgPanel.RootElement.Text = resources.GetString("bgPanel.RootElement.Text");
            this.bgPanel.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("bgPanel.RootElement.TextOrientation")));
            this.bgPanel.RootElement.ToolTipText = resources.GetString("bgPanel.RootElement.ToolTipText");
            // 
            // btnCopyPasteSharedBackupFolder
            // 
            resources.ApplyResources(this.btnCopyPasteSharedBackupFolder, "btnCopyPasteSharedBackupFolder");
            this.btnCopyPasteSharedBackupFolder.Name = "btnCopyPasteSharedBackupFolder";
            // 
            // btnCopyPasteSharedBackupFolder.RootElement
            // 
            this.btnCopyPasteSharedBackupFolder.RootElement.AccessibleDescription = resources.GetString("btnCopyPasteSharedBackupFolder.RootElement.AccessibleDescription");
            this.btnCopyPasteSharedBackupFolder.RootElement.AccessibleName = resources.GetString("btnCopyPasteSharedBackupFolder.RootElement.AccessibleName");
            this.btnCopyPasteSharedBackupFolder.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCopyPasteSharedBackupFolder.RootElement.Alignment")));
            this.btnCopyPasteSharedBackupFolder.RootElement.AngleTransform = ((float)(resources.GetObject("btnCopyPasteSharedBackupFolder.RootElement.AngleTransform")));
            this.btnCopyPasteSharedBackupFolder.RootElement.FlipText = ((bool)(resources.GetObject("btnCopyPasteSharedBackupFolder.RootElement.FlipText")));
            this.btnCopyPasteSharedBackupFolder.RootElement.KeyTip = resources.GetString("btnCopyPasteSharedBackupFolder.RootElement.KeyTip");
            this.btnCopyPasteSharedBackupFolder.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnCopyPasteSharedBackupFolder.RootElement.Margin")));
            this.btnCopyPasteSharedBackupFolder.RootElement.Text = resources.GetString("btnCopyPasteSharedBackupFolder.RootElement.Text");
            this.btnCopyPasteSharedBackupFolder.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnCopyPasteSharedBackupFolder.RootElement.TextOrientation")));
            this.btnCopyPasteSharedBackupFolder.RootElement.ToolTipText = resources.GetString("btnCopyPasteSharedBackupFolder.RootElement.ToolTipText");
            this.btnCopyPasteSharedBackupFolder.Click += new System.EventHandler(this.btnCopyPasteSharedBackupFolder_Click);
            // 
            // btnCopyPasteBackupFolder
            // 
            resources.ApplyResources(this.btnCopyPasteBackupFolder, "btnCopyPasteBackupFolder");
            this.btnCopyPasteBackupFolder.Name = "btnCopyPasteBackupFolder";
            // 
            // btnCopyPasteBackupFolder.RootElement
            // 
            this.btnCopyPasteBackupFolder.RootElement.AccessibleDescription = resources.GetString("btnCopyPasteBackupFolder.RootElement.AccessibleDescription");
            this.btnCopyPasteBackupFolder.RootElement.AccessibleName = resources.GetString("btnCopyPasteBackupFolder.RootElement.AccessibleName");
            this.btnCopyPasteBackupFolder.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCopyPasteBackupFolder.RootElement.Alignment")));
            this.btnCopyPasteBackupFolder.RootElement.AngleTransform = ((float)(resources.GetObject("btnCopyPasteBackupFolder.RootElement.AngleTransform")));
            this.btnCopyPasteBackupFolder.RootElement.FlipText = ((bool)(resources.GetObject("btnCopyPasteBackupFolder.RootElement.FlipText")));
            this.btnCopyPasteBackupFolder.RootElement.KeyTip = resources.GetString("btnCopyPasteBackupFolder.RootElement.KeyTip");
            this.btnCopyPasteBackupFolder.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnCopyPasteBackupFolder.RootElement.Margin")));
            this.btnCopyPasteBackupFolder.RootElement.Text = resources.GetString("btnCopyPasteBackupFolder.RootElement.Text");
            this.btnCopyPasteBackupFolder.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnCopyPasteBackupFolder.RootElement.TextOrientation")));
            this.btnCopyPasteBackupFolder.RootElement.ToolTipText = resources.GetString("btnCopyPasteBackupFolder.RootElement.ToolTipText");
            this.btnCopyPasteBackupFolder.Click += new System.EventHandler(this.btnCopyPasteBackupFolder_Click);
            // 
            // lblCopyBackupsDeleteBackups
            // 
            resources.ApplyResources(this.lblCopyBackupsDeleteBackups, "lblCopyBackupsDeleteBackups");
            this.lblCopyBackupsDeleteBackups.Name = "lblCopyBackupsDeleteBackups";
            // 
            // lblCopyBackupsDeleteBackups.RootElement
            // 
            this.lblCopyBackupsDeleteBackups.RootElement.AccessibleDescription = resources.GetString("lblCopyBackupsDeleteBackups.RootElement.AccessibleDescription");
            this.lblCopyBackupsDeleteBackups.RootElement.AccessibleName = resources.GetString("lblCopyBackupsDeleteBackups.RootElement.AccessibleName");
            this.lblCopyBackupsDeleteBackups.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCopyBackupsDeleteBackups.RootElement.Alignment")));
            this.lblCopyBackupsDeleteBackups.RootElement.AngleTransform = ((float)(resources.GetObject("lblCopyBackupsDeleteBackups.RootElement.AngleTransform")));
            this.lblCopyBackupsDeleteBackups.RootElement.FlipText = ((bool)(resources.GetObject("lblCopyBackupsDeleteBackups.RootElement.FlipText")));
            this.lblCopyBackupsDeleteBackups.RootElement.KeyTip = resources.GetString("lblCopyBackupsDeleteBackups.RootElement.KeyTip");
            this.lblCopyBackupsDeleteBackups.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblCopyBackupsDeleteBackups.RootElement.Margin")));
            this.lblCopyBackupsDeleteBackups.RootElement.Text = resources.GetString("lblCopyBackupsDeleteBackups.RootElement.Text");
            this.lblCopyBackupsDeleteBackups.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblCopyBackupsDeleteBackups.RootElement.TextOrientation")));
            this.lblCopyBackupsDeleteBackups.RootElement.ToolTipText = resources.GetString("lblCopyBackupsDeleteBackups.RootElement.ToolTipText");
            // 
            // lblCopyBackupsFolder
            // 
            resources.ApplyResources(this.lblCopyBackupsFolder, "lblCopyBackupsFolder");
            this.lblCopyBackupsFolder.Name = "lblCopyBackupsFolder";
            // 
            // lblCopyBackupsFolder.RootElement
            // 
            this.lblCopyBackupsFolder.RootElement.AccessibleDescription = resources.GetString("lblCopyBackupsFolder.RootElement.AccessibleDescription");
            this.lblCopyBackupsFolder.RootElement.AccessibleName = resources.GetString("lblCopyBackupsFolder.RootElement.AccessibleName");
            this.lblCopyBackupsFolder.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCopyBackupsFolder.RootElement.Alignment")));
            this.lblCopyBackupsFolder.RootElement.AngleTransform = ((float)(resources.GetObject("lblCopyBackupsFolder.RootElement.AngleTransform")));
            this.lblCopyBackupsFolder.RootElement.FlipText = ((bool)(resources.GetObject("lblCopyBackupsFolder.RootElement.FlipText")));
            this.lblCopyBackupsFolder.RootElement.KeyTip = resources.GetString("lblCopyBackupsFolder.RootElement.KeyTip");
            this.lblCopyBackupsFolder.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblCopyBackupsFolder.RootElement.Margin")));
            this.lblCopyBackupsFolder.RootElement.Text = resources.GetString("lblCopyBackupsFolder.RootElement.Text");
            this.lblCopyBackupsFolder.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblCopyBackupsFolder.RootElement.TextOrientation")));
            this.lblCopyBackupsFolder.RootElement.ToolTipText = resources.GetString("lblCopyBackupsFolder.RootElement.ToolTipText");
            // 
            // lblCopyBackups
            // 
            resources.ApplyResources(this.lblCopyBackups, "lblCopyBackups");
            this.lblCopyBackups.Name = "lblCopyBackups";
            // 
            // lblCopyBackups.RootElement
            // 
            this.lblCopyBackups.RootElement.AccessibleDescription = resources.GetString("lblCopyBackups.RootElement.AccessibleDescription");
            this.lblCopyBackups.RootElement.AccessibleName = resources.GetString("lblCopyBackups.RootElement.AccessibleName");
            this.lblCopyBackups.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCopyBackups.RootElement.Alignment")));
            this.lblCopyBackups.RootElement.AngleTransform = ((float)(resources.GetObject("lblCopyBackups.RootElement.AngleTransform")));
            this.lblCopyBackups.RootElement.FlipText = ((bool)(resources.GetObject("lblCopyBackups.RootElement.FlipText")));
            this.lblCopyBackups.RootElement.KeyTip = resources.GetString("lblCopyBackups.RootElement.KeyTip");
            this.lblCopyBackups.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblCopyBackups.RootElement.Margin")));
            this.lblCopyBackups.RootElement.Text = resources.GetString("lblCopyBackups.RootElement.Text");
            this.lblCopyBackups.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblCopyBackups.RootElement.TextOrientation")));
            this.lblCopyBackups.RootElement.ToolTipText = resources.GetString("lblCopyBackups.RootElement.ToolTipText");
            // 
            // lblDelOldBackups
            // 
            resources.ApplyResources(this.lblDelOldBackups, "lblDelOldBackups");
            this.lblDelOldBackups.Name = "lblDelOldBackups";
            // 
            // lblDelOldBackups.RootElement
            // 
            this.lblDelOldBackups.RootElement.AccessibleDescription = resources.GetString("lblDelOldBackups.RootElement.AccessibleDescription");
            this.lblDelOldBackups.RootElement.AccessibleName = resources.GetString("lblDelOldBackups.RootElement.AccessibleName");
            this.lblDelOldBackups.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDelOldBackups.RootElement.Alignment")));
            this.lblDelOldBackups.RootElement.AngleTransform = ((float)(resources.GetObject("lblDelOldBackups.RootElement.AngleTransform")));
            this.lblDelOldBackups.RootElement.FlipText = ((bool)(resources.GetObject("lblDelOldBackups.RootElement.FlipText")));
            this.lblDelOldBackups.RootElement.KeyTip = resources.GetString("lblDelOldBackups.RootElement.KeyTip");
            this.lblDelOldBackups.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblDelOldBackups.RootElement.Margin")));
            this.lblDelOldBackups.RootElement.Text = resources.GetString("lblDelOldBackups.RootElement.Text");
            this.lblDelOldBackups.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblDelOldBackups.RootElement.TextOrientation")));
            this.lblDelOldBackups.RootElement.ToolTipText = resources.GetString("lblDelOldBackups.RootElement.ToolTipText");
            // 
            // lblRestorationPlan
            // 
            resources.ApplyResources(this.lblRestorationPlan, "lblRestorationPlan");
            this.lblRestorationPlan.Name = "lblRestorationPlan";
            // 
            // lblRestorationPlan.RootElement
            // 
            this.lblRestorationPlan.RootElement.AccessibleDescription = resources.GetString("lblRestorationPlan.RootElement.AccessibleDescription");
            this.lblRestorationPlan.RootElement.AccessibleName = resources.GetString("lblRestorationPlan.RootElement.AccessibleName");
            this.lblRestorationPlan.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRestorationPlan.RootElement.Alignment")));
            this.lblRestorationPlan.RootElement.AngleTransform = ((float)(resources.GetObject("lblRestorationPlan.RootElement.AngleTransform")));
            this.lblRestorationPlan.RootElement.FlipText = ((bool)(resources.GetObject("lblRestorationPlan.RootElement.FlipText")));
            this.lblRestorationPlan.RootElement.KeyTip = resources.GetString("lblRestorationPlan.RootElement.KeyTip");
            this.lblRestorationPlan.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblRestorationPlan.RootElement.Margin")));
            this.lblRestorationPlan.RootElement.Text = resources.GetString("lblRestorationPlan.RootElement.Text");
            this.lblRestorationPlan.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblRestorationPlan.RootElement.TextOrientation")));
            this.lblRestorationPlan.RootElement.ToolTipText = resources.GetString("lblRestorationPlan.RootElement.ToolTipText");
            // 
            // lblBackupFolder
            // 
            resources.ApplyResources(this.lblBackupFolder, "lblBackupFolder");
            this.lblBackupFolder.Name = "lblBackupFolder";
            // 
            // lblBackupFolder.RootElement
            // 
            this.lblBackupFolder.RootElement.AccessibleDescription = resources.GetString("lblBackupFolder.RootElement.AccessibleDescription");
            this.lblBackupFolder.RootElement.AccessibleName = resources.GetString("lblBackupFolder.RootElement.AccessibleName");
            this.lblBackupFolder.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBackupFolder.RootElement.Alignment")));
            this.lblBackupFolder.RootElement.AngleTransform = ((float)(resources.GetObject("lblBackupFolder.RootElement.AngleTransform")));
            this.lblBackupFolder.RootElement.FlipText = ((bool)(resources.GetObject("lblBackupFolder.RootElement.FlipText")));
            this.lblBackupFolder.RootElement.KeyTip = resources.GetString("lblBackupFolder.RootElement.KeyTip");
            this.lblBackupFolder.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblBackupFolder.RootElement.Margin")));
            this.lblBackupFolder.RootElement.Text = resources.GetString("lblBackupFolder.RootElement.Text");
            this.lblBackupFolder.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblBackupFolder.RootElement.TextOrientation")));
            this.lblBackupFolder.RootElement.ToolTipText = resources.GetString("lblBackupFolder.RootElement.ToolTipText");
            // 
            // lblRecoveryModel
            // 
            resources.ApplyResources(this.lblRecoveryModel, "lblRecoveryModel");
            this.lblRecoveryModel.Name = "lblRecoveryModel";
            // 
            // lblRecoveryModel.RootElement
            // 
            this.lblRecoveryModel.RootElement.AccessibleDescription = resources.GetString("lblRecoveryModel.RootElement.AccessibleDescription");
            this.lblRecoveryModel.RootElement.AccessibleName = resources.GetString("lblRecoveryModel.RootElement.AccessibleName");
            this.lblRecoveryModel.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRecoveryModel.RootElement.Alignment")));
            this.lblRecoveryModel.RootElement.AngleTransform = ((float)(resources.GetObject("lblRecoveryModel.RootElement.AngleTransform")));
            this.lblRecoveryModel.RootElement.FlipText = ((bool)(resources.GetObject("lblRecoveryModel.RootElement.FlipText")));
            this.lblRecoveryModel.RootElement.KeyTip = resources.GetString("lblRecoveryModel.RootElement.KeyTip");
            this.lblRecoveryModel.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblRecoveryModel.RootElement.Margin")));
            this.lblRecoveryModel.RootElement.Text = resources.GetString("lblRecoveryModel.RootElement.Text");
            this.lblRecoveryModel.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblRecoveryModel.RootElement.TextOrientation")));
            this.lblRecoveryModel.RootElement.ToolTipText = resources.GetString("lblRecoveryModel.RootElement.ToolTipText");
            // 
            // radLabel7
            // 
            resources.ApplyResources(this.radLabel7, "radLabel7");
            this.radLabel7.Name = "radLabel7";
            // 
            // radLabel7.RootElement
            // 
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
            // radLabel6
            // 
            resources.ApplyResources(this.radLabel6, "radLabel6");
            this.radLabel6.Name = "radLabel6";
            // 
            // radLabel6.RootElement
            // 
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
            // lblCopyBackupsTitle
            // 
            resources.ApplyResources(this.lblCopyBackupsTitle, "lblCopyBackupsTitle");
            this.lblCopyBackupsTitle.Name = "lblCopyBackupsTitle";
            // 
            // lblCopyBackupsTitle.RootElement
            // 
            this.lblCopyBackupsTitle.RootElement.AccessibleDescription = resources.GetString("lblCopyBackupsTitle.RootElement.AccessibleDescription");
            this.lblCopyBackupsTitle.RootElement.AccessibleName = resources.GetString("lblCopyBackupsTitle.RootElement.AccessibleName");
            this.lblCopyBackupsTitle.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCopyBackupsTitle.RootElement.Alignment")));
            this.lblCopyBackupsTitle.RootElement.AngleTransform = ((float)(resources.GetObject("lblCopyBackupsTitle.RootElement.AngleTransform")));
            this.lblCopyBackupsTitle.RootElement.FlipText = ((bool)(resources.GetObject("lblCopyBackupsTitle.RootElement.FlipText")));
            this.lblCopyBackupsTitle.RootElement.KeyTip = resources.GetString("lblCopyBackupsTitle.RootElement.KeyTip");
            this.lblCopyBackupsTitle.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblCopyBackupsTitle.RootElement.Margin")));
            this.lblCopyBackupsTitle.RootElement.Text = resources.GetString("lblCopyBackupsTitle.RootElement.Text");
            this.lblCopyBackupsTitle.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblCopyBackupsTitle.RootElement.TextOrientation")));
            this.lblCopyBackupsTitle.RootElement.ToolTipText = resources.GetString("lblCopyBackupsTitle.RootElement.ToolTipText");
            // 
            // radLabel4
            // 
            resources.ApplyResources(this.radLabel4, "radLabel4");
            this.radLabel4.Name = "radLabel4";
            // 
            // radLabel4.RootElement
            // 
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
            // radLabel3
            // 
            resources.ApplyResources(this.radLabel3, "radLabel3");
            this.radLabel3.Name = "radLabel3";
            // 
            // radLabel3.RootElement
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
            // radLabel2
            // 
            resources.ApplyResources(this.radLabel2, "radLabel2");
            this.radLabel2.Name = "radLabel2";
            // 
            // radLabel2.RootElement
            // 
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
            // 
            // radLabel1.RootElement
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
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bgPanel);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MaintenancePolicyPropsForm";
            // 
            // MaintenancePolicyPropsForm.RootElement
            // 
            this.RootElement.AccessibleDescription = resources.GetString("MaintenancePolicyPropsForm.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("MaintenancePolicyPropsForm.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("MaintenancePolicyPropsForm.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("MaintenancePolicyPropsForm.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("MaintenancePolicyPropsForm.RootElement.FlipText")));
            this.RootElement.KeyTip = resources.GetString("MaintenancePolicyPropsForm.RootElement.KeyTip");
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("MaintenancePolicyPropsForm.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("MaintenancePolicyPropsForm.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("MaintenancePolicyPropsForm.RootElement.TextOrientation")));
            this.RootElement.ToolTipText = resources.GetString("MaintenancePolicyPropsForm.RootElement.ToolTipText");
            this.ThemeName = "ControlDefault";
            this.Deactivate += new System.EventHandler(this.MaintenancePolicyPropsForm_Deactivate);
            this.Load += new System.EventHandler(this.MaintenancePolicyPropsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bgPanel)).EndInit();
            this.bgPanel.ResumeLayout(false);
            this.bgPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnCopyPasteSharedBackupFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCopyPasteBackupFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCopyBackupsDeleteBackups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCopyBackupsFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCopyBackups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDelOldBackups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRestorationPlan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackupFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRecoveryModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCopyBackupsTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

		#endregion

        private Telerik.WinControls.UI.RadPanel bgPanel;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadLabel lblCopyBackupsFolder;
        private Telerik.WinControls.UI.RadLabel lblCopyBackups;
        private Telerik.WinControls.UI.RadLabel lblDelOldBackups;
        private Telerik.WinControls.UI.RadLabel lblRestorationPlan;
        private Telerik.WinControls.UI.RadLabel lblBackupFolder;
        private Telerik.WinControls.UI.RadLabel lblRecoveryModel;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        private Telerik.WinControls.UI.RadLabel lblCopyBackupsTitle;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadLabel lblCopyBackupsDeleteBackups;
        private Telerik.WinControls.UI.RadButton btnCopyPasteSharedBackupFolder;
        private Telerik.WinControls.UI.RadButton btnCopyPasteBackupFolder;
    }
}

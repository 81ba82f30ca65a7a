namespace ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard.ConnectionForms
{
    partial class SharedFolderConnectionForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SharedFolderConnectionForm));
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.rbCopyToRemoteFolder = new Telerik.WinControls.UI.RadRadioButton();
            this.rbCopyToLocalFolderOnSqlServer = new Telerik.WinControls.UI.RadRadioButton();
            this.tbConnectionName = new Telerik.WinControls.UI.RadTextBox();
            this.lblPath = new Telerik.WinControls.UI.RadLabel();
            this.tbPath = new Telerik.WinControls.UI.RadTextBox();
            this.btnSelectFolder = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.btnTestConnection = new Telerik.WinControls.UI.RadButton();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.tbPassword = new Telerik.WinControls.UI.RadTextBox();
            this.tbUserName = new Telerik.WinControls.UI.RadTextBox();
            this.rbSpecifiedAccount = new Telerik.WinControls.UI.RadRadioButton();
            this.rbWindowsAuth = new Telerik.WinControls.UI.RadRadioButton();
            this.linkHelp = new System.Windows.Forms.LinkLabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.btnApply = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCopyToRemoteFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCopyToLocalFolderOnSqlServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbConnectionName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnTestConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSpecifiedAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbWindowsAuth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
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
            // rbCopyToRemoteFolder
            // 
            resources.ApplyResources(this.rbCopyToRemoteFolder, "rbCopyToRemoteFolder");
            this.rbCopyToRemoteFolder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbCopyToRemoteFolder.Name = "rbCopyToRemoteFolder";
            this.rbCopyToRemoteFolder.RootElement.AccessibleDescription = resources.GetString("rbCopyToRemoteFolder.RootElement.AccessibleDescription");
            this.rbCopyToRemoteFolder.RootElement.AccessibleName = resources.GetString("rbCopyToRemoteFolder.RootElement.AccessibleName");
            this.rbCopyToRemoteFolder.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("rbCopyToRemoteFolder.RootElement.Alignment")));
            this.rbCopyToRemoteFolder.RootElement.AngleTransform = ((float)(resources.GetObject("rbCopyToRemoteFolder.RootElement.AngleTransform")));
            this.rbCopyToRemoteFolder.RootElement.FlipText = ((bool)(resources.GetObject("rbCopyToRemoteFolder.RootElement.FlipText")));
            this.rbCopyToRemoteFolder.RootElement.KeyTip = resources.GetString("rbCopyToRemoteFolder.RootElement.KeyTip");
            this.rbCopyToRemoteFolder.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("rbCopyToRemoteFolder.RootElement.Margin")));
            this.rbCopyToRemoteFolder.RootElement.Text = resources.GetString("rbCopyToRemoteFolder.RootElement.Text");
            this.rbCopyToRemoteFolder.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("rbCopyToRemoteFolder.RootElement.TextOrientation")));
            this.rbCopyToRemoteFolder.RootElement.ToolTipText = resources.GetString("rbCopyToRemoteFolder.RootElement.ToolTipText");
            this.rbCopyToRemoteFolder.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.rbCopyToRemoteFolder.CheckStateChanged += new System.EventHandler(this.rbCopyToRemoteFolder_CheckStateChanged);
            // 
            // rbCopyToLocalFolderOnSqlServer
            // 
            resources.ApplyResources(this.rbCopyToLocalFolderOnSqlServer, "rbCopyToLocalFolderOnSqlServer");
            this.rbCopyToLocalFolderOnSqlServer.Name = "rbCopyToLocalFolderOnSqlServer";
            this.rbCopyToLocalFolderOnSqlServer.RootElement.AccessibleDescription = resources.GetString("rbCopyToLocalFolderOnSqlServer.RootElement.AccessibleDescription");
            this.rbCopyToLocalFolderOnSqlServer.RootElement.AccessibleName = resources.GetString("rbCopyToLocalFolderOnSqlServer.RootElement.AccessibleName");
            this.rbCopyToLocalFolderOnSqlServer.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("rbCopyToLocalFolderOnSqlServer.RootElement.Alignment")));
            this.rbCopyToLocalFolderOnSqlServer.RootElement.AngleTransform = ((float)(resources.GetObject("rbCopyToLocalFolderOnSqlServer.RootElement.AngleTransform")));
            this.rbCopyToLocalFolderOnSqlServer.RootElement.FlipText = ((bool)(resources.GetObject("rbCopyToLocalFolderOnSqlServer.RootElement.FlipText")));
            this.rbCopyToLocalFolderOnSqlServer.RootElement.KeyTip = resources.GetString("rbCopyToLocalFolderOnSqlServer.RootElement.KeyTip");
            this.rbCopyToLocalFolderOnSqlServer.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("rbCopyToLocalFolderOnSqlServer.RootElement.Margin")));
            this.rbCopyToLocalFolderOnSqlServer.RootElement.Text = resources.GetString("rbCopyToLocalFolderOnSqlServer.RootElement.Text");
            this.rbCopyToLocalFolderOnSqlServer.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("rbCopyToLocalFolderOnSqlServer.RootElement.TextOrientation")));
            this.rbCopyToLocalFolderOnSqlServer.RootElement.ToolTipText = resources.GetString("rbCopyToLocalFolderOnSqlServer.RootElement.ToolTipText");
            this.rbCopyToLocalFolderOnSqlServer.TabStop = false;
            this.rbCopyToLocalFolderOnSqlServer.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rbCopyToLocalFolderOnSqlServer_ToggleStateChanged);
            // 
            // tbConnectionName
            // 
            resources.ApplyResources(this.tbConnectionName, "tbConnectionName");
            this.tbConnectionName.Name = "tbConnectionName";
            this.tbConnectionName.RootElement.AccessibleDescription = resources.GetString("tbConnectionName.RootElement.AccessibleDescription");
            this.tbConnectionName.RootElement.AccessibleName = resources.GetString("tbConnectionName.RootElement.AccessibleName");
            this.tbConnectionName.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("tbConnectionName.RootElement.Alignment")));
            this.tbConnectionName.RootElement.AngleTransform = ((float)(resources.GetObject("tbConnectionName.RootElement.AngleTransform")));
            this.tbConnectionName.RootElement.FlipText = ((bool)(resources.GetObject("tbConnectionName.RootElement.FlipText")));
            this.tbConnectionName.RootElement.KeyTip = resources.GetString("tbConnectionName.RootElement.KeyTip");
            this.tbConnectionName.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("tbConnectionName.RootElement.Margin")));
            this.tbConnectionName.RootElement.Text = resources.GetString("tbConnectionName.RootElement.Text");
            this.tbConnectionName.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("tbConnectionName.RootElement.TextOrientation")));
            this.tbConnectionName.RootElement.ToolTipText = resources.GetString("tbConnectionName.RootElement.ToolTipText");
            // 
            // lblPath
            // 
            resources.ApplyResources(this.lblPath, "lblPath");
            this.lblPath.Name = "lblPath";
            this.lblPath.RootElement.AccessibleDescription = resources.GetString("lblPath.RootElement.AccessibleDescription");
            this.lblPath.RootElement.AccessibleName = resources.GetString("lblPath.RootElement.AccessibleName");
            this.lblPath.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPath.RootElement.Alignment")));
            this.lblPath.RootElement.AngleTransform = ((float)(resources.GetObject("lblPath.RootElement.AngleTransform")));
            this.lblPath.RootElement.FlipText = ((bool)(resources.GetObject("lblPath.RootElement.FlipText")));
            this.lblPath.RootElement.KeyTip = resources.GetString("lblPath.RootElement.KeyTip");
            this.lblPath.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblPath.RootElement.Margin")));
            this.lblPath.RootElement.Text = resources.GetString("lblPath.RootElement.Text");
            this.lblPath.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblPath.RootElement.TextOrientation")));
            this.lblPath.RootElement.ToolTipText = resources.GetString("lblPath.RootElement.ToolTipText");
            // 
            // tbPath
            // 
            resources.ApplyResources(this.tbPath, "tbPath");
            this.tbPath.Name = "tbPath";
            this.tbPath.RootElement.AccessibleDescription = resources.GetString("tbPath.RootElement.AccessibleDescription");
            this.tbPath.RootElement.AccessibleName = resources.GetString("tbPath.RootElement.AccessibleName");
            this.tbPath.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("tbPath.RootElement.Alignment")));
            this.tbPath.RootElement.AngleTransform = ((float)(resources.GetObject("tbPath.RootElement.AngleTransform")));
            this.tbPath.RootElement.FlipText = ((bool)(resources.GetObject("tbPath.RootElement.FlipText")));
            this.tbPath.RootElement.KeyTip = resources.GetString("tbPath.RootElement.KeyTip");
            this.tbPath.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("tbPath.RootElement.Margin")));
            this.tbPath.RootElement.Text = resources.GetString("tbPath.RootElement.Text");
            this.tbPath.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("tbPath.RootElement.TextOrientation")));
            this.tbPath.RootElement.ToolTipText = resources.GetString("tbPath.RootElement.ToolTipText");
            // 
            // btnSelectFolder
            // 
            resources.ApplyResources(this.btnSelectFolder, "btnSelectFolder");
            this.btnSelectFolder.Name = "btnSelectFolder";
            this.btnSelectFolder.RootElement.AccessibleDescription = resources.GetString("btnSelectFolder.RootElement.AccessibleDescription");
            this.btnSelectFolder.RootElement.AccessibleName = resources.GetString("btnSelectFolder.RootElement.AccessibleName");
            this.btnSelectFolder.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSelectFolder.RootElement.Alignment")));
            this.btnSelectFolder.RootElement.AngleTransform = ((float)(resources.GetObject("btnSelectFolder.RootElement.AngleTransform")));
            this.btnSelectFolder.RootElement.FlipText = ((bool)(resources.GetObject("btnSelectFolder.RootElement.FlipText")));
            this.btnSelectFolder.RootElement.KeyTip = resources.GetString("btnSelectFolder.RootElement.KeyTip");
            this.btnSelectFolder.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnSelectFolder.RootElement.Margin")));
            this.btnSelectFolder.RootElement.Text = resources.GetString("btnSelectFolder.RootElement.Text");
            this.btnSelectFolder.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnSelectFolder.RootElement.TextOrientation")));
            this.btnSelectFolder.RootElement.ToolTipText = resources.GetString("btnSelectFolder.RootElement.ToolTipText");
            this.btnSelectFolder.Click += new System.EventHandler(this.btnSelectFolder_Click);
            // 
            // radGroupBox1
            // 
            resources.ApplyResources(this.radGroupBox1, "radGroupBox1");
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.btnTestConnection);
            this.radGroupBox1.Controls.Add(this.radLabel4);
            this.radGroupBox1.Controls.Add(this.radLabel3);
            this.radGroupBox1.Controls.Add(this.tbPassword);
            this.radGroupBox1.Controls.Add(this.tbUserName);
            this.radGroupBox1.Controls.Add(this.rbSpecifiedAccount);
            this.radGroupBox1.Controls.Add(this.rbWindowsAuth);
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
            // btnTestConnection
            // 
            resources.ApplyResources(this.btnTestConnection, "btnTestConnection");
            this.btnTestConnection.Name = "btnTestConnection";
            this.btnTestConnection.RootElement.AccessibleDescription = resources.GetString("btnTestConnection.RootElement.AccessibleDescription");
            this.btnTestConnection.RootElement.AccessibleName = resources.GetString("btnTestConnection.RootElement.AccessibleName");
            this.btnTestConnection.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnTestConnection.RootElement.Alignment")));
            this.btnTestConnection.RootElement.AngleTransform = ((float)(resources.GetObject("btnTestConnection.RootElement.AngleTransform")));
            this.btnTestConnection.RootElement.FlipText = ((bool)(resources.GetObject("btnTestConnection.RootElement.FlipText")));
            this.btnTestConnection.RootElement.KeyTip = resources.GetString("btnTestConnection.RootElement.KeyTip");
            this.btnTestConnection.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnTestConnection.RootElement.Margin")));
            this.btnTestConnection.RootElement.Text = resources.GetString("btnTestConnection.RootElement.Text");
            this.btnTestConnection.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnTestConnection.RootElement.TextOrientation")));
            this.btnTestConnection.RootElement.ToolTipText = resources.GetString("btnTestConnection.RootElement.ToolTipText");
            this.btnTestConnection.Click += new System.EventHandler(this.TestConnection_Click);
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
            // tbPassword
            // 
            resources.ApplyResources(this.tbPassword, "tbPassword");
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.RootElement.AccessibleDescription = resources.GetString("tbPassword.RootElement.AccessibleDescription");
            this.tbPassword.RootElement.AccessibleName = resources.GetString("tbPassword.RootElement.AccessibleName");
            this.tbPassword.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("tbPassword.RootElement.Alignment")));
            this.tbPassword.RootElement.AngleTransform = ((float)(resources.GetObject("tbPassword.RootElement.AngleTransform")));
            this.tbPassword.RootElement.FlipText = ((bool)(resources.GetObject("tbPassword.RootElement.FlipText")));
            this.tbPassword.RootElement.KeyTip = resources.GetString("tbPassword.RootElement.KeyTip");
            this.tbPassword.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("tbPassword.RootElement.Margin")));
            this.tbPassword.RootElement.Text = resources.GetString("tbPassword.RootElement.Text");
            this.tbPassword.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("tbPassword.RootElement.TextOrientation")));
            this.tbPassword.RootElement.ToolTipText = resources.GetString("tbPassword.RootElement.ToolTipText");
            // 
            // tbUserName
            // 
            resources.ApplyResources(this.tbUserName, "tbUserName");
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.RootElement.AccessibleDescription = resources.GetString("tbUserName.RootElement.AccessibleDescription");
            this.tbUserName.RootElement.AccessibleName = resources.GetString("tbUserName.RootElement.AccessibleName");
            this.tbUserName.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("tbUserName.RootElement.Alignment")));
            this.tbUserName.RootElement.AngleTransform = ((float)(resources.GetObject("tbUserName.RootElement.AngleTransform")));
            this.tbUserName.RootElement.FlipText = ((bool)(resources.GetObject("tbUserName.RootElement.FlipText")));
            this.tbUserName.RootElement.KeyTip = resources.GetString("tbUserName.RootElement.KeyTip");
            this.tbUserName.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("tbUserName.RootElement.Margin")));
            this.tbUserName.RootElement.Text = resources.GetString("tbUserName.RootElement.Text");
            this.tbUserName.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("tbUserName.RootElement.TextOrientation")));
            this.tbUserName.RootElement.ToolTipText = resources.GetString("tbUserName.RootElement.ToolTipText");
            // 
            // rbSpecifiedAccount
            // 
            resources.ApplyResources(this.rbSpecifiedAccount, "rbSpecifiedAccount");
            this.rbSpecifiedAccount.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbSpecifiedAccount.Name = "rbSpecifiedAccount";
            this.rbSpecifiedAccount.RootElement.AccessibleDescription = resources.GetString("rbSpecifiedAccount.RootElement.AccessibleDescription");
            this.rbSpecifiedAccount.RootElement.AccessibleName = resources.GetString("rbSpecifiedAccount.RootElement.AccessibleName");
            this.rbSpecifiedAccount.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("rbSpecifiedAccount.RootElement.Alignment")));
            this.rbSpecifiedAccount.RootElement.AngleTransform = ((float)(resources.GetObject("rbSpecifiedAccount.RootElement.AngleTransform")));
            this.rbSpecifiedAccount.RootElement.FlipText = ((bool)(resources.GetObject("rbSpecifiedAccount.RootElement.FlipText")));
            this.rbSpecifiedAccount.RootElement.KeyTip = resources.GetString("rbSpecifiedAccount.RootElement.KeyTip");
            this.rbSpecifiedAccount.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("rbSpecifiedAccount.RootElement.Margin")));
            this.rbSpecifiedAccount.RootElement.Text = resources.GetString("rbSpecifiedAccount.RootElement.Text");
            this.rbSpecifiedAccount.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("rbSpecifiedAccount.RootElement.TextOrientation")));
            this.rbSpecifiedAccount.RootElement.ToolTipText = resources.GetString("rbSpecifiedAccount.RootElement.ToolTipText");
            this.rbSpecifiedAccount.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.rbSpecifiedAccount.CheckStateChanged += new System.EventHandler(this.rbSpecifiedAccount_CheckStateChanged);
            // 
            // rbWindowsAuth
            // 
            resources.ApplyResources(this.rbWindowsAuth, "rbWindowsAuth");
            this.rbWindowsAuth.Name = "rbWindowsAuth";
            this.rbWindowsAuth.RootElement.AccessibleDescription = resources.GetString("rbWindowsAuth.RootElement.AccessibleDescription");
            this.rbWindowsAuth.RootElement.AccessibleName = resources.GetString("rbWindowsAuth.RootElement.AccessibleName");
            this.rbWindowsAuth.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("rbWindowsAuth.RootElement.Alignment")));
            this.rbWindowsAuth.RootElement.AngleTransform = ((float)(resources.GetObject("rbWindowsAuth.RootElement.AngleTransform")));
            this.rbWindowsAuth.RootElement.FlipText = ((bool)(resources.GetObject("rbWindowsAuth.RootElement.FlipText")));
            this.rbWindowsAuth.RootElement.KeyTip = resources.GetString("rbWindowsAuth.RootElement.KeyTip");
            this.rbWindowsAuth.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("rbWindowsAuth.RootElement.Margin")));
            this.rbWindowsAuth.RootElement.Text = resources.GetString("rbWindowsAuth.RootElement.Text");
            this.rbWindowsAuth.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("rbWindowsAuth.RootElement.TextOrientation")));
            this.rbWindowsAuth.RootElement.ToolTipText = resources.GetString("rbWindowsAuth.RootElement.ToolTipText");
            this.rbWindowsAuth.TabStop = false;
            this.rbWindowsAuth.CheckStateChanged += new System.EventHandler(this.rbWindowsAuth_CheckStateChanged);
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
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RootElement.AccessibleDescription = resources.GetString("btnCancel.RootElement.AccessibleDescription");
            this.btnCancel.RootElement.AccessibleName = resources.GetString("btnCancel.RootElement.AccessibleName");
            this.btnCancel.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.RootElement.Alignment")));
            this.btnCancel.RootElement.AngleTransform = ((float)(resources.GetObject("btnCancel.RootElement.AngleTransform")));
            this.btnCancel.RootElement.FlipText = ((bool)(resources.GetObject("btnCancel.RootElement.FlipText")));
            this.btnCancel.RootElement.KeyTip = resources.GetString("btnCancel.RootElement.KeyTip");
            this.btnCancel.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnCancel.RootElement.Margin")));
            this.btnCancel.RootElement.Text = resources.GetString("btnCancel.RootElement.Text");
            this.btnCancel.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnCancel.RootElement.TextOrientation")));
            this.btnCancel.RootElement.ToolTipText = resources.GetString("btnCancel.RootElement.ToolTipText");
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.RootElement.AccessibleDescription = resources.GetString("btnApply.RootElement.AccessibleDescription");
            this.btnApply.RootElement.AccessibleName = resources.GetString("btnApply.RootElement.AccessibleName");
            this.btnApply.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnApply.RootElement.Alignment")));
            this.btnApply.RootElement.AngleTransform = ((float)(resources.GetObject("btnApply.RootElement.AngleTransform")));
            this.btnApply.RootElement.FlipText = ((bool)(resources.GetObject("btnApply.RootElement.FlipText")));
            this.btnApply.RootElement.KeyTip = resources.GetString("btnApply.RootElement.KeyTip");
            this.btnApply.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnApply.RootElement.Margin")));
            this.btnApply.RootElement.Text = resources.GetString("btnApply.RootElement.Text");
            this.btnApply.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnApply.RootElement.TextOrientation")));
            this.btnApply.RootElement.ToolTipText = resources.GetString("btnApply.RootElement.ToolTipText");
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // SharedFolderConnectionForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkHelp);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.btnSelectFolder);
            this.Controls.Add(this.tbPath);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.tbConnectionName);
            this.Controls.Add(this.rbCopyToLocalFolderOnSqlServer);
            this.Controls.Add(this.rbCopyToRemoteFolder);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.radLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SharedFolderConnectionForm";
            this.RootElement.AccessibleDescription = resources.GetString("SharedFolderConnectionForm.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("SharedFolderConnectionForm.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("SharedFolderConnectionForm.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("SharedFolderConnectionForm.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("SharedFolderConnectionForm.RootElement.FlipText")));
            this.RootElement.KeyTip = resources.GetString("SharedFolderConnectionForm.RootElement.KeyTip");
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("SharedFolderConnectionForm.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("SharedFolderConnectionForm.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("SharedFolderConnectionForm.RootElement.TextOrientation")));
            this.RootElement.ToolTipText = resources.GetString("SharedFolderConnectionForm.RootElement.ToolTipText");
            this.ShowInTaskbar = false;
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.ShareConnectionForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCopyToRemoteFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbCopyToLocalFolderOnSqlServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbConnectionName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnTestConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSpecifiedAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbWindowsAuth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadRadioButton rbCopyToRemoteFolder;
        private Telerik.WinControls.UI.RadRadioButton rbCopyToLocalFolderOnSqlServer;
        private Telerik.WinControls.UI.RadTextBox tbConnectionName;
        private Telerik.WinControls.UI.RadLabel lblPath;
        private Telerik.WinControls.UI.RadTextBox tbPath;
        private Telerik.WinControls.UI.RadButton btnSelectFolder;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private Telerik.WinControls.UI.RadRadioButton rbWindowsAuth;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadTextBox tbUserName;
        private Telerik.WinControls.UI.RadButton btnTestConnection;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadTextBox tbPassword;
        private Telerik.WinControls.UI.RadRadioButton rbSpecifiedAccount;
        private System.Windows.Forms.LinkLabel linkHelp;
        private System.Windows.Forms.PictureBox pictureBox2;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private Telerik.WinControls.UI.RadButton btnApply;
    }
}

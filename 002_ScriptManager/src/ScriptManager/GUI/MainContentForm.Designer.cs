using System.Drawing;
using ScriptManager.Properties;
using ScriptManager.GUI.Custom;

namespace ScriptManager.GUI
{
    partial class MainContentForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ImageList mainTreeImageList;
        private Telerik.WinControls.UI.RadContextMenu mainContextMenu;
        private Telerik.WinControls.UI.RadMenuItem startWizardMenuItem;
        private Telerik.WinControls.UI.RadMenuItem addServerMenuItem;
        private Telerik.WinControls.UI.RadContextMenuManager radContextMenuManager1;
        private Telerik.WinControls.UI.RadSplitContainer splitContainer;
        private Telerik.WinControls.UI.SplitPanel splitPanel1;
        private Telerik.WinControls.UI.RadTreeView serversTree;
        private Telerik.WinControls.UI.SplitPanel splitPanel2;
        private Telerik.WinControls.UI.RadCommandBar radCommandBar;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
        private Telerik.WinControls.UI.CommandBarButton addServerButton;
        private Telerik.WinControls.UI.CommandBarButton editServerButton;
        private Telerik.WinControls.UI.CommandBarButton deleteServerButton;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripPolicy;
        private Telerik.WinControls.UI.CommandBarButton addMaintenancePolicyButton;
        private Telerik.WinControls.UI.CommandBarButton editMaintenancePolicyButton;
        private Telerik.WinControls.UI.CommandBarButton editDBMaintenancePolicyButton;
        private Telerik.WinControls.UI.CommandBarButton deleteMaintenancePolicyButton;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement2;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator1;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator2;
        private Telerik.WinControls.UI.CommandBarButton commandBarButton1;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator5;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator3;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator4;
        private Telerik.WinControls.UI.RadMenuHeaderItem radMenuServerHeaderItem;
        private Telerik.WinControls.UI.RadMenuItem serverPropertiesMenuItem;
        private Telerik.WinControls.UI.RadMenuItem removeServerMenuItem;
        private Telerik.WinControls.UI.RadMenuHeaderItem radMenuMaintenancePolicyHeaderItem;
        private Telerik.WinControls.UI.RadMenuItem editPolicyPropertiesMenuItem;
        private Telerik.WinControls.UI.RadMenuItem addMaintenancePolicyMenuItem;
        private Telerik.WinControls.UI.RadMenuItem deletePolicyMenuItem;
        private Telerik.WinControls.UI.RadMenuItem chnageDatabasesMenuItem;
        private Telerik.WinControls.Themes.TelerikMetroBlueTheme telerikMetroBlueTheme1;
        private Telerik.WinControls.UI.RadMenuItem checkServerConnectionMenuItem;
        private Telerik.WinControls.UI.RadMenuHeaderItem radMenuWizardHeaderItem;
        private Telerik.WinControls.UI.RadMenuHeaderItem radMenuDatabaseHeaderItem;
        private Telerik.WinControls.UI.RadMenuItem backupDatabaseMenuItem;
        private Telerik.WinControls.UI.RadMenuItem restoreBackupMenuItem;
        private Telerik.WinControls.UI.RadMenuItem executeTaskSubMenu;
        private Telerik.WinControls.UI.RadMenuItem copyPolicyMenuItem;
        private Telerik.WinControls.RootRadElement object_f96b03cb_7664_4dde_93a6_3dc4c15bfd24;
        private Telerik.WinControls.UI.RadMenuItem installOlaSpMenuItem;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement2;
        private Telerik.WinControls.UI.CommandBarButton refreshAllButton;
        private Telerik.WinControls.UI.CommandBarButton showMainMenuButton;

        private Telerik.WinControls.UI.RadContextMenu appContextMenu;
        private Telerik.WinControls.UI.RadMenuItem appMenuItemSettings;
        private Telerik.WinControls.UI.RadMenuItem appMenuItemCheckForUpdate;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem1;
        private Telerik.WinControls.UI.RadMenuItem appMenuItemHelp;
        private Telerik.WinControls.UI.RadMenuItem appMenuItemAbout;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem2;
        private Telerik.WinControls.UI.RadMenuItem appMenuItemExit;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem1;
        private Telerik.WinControls.UI.RadMenuItem excludeDBFromPolicyMenuItem;
        private Telerik.WinControls.UI.RadMenuItem restoreBackupUsingXmlRestPlan;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainContentForm));
            this.mainTreeImageList = new System.Windows.Forms.ImageList(this.components);
            this.mainContextMenu = new Telerik.WinControls.UI.RadContextMenu(this.components);
            this.radMenuServerHeaderItem = new Telerik.WinControls.UI.RadMenuHeaderItem();
            this.addServerMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.serverPropertiesMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.removeServerMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.checkServerConnectionMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.installOlaSpMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.restoreBackupUsingXmlRestPlan = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuMaintenancePolicyHeaderItem = new Telerik.WinControls.UI.RadMenuHeaderItem();
            this.addMaintenancePolicyMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.editPolicyPropertiesMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.copyPolicyMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.chnageDatabasesMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.deletePolicyMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuDatabaseHeaderItem = new Telerik.WinControls.UI.RadMenuHeaderItem();
            this.backupDatabaseMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.restoreBackupMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.executeTaskSubMenu = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem1 = new Telerik.WinControls.UI.RadMenuItem();
            this.excludeDBFromPolicyMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuWizardHeaderItem = new Telerik.WinControls.UI.RadMenuHeaderItem();
            this.startWizardMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.radContextMenuManager1 = new Telerik.WinControls.UI.RadContextMenuManager();
            this.splitContainer = new Telerik.WinControls.UI.RadSplitContainer();
            this.splitPanel1 = new Telerik.WinControls.UI.SplitPanel();
            this.radCommandBar = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.addServerButton = new Telerik.WinControls.UI.CommandBarButton();
            this.commandBarSeparator1 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.editServerButton = new Telerik.WinControls.UI.CommandBarButton();
            this.commandBarSeparator2 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.deleteServerButton = new Telerik.WinControls.UI.CommandBarButton();
            this.commandBarStripPolicy = new Telerik.WinControls.UI.CommandBarStripElement();
            this.addMaintenancePolicyButton = new Telerik.WinControls.UI.CommandBarButton();
            this.commandBarSeparator5 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.editMaintenancePolicyButton = new Telerik.WinControls.UI.CommandBarButton();
            this.commandBarSeparator3 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.editDBMaintenancePolicyButton = new Telerik.WinControls.UI.CommandBarButton();
            this.commandBarSeparator4 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.deleteMaintenancePolicyButton = new Telerik.WinControls.UI.CommandBarButton();
            this.commandBarStripElement2 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.refreshAllButton = new Telerik.WinControls.UI.CommandBarButton();
            this.showMainMenuButton = new Telerik.WinControls.UI.CommandBarButton();
            this.serversTree = new Telerik.WinControls.UI.RadTreeView();
            this.splitPanel2 = new Telerik.WinControls.UI.SplitPanel();
            this.commandBarRowElement2 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarButton1 = new Telerik.WinControls.UI.CommandBarButton();
            this.telerikMetroBlueTheme1 = new Telerik.WinControls.Themes.TelerikMetroBlueTheme();
            this.object_f96b03cb_7664_4dde_93a6_3dc4c15bfd24 = new Telerik.WinControls.RootRadElement();
            this.appContextMenu = new Telerik.WinControls.UI.RadContextMenu(this.components);
            this.appMenuItemSettings = new Telerik.WinControls.UI.RadMenuItem();
            this.appMenuItemCheckForUpdate = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem1 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.appMenuItemHelp = new Telerik.WinControls.UI.RadMenuItem();
            this.appMenuItemAbout = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem2 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.appMenuItemExit = new Telerik.WinControls.UI.RadMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
            this.splitPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.serversTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // mainTreeImageList
            // 
            this.mainTreeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mainTreeImageList.ImageStream")));
            this.mainTreeImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.mainTreeImageList.Images.SetKeyName(0, "MaintenancePolicy16.png");
            this.mainTreeImageList.Images.SetKeyName(1, "server16.png");
            this.mainTreeImageList.Images.SetKeyName(2, "server-query16.png");
            this.mainTreeImageList.Images.SetKeyName(3, "server-ok16.png");
            this.mainTreeImageList.Images.SetKeyName(4, "server-error16.png");
            this.mainTreeImageList.Images.SetKeyName(5, "database16.png");
            this.mainTreeImageList.Images.SetKeyName(6, "database-ok16.png");
            this.mainTreeImageList.Images.SetKeyName(7, "database-error16.png");
            this.mainTreeImageList.Images.SetKeyName(8, "database_offline16.png");
            this.mainTreeImageList.Images.SetKeyName(9, "database_Restoring_16.png");
            this.mainTreeImageList.Images.SetKeyName(10, "database-warn16.png");
            this.mainTreeImageList.Images.SetKeyName(11, "database_emergency16.png");
            this.mainTreeImageList.Images.SetKeyName(12, "standalone_qmbjob.png");
            // 
            // mainContextMenu
            // 
            this.mainContextMenu.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuServerHeaderItem,
            this.addServerMenuItem,
            this.serverPropertiesMenuItem,
            this.removeServerMenuItem,
            this.checkServerConnectionMenuItem,
            this.installOlaSpMenuItem,
            this.restoreBackupUsingXmlRestPlan,
            this.radMenuMaintenancePolicyHeaderItem,
            this.addMaintenancePolicyMenuItem,
            this.editPolicyPropertiesMenuItem,
            this.copyPolicyMenuItem,
            this.chnageDatabasesMenuItem,
            this.deletePolicyMenuItem,
            this.radMenuDatabaseHeaderItem,
            this.backupDatabaseMenuItem,
            this.restoreBackupMenuItem,
            this.executeTaskSubMenu,
            this.excludeDBFromPolicyMenuItem,
            this.radMenuWizardHeaderItem,
            this.startWizardMenuItem});
            // 
            // radMenuServerHeaderItem
            // 
            resources.ApplyResources(this.radMenuServerHeaderItem, "radMenuServerHeaderItem");
            this.radMenuServerHeaderItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.radMenuServerHeaderItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.radMenuServerHeaderItem.Name = "radMenuServerHeaderItem";
            // 
            // addServerMenuItem
            // 
            resources.ApplyResources(this.addServerMenuItem, "addServerMenuItem");
            this.addServerMenuItem.Name = "addServerMenuItem";
            this.addServerMenuItem.Click += new System.EventHandler(this.startWizard_Click);
            // 
            // serverPropertiesMenuItem
            // 
            resources.ApplyResources(this.serverPropertiesMenuItem, "serverPropertiesMenuItem");
            this.serverPropertiesMenuItem.Name = "serverPropertiesMenuItem";
            this.serverPropertiesMenuItem.Click += new System.EventHandler(this.startWizard_Click);
            // 
            // removeServerMenuItem
            // 
            resources.ApplyResources(this.removeServerMenuItem, "removeServerMenuItem");
            this.removeServerMenuItem.Name = "removeServerMenuItem";
            this.removeServerMenuItem.Click += new System.EventHandler(this.removeServer_Click);
            // 
            // checkServerConnectionMenuItem
            // 
            resources.ApplyResources(this.checkServerConnectionMenuItem, "checkServerConnectionMenuItem");
            this.checkServerConnectionMenuItem.Name = "checkServerConnectionMenuItem";
            this.checkServerConnectionMenuItem.Click += new System.EventHandler(this.checkConnection_Click);
            // 
            // installOlaSpMenuItem
            // 
            resources.ApplyResources(this.installOlaSpMenuItem, "installOlaSpMenuItem");
            this.installOlaSpMenuItem.Name = "installOlaSpMenuItem";
            this.installOlaSpMenuItem.Click += new System.EventHandler(this.installOlaSpMenuItem_Click);
            // 
            // restoreBackupUsingXmlRestPlan
            // 
            resources.ApplyResources(this.restoreBackupUsingXmlRestPlan, "restoreBackupUsingXmlRestPlan");
            this.restoreBackupUsingXmlRestPlan.Name = "restoreBackupUsingXmlRestPlan";
            this.restoreBackupUsingXmlRestPlan.Click += new System.EventHandler(this.restoreBackupUsingXmlRestPlan_Click);
            // 
            // radMenuMaintenancePolicyHeaderItem
            // 
            resources.ApplyResources(this.radMenuMaintenancePolicyHeaderItem, "radMenuMaintenancePolicyHeaderItem");
            this.radMenuMaintenancePolicyHeaderItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.radMenuMaintenancePolicyHeaderItem.Name = "radMenuMaintenancePolicyHeaderItem";
            // 
            // addMaintenancePolicyMenuItem
            // 
            resources.ApplyResources(this.addMaintenancePolicyMenuItem, "addMaintenancePolicyMenuItem");
            this.addMaintenancePolicyMenuItem.Name = "addMaintenancePolicyMenuItem";
            this.addMaintenancePolicyMenuItem.Click += new System.EventHandler(this.startWizard_Click);
            // 
            // editPolicyPropertiesMenuItem
            // 
            resources.ApplyResources(this.editPolicyPropertiesMenuItem, "editPolicyPropertiesMenuItem");
            this.editPolicyPropertiesMenuItem.Name = "editPolicyPropertiesMenuItem";
            this.editPolicyPropertiesMenuItem.Click += new System.EventHandler(this.startWizard_Click);
            // 
            // copyPolicyMenuItem
            // 
            resources.ApplyResources(this.copyPolicyMenuItem, "copyPolicyMenuItem");
            this.copyPolicyMenuItem.Name = "copyPolicyMenuItem";
            this.copyPolicyMenuItem.Click += new System.EventHandler(this.copyPolicyMenuItem_Click);
            // 
            // chnageDatabasesMenuItem
            // 
            resources.ApplyResources(this.chnageDatabasesMenuItem, "chnageDatabasesMenuItem");
            this.chnageDatabasesMenuItem.Name = "chnageDatabasesMenuItem";
            this.chnageDatabasesMenuItem.Click += new System.EventHandler(this.ChangeDatabases);
            // 
            // deletePolicyMenuItem
            // 
            resources.ApplyResources(this.deletePolicyMenuItem, "deletePolicyMenuItem");
            this.deletePolicyMenuItem.Name = "deletePolicyMenuItem";
            this.deletePolicyMenuItem.Click += new System.EventHandler(this.removeMaintenancePolicy_Click);
            // 
            // radMenuDatabaseHeaderItem
            // 
            resources.ApplyResources(this.radMenuDatabaseHeaderItem, "radMenuDatabaseHeaderItem");
            this.radMenuDatabaseHeaderItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.radMenuDatabaseHeaderItem.Name = "radMenuDatabaseHeaderItem";
            // 
            // backupDatabaseMenuItem
            // 
            resources.ApplyResources(this.backupDatabaseMenuItem, "backupDatabaseMenuItem");
            this.backupDatabaseMenuItem.Name = "backupDatabaseMenuItem";
            this.backupDatabaseMenuItem.Click += new System.EventHandler(this.backupDatabaseMenuItem_Click);
            // 
            // restoreBackupMenuItem
            // 
            resources.ApplyResources(this.restoreBackupMenuItem, "restoreBackupMenuItem");
            this.restoreBackupMenuItem.Name = "restoreBackupMenuItem";
            this.restoreBackupMenuItem.Click += new System.EventHandler(this.restoreBackupMenuItem_Click);
            // 
            // executeTaskSubMenu
            // 
            resources.ApplyResources(this.executeTaskSubMenu, "executeTaskSubMenu");
            this.executeTaskSubMenu.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItem1});
            this.executeTaskSubMenu.Name = "executeTaskSubMenu";
            // 
            // radMenuItem1
            // 
            resources.ApplyResources(this.radMenuItem1, "radMenuItem1");
            this.radMenuItem1.Name = "radMenuItem1";
            // 
            // excludeDBFromPolicyMenuItem
            // 
            resources.ApplyResources(this.excludeDBFromPolicyMenuItem, "excludeDBFromPolicyMenuItem");
            this.excludeDBFromPolicyMenuItem.Name = "excludeDBFromPolicyMenuItem";
            this.excludeDBFromPolicyMenuItem.Click += new System.EventHandler(this.excludeDBFromPolicyMenuItem_Click);
            // 
            // radMenuWizardHeaderItem
            // 
            resources.ApplyResources(this.radMenuWizardHeaderItem, "radMenuWizardHeaderItem");
            this.radMenuWizardHeaderItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.radMenuWizardHeaderItem.Name = "radMenuWizardHeaderItem";
            // 
            // startWizardMenuItem
            // 
            resources.ApplyResources(this.startWizardMenuItem, "startWizardMenuItem");
            this.startWizardMenuItem.Name = "startWizardMenuItem";
            this.startWizardMenuItem.Click += new System.EventHandler(this.startWizard_Click);
            // 
            // splitContainer
            // 
            this.splitContainer.Controls.Add(this.splitPanel1);
            this.splitContainer.Controls.Add(this.splitPanel2);
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.RootElement
            // 
            this.splitContainer.RootElement.AccessibleDescription = resources.GetString("splitContainer.RootElement.AccessibleDescription");
            this.splitContainer.RootElement.AccessibleName = resources.GetString("splitContainer.RootElement.AccessibleName");
            this.splitContainer.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("splitContainer.RootElement.Alignment")));
            this.splitContainer.RootElement.AngleTransform = ((float)(resources.GetObject("splitContainer.RootElement.AngleTransform")));
            this.splitContainer.RootElement.FlipText = ((bool)(resources.GetObject("splitContainer.RootElement.FlipText")));
            this.splitContainer.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("splitContainer.RootElement.Margin")));
            this.splitContainer.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitContainer.RootElement.Text = resources.GetString("splitContainer.RootElement.Text");
            this.splitContainer.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("splitContainer.RootElement.TextOrientation")));
            this.splitContainer.TabStop = false;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(((Telerik.WinControls.RadControl)(this.splitContainer)).GetChildAt(0).GetChildAt(1))).Width = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(((Telerik.WinControls.RadControl)(this.splitContainer)).GetChildAt(0).GetChildAt(1))).BottomWidth = 0F;
            // 
            // splitPanel1
            // 
            this.splitPanel1.BackColor = System.Drawing.Color.White;
            this.splitPanel1.Controls.Add(this.radCommandBar);
            this.splitPanel1.Controls.Add(this.serversTree);
            resources.ApplyResources(this.splitPanel1, "splitPanel1");
            this.splitPanel1.Name = "splitPanel1";
            // 
            // splitPanel1.RootElement
            // 
            this.splitPanel1.RootElement.AccessibleDescription = resources.GetString("splitPanel1.RootElement.AccessibleDescription");
            this.splitPanel1.RootElement.AccessibleName = resources.GetString("splitPanel1.RootElement.AccessibleName");
            this.splitPanel1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("splitPanel1.RootElement.Alignment")));
            this.splitPanel1.RootElement.AngleTransform = ((float)(resources.GetObject("splitPanel1.RootElement.AngleTransform")));
            this.splitPanel1.RootElement.FlipText = ((bool)(resources.GetObject("splitPanel1.RootElement.FlipText")));
            this.splitPanel1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("splitPanel1.RootElement.Margin")));
            this.splitPanel1.RootElement.MinSize = new System.Drawing.Size(271, 427);
            this.splitPanel1.RootElement.Text = resources.GetString("splitPanel1.RootElement.Text");
            this.splitPanel1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("splitPanel1.RootElement.TextOrientation")));
            this.splitPanel1.SizeInfo.AbsoluteSize = new System.Drawing.Size(271, 200);
            this.splitPanel1.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(-0.1647727F, 0F);
            this.splitPanel1.SizeInfo.MinimumSize = new System.Drawing.Size(271, 427);
            this.splitPanel1.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
            this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(100, 0);
            this.splitPanel1.TabStop = false;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(((Telerik.WinControls.RadControl)(this.splitPanel1)).GetChildAt(0).GetChildAt(1))).Width = 1F;
            // 
            // radCommandBar
            // 
            resources.ApplyResources(this.radCommandBar, "radCommandBar");
            this.radCommandBar.DragSize = new System.Drawing.Size(12, 12);
            this.radCommandBar.Name = "radCommandBar";
            // 
            // radCommandBar.RootElement
            // 
            this.radCommandBar.RootElement.AccessibleDescription = resources.GetString("radCommandBar.RootElement.AccessibleDescription");
            this.radCommandBar.RootElement.AccessibleName = resources.GetString("radCommandBar.RootElement.AccessibleName");
            this.radCommandBar.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radCommandBar.RootElement.Alignment")));
            this.radCommandBar.RootElement.AngleTransform = ((float)(resources.GetObject("radCommandBar.RootElement.AngleTransform")));
            this.radCommandBar.RootElement.FlipText = ((bool)(resources.GetObject("radCommandBar.RootElement.FlipText")));
            this.radCommandBar.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radCommandBar.RootElement.Margin")));
            this.radCommandBar.RootElement.Text = resources.GetString("radCommandBar.RootElement.Text");
            this.radCommandBar.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radCommandBar.RootElement.TextOrientation")));
            this.radCommandBar.Rows.AddRange(new Telerik.WinControls.UI.CommandBarRowElement[] {
            this.commandBarRowElement1});
            ((Telerik.WinControls.UI.UIItemBase)(this.radCommandBar.GetChildAt(0))).DrawBorder = false;
            ((Telerik.WinControls.UI.UIItemBase)(this.radCommandBar.GetChildAt(0))).BorderLeftWidth = 0F;
            ((Telerik.WinControls.UI.UIItemBase)(this.radCommandBar.GetChildAt(0))).BorderTopWidth = 0F;
            ((Telerik.WinControls.UI.UIItemBase)(this.radCommandBar.GetChildAt(0))).BorderRightWidth = 1F;
            ((Telerik.WinControls.UI.UIItemBase)(this.radCommandBar.GetChildAt(0))).BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(217)))), ((int)(((byte)(224)))));
            ((Telerik.WinControls.UI.UIItemBase)(this.radCommandBar.GetChildAt(0))).BorderBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(217)))), ((int)(((byte)(224)))));
            ((Telerik.WinControls.UI.UIItemBase)(this.radCommandBar.GetChildAt(0))).BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            ((Telerik.WinControls.VisualElement)(this.radCommandBar.GetChildAt(0))).BackColor = System.Drawing.Color.White;
            // 
            // commandBarRowElement1
            // 
            this.commandBarRowElement1.MinSize = new System.Drawing.Size(25, 25);
            this.commandBarRowElement1.Strips.AddRange(new Telerik.WinControls.UI.CommandBarStripElement[] {
            this.commandBarStripElement1,
            this.commandBarStripPolicy,
            this.commandBarStripElement2});
            // 
            // commandBarStripElement1
            // 
            resources.ApplyResources(this.commandBarStripElement1, "commandBarStripElement1");
            // 
            // commandBarStripElement1.Grip
            // 
            this.commandBarStripElement1.Grip.AccessibleDescription = resources.GetString("resource.AccessibleDescription");
            this.commandBarStripElement1.Grip.AccessibleName = resources.GetString("resource.AccessibleName");
            this.commandBarStripElement1.Grip.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("resource.Alignment")));
            this.commandBarStripElement1.Grip.AngleTransform = ((float)(resources.GetObject("resource.AngleTransform")));
            this.commandBarStripElement1.Grip.FlipText = ((bool)(resources.GetObject("resource.FlipText")));
            this.commandBarStripElement1.Grip.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Margin")));
            this.commandBarStripElement1.Grip.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Padding")));
            this.commandBarStripElement1.Grip.RightToLeft = ((bool)(resources.GetObject("resource.RightToLeft")));
            this.commandBarStripElement1.Grip.Text = resources.GetString("resource.Text");
            this.commandBarStripElement1.Grip.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("resource.TextOrientation")));
            this.commandBarStripElement1.Grip.TextWrap = ((bool)(resources.GetObject("resource.TextWrap")));
            this.commandBarStripElement1.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
            this.addServerButton,
            this.commandBarSeparator1,
            this.editServerButton,
            this.commandBarSeparator2,
            this.deleteServerButton});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            // 
            // commandBarStripElement1.OverflowButton
            // 
            this.commandBarStripElement1.OverflowButton.AccessibleDescription = resources.GetString("resource.AccessibleDescription1");
            this.commandBarStripElement1.OverflowButton.AccessibleName = resources.GetString("resource.AccessibleName1");
            this.commandBarStripElement1.OverflowButton.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("resource.Alignment1")));
            this.commandBarStripElement1.OverflowButton.AngleTransform = ((float)(resources.GetObject("resource.AngleTransform1")));
            this.commandBarStripElement1.OverflowButton.FlipText = ((bool)(resources.GetObject("resource.FlipText1")));
            this.commandBarStripElement1.OverflowButton.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Margin1")));
            this.commandBarStripElement1.OverflowButton.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Padding1")));
            this.commandBarStripElement1.OverflowButton.RightToLeft = ((bool)(resources.GetObject("resource.RightToLeft1")));
            this.commandBarStripElement1.OverflowButton.Text = resources.GetString("resource.Text1");
            this.commandBarStripElement1.OverflowButton.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("resource.TextOrientation1")));
            this.commandBarStripElement1.OverflowButton.TextWrap = ((bool)(resources.GetObject("resource.TextWrap1")));
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).TextWrap = ((bool)(resources.GetObject("resource.TextWrap")));
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("resource.TextOrientation")));
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).FlipText = ((bool)(resources.GetObject("resource.FlipText")));
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).Text = resources.GetString("resource.Text");
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).Padding = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Padding")));
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Margin")));
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("resource.Alignment")));
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).RightToLeft = ((bool)(resources.GetObject("resource.RightToLeft")));
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement1.GetChildAt(0))).AngleTransform = ((float)(resources.GetObject("resource.AngleTransform")));
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).TextWrap = ((bool)(resources.GetObject("resource.TextWrap1")));
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("resource.TextOrientation1")));
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).FlipText = ((bool)(resources.GetObject("resource.FlipText1")));
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).Text = resources.GetString("resource.Text1");
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).Padding = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Padding1")));
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Margin1")));
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("resource.Alignment1")));
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).RightToLeft = ((bool)(resources.GetObject("resource.RightToLeft1")));
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement1.GetChildAt(2))).AngleTransform = ((float)(resources.GetObject("resource.AngleTransform1")));
            // 
            // addServerButton
            // 
            resources.ApplyResources(this.addServerButton, "addServerButton");
            this.addServerButton.Image = ((System.Drawing.Image)(resources.GetObject("addServerButton.Image")));
            this.addServerButton.Name = "addServerButton";
            this.addServerButton.Click += new System.EventHandler(this.startWizard_Click);
            // 
            // commandBarSeparator1
            // 
            resources.ApplyResources(this.commandBarSeparator1, "commandBarSeparator1");
            this.commandBarSeparator1.Name = "commandBarSeparator1";
            this.commandBarSeparator1.VisibleInOverflowMenu = false;
            // 
            // editServerButton
            // 
            resources.ApplyResources(this.editServerButton, "editServerButton");
            this.editServerButton.Image = ((System.Drawing.Image)(resources.GetObject("editServerButton.Image")));
            this.editServerButton.Name = "editServerButton";
            this.editServerButton.PositionOffset = new System.Drawing.SizeF(0F, 0F);
            this.editServerButton.ShowHorizontalLine = false;
            this.editServerButton.Click += new System.EventHandler(this.startWizard_Click);
            // 
            // commandBarSeparator2
            // 
            resources.ApplyResources(this.commandBarSeparator2, "commandBarSeparator2");
            this.commandBarSeparator2.Name = "commandBarSeparator2";
            this.commandBarSeparator2.VisibleInOverflowMenu = false;
            // 
            // deleteServerButton
            // 
            resources.ApplyResources(this.deleteServerButton, "deleteServerButton");
            this.deleteServerButton.Image = ((System.Drawing.Image)(resources.GetObject("deleteServerButton.Image")));
            this.deleteServerButton.Name = "deleteServerButton";
            this.deleteServerButton.PositionOffset = new System.Drawing.SizeF(0F, 0F);
            this.deleteServerButton.Click += new System.EventHandler(this.removeServer_Click);
            // 
            // commandBarStripPolicy
            // 
            resources.ApplyResources(this.commandBarStripPolicy, "commandBarStripPolicy");
            // 
            // commandBarStripPolicy.Grip
            // 
            this.commandBarStripPolicy.Grip.AccessibleDescription = resources.GetString("resource.AccessibleDescription2");
            this.commandBarStripPolicy.Grip.AccessibleName = resources.GetString("resource.AccessibleName2");
            this.commandBarStripPolicy.Grip.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("resource.Alignment4")));
            this.commandBarStripPolicy.Grip.AngleTransform = ((float)(resources.GetObject("resource.AngleTransform4")));
            this.commandBarStripPolicy.Grip.FlipText = ((bool)(resources.GetObject("resource.FlipText4")));
            this.commandBarStripPolicy.Grip.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Margin4")));
            this.commandBarStripPolicy.Grip.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Padding4")));
            this.commandBarStripPolicy.Grip.RightToLeft = ((bool)(resources.GetObject("resource.RightToLeft4")));
            this.commandBarStripPolicy.Grip.Text = resources.GetString("resource.Text4");
            this.commandBarStripPolicy.Grip.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("resource.TextOrientation4")));
            this.commandBarStripPolicy.Grip.TextWrap = ((bool)(resources.GetObject("resource.TextWrap4")));
            this.commandBarStripPolicy.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
            this.addMaintenancePolicyButton,
            this.commandBarSeparator5,
            this.editMaintenancePolicyButton,
            this.commandBarSeparator3,
            this.editDBMaintenancePolicyButton,
            this.commandBarSeparator4,
            this.deleteMaintenancePolicyButton});
            this.commandBarStripPolicy.Name = "commandBarStripElement2";
            // 
            // commandBarStripPolicy.OverflowButton
            // 
            this.commandBarStripPolicy.OverflowButton.AccessibleDescription = resources.GetString("resource.AccessibleDescription3");
            this.commandBarStripPolicy.OverflowButton.AccessibleName = resources.GetString("resource.AccessibleName3");
            this.commandBarStripPolicy.OverflowButton.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("resource.Alignment5")));
            this.commandBarStripPolicy.OverflowButton.AngleTransform = ((float)(resources.GetObject("resource.AngleTransform5")));
            this.commandBarStripPolicy.OverflowButton.FlipText = ((bool)(resources.GetObject("resource.FlipText5")));
            this.commandBarStripPolicy.OverflowButton.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Margin5")));
            this.commandBarStripPolicy.OverflowButton.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Padding5")));
            this.commandBarStripPolicy.OverflowButton.RightToLeft = ((bool)(resources.GetObject("resource.RightToLeft5")));
            this.commandBarStripPolicy.OverflowButton.Text = resources.GetString("resource.Text5");
            this.commandBarStripPolicy.OverflowButton.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("resource.TextOrientation5")));
            this.commandBarStripPolicy.OverflowButton.TextWrap = ((bool)(resources.GetObject("resource.TextWrap5")));
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripPolicy.GetChildAt(0))).TextWrap = ((bool)(resources.GetObject("resource.TextWrap2")));
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripPolicy.GetChildAt(0))).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("resource.TextOrientation2")));
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripPolicy.GetChildAt(0))).FlipText = ((bool)(resources.GetObject("resource.FlipText2")));
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripPolicy.GetChildAt(0))).Text = resources.GetString("resource.Text2");
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripPolicy.GetChildAt(0))).Padding = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Padding2")));
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripPolicy.GetChildAt(0))).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Margin2")));
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripPolicy.GetChildAt(0))).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("resource.Alignment2")));
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripPolicy.GetChildAt(0))).RightToLeft = ((bool)(resources.GetObject("resource.RightToLeft2")));
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripPolicy.GetChildAt(0))).AngleTransform = ((float)(resources.GetObject("resource.AngleTransform2")));
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripPolicy.GetChildAt(2))).TextWrap = ((bool)(resources.GetObject("resource.TextWrap3")));
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripPolicy.GetChildAt(2))).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("resource.TextOrientation3")));
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripPolicy.GetChildAt(2))).FlipText = ((bool)(resources.GetObject("resource.FlipText3")));
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripPolicy.GetChildAt(2))).Text = resources.GetString("resource.Text3");
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripPolicy.GetChildAt(2))).Padding = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Padding3")));
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripPolicy.GetChildAt(2))).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Margin3")));
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripPolicy.GetChildAt(2))).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("resource.Alignment3")));
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripPolicy.GetChildAt(2))).RightToLeft = ((bool)(resources.GetObject("resource.RightToLeft3")));
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripPolicy.GetChildAt(2))).AngleTransform = ((float)(resources.GetObject("resource.AngleTransform3")));
            // 
            // addMaintenancePolicyButton
            // 
            resources.ApplyResources(this.addMaintenancePolicyButton, "addMaintenancePolicyButton");
            this.addMaintenancePolicyButton.Image = ((System.Drawing.Image)(resources.GetObject("addMaintenancePolicyButton.Image")));
            this.addMaintenancePolicyButton.Name = "addMaintenancePolicyButton";
            this.addMaintenancePolicyButton.Click += new System.EventHandler(this.startWizard_Click);
            // 
            // commandBarSeparator5
            // 
            resources.ApplyResources(this.commandBarSeparator5, "commandBarSeparator5");
            this.commandBarSeparator5.Name = "commandBarSeparator5";
            this.commandBarSeparator5.VisibleInOverflowMenu = false;
            // 
            // editMaintenancePolicyButton
            // 
            resources.ApplyResources(this.editMaintenancePolicyButton, "editMaintenancePolicyButton");
            this.editMaintenancePolicyButton.Image = ((System.Drawing.Image)(resources.GetObject("editMaintenancePolicyButton.Image")));
            this.editMaintenancePolicyButton.Name = "editMaintenancePolicyButton";
            this.editMaintenancePolicyButton.Click += new System.EventHandler(this.startWizard_Click);
            // 
            // commandBarSeparator3
            // 
            resources.ApplyResources(this.commandBarSeparator3, "commandBarSeparator3");
            this.commandBarSeparator3.Name = "commandBarSeparator3";
            this.commandBarSeparator3.VisibleInOverflowMenu = false;
            // 
            // editDBMaintenancePolicyButton
            // 
            resources.ApplyResources(this.editDBMaintenancePolicyButton, "editDBMaintenancePolicyButton");
            this.editDBMaintenancePolicyButton.Image = ((System.Drawing.Image)(resources.GetObject("editDBMaintenancePolicyButton.Image")));
            this.editDBMaintenancePolicyButton.Name = "editDBMaintenancePolicyButton";
            this.editDBMaintenancePolicyButton.Click += new System.EventHandler(this.ChangeDatabases);
            // 
            // commandBarSeparator4
            // 
            resources.ApplyResources(this.commandBarSeparator4, "commandBarSeparator4");
            this.commandBarSeparator4.Name = "commandBarSeparator4";
            this.commandBarSeparator4.VisibleInOverflowMenu = false;
            // 
            // deleteMaintenancePolicyButton
            // 
            resources.ApplyResources(this.deleteMaintenancePolicyButton, "deleteMaintenancePolicyButton");
            this.deleteMaintenancePolicyButton.Image = ((System.Drawing.Image)(resources.GetObject("deleteMaintenancePolicyButton.Image")));
            this.deleteMaintenancePolicyButton.Name = "deleteMaintenancePolicyButton";
            this.deleteMaintenancePolicyButton.Click += new System.EventHandler(this.removeMaintenancePolicy_Click);
            // 
            // commandBarStripElement2
            // 
            resources.ApplyResources(this.commandBarStripElement2, "commandBarStripElement2");
            // 
            // commandBarStripElement2.Grip
            // 
            this.commandBarStripElement2.Grip.AccessibleDescription = resources.GetString("resource.AccessibleDescription4");
            this.commandBarStripElement2.Grip.AccessibleName = resources.GetString("resource.AccessibleName4");
            this.commandBarStripElement2.Grip.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("resource.Alignment8")));
            this.commandBarStripElement2.Grip.AngleTransform = ((float)(resources.GetObject("resource.AngleTransform8")));
            this.commandBarStripElement2.Grip.FlipText = ((bool)(resources.GetObject("resource.FlipText8")));
            this.commandBarStripElement2.Grip.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Margin8")));
            this.commandBarStripElement2.Grip.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Padding8")));
            this.commandBarStripElement2.Grip.RightToLeft = ((bool)(resources.GetObject("resource.RightToLeft8")));
            this.commandBarStripElement2.Grip.Text = resources.GetString("resource.Text8");
            this.commandBarStripElement2.Grip.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("resource.TextOrientation8")));
            this.commandBarStripElement2.Grip.TextWrap = ((bool)(resources.GetObject("resource.TextWrap8")));
            this.commandBarStripElement2.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
            this.refreshAllButton,
            this.showMainMenuButton});
            this.commandBarStripElement2.Name = "commandBarStripElement2";
            // 
            // commandBarStripElement2.OverflowButton
            // 
            this.commandBarStripElement2.OverflowButton.AccessibleDescription = resources.GetString("resource.AccessibleDescription5");
            this.commandBarStripElement2.OverflowButton.AccessibleName = resources.GetString("resource.AccessibleName5");
            this.commandBarStripElement2.OverflowButton.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("resource.Alignment9")));
            this.commandBarStripElement2.OverflowButton.AngleTransform = ((float)(resources.GetObject("resource.AngleTransform9")));
            this.commandBarStripElement2.OverflowButton.FlipText = ((bool)(resources.GetObject("resource.FlipText9")));
            this.commandBarStripElement2.OverflowButton.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Margin9")));
            this.commandBarStripElement2.OverflowButton.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Padding9")));
            this.commandBarStripElement2.OverflowButton.RightToLeft = ((bool)(resources.GetObject("resource.RightToLeft9")));
            this.commandBarStripElement2.OverflowButton.Text = resources.GetString("resource.Text9");
            this.commandBarStripElement2.OverflowButton.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("resource.TextOrientation9")));
            this.commandBarStripElement2.OverflowButton.TextWrap = ((bool)(resources.GetObject("resource.TextWrap9")));
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement2.GetChildAt(0))).TextWrap = ((bool)(resources.GetObject("resource.TextWrap4")));
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement2.GetChildAt(0))).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("resource.TextOrientation4")));
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement2.GetChildAt(0))).FlipText = ((bool)(resources.GetObject("resource.FlipText4")));
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement2.GetChildAt(0))).Text = resources.GetString("resource.Text4");
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement2.GetChildAt(0))).Padding = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Padding4")));
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement2.GetChildAt(0))).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Margin4")));
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement2.GetChildAt(0))).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("resource.Alignment4")));
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement2.GetChildAt(0))).RightToLeft = ((bool)(resources.GetObject("resource.RightToLeft4")));
            ((Telerik.WinControls.UI.RadCommandBarGrip)(this.commandBarStripElement2.GetChildAt(0))).AngleTransform = ((float)(resources.GetObject("resource.AngleTransform4")));
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement2.GetChildAt(2))).TextWrap = ((bool)(resources.GetObject("resource.TextWrap5")));
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement2.GetChildAt(2))).TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("resource.TextOrientation5")));
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement2.GetChildAt(2))).FlipText = ((bool)(resources.GetObject("resource.FlipText5")));
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement2.GetChildAt(2))).Text = resources.GetString("resource.Text5");
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement2.GetChildAt(2))).Padding = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Padding5")));
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement2.GetChildAt(2))).Margin = ((System.Windows.Forms.Padding)(resources.GetObject("resource.Margin5")));
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement2.GetChildAt(2))).Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("resource.Alignment5")));
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement2.GetChildAt(2))).RightToLeft = ((bool)(resources.GetObject("resource.RightToLeft5")));
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement2.GetChildAt(2))).AngleTransform = ((float)(resources.GetObject("resource.AngleTransform5")));
            // 
            // refreshAllButton
            // 
            resources.ApplyResources(this.refreshAllButton, "refreshAllButton");
            this.refreshAllButton.Image = ((System.Drawing.Image)(resources.GetObject("refreshAllButton.Image")));
            this.refreshAllButton.Name = "refreshAllButton";
            this.refreshAllButton.Click += new System.EventHandler(this.refreshAllButton_Click);
            // 
            // showMainMenuButton
            // 
            resources.ApplyResources(this.showMainMenuButton, "showMainMenuButton");
            this.showMainMenuButton.Image = ((System.Drawing.Image)(resources.GetObject("showMainMenuButton.Image")));
            this.showMainMenuButton.Name = "showMainMenuButton";
            this.showMainMenuButton.Click += new System.EventHandler(this.showMainMenuButton_Click);
            // 
            // serversTree
            // 
            resources.ApplyResources(this.serversTree, "serversTree");
            this.serversTree.HotTracking = false;
            this.serversTree.ImageList = this.mainTreeImageList;
            this.serversTree.Name = "serversTree";
            // 
            // serversTree.RootElement
            // 
            this.serversTree.RootElement.AccessibleDescription = resources.GetString("serversTree.RootElement.AccessibleDescription");
            this.serversTree.RootElement.AccessibleName = resources.GetString("serversTree.RootElement.AccessibleName");
            this.serversTree.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("serversTree.RootElement.Alignment")));
            this.serversTree.RootElement.AngleTransform = ((float)(resources.GetObject("serversTree.RootElement.AngleTransform")));
            this.serversTree.RootElement.FlipText = ((bool)(resources.GetObject("serversTree.RootElement.FlipText")));
            this.serversTree.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("serversTree.RootElement.Margin")));
            this.serversTree.RootElement.Text = resources.GetString("serversTree.RootElement.Text");
            this.serversTree.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("serversTree.RootElement.TextOrientation")));
            this.serversTree.ShowLines = true;
            this.serversTree.ShowNodeToolTips = true;
            this.serversTree.SpacingBetweenNodes = -1;
            this.serversTree.TabIndex = 2;
            this.serversTree.SelectedNodeChanging += new Telerik.WinControls.UI.RadTreeView.RadTreeViewCancelEventHandler(this.serversTree_SelectedNodeChanging);
            this.serversTree.SelectedNodeChanged += new Telerik.WinControls.UI.RadTreeView.RadTreeViewEventHandler(this.serversTree_SelectedNodeChanged);
            this.serversTree.ContextMenuOpening += new Telerik.WinControls.UI.TreeViewContextMenuOpeningEventHandler(this.serversTree_ContextMenuOpening);
            ((Telerik.WinControls.UI.RadTreeViewElement)(this.serversTree.GetChildAt(0))).ShowLines = true;
            ((Telerik.WinControls.UI.RadTreeViewElement)(this.serversTree.GetChildAt(0))).NodeSpacing = -1;
            ((Telerik.WinControls.UI.UIItemBase)(((Telerik.WinControls.UI.RadTreeViewElement)(this.serversTree.GetChildAt(0))))).DrawBorder = false;
            ((Telerik.WinControls.UI.UIItemBase)(((Telerik.WinControls.UI.RadTreeViewElement)(this.serversTree.GetChildAt(0))))).BorderWidth = 0F;
            ((Telerik.WinControls.VisualElement)(((Telerik.WinControls.UI.RadTreeViewElement)(this.serversTree.GetChildAt(0))))).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            // 
            // splitPanel2
            // 
            this.splitPanel2.BackColor = System.Drawing.Color.White;
            this.splitPanel2.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.splitPanel2, "splitPanel2");
            this.splitPanel2.Name = "splitPanel2";
            // 
            // splitPanel2.RootElement
            // 
            this.splitPanel2.RootElement.AccessibleDescription = resources.GetString("splitPanel2.RootElement.AccessibleDescription");
            this.splitPanel2.RootElement.AccessibleName = resources.GetString("splitPanel2.RootElement.AccessibleName");
            this.splitPanel2.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("splitPanel2.RootElement.Alignment")));
            this.splitPanel2.RootElement.AngleTransform = ((float)(resources.GetObject("splitPanel2.RootElement.AngleTransform")));
            this.splitPanel2.RootElement.FlipText = ((bool)(resources.GetObject("splitPanel2.RootElement.FlipText")));
            this.splitPanel2.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("splitPanel2.RootElement.Margin")));
            this.splitPanel2.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitPanel2.RootElement.Text = resources.GetString("splitPanel2.RootElement.Text");
            this.splitPanel2.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("splitPanel2.RootElement.TextOrientation")));
            this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0.4233984F, 0F);
            this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(-100, 0);
            this.splitPanel2.TabStop = false;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(((Telerik.WinControls.RadControl)(this.splitPanel2)).GetChildAt(0).GetChildAt(1))).Width = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(((Telerik.WinControls.RadControl)(this.splitPanel2)).GetChildAt(0).GetChildAt(1))).BottomWidth = 0F;
            ((Telerik.WinControls.RadElement)((Telerik.WinControls.Primitives.BorderPrimitive)(((Telerik.WinControls.RadControl)(this.splitPanel2)).GetChildAt(0).GetChildAt(1)))).Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // commandBarRowElement2
            // 
            this.commandBarRowElement2.MinSize = new System.Drawing.Size(25, 25);
            // 
            // commandBarButton1
            // 
            resources.ApplyResources(this.commandBarButton1, "commandBarButton1");
            this.commandBarButton1.Image = ((System.Drawing.Image)(resources.GetObject("commandBarButton1.Image")));
            this.commandBarButton1.Name = "commandBarButton1";
            // 
            // object_f96b03cb_7664_4dde_93a6_3dc4c15bfd24
            // 
            this.object_f96b03cb_7664_4dde_93a6_3dc4c15bfd24.MinSize = new System.Drawing.Size(0, 0);
            this.object_f96b03cb_7664_4dde_93a6_3dc4c15bfd24.Name = "object_f96b03cb_7664_4dde_93a6_3dc4c15bfd24";
            this.object_f96b03cb_7664_4dde_93a6_3dc4c15bfd24.StretchHorizontally = true;
            this.object_f96b03cb_7664_4dde_93a6_3dc4c15bfd24.StretchVertically = true;
            // 
            // appContextMenu
            // 
            this.appContextMenu.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.appMenuItemSettings,
            this.appMenuItemCheckForUpdate,
            this.radMenuSeparatorItem1,
            this.appMenuItemHelp,
            this.appMenuItemAbout,
            this.radMenuSeparatorItem2,
            this.appMenuItemExit});
            // 
            // appMenuItemSettings
            // 
            resources.ApplyResources(this.appMenuItemSettings, "appMenuItemSettings");
            this.appMenuItemSettings.Name = "appMenuItemSettings";
            this.appMenuItemSettings.Click += new System.EventHandler(this.appMenuItemSettings_Click);
            // 
            // appMenuItemCheckForUpdate
            // 
            resources.ApplyResources(this.appMenuItemCheckForUpdate, "appMenuItemCheckForUpdate");
            this.appMenuItemCheckForUpdate.Name = "appMenuItemCheckForUpdate";
            this.appMenuItemCheckForUpdate.Click += new System.EventHandler(this.appMenuItemCheckForUpdate_Click);
            // 
            // radMenuSeparatorItem1
            // 
            resources.ApplyResources(this.radMenuSeparatorItem1, "radMenuSeparatorItem1");
            this.radMenuSeparatorItem1.Name = "radMenuSeparatorItem1";
            // 
            // appMenuItemHelp
            // 
            resources.ApplyResources(this.appMenuItemHelp, "appMenuItemHelp");
            this.appMenuItemHelp.Name = "appMenuItemHelp";
            this.appMenuItemHelp.Click += new System.EventHandler(this.appMenuItemHelp_Click);
            // 
            // appMenuItemAbout
            // 
            resources.ApplyResources(this.appMenuItemAbout, "appMenuItemAbout");
            this.appMenuItemAbout.Name = "appMenuItemAbout";
            this.appMenuItemAbout.Click += new System.EventHandler(this.appMenuItemAbout_Click);
            // 
            // radMenuSeparatorItem2
            // 
            resources.ApplyResources(this.radMenuSeparatorItem2, "radMenuSeparatorItem2");
            this.radMenuSeparatorItem2.Name = "radMenuSeparatorItem2";
            // 
            // appMenuItemExit
            // 
            resources.ApplyResources(this.appMenuItemExit, "appMenuItemExit");
            this.appMenuItemExit.Name = "appMenuItemExit";
            this.appMenuItemExit.Click += new System.EventHandler(this.appMenuItemExit_Click);
            // 
            // MainContentForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MainContentForm";
            // 
            // MainContentForm.RootElement
            // 
            this.RootElement.AccessibleDescription = resources.GetString("MainContentForm.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("MainContentForm.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("MainContentForm.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("MainContentForm.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("MainContentForm.RootElement.FlipText")));
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("MainContentForm.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("MainContentForm.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("MainContentForm.RootElement.TextOrientation")));
            this.Load += new System.EventHandler(this.MainContentForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
            this.splitPanel1.ResumeLayout(false);
            this.splitPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.serversTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

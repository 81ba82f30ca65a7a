namespace ScriptManager.GUI.ContentForms
{
	partial class ServerInfoForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerInfoForm));
			this.radScrollablePanel1 = new Telerik.WinControls.UI.RadScrollablePanel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.linkConnectionSettings = new System.Windows.Forms.LinkLabel();
			this.labelTitle = new Telerik.WinControls.UI.RadLabel();
			this.linkRefresh = new System.Windows.Forms.LinkLabel();
			this.serverImageList = new System.Windows.Forms.ImageList(this.components);
			this.selnorenPanelDisks = new ScriptManager.GUI.Custom.SelnorenPanel();
			this.panelDisksInfo = new Telerik.WinControls.UI.RadPanel();
			this.lblWarningEmailNotificationDisabled = new Telerik.WinControls.UI.RadLabel();
			this.listDisksInfo = new Telerik.WinControls.UI.RadListView();
			this.linkBackupCopyReport = new System.Windows.Forms.LinkLabel();
			this.linkRefreshDisksInfo = new System.Windows.Forms.LinkLabel();
			this.lblPleaseWaitDiskInfo = new Telerik.WinControls.UI.RadLabel();
			this.selnorenPanelScenarios = new ScriptManager.GUI.Custom.SelnorenPanelListView();
			this.selnorenPanelServer = new ScriptManager.GUI.Custom.SelnorenPanelListView();
			this.linkActivateDeactivate = new System.Windows.Forms.LinkLabel();
			this.linkErrorMessages = new System.Windows.Forms.LinkLabel();
			this.selnorenSwitchButton = new ScriptManager.GUI.Custom.SelnorenSwitchButton();
			((System.ComponentModel.ISupportInitialize)(this.radScrollablePanel1)).BeginInit();
			this.radScrollablePanel1.PanelContainer.SuspendLayout();
			this.radScrollablePanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
			this.selnorenPanelDisks.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelDisksInfo)).BeginInit();
			this.panelDisksInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lblWarningEmailNotificationDisabled)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.listDisksInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPleaseWaitDiskInfo)).BeginInit();
			this.selnorenPanelServer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// radScrollablePanel1
			// 
			resources.ApplyResources(this.radScrollablePanel1, "radScrollablePanel1");
			this.radScrollablePanel1.Name = "radScrollablePanel1";
			// 
			// radScrollablePanel1.PanelContainer
			// 
			this.radScrollablePanel1.PanelContainer.Controls.Add(this.selnorenPanelDisks);
			this.radScrollablePanel1.PanelContainer.Controls.Add(this.selnorenPanelScenarios);
			this.radScrollablePanel1.PanelContainer.Controls.Add(this.selnorenPanelServer);
			this.radScrollablePanel1.PanelContainer.Controls.Add(this.pictureBox1);
			this.radScrollablePanel1.PanelContainer.Controls.Add(this.linkConnectionSettings);
			this.radScrollablePanel1.PanelContainer.Controls.Add(this.labelTitle);
			this.radScrollablePanel1.PanelContainer.Controls.Add(this.linkRefresh);
			resources.ApplyResources(this.radScrollablePanel1.PanelContainer, "radScrollablePanel1.PanelContainer");
			// 
			// 
			// 
			this.radScrollablePanel1.RootElement.AccessibleDescription = resources.GetString("radScrollablePanel1.RootElement.AccessibleDescription");
			this.radScrollablePanel1.RootElement.AccessibleName = resources.GetString("radScrollablePanel1.RootElement.AccessibleName");
			this.radScrollablePanel1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radScrollablePanel1.RootElement.Alignment")));
			this.radScrollablePanel1.RootElement.AngleTransform = ((float)(resources.GetObject("radScrollablePanel1.RootElement.AngleTransform")));
			this.radScrollablePanel1.RootElement.FlipText = ((bool)(resources.GetObject("radScrollablePanel1.RootElement.FlipText")));
			this.radScrollablePanel1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radScrollablePanel1.RootElement.Margin")));
			this.radScrollablePanel1.RootElement.Text = resources.GetString("radScrollablePanel1.RootElement.Text");
			this.radScrollablePanel1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radScrollablePanel1.RootElement.TextOrientation")));
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.radScrollablePanel1.GetChildAt(0).GetChildAt(1))).Width = 0F;
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// linkConnectionSettings
			// 
			resources.ApplyResources(this.linkConnectionSettings, "linkConnectionSettings");
			this.linkConnectionSettings.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(113)))), ((int)(((byte)(128)))));
			this.linkConnectionSettings.Name = "linkConnectionSettings";
			this.linkConnectionSettings.TabStop = true;
			this.linkConnectionSettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ConnectionSettings_LinkClicked);
			// 
			// labelTitle
			// 
			resources.ApplyResources(this.labelTitle, "labelTitle");
			this.labelTitle.Name = "labelTitle";
			// 
			// 
			// 
			this.labelTitle.RootElement.AccessibleDescription = resources.GetString("labelTitle.RootElement.AccessibleDescription");
			this.labelTitle.RootElement.AccessibleName = resources.GetString("labelTitle.RootElement.AccessibleName");
			this.labelTitle.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("labelTitle.RootElement.Alignment")));
			this.labelTitle.RootElement.AngleTransform = ((float)(resources.GetObject("labelTitle.RootElement.AngleTransform")));
			this.labelTitle.RootElement.FlipText = ((bool)(resources.GetObject("labelTitle.RootElement.FlipText")));
			this.labelTitle.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("labelTitle.RootElement.Margin")));
			this.labelTitle.RootElement.Text = resources.GetString("labelTitle.RootElement.Text");
			this.labelTitle.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("labelTitle.RootElement.TextOrientation")));
			// 
			// linkRefresh
			// 
			resources.ApplyResources(this.linkRefresh, "linkRefresh");
			this.linkRefresh.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(113)))), ((int)(((byte)(128)))));
			this.linkRefresh.Name = "linkRefresh";
			this.linkRefresh.TabStop = true;
			this.linkRefresh.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkRefresh_LinkClicked);
			// 
			// serverImageList
			// 
			this.serverImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("serverImageList.ImageStream")));
			this.serverImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.serverImageList.Images.SetKeyName(0, "server-ok40.png");
			this.serverImageList.Images.SetKeyName(1, "server40.png");
			this.serverImageList.Images.SetKeyName(2, "server-error40.png");
			// 
			// selnorenPanelDisks
			// 
			this.selnorenPanelDisks.BackColor = System.Drawing.Color.Transparent;
			this.selnorenPanelDisks.ControlBottomBound = true;
			this.selnorenPanelDisks.Controls.Add(this.panelDisksInfo);
			this.selnorenPanelDisks.Controls.Add(this.linkBackupCopyReport);
			this.selnorenPanelDisks.Controls.Add(this.linkRefreshDisksInfo);
			this.selnorenPanelDisks.Controls.Add(this.lblPleaseWaitDiskInfo);
			this.selnorenPanelDisks.DrawBorder = false;
			this.selnorenPanelDisks.HeaderColor = System.Drawing.Color.Coral;
			this.selnorenPanelDisks.HeaderImage = ((System.Drawing.Image)(resources.GetObject("selnorenPanelDisks.HeaderImage")));
			this.selnorenPanelDisks.HeaderTitle = "Информация по дискам (актуально на 07.06.2014 17:50)";
			this.selnorenPanelDisks.InfoTooltipText = null;
			resources.ApplyResources(this.selnorenPanelDisks, "selnorenPanelDisks");
			this.selnorenPanelDisks.Name = "selnorenPanelDisks";
			this.selnorenPanelDisks.ShowExpandButton = false;
			this.selnorenPanelDisks.ShowInfoIcon = false;
			this.selnorenPanelDisks.HeighChanged += new ScriptManager.GUI.Custom.SelnorenPanel.HeighChangedHandler(this.selnorenPanelControl_HeighChanged);
			// 
			// panelDisksInfo
			// 
			resources.ApplyResources(this.panelDisksInfo, "panelDisksInfo");
			this.panelDisksInfo.Controls.Add(this.lblWarningEmailNotificationDisabled);
			this.panelDisksInfo.Controls.Add(this.listDisksInfo);
			this.panelDisksInfo.Name = "panelDisksInfo";
			// 
			// 
			// 
			this.panelDisksInfo.RootElement.AccessibleDescription = resources.GetString("panelDisksInfo.RootElement.AccessibleDescription");
			this.panelDisksInfo.RootElement.AccessibleName = resources.GetString("panelDisksInfo.RootElement.AccessibleName");
			this.panelDisksInfo.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("panelDisksInfo.RootElement.Alignment")));
			this.panelDisksInfo.RootElement.AngleTransform = ((float)(resources.GetObject("panelDisksInfo.RootElement.AngleTransform")));
			this.panelDisksInfo.RootElement.FlipText = ((bool)(resources.GetObject("panelDisksInfo.RootElement.FlipText")));
			this.panelDisksInfo.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("panelDisksInfo.RootElement.Margin")));
			this.panelDisksInfo.RootElement.Text = resources.GetString("panelDisksInfo.RootElement.Text");
			this.panelDisksInfo.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("panelDisksInfo.RootElement.TextOrientation")));
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelDisksInfo.GetChildAt(0).GetChildAt(1))).Width = 0F;
			// 
			// lblWarningEmailNotificationDisabled
			// 
			resources.ApplyResources(this.lblWarningEmailNotificationDisabled, "lblWarningEmailNotificationDisabled");
			this.lblWarningEmailNotificationDisabled.Name = "lblWarningEmailNotificationDisabled";
			// 
			// 
			// 
			this.lblWarningEmailNotificationDisabled.RootElement.AccessibleDescription = resources.GetString("lblWarningEmailNotificationDisabled.RootElement.AccessibleDescription");
			this.lblWarningEmailNotificationDisabled.RootElement.AccessibleName = resources.GetString("lblWarningEmailNotificationDisabled.RootElement.AccessibleName");
			this.lblWarningEmailNotificationDisabled.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblWarningEmailNotificationDisabled.RootElement.Alignment")));
			this.lblWarningEmailNotificationDisabled.RootElement.AngleTransform = ((float)(resources.GetObject("lblWarningEmailNotificationDisabled.RootElement.AngleTransform")));
			this.lblWarningEmailNotificationDisabled.RootElement.FlipText = ((bool)(resources.GetObject("lblWarningEmailNotificationDisabled.RootElement.FlipText")));
			this.lblWarningEmailNotificationDisabled.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblWarningEmailNotificationDisabled.RootElement.Margin")));
			this.lblWarningEmailNotificationDisabled.RootElement.Text = resources.GetString("lblWarningEmailNotificationDisabled.RootElement.Text");
			this.lblWarningEmailNotificationDisabled.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblWarningEmailNotificationDisabled.RootElement.TextOrientation")));
			// 
			// listDisksInfo
			// 
			this.listDisksInfo.AllowColumnReorder = false;
			this.listDisksInfo.AllowColumnResize = false;
			this.listDisksInfo.AllowEdit = false;
			this.listDisksInfo.AllowRemove = false;
			resources.ApplyResources(this.listDisksInfo, "listDisksInfo");
			this.listDisksInfo.FullRowSelect = false;
			this.listDisksInfo.HotTracking = false;
			this.listDisksInfo.ItemSize = new System.Drawing.Size(470, 20);
			this.listDisksInfo.Name = "listDisksInfo";
			// 
			// 
			// 
			this.listDisksInfo.RootElement.AccessibleDescription = resources.GetString("listDisksInfo.RootElement.AccessibleDescription");
			this.listDisksInfo.RootElement.AccessibleName = resources.GetString("listDisksInfo.RootElement.AccessibleName");
			this.listDisksInfo.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("listDisksInfo.RootElement.Alignment")));
			this.listDisksInfo.RootElement.AngleTransform = ((float)(resources.GetObject("listDisksInfo.RootElement.AngleTransform")));
			this.listDisksInfo.RootElement.FlipText = ((bool)(resources.GetObject("listDisksInfo.RootElement.FlipText")));
			this.listDisksInfo.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("listDisksInfo.RootElement.Margin")));
			this.listDisksInfo.RootElement.Text = resources.GetString("listDisksInfo.RootElement.Text");
			this.listDisksInfo.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("listDisksInfo.RootElement.TextOrientation")));
			this.listDisksInfo.SelectedItemChanged += new System.EventHandler(this.listDisksInfo_SelectedItemChanged);
			((Telerik.WinControls.UI.RadListViewElement)(this.listDisksInfo.GetChildAt(0))).BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			// 
			// linkBackupCopyReport
			// 
			resources.ApplyResources(this.linkBackupCopyReport, "linkBackupCopyReport");
			this.linkBackupCopyReport.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(113)))), ((int)(((byte)(128)))));
			this.linkBackupCopyReport.Name = "linkBackupCopyReport";
			this.linkBackupCopyReport.TabStop = true;
			this.linkBackupCopyReport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkBackupCopyReport_LinkClicked);
			// 
			// linkRefreshDisksInfo
			// 
			resources.ApplyResources(this.linkRefreshDisksInfo, "linkRefreshDisksInfo");
			this.linkRefreshDisksInfo.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(113)))), ((int)(((byte)(128)))));
			this.linkRefreshDisksInfo.Name = "linkRefreshDisksInfo";
			this.linkRefreshDisksInfo.TabStop = true;
			this.linkRefreshDisksInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkRefreshDisksInfo_LinkClicked);
			// 
			// lblPleaseWaitDiskInfo
			// 
			resources.ApplyResources(this.lblPleaseWaitDiskInfo, "lblPleaseWaitDiskInfo");
			this.lblPleaseWaitDiskInfo.Name = "lblPleaseWaitDiskInfo";
			// 
			// 
			// 
			this.lblPleaseWaitDiskInfo.RootElement.AccessibleDescription = resources.GetString("lblPleaseWaitDiskInfo.RootElement.AccessibleDescription");
			this.lblPleaseWaitDiskInfo.RootElement.AccessibleName = resources.GetString("lblPleaseWaitDiskInfo.RootElement.AccessibleName");
			this.lblPleaseWaitDiskInfo.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPleaseWaitDiskInfo.RootElement.Alignment")));
			this.lblPleaseWaitDiskInfo.RootElement.AngleTransform = ((float)(resources.GetObject("lblPleaseWaitDiskInfo.RootElement.AngleTransform")));
			this.lblPleaseWaitDiskInfo.RootElement.FlipText = ((bool)(resources.GetObject("lblPleaseWaitDiskInfo.RootElement.FlipText")));
			this.lblPleaseWaitDiskInfo.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblPleaseWaitDiskInfo.RootElement.Margin")));
			this.lblPleaseWaitDiskInfo.RootElement.Text = resources.GetString("lblPleaseWaitDiskInfo.RootElement.Text");
			this.lblPleaseWaitDiskInfo.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblPleaseWaitDiskInfo.RootElement.TextOrientation")));
			// 
			// selnorenPanelScenarios
			// 
			this.selnorenPanelScenarios.AlternateColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(251)))), ((int)(((byte)(255)))));
			this.selnorenPanelScenarios.BackColor = System.Drawing.Color.Transparent;
			this.selnorenPanelScenarios.ControlBottomBound = false;
			this.selnorenPanelScenarios.DecriptionStringsAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.selnorenPanelScenarios.DrawBorder = false;
			this.selnorenPanelScenarios.HeaderColor = System.Drawing.Color.Coral;
			this.selnorenPanelScenarios.HeaderImage = ((System.Drawing.Image)(resources.GetObject("selnorenPanelScenarios.HeaderImage")));
			this.selnorenPanelScenarios.HeaderTitle = "Статистика выполнения сценариев за сегодня";
			this.selnorenPanelScenarios.InfoTooltipText = null;
			resources.ApplyResources(this.selnorenPanelScenarios, "selnorenPanelScenarios");
			this.selnorenPanelScenarios.Name = "selnorenPanelScenarios";
			this.selnorenPanelScenarios.ShowExpandButton = true;
			this.selnorenPanelScenarios.ShowInfoIcon = false;
			this.selnorenPanelScenarios.TitleStringsAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.selnorenPanelScenarios.SelnorenPanelRowClicked += new ScriptManager.GUI.Custom.SelnorenPanelListView.SelnorenPanelRowClickedHandler(this.selnorenPanelScenarios_SelnorenPanelRowClicked);
			this.selnorenPanelScenarios.HeighChanged += new ScriptManager.GUI.Custom.SelnorenPanel.HeighChangedHandler(this.selnorenPanelControl_HeighChanged);
			// 
			// selnorenPanelServer
			// 
			this.selnorenPanelServer.AlternateColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(251)))), ((int)(((byte)(255)))));
			this.selnorenPanelServer.BackColor = System.Drawing.Color.Transparent;
			this.selnorenPanelServer.ControlBottomBound = false;
			this.selnorenPanelServer.Controls.Add(this.linkActivateDeactivate);
			this.selnorenPanelServer.Controls.Add(this.linkErrorMessages);
			this.selnorenPanelServer.Controls.Add(this.selnorenSwitchButton);
			this.selnorenPanelServer.DecriptionStringsAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.selnorenPanelServer.DrawBorder = false;
			this.selnorenPanelServer.HeaderColor = System.Drawing.Color.Coral;
			this.selnorenPanelServer.HeaderImage = ((System.Drawing.Image)(resources.GetObject("selnorenPanelServer.HeaderImage")));
			this.selnorenPanelServer.HeaderTitle = "Информация о сервере";
			this.selnorenPanelServer.InfoTooltipText = null;
			resources.ApplyResources(this.selnorenPanelServer, "selnorenPanelServer");
			this.selnorenPanelServer.Name = "selnorenPanelServer";
			this.selnorenPanelServer.ShowExpandButton = true;
			this.selnorenPanelServer.ShowInfoIcon = false;
			this.selnorenPanelServer.TitleStringsAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.selnorenPanelServer.HeighChanged += new ScriptManager.GUI.Custom.SelnorenPanel.HeighChangedHandler(this.selnorenPanelControl_HeighChanged);
			// 
			// linkActivateDeactivate
			// 
			resources.ApplyResources(this.linkActivateDeactivate, "linkActivateDeactivate");
			this.linkActivateDeactivate.LinkColor = System.Drawing.Color.Red;
			this.linkActivateDeactivate.Name = "linkActivateDeactivate";
			this.linkActivateDeactivate.TabStop = true;
			this.linkActivateDeactivate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkActivateDeactivate_LinkClicked);
			// 
			// linkErrorMessages
			// 
			resources.ApplyResources(this.linkErrorMessages, "linkErrorMessages");
			this.linkErrorMessages.LinkColor = System.Drawing.Color.Red;
			this.linkErrorMessages.Name = "linkErrorMessages";
			this.linkErrorMessages.TabStop = true;
			this.linkErrorMessages.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkExtensionUpdateStatus_LinkClicked);
			// 
			// selnorenSwitchButton
			// 
			this.selnorenSwitchButton.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.selnorenSwitchButton, "selnorenSwitchButton");
			this.selnorenSwitchButton.ButtonState = ScriptManager.GUI.Custom.SelnorenSwitchButton.State.On;
			this.selnorenSwitchButton.Name = "selnorenSwitchButton";
			this.selnorenSwitchButton.StateChanged += new ScriptManager.GUI.Custom.SelnorenSwitchButton.StateChangedHandler(this.selnorenSwitchButton_StateChanged);
			this.selnorenSwitchButton.StateChanging += new ScriptManager.GUI.Custom.SelnorenSwitchButton.StateChangingHandler(this.selnorenSwitchButton_StateChanging);
			// 
			// ServerInfoForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.radScrollablePanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ServerInfoForm";
			// 
			// 
			// 
			this.RootElement.AccessibleDescription = resources.GetString("ServerInfoForm.RootElement.AccessibleDescription");
			this.RootElement.AccessibleName = resources.GetString("ServerInfoForm.RootElement.AccessibleName");
			this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("ServerInfoForm.RootElement.Alignment")));
			this.RootElement.AngleTransform = ((float)(resources.GetObject("ServerInfoForm.RootElement.AngleTransform")));
			this.RootElement.ApplyShapeToControl = true;
			this.RootElement.FlipText = ((bool)(resources.GetObject("ServerInfoForm.RootElement.FlipText")));
			this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("ServerInfoForm.RootElement.Margin")));
			this.RootElement.Text = resources.GetString("ServerInfoForm.RootElement.Text");
			this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("ServerInfoForm.RootElement.TextOrientation")));
			this.Load += new System.EventHandler(this.ServerInfoForm_Load);
			this.VisibleChanged += new System.EventHandler(this.ServerInfoForm_VisibleChanged);
			this.Resize += new System.EventHandler(this.ServerInfoForm_Resize);
			this.radScrollablePanel1.PanelContainer.ResumeLayout(false);
			this.radScrollablePanel1.PanelContainer.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.radScrollablePanel1)).EndInit();
			this.radScrollablePanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
			this.selnorenPanelDisks.ResumeLayout(false);
			this.selnorenPanelDisks.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelDisksInfo)).EndInit();
			this.panelDisksInfo.ResumeLayout(false);
			this.panelDisksInfo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lblWarningEmailNotificationDisabled)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.listDisksInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPleaseWaitDiskInfo)).EndInit();
			this.selnorenPanelServer.ResumeLayout(false);
			this.selnorenPanelServer.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private Telerik.WinControls.UI.RadLabel labelTitle;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.ImageList serverImageList;
		private Telerik.WinControls.UI.RadLabel lblPleaseWaitDiskInfo;
		private Telerik.WinControls.UI.RadListView listDisksInfo;
		private Telerik.WinControls.UI.RadLabel lblWarningEmailNotificationDisabled;
		private System.Windows.Forms.LinkLabel linkRefresh;
		private System.Windows.Forms.LinkLabel linkConnectionSettings;
		private Telerik.WinControls.UI.RadScrollablePanel radScrollablePanel1;
		private ScriptManager.GUI.Custom.SelnorenPanelListView selnorenPanelScenarios;
		private ScriptManager.GUI.Custom.SelnorenPanelListView selnorenPanelServer;
		private ScriptManager.GUI.Custom.SelnorenPanel selnorenPanelDisks;
		private System.Windows.Forms.LinkLabel linkBackupCopyReport;
		private System.Windows.Forms.LinkLabel linkRefreshDisksInfo;
		private Telerik.WinControls.UI.RadPanel panelDisksInfo;
		private ScriptManager.GUI.Custom.SelnorenSwitchButton selnorenSwitchButton;
		private System.Windows.Forms.LinkLabel linkErrorMessages;
		private System.Windows.Forms.LinkLabel linkActivateDeactivate;
	}
}

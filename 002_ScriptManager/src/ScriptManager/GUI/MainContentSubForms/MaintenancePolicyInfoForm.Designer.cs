namespace ScriptManager.GUI.MainContentSubForms
{
    partial class MaintenancePolicyInfoForm
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintenancePolicyInfoForm));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblPolicyName = new Telerik.WinControls.UI.RadLabel();
            this.radSplitContainer = new Telerik.WinControls.UI.RadSplitContainer();
            this.splitPanel1 = new Telerik.WinControls.UI.SplitPanel();
            this.selnorenPanelPolicyInfo = new ScriptManager.GUI.Custom.SelnorenPanelListView();
            this.pictureInfo = new System.Windows.Forms.PictureBox();
            this.pictureAlert = new System.Windows.Forms.PictureBox();
            this.selnorenSwitchEnablePolicy = new ScriptManager.GUI.Custom.SelnorenSwitchButton();
            this.selnorenPanelScenarios = new ScriptManager.GUI.Custom.SelnorenPanel();
            this.panelScenarios = new Telerik.WinControls.UI.RadPanel();
            this.splitPanel2 = new Telerik.WinControls.UI.SplitPanel();
            this.selnorenPanelServiceLog = new ScriptManager.GUI.Custom.SelnorenPanel();
            this.logPanel = new Telerik.WinControls.UI.RadPanel();
            this.linkProps = new System.Windows.Forms.LinkLabel();
            this.linkChangeDatabases = new System.Windows.Forms.LinkLabel();
            this.alertPopup = new Telerik.WinControls.UI.RadDesktopAlert(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPolicyName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer)).BeginInit();
            this.radSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
            this.splitPanel1.SuspendLayout();
            this.selnorenPanelPolicyInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureAlert)).BeginInit();
            this.selnorenPanelScenarios.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelScenarios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
            this.splitPanel2.SuspendLayout();
            this.selnorenPanelServiceLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // lblPolicyName
            // 
            resources.ApplyResources(this.lblPolicyName, "lblPolicyName");
            this.lblPolicyName.Name = "lblPolicyName";
            // 
            // 
            // 
            this.lblPolicyName.RootElement.AccessibleDescription = resources.GetString("lblPolicyName.RootElement.AccessibleDescription");
            this.lblPolicyName.RootElement.AccessibleName = resources.GetString("lblPolicyName.RootElement.AccessibleName");
            this.lblPolicyName.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPolicyName.RootElement.Alignment")));
            this.lblPolicyName.RootElement.AngleTransform = ((float)(resources.GetObject("lblPolicyName.RootElement.AngleTransform")));
            this.lblPolicyName.RootElement.FlipText = ((bool)(resources.GetObject("lblPolicyName.RootElement.FlipText")));
            this.lblPolicyName.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblPolicyName.RootElement.Margin")));
            this.lblPolicyName.RootElement.Text = resources.GetString("lblPolicyName.RootElement.Text");
            this.lblPolicyName.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblPolicyName.RootElement.TextOrientation")));
            // 
            // radSplitContainer
            // 
            resources.ApplyResources(this.radSplitContainer, "radSplitContainer");
            this.radSplitContainer.CausesValidation = false;
            this.radSplitContainer.Controls.Add(this.splitPanel1);
            this.radSplitContainer.Controls.Add(this.splitPanel2);
            this.radSplitContainer.Name = "radSplitContainer";
            // 
            // 
            // 
            this.radSplitContainer.RootElement.AccessibleDescription = resources.GetString("radSplitContainer.RootElement.AccessibleDescription");
            this.radSplitContainer.RootElement.AccessibleName = resources.GetString("radSplitContainer.RootElement.AccessibleName");
            this.radSplitContainer.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radSplitContainer.RootElement.Alignment")));
            this.radSplitContainer.RootElement.AngleTransform = ((float)(resources.GetObject("radSplitContainer.RootElement.AngleTransform")));
            this.radSplitContainer.RootElement.FlipText = ((bool)(resources.GetObject("radSplitContainer.RootElement.FlipText")));
            this.radSplitContainer.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radSplitContainer.RootElement.Margin")));
            this.radSplitContainer.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.radSplitContainer.RootElement.Text = resources.GetString("radSplitContainer.RootElement.Text");
            this.radSplitContainer.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radSplitContainer.RootElement.TextOrientation")));
            this.radSplitContainer.TabStop = false;
            // 
            // splitPanel1
            // 
            this.splitPanel1.CausesValidation = false;
            this.splitPanel1.Controls.Add(this.selnorenPanelPolicyInfo);
            this.splitPanel1.Controls.Add(this.selnorenPanelScenarios);
            resources.ApplyResources(this.splitPanel1, "splitPanel1");
            this.splitPanel1.Name = "splitPanel1";
            // 
            // 
            // 
            this.splitPanel1.RootElement.AccessibleDescription = resources.GetString("splitPanel1.RootElement.AccessibleDescription");
            this.splitPanel1.RootElement.AccessibleName = resources.GetString("splitPanel1.RootElement.AccessibleName");
            this.splitPanel1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("splitPanel1.RootElement.Alignment")));
            this.splitPanel1.RootElement.AngleTransform = ((float)(resources.GetObject("splitPanel1.RootElement.AngleTransform")));
            this.splitPanel1.RootElement.FlipText = ((bool)(resources.GetObject("splitPanel1.RootElement.FlipText")));
            this.splitPanel1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("splitPanel1.RootElement.Margin")));
            this.splitPanel1.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.splitPanel1.RootElement.Text = resources.GetString("splitPanel1.RootElement.Text");
            this.splitPanel1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("splitPanel1.RootElement.TextOrientation")));
            this.splitPanel1.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, 0.1285178F);
            this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 69);
            this.splitPanel1.TabStop = false;
            this.splitPanel1.Resize += new System.EventHandler(this.splitPanel1_Resize);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.splitPanel1.GetChildAt(0).GetChildAt(1))).BoxStyle = Telerik.WinControls.BorderBoxStyle.FourBorders;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.splitPanel1.GetChildAt(0).GetChildAt(1))).Width = ((float)(0f));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.splitPanel1.GetChildAt(0).GetChildAt(1))).LeftWidth = ((float)(0f));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.splitPanel1.GetChildAt(0).GetChildAt(1))).TopWidth = ((float)(0f));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.splitPanel1.GetChildAt(0).GetChildAt(1))).RightWidth = ((float)(0f));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.splitPanel1.GetChildAt(0).GetChildAt(1))).BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.splitPanel1.GetChildAt(0).GetChildAt(1))).SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            // 
            // selnorenPanelPolicyInfo
            // 
            this.selnorenPanelPolicyInfo.AlternateColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(251)))), ((int)(((byte)(255)))));
            resources.ApplyResources(this.selnorenPanelPolicyInfo, "selnorenPanelPolicyInfo");
            this.selnorenPanelPolicyInfo.BackColor = System.Drawing.Color.Transparent;
            this.selnorenPanelPolicyInfo.ControlBottomBound = false;
            this.selnorenPanelPolicyInfo.Controls.Add(this.pictureInfo);
            this.selnorenPanelPolicyInfo.Controls.Add(this.pictureAlert);
            this.selnorenPanelPolicyInfo.Controls.Add(this.selnorenSwitchEnablePolicy);
            this.selnorenPanelPolicyInfo.DecriptionStringsAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.selnorenPanelPolicyInfo.DrawBorder = false;
            this.selnorenPanelPolicyInfo.HeaderColor = System.Drawing.Color.Coral;
            this.selnorenPanelPolicyInfo.HeaderImage = ((System.Drawing.Image)(resources.GetObject("selnorenPanelPolicyInfo.HeaderImage")));
            this.selnorenPanelPolicyInfo.HeaderTitle = "Policy Info";
            this.selnorenPanelPolicyInfo.InfoTooltipText = null;
            this.selnorenPanelPolicyInfo.Name = "selnorenPanelPolicyInfo";
            this.selnorenPanelPolicyInfo.ShowExpandButton = true;
            this.selnorenPanelPolicyInfo.ShowInfoIcon = false;
            this.selnorenPanelPolicyInfo.TitleStringsAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.selnorenPanelPolicyInfo.HeighChanged += new ScriptManager.GUI.Custom.SelnorenPanel.HeighChangedHandler(this.selnorenPanelPolicyInfo_HeighChanged);
            // 
            // pictureInfo
            // 
            this.pictureInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(235)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.pictureInfo, "pictureInfo");
            this.pictureInfo.Name = "pictureInfo";
            this.pictureInfo.TabStop = false;
            this.pictureInfo.Click += new System.EventHandler(this.pictureInfo_Click);
            this.pictureInfo.MouseEnter += new System.EventHandler(this.pictureInfo_MouseEnter);
            this.pictureInfo.MouseLeave += new System.EventHandler(this.pictureInfo_MouseLeave);
            // 
            // pictureAlert
            // 
            this.pictureAlert.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(235)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.pictureAlert, "pictureAlert");
            this.pictureAlert.Name = "pictureAlert";
            this.pictureAlert.TabStop = false;
            this.pictureAlert.Click += new System.EventHandler(this.pictureAlert_Click);
            this.pictureAlert.MouseEnter += new System.EventHandler(this.pictureAlert_MouseEnter);
            this.pictureAlert.MouseLeave += new System.EventHandler(this.pictureAlert_MouseLeave);
            // 
            // selnorenSwitchEnablePolicy
            // 
            this.selnorenSwitchEnablePolicy.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.selnorenSwitchEnablePolicy, "selnorenSwitchEnablePolicy");
            this.selnorenSwitchEnablePolicy.ButtonState = ScriptManager.GUI.Custom.SelnorenSwitchButton.State.On;
            this.selnorenSwitchEnablePolicy.Name = "selnorenSwitchEnablePolicy";
            this.selnorenSwitchEnablePolicy.StateChanged += new ScriptManager.GUI.Custom.SelnorenSwitchButton.StateChangedHandler(this.selnorenSwitchEnablePolicy_StateChanged);
            // 
            // selnorenPanelScenarios
            // 
            resources.ApplyResources(this.selnorenPanelScenarios, "selnorenPanelScenarios");
            this.selnorenPanelScenarios.BackColor = System.Drawing.Color.Transparent;
            this.selnorenPanelScenarios.ControlBottomBound = true;
            this.selnorenPanelScenarios.Controls.Add(this.panelScenarios);
            this.selnorenPanelScenarios.DrawBorder = false;
            this.selnorenPanelScenarios.HeaderColor = System.Drawing.Color.Coral;
            this.selnorenPanelScenarios.HeaderImage = ((System.Drawing.Image)(resources.GetObject("selnorenPanelScenarios.HeaderImage")));
            this.selnorenPanelScenarios.HeaderTitle = "Scenarios";
            this.selnorenPanelScenarios.InfoTooltipText = null;
            this.selnorenPanelScenarios.Name = "selnorenPanelScenarios";
            this.selnorenPanelScenarios.ShowExpandButton = false;
            this.selnorenPanelScenarios.ShowInfoIcon = false;
            // 
            // panelScenarios
            // 
            resources.ApplyResources(this.panelScenarios, "panelScenarios");
            this.panelScenarios.Name = "panelScenarios";
            // 
            // 
            // 
            this.panelScenarios.RootElement.AccessibleDescription = resources.GetString("panelScenarios.RootElement.AccessibleDescription");
            this.panelScenarios.RootElement.AccessibleName = resources.GetString("panelScenarios.RootElement.AccessibleName");
            this.panelScenarios.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("panelScenarios.RootElement.Alignment")));
            this.panelScenarios.RootElement.AngleTransform = ((float)(resources.GetObject("panelScenarios.RootElement.AngleTransform")));
            this.panelScenarios.RootElement.FlipText = ((bool)(resources.GetObject("panelScenarios.RootElement.FlipText")));
            this.panelScenarios.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("panelScenarios.RootElement.Margin")));
            this.panelScenarios.RootElement.Text = resources.GetString("panelScenarios.RootElement.Text");
            this.panelScenarios.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("panelScenarios.RootElement.TextOrientation")));
            this.panelScenarios.Resize += new System.EventHandler(this.panelScenarios_Resize);
            // 
            // splitPanel2
            // 
            this.splitPanel2.Controls.Add(this.selnorenPanelServiceLog);
            resources.ApplyResources(this.splitPanel2, "splitPanel2");
            this.splitPanel2.Name = "splitPanel2";
            // 
            // 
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
            this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.1285178F);
            this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -69);
            this.splitPanel2.TabStop = false;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.splitPanel2.GetChildAt(0).GetChildAt(1))).BoxStyle = Telerik.WinControls.BorderBoxStyle.FourBorders;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.splitPanel2.GetChildAt(0).GetChildAt(1))).Width = ((float)(0f));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.splitPanel2.GetChildAt(0).GetChildAt(1))).LeftWidth = ((float)(0f));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.splitPanel2.GetChildAt(0).GetChildAt(1))).RightWidth = ((float)(0f));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.splitPanel2.GetChildAt(0).GetChildAt(1))).BottomWidth = ((float)(0f));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.splitPanel2.GetChildAt(0).GetChildAt(1))).SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            // 
            // selnorenPanelServiceLog
            // 
            resources.ApplyResources(this.selnorenPanelServiceLog, "selnorenPanelServiceLog");
            this.selnorenPanelServiceLog.BackColor = System.Drawing.Color.Transparent;
            this.selnorenPanelServiceLog.ControlBottomBound = false;
            this.selnorenPanelServiceLog.Controls.Add(this.logPanel);
            this.selnorenPanelServiceLog.DrawBorder = false;
            this.selnorenPanelServiceLog.HeaderColor = System.Drawing.Color.Coral;
            this.selnorenPanelServiceLog.HeaderImage = ((System.Drawing.Image)(resources.GetObject("selnorenPanelServiceLog.HeaderImage")));
            this.selnorenPanelServiceLog.HeaderTitle = "Service Log for \"My scenario name\"";
            this.selnorenPanelServiceLog.InfoTooltipText = null;
            this.selnorenPanelServiceLog.Name = "selnorenPanelServiceLog";
            this.selnorenPanelServiceLog.ShowExpandButton = false;
            this.selnorenPanelServiceLog.ShowInfoIcon = false;
            // 
            // logPanel
            // 
            resources.ApplyResources(this.logPanel, "logPanel");
            this.logPanel.Name = "logPanel";
            // 
            // 
            // 
            this.logPanel.RootElement.AccessibleDescription = resources.GetString("logPanel.RootElement.AccessibleDescription");
            this.logPanel.RootElement.AccessibleName = resources.GetString("logPanel.RootElement.AccessibleName");
            this.logPanel.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("logPanel.RootElement.Alignment")));
            this.logPanel.RootElement.AngleTransform = ((float)(resources.GetObject("logPanel.RootElement.AngleTransform")));
            this.logPanel.RootElement.FlipText = ((bool)(resources.GetObject("logPanel.RootElement.FlipText")));
            this.logPanel.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("logPanel.RootElement.Margin")));
            this.logPanel.RootElement.Text = resources.GetString("logPanel.RootElement.Text");
            this.logPanel.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("logPanel.RootElement.TextOrientation")));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.logPanel.GetChildAt(0).GetChildAt(1))).Width = ((float)(0f));
            // 
            // linkProps
            // 
            resources.ApplyResources(this.linkProps, "linkProps");
            this.linkProps.LinkColor = System.Drawing.Color.RoyalBlue;
            this.linkProps.Name = "linkProps";
            this.linkProps.TabStop = true;
            this.linkProps.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkProps_LinkClicked);
            // 
            // linkChangeDatabases
            // 
            resources.ApplyResources(this.linkChangeDatabases, "linkChangeDatabases");
            this.linkChangeDatabases.LinkColor = System.Drawing.Color.RoyalBlue;
            this.linkChangeDatabases.Name = "linkChangeDatabases";
            this.linkChangeDatabases.TabStop = true;
            this.linkChangeDatabases.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkChangeDatabases_LinkClicked);
            // 
            // alertPopup
            // 
            this.alertPopup.AutoCloseDelay = 5;
            this.alertPopup.FadeAnimationFrames = 10;
            this.alertPopup.PopupAnimationFrames = 10;
            this.alertPopup.ScreenPosition = Telerik.WinControls.UI.AlertScreenPosition.Manual;
            this.alertPopup.ShowOptionsButton = false;
            this.alertPopup.ShowPinButton = false;
            // 
            // MaintenancePolicyInfoForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkChangeDatabases);
            this.Controls.Add(this.linkProps);
            this.Controls.Add(this.radSplitContainer);
            this.Controls.Add(this.lblPolicyName);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MaintenancePolicyInfoForm";
            // 
            // 
            // 
            this.RootElement.AccessibleDescription = resources.GetString("MaintenancePolicyInfoForm.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("MaintenancePolicyInfoForm.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("MaintenancePolicyInfoForm.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("MaintenancePolicyInfoForm.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("MaintenancePolicyInfoForm.RootElement.FlipText")));
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("MaintenancePolicyInfoForm.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("MaintenancePolicyInfoForm.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("MaintenancePolicyInfoForm.RootElement.TextOrientation")));
            this.Load += new System.EventHandler(this.MaintenancePolicyInfoForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPolicyName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer)).EndInit();
            this.radSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
            this.splitPanel1.ResumeLayout(false);
            this.selnorenPanelPolicyInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureAlert)).EndInit();
            this.selnorenPanelScenarios.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelScenarios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
            this.splitPanel2.ResumeLayout(false);
            this.selnorenPanelServiceLog.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Telerik.WinControls.UI.RadPanel logPanel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Telerik.WinControls.UI.RadLabel lblPolicyName;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainer;
        private Telerik.WinControls.UI.SplitPanel splitPanel1;
        private ScriptManager.GUI.Custom.SelnorenPanel selnorenPanelScenarios;
        private Telerik.WinControls.UI.SplitPanel splitPanel2;
        private ScriptManager.GUI.Custom.SelnorenPanel selnorenPanelServiceLog;
        private System.Windows.Forms.LinkLabel linkProps;
        private System.Windows.Forms.LinkLabel linkChangeDatabases;
        private ScriptManager.GUI.Custom.SelnorenPanelListView selnorenPanelPolicyInfo;
        private ScriptManager.GUI.Custom.SelnorenSwitchButton selnorenSwitchEnablePolicy;
        private Telerik.WinControls.UI.RadPanel panelScenarios;
        private System.Windows.Forms.PictureBox pictureAlert;
        private Telerik.WinControls.UI.RadDesktopAlert alertPopup;
        private System.Windows.Forms.PictureBox pictureInfo;
    }
}

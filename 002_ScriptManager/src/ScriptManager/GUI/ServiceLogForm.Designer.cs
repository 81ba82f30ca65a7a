namespace ScriptManager.GUI
{
    using ScriptManager.GUI.Custom;

    partial class ServiceLogForm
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

        private Telerik.WinControls.UI.RadGridView gridView;
        private Telerik.WinControls.UI.RadPanel radFiletrPanel;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServiceLogForm));
            ScriptManager.GUI.Custom.CustomGridViewTextBoxColumn gridServerItem = new ScriptManager.GUI.Custom.CustomGridViewTextBoxColumn();
            ScriptManager.GUI.Custom.CustomGridViewTextBoxColumn gridPolicyItem = new ScriptManager.GUI.Custom.CustomGridViewTextBoxColumn();
            ScriptManager.GUI.Custom.CustomGridViewTextBoxColumn gridScenarioItem = new ScriptManager.GUI.Custom.CustomGridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridBeginItem = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridEndItem = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridDurationItem = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            ScriptManager.GUI.Custom.CustomGridViewTextBoxColumn gridStatusItem = new ScriptManager.GUI.Custom.CustomGridViewTextBoxColumn();
            Telerik.WinControls.Data.FilterDescriptor filterDescriptor1 = new Telerik.WinControls.Data.FilterDescriptor();
            this.gridView = new Telerik.WinControls.UI.RadGridView();
            this.radFiletrPanel = new Telerik.WinControls.UI.RadPanel();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radFiletrPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // gridView
            // 
            resources.ApplyResources(this.gridView, "gridView");
            this.gridView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.gridView.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridView.EnableHotTracking = false;
            this.gridView.ForeColor = System.Drawing.Color.Black;
            // 
            // gridView.MasterTemplate
            // 
            this.gridView.MasterTemplate.AllowAddNewRow = false;
            this.gridView.MasterTemplate.AllowCellContextMenu = false;
            this.gridView.MasterTemplate.AllowColumnChooser = false;
            this.gridView.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gridView.MasterTemplate.AllowRowResize = false;
            this.gridView.MasterTemplate.AutoGenerateColumns = false;
            this.gridView.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridServerItem.EnableExpressionEditor = false;
            gridServerItem.Name = "Server";
            gridServerItem.Width = 69;
            gridPolicyItem.EnableExpressionEditor = false;
            gridPolicyItem.Name = "Policy";
            gridPolicyItem.Width = 193;
            gridScenarioItem.EnableExpressionEditor = false;
            gridScenarioItem.Name = "Scenario";
            gridScenarioItem.Width = 181;
            gridBeginItem.AllowFiltering = false;
            gridBeginItem.AllowGroup = false;
            gridBeginItem.EnableExpressionEditor = false;
            gridBeginItem.Format = System.Windows.Forms.DateTimePickerFormat.Long;
            gridBeginItem.Name = "Begin";
            gridBeginItem.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridBeginItem.Width = 140;
            gridEndItem.AllowFiltering = false;
            gridEndItem.EnableExpressionEditor = false;
            gridEndItem.Format = System.Windows.Forms.DateTimePickerFormat.Long;
            gridEndItem.Name = "End";
            gridEndItem.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridEndItem.Width = 140;
            gridDurationItem.AllowFiltering = false;
            gridDurationItem.EnableExpressionEditor = false;
            gridDurationItem.Name = "Duration";
            gridDurationItem.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridDurationItem.Width = 72;
            gridStatusItem.EnableExpressionEditor = false;
            gridStatusItem.Name = "Status";
            gridStatusItem.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridStatusItem.Width = 66;
            this.gridView.MasterTemplate.Columns.Add(gridServerItem);
            this.gridView.MasterTemplate.Columns.Add(gridPolicyItem);
            this.gridView.MasterTemplate.Columns.Add(gridScenarioItem);
            this.gridView.MasterTemplate.Columns.Add(gridBeginItem);
            this.gridView.MasterTemplate.Columns.Add(gridEndItem);
            this.gridView.MasterTemplate.Columns.Add(gridDurationItem);
            this.gridView.MasterTemplate.Columns.Add(gridStatusItem);
            this.gridView.MasterTemplate.EnableAlternatingRowColor = true;
            this.gridView.MasterTemplate.EnableGrouping = false;
            filterDescriptor1.Operator = Telerik.WinControls.Data.FilterOperator.IsEqualTo;
            this.gridView.MasterTemplate.FilterDescriptors.AddRange(new Telerik.WinControls.Data.FilterDescriptor[] {
            filterDescriptor1});
            this.gridView.MasterTemplate.ShowHeaderCellButtons = true;
            this.gridView.Name = "gridView";
            this.gridView.ReadOnly = true;
            // 
            // 
            // 
            this.gridView.RootElement.AccessibleDescription = resources.GetString("gridView.RootElement.AccessibleDescription");
            this.gridView.RootElement.AccessibleName = resources.GetString("gridView.RootElement.AccessibleName");
            this.gridView.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("gridView.RootElement.Alignment")));
            this.gridView.RootElement.AngleTransform = ((float)(resources.GetObject("gridView.RootElement.AngleTransform")));
            this.gridView.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.gridView.RootElement.AutoToolTip = true;
            this.gridView.RootElement.FlipText = ((bool)(resources.GetObject("gridView.RootElement.FlipText")));
            this.gridView.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("gridView.RootElement.Margin")));
            this.gridView.RootElement.Text = resources.GetString("gridView.RootElement.Text");
            this.gridView.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("gridView.RootElement.TextOrientation")));
            this.gridView.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.gridView_CellFormatting);
            this.gridView.SelectionChanged += new System.EventHandler(this.gridView_SelectionChanged);
            this.gridView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseDoubleClick);
            // 
            // radFiletrPanel
            // 
            resources.ApplyResources(this.radFiletrPanel, "radFiletrPanel");
            this.radFiletrPanel.Name = "radFiletrPanel";
            // 
            // 
            // 
            this.radFiletrPanel.RootElement.AccessibleDescription = resources.GetString("radFiletrPanel.RootElement.AccessibleDescription");
            this.radFiletrPanel.RootElement.AccessibleName = resources.GetString("radFiletrPanel.RootElement.AccessibleName");
            this.radFiletrPanel.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radFiletrPanel.RootElement.Alignment")));
            this.radFiletrPanel.RootElement.AngleTransform = ((float)(resources.GetObject("radFiletrPanel.RootElement.AngleTransform")));
            this.radFiletrPanel.RootElement.FlipText = ((bool)(resources.GetObject("radFiletrPanel.RootElement.FlipText")));
            this.radFiletrPanel.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radFiletrPanel.RootElement.Margin")));
            this.radFiletrPanel.RootElement.Text = resources.GetString("radFiletrPanel.RootElement.Text");
            this.radFiletrPanel.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radFiletrPanel.RootElement.TextOrientation")));
            // 
            // ServiceLogForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radFiletrPanel);
            this.Controls.Add(this.gridView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ServiceLogForm";
            // 
            // 
            // 
            this.RootElement.AccessibleDescription = resources.GetString("ServiceLogForm.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("ServiceLogForm.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("ServiceLogForm.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("ServiceLogForm.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("ServiceLogForm.RootElement.FlipText")));
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("ServiceLogForm.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("ServiceLogForm.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("ServiceLogForm.RootElement.TextOrientation")));
            this.Load += new System.EventHandler(this.ServiceLogForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridView.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radFiletrPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

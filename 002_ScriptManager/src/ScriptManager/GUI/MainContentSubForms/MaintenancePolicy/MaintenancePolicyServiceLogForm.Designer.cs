namespace ScriptManager.GUI.MainContentSubForms.MaintenancePolicy
{
    partial class MaintenancePolicyServiceLogForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintenancePolicyServiceLogForm));
            Telerik.WinControls.Data.FilterDescriptor filterDescriptor1 = new Telerik.WinControls.Data.FilterDescriptor();
            this.gridView = new Telerik.WinControls.UI.RadGridView();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn1 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn2 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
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
            this.gridView.MasterTemplate.AllowAddNewRow = false;
            this.gridView.MasterTemplate.AllowCellContextMenu = false;
            this.gridView.MasterTemplate.AllowColumnChooser = false;
            this.gridView.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gridView.MasterTemplate.AllowRowResize = false;
            this.gridView.MasterTemplate.AutoGenerateColumns = false;
            this.gridView.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewDateTimeColumn1.AllowFiltering = false;
            gridViewDateTimeColumn1.EnableExpressionEditor = false;
            gridViewDateTimeColumn1.Format = System.Windows.Forms.DateTimePickerFormat.Long;
            resources.ApplyResources(gridViewDateTimeColumn1, "gridViewDateTimeColumn1");
            gridViewDateTimeColumn1.Name = "Begin";
            gridViewDateTimeColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewDateTimeColumn1.Width = 191;
            gridViewDateTimeColumn2.AllowFiltering = false;
            gridViewDateTimeColumn2.EnableExpressionEditor = false;
            gridViewDateTimeColumn2.Format = System.Windows.Forms.DateTimePickerFormat.Long;
            resources.ApplyResources(gridViewDateTimeColumn2, "gridViewDateTimeColumn2");
            gridViewDateTimeColumn2.Name = "End";
            gridViewDateTimeColumn2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewDateTimeColumn2.Width = 191;
            gridViewTextBoxColumn1.AllowFiltering = false;
            gridViewTextBoxColumn1.EnableExpressionEditor = false;
            resources.ApplyResources(gridViewTextBoxColumn1, "gridViewTextBoxColumn1");
            gridViewTextBoxColumn1.Name = "Duration";
            gridViewTextBoxColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn1.Width = 159;
            gridViewTextBoxColumn2.EnableExpressionEditor = false;
            resources.ApplyResources(gridViewTextBoxColumn2, "gridViewTextBoxColumn2");
            gridViewTextBoxColumn2.Name = "Status";
            gridViewTextBoxColumn2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn2.Width = 139;
            this.gridView.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewDateTimeColumn1,
            gridViewDateTimeColumn2,
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2});
            this.gridView.MasterTemplate.EnableAlternatingRowColor = true;
            this.gridView.MasterTemplate.EnableGrouping = false;
            filterDescriptor1.Operator = Telerik.WinControls.Data.FilterOperator.IsEqualTo;
            this.gridView.MasterTemplate.FilterDescriptors.AddRange(new Telerik.WinControls.Data.FilterDescriptor[] {
            filterDescriptor1});
            this.gridView.MasterTemplate.ShowRowHeaderColumn = false;
            this.gridView.Name = "gridView";
            this.gridView.ReadOnly = true;
            // 
            // 
            // 
            this.gridView.RootElement.AccessibleDescription = resources.GetString("gridView.RootElement.AccessibleDescription");
            this.gridView.RootElement.AccessibleName = resources.GetString("gridView.RootElement.AccessibleName");
            this.gridView.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("gridView.RootElement.Alignment")));
            this.gridView.RootElement.AngleTransform = ((float)(resources.GetObject("gridView.RootElement.AngleTransform")));
            this.gridView.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize;
            this.gridView.RootElement.AutoToolTip = true;
            this.gridView.RootElement.FlipText = ((bool)(resources.GetObject("gridView.RootElement.FlipText")));
            this.gridView.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("gridView.RootElement.Margin")));
            this.gridView.RootElement.Text = resources.GetString("gridView.RootElement.Text");
            this.gridView.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("gridView.RootElement.TextOrientation")));
            this.gridView.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.gridView_CellFormatting);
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
            this.radFiletrPanel.GetChildAt(0).GetChildAt(1).Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            // 
            // MaintenancePolicyServiceLogForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radFiletrPanel);
            this.Controls.Add(this.gridView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MaintenancePolicyServiceLogForm";
            // 
            // 
            // 
            this.RootElement.AccessibleDescription = resources.GetString("MaintenancePolicyServiceLogForm.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("MaintenancePolicyServiceLogForm.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("MaintenancePolicyServiceLogForm.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("MaintenancePolicyServiceLogForm.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("MaintenancePolicyServiceLogForm.RootElement.FlipText")));
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("MaintenancePolicyServiceLogForm.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("MaintenancePolicyServiceLogForm.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("MaintenancePolicyServiceLogForm.RootElement.TextOrientation")));
            this.Load += new System.EventHandler(this.MaintenancePolicyServiceLogForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridView.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radFiletrPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadGridView gridView;
        private Telerik.WinControls.UI.RadPanel radFiletrPanel;

    }
}

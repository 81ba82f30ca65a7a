namespace ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard
{
  partial class SelectDbForFullBackupCopyForm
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

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectDbForFullBackupCopyForm));
      Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
      Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
      Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
      Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
      this.gridDatabases = new Telerik.WinControls.UI.RadGridView();
      this.btnApply = new Telerik.WinControls.UI.RadButton();
      ((System.ComponentModel.ISupportInitialize)(this.gridDatabases)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridDatabases.MasterTemplate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnApply)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
      this.SuspendLayout();
      // 
      // gridDatabases
      // 
      this.gridDatabases.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
      this.gridDatabases.Cursor = System.Windows.Forms.Cursors.Default;
      resources.ApplyResources(this.gridDatabases, "gridDatabases");
      this.gridDatabases.ForeColor = System.Drawing.Color.Black;
      // 
      // 
      // 
      this.gridDatabases.MasterTemplate.AllowAddNewRow = false;
      this.gridDatabases.MasterTemplate.AllowCellContextMenu = false;
      this.gridDatabases.MasterTemplate.AllowColumnChooser = false;
      this.gridDatabases.MasterTemplate.AllowColumnHeaderContextMenu = false;
      this.gridDatabases.MasterTemplate.AllowColumnReorder = false;
      this.gridDatabases.MasterTemplate.AllowDeleteRow = false;
      this.gridDatabases.MasterTemplate.AllowDragToGroup = false;
      this.gridDatabases.MasterTemplate.AllowRowResize = false;
      gridViewCheckBoxColumn1.AllowGroup = false;
      gridViewCheckBoxColumn1.AllowResize = false;
      gridViewCheckBoxColumn1.AllowSort = false;
      gridViewCheckBoxColumn1.EnableExpressionEditor = false;
      gridViewCheckBoxColumn1.MinWidth = 20;
      gridViewCheckBoxColumn1.Name = "emptyColumn";
      gridViewCheckBoxColumn1.Width = 30;
      gridViewTextBoxColumn1.AllowGroup = false;
      gridViewTextBoxColumn1.AllowResize = false;
      gridViewTextBoxColumn1.AllowSort = false;
      gridViewTextBoxColumn1.EnableExpressionEditor = false;
      gridViewTextBoxColumn1.Name = "columnDatabase";
      gridViewTextBoxColumn1.ReadOnly = true;
      gridViewTextBoxColumn1.Width = 150;
      gridViewTextBoxColumn2.AllowGroup = false;
      gridViewTextBoxColumn2.AllowResize = false;
      gridViewTextBoxColumn2.AllowSort = false;
      gridViewTextBoxColumn2.EnableExpressionEditor = false;
      gridViewTextBoxColumn2.Name = "columnRecoveryModel";
      gridViewTextBoxColumn2.ReadOnly = true;
      gridViewTextBoxColumn2.Width = 150;
      gridViewTextBoxColumn3.AllowGroup = false;
      gridViewTextBoxColumn3.AllowResize = false;
      gridViewTextBoxColumn3.AllowSort = false;
      gridViewTextBoxColumn3.EnableExpressionEditor = false;
      gridViewTextBoxColumn3.Name = "columnLastbackup";
      gridViewTextBoxColumn3.ReadOnly = true;
      gridViewTextBoxColumn3.Width = 170;
      this.gridDatabases.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewCheckBoxColumn1,
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3});
      this.gridDatabases.MasterTemplate.ShowFilteringRow = false;
      this.gridDatabases.Name = "gridDatabases";
      // 
      // 
      // 
      this.gridDatabases.RootElement.AccessibleDescription = resources.GetString("gridDatabases.RootElement.AccessibleDescription");
      this.gridDatabases.RootElement.AccessibleName = resources.GetString("gridDatabases.RootElement.AccessibleName");
      this.gridDatabases.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("gridDatabases.RootElement.Alignment")));
      this.gridDatabases.RootElement.AngleTransform = ((float)(resources.GetObject("gridDatabases.RootElement.AngleTransform")));
      this.gridDatabases.RootElement.FlipText = ((bool)(resources.GetObject("gridDatabases.RootElement.FlipText")));
      this.gridDatabases.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("gridDatabases.RootElement.Margin")));
      this.gridDatabases.RootElement.Text = resources.GetString("gridDatabases.RootElement.Text");
      this.gridDatabases.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("gridDatabases.RootElement.TextOrientation")));
      this.gridDatabases.ShowGroupPanel = false;
      this.gridDatabases.TabStop = false;
      this.gridDatabases.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.gridDatabases_CellFormatting);
      // 
      // btnApply
      // 
      this.btnApply.DialogResult = System.Windows.Forms.DialogResult.OK;
      resources.ApplyResources(this.btnApply, "btnApply");
      this.btnApply.Name = "btnApply";
      // 
      // 
      // 
      this.btnApply.RootElement.AccessibleDescription = resources.GetString("btnApply.RootElement.AccessibleDescription");
      this.btnApply.RootElement.AccessibleName = resources.GetString("btnApply.RootElement.AccessibleName");
      this.btnApply.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnApply.RootElement.Alignment")));
      this.btnApply.RootElement.AngleTransform = ((float)(resources.GetObject("btnApply.RootElement.AngleTransform")));
      this.btnApply.RootElement.FlipText = ((bool)(resources.GetObject("btnApply.RootElement.FlipText")));
      this.btnApply.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnApply.RootElement.Margin")));
      this.btnApply.RootElement.Text = resources.GetString("btnApply.RootElement.Text");
      this.btnApply.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnApply.RootElement.TextOrientation")));
      // 
      // SelectDbForFullBackupCopyForm
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.btnApply);
      this.Controls.Add(this.gridDatabases);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SelectDbForFullBackupCopyForm";
      // 
      // 
      // 
      this.RootElement.AccessibleDescription = resources.GetString("SelectDbForFullBackupCopyForm.RootElement.AccessibleDescription");
      this.RootElement.AccessibleName = resources.GetString("SelectDbForFullBackupCopyForm.RootElement.AccessibleName");
      this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("SelectDbForFullBackupCopyForm.RootElement.Alignment")));
      this.RootElement.AngleTransform = ((float)(resources.GetObject("SelectDbForFullBackupCopyForm.RootElement.AngleTransform")));
      this.RootElement.ApplyShapeToControl = true;
      this.RootElement.FlipText = ((bool)(resources.GetObject("SelectDbForFullBackupCopyForm.RootElement.FlipText")));
      this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("SelectDbForFullBackupCopyForm.RootElement.Margin")));
      this.RootElement.Text = resources.GetString("SelectDbForFullBackupCopyForm.RootElement.Text");
      this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("SelectDbForFullBackupCopyForm.RootElement.TextOrientation")));
      this.ShowInTaskbar = false;
      this.Load += new System.EventHandler(this.SelectDbForFullBackupCopyForm_Load);
      this.VisibleChanged += new System.EventHandler(this.SelectDbForFullBackupCopyForm_VisibleChanged);
      ((System.ComponentModel.ISupportInitialize)(this.gridDatabases.MasterTemplate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridDatabases)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnApply)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
      this.ResumeLayout(false);

    }

    private Telerik.WinControls.UI.RadGridView gridDatabases;
    private Telerik.WinControls.UI.RadButton btnApply;
  }
}

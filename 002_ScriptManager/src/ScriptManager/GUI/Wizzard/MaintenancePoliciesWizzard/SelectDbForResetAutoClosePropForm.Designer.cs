namespace ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard
{
    partial class SelectDbForResetAutoClosePropForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectDbForResetAutoClosePropForm));
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.btnApply = new Telerik.WinControls.UI.RadButton();
            this.gridDatabases = new Telerik.WinControls.UI.RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDatabases)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDatabases.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.DialogResult = System.Windows.Forms.DialogResult.OK;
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
            // gridDatabases
            // 
            resources.ApplyResources(this.gridDatabases, "gridDatabases");
            this.gridDatabases.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.gridDatabases.Cursor = System.Windows.Forms.Cursors.Default;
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
            gridViewTextBoxColumn1.AllowSort = false;
            gridViewTextBoxColumn1.EnableExpressionEditor = false;
            gridViewTextBoxColumn1.Name = "columnDatabase";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 458;
            this.gridDatabases.MasterTemplate.Columns.Add(gridViewCheckBoxColumn1);
            this.gridDatabases.MasterTemplate.Columns.Add(gridViewTextBoxColumn1);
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
            this.gridDatabases.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.gridDatabases_ValueChanging);
            // 
            // SelectDbForResetAutoClosePropForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.gridDatabases);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectDbForResetAutoClosePropForm";
            // 
            // 
            // 
            this.RootElement.AccessibleDescription = resources.GetString("SelectDbForResetAutoClosePropForm.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("SelectDbForResetAutoClosePropForm.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("SelectDbForResetAutoClosePropForm.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("SelectDbForResetAutoClosePropForm.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("SelectDbForResetAutoClosePropForm.RootElement.FlipText")));
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("SelectDbForResetAutoClosePropForm.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("SelectDbForResetAutoClosePropForm.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("SelectDbForResetAutoClosePropForm.RootElement.TextOrientation")));
            this.ShowInTaskbar = false;
            this.ThemeName = "ControlDefault";
            this.VisibleChanged += new System.EventHandler(this.SelectDbForResetAutoClosePropForm_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDatabases.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDatabases)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadButton btnApply;
        private Telerik.WinControls.UI.RadGridView gridDatabases;
    }
}

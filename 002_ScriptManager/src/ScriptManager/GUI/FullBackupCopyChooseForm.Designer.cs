namespace ScriptManager.GUI
{
    partial class FullBackupCopyChooseForm
    {
        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.UI.RadButton btnChoose;
        private Telerik.WinControls.UI.RadButton bntCancel;
        private Telerik.WinControls.UI.RadLabel lblInfo;
        private Telerik.WinControls.UI.RadGridView gridBackups;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FullBackupCopyChooseForm));
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.gridBackups = new Telerik.WinControls.UI.RadGridView();
            this.btnChoose = new Telerik.WinControls.UI.RadButton();
            this.bntCancel = new Telerik.WinControls.UI.RadButton();
            this.lblInfo = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.gridBackups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBackups.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChoose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bntCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // gridBackups
            // 
            this.gridBackups.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this.gridBackups.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridBackups.EnableHotTracking = false;
            resources.ApplyResources(this.gridBackups, "gridBackups");
            this.gridBackups.ForeColor = System.Drawing.Color.Black;
            this.gridBackups.MasterTemplate.AllowAddNewRow = false;
            this.gridBackups.MasterTemplate.AllowColumnChooser = false;
            this.gridBackups.MasterTemplate.AllowColumnReorder = false;
            this.gridBackups.MasterTemplate.AllowColumnResize = false;
            this.gridBackups.MasterTemplate.AllowDragToGroup = false;
            this.gridBackups.MasterTemplate.AllowEditRow = false;
            this.gridBackups.MasterTemplate.AllowRowResize = false;
            gridViewTextBoxColumn1.EnableExpressionEditor = false;
            gridViewTextBoxColumn1.Name = "columnBackupName";
            gridViewTextBoxColumn1.Width = 300;
            gridViewTextBoxColumn2.EnableExpressionEditor = false;
            gridViewTextBoxColumn2.Name = "columnDbName";
            gridViewTextBoxColumn2.Width = 170;
            gridViewTextBoxColumn3.EnableExpressionEditor = false;
            gridViewTextBoxColumn3.Name = "columnCreationDate";
            gridViewTextBoxColumn3.Width = 150;
            this.gridBackups.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3});
            this.gridBackups.MasterTemplate.EnableGrouping = false;
            this.gridBackups.MasterTemplate.EnableSorting = false;
            this.gridBackups.MasterTemplate.ShowRowHeaderColumn = false;
            this.gridBackups.Name = "gridBackups";
            this.gridBackups.RootElement.AccessibleDescription = resources.GetString("gridBackups.RootElement.AccessibleDescription");
            this.gridBackups.RootElement.AccessibleName = resources.GetString("gridBackups.RootElement.AccessibleName");
            this.gridBackups.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("gridBackups.RootElement.Alignment")));
            this.gridBackups.RootElement.AngleTransform = ((float)(resources.GetObject("gridBackups.RootElement.AngleTransform")));
            this.gridBackups.RootElement.FlipText = ((bool)(resources.GetObject("gridBackups.RootElement.FlipText")));
            this.gridBackups.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("gridBackups.RootElement.Margin")));
            this.gridBackups.RootElement.Text = resources.GetString("gridBackups.RootElement.Text");
            this.gridBackups.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("gridBackups.RootElement.TextOrientation")));
            this.gridBackups.ShowGroupPanel = false;
            this.gridBackups.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.gridBackups_CellFormatting);
            // 
            // btnChoose
            // 
            resources.ApplyResources(this.btnChoose, "btnChoose");
            this.btnChoose.Name = "btnChoose";
            this.btnChoose.RootElement.AccessibleDescription = resources.GetString("btnChoose.RootElement.AccessibleDescription");
            this.btnChoose.RootElement.AccessibleName = resources.GetString("btnChoose.RootElement.AccessibleName");
            this.btnChoose.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnChoose.RootElement.Alignment")));
            this.btnChoose.RootElement.AngleTransform = ((float)(resources.GetObject("btnChoose.RootElement.AngleTransform")));
            this.btnChoose.RootElement.FlipText = ((bool)(resources.GetObject("btnChoose.RootElement.FlipText")));
            this.btnChoose.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnChoose.RootElement.Margin")));
            this.btnChoose.RootElement.Text = resources.GetString("btnChoose.RootElement.Text");
            this.btnChoose.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnChoose.RootElement.TextOrientation")));
            this.btnChoose.Click += new System.EventHandler(this.btnChoose_Click);
            // 
            // bntCancel
            // 
            resources.ApplyResources(this.bntCancel, "bntCancel");
            this.bntCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bntCancel.Name = "bntCancel";
            this.bntCancel.RootElement.AccessibleDescription = resources.GetString("bntCancel.RootElement.AccessibleDescription");
            this.bntCancel.RootElement.AccessibleName = resources.GetString("bntCancel.RootElement.AccessibleName");
            this.bntCancel.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("bntCancel.RootElement.Alignment")));
            this.bntCancel.RootElement.AngleTransform = ((float)(resources.GetObject("bntCancel.RootElement.AngleTransform")));
            this.bntCancel.RootElement.FlipText = ((bool)(resources.GetObject("bntCancel.RootElement.FlipText")));
            this.bntCancel.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("bntCancel.RootElement.Margin")));
            this.bntCancel.RootElement.Text = resources.GetString("bntCancel.RootElement.Text");
            this.bntCancel.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("bntCancel.RootElement.TextOrientation")));
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.RootElement.AccessibleDescription = resources.GetString("lblInfo.RootElement.AccessibleDescription");
            this.lblInfo.RootElement.AccessibleName = resources.GetString("lblInfo.RootElement.AccessibleName");
            this.lblInfo.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblInfo.RootElement.Alignment")));
            this.lblInfo.RootElement.AngleTransform = ((float)(resources.GetObject("lblInfo.RootElement.AngleTransform")));
            this.lblInfo.RootElement.FlipText = ((bool)(resources.GetObject("lblInfo.RootElement.FlipText")));
            this.lblInfo.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblInfo.RootElement.Margin")));
            this.lblInfo.RootElement.Text = resources.GetString("lblInfo.RootElement.Text");
            this.lblInfo.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblInfo.RootElement.TextOrientation")));
            // 
            // FullBackupCopyChooseForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridBackups);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.bntCancel);
            this.Controls.Add(this.btnChoose);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FullBackupCopyChooseForm";
            this.RootElement.AccessibleDescription = resources.GetString("FullBackupCopyChooseForm.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("FullBackupCopyChooseForm.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("FullBackupCopyChooseForm.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("FullBackupCopyChooseForm.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("FullBackupCopyChooseForm.RootElement.FlipText")));
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("FullBackupCopyChooseForm.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("FullBackupCopyChooseForm.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("FullBackupCopyChooseForm.RootElement.TextOrientation")));
            this.ShowInTaskbar = false;
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.FullBackupCopyChooseForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridBackups.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBackups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChoose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bntCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

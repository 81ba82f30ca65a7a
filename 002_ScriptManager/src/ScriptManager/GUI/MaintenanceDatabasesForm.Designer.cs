namespace ScriptManager.GUI
{
    partial class MaintenanceDatabasesForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintenanceDatabasesForm));
            Telerik.WinControls.UI.ListViewDetailColumn listViewDetailColumn1 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 0", "Column 0");
            this.btnDeselectAllDatabases = new Telerik.WinControls.UI.RadButton();
            this.btnSelectAllDatabases = new Telerik.WinControls.UI.RadButton();
            this.listViewDatabases = new Telerik.WinControls.UI.RadListView();
            this.lblDescription = new Telerik.WinControls.UI.RadLabel();
            this.btnApply = new Telerik.WinControls.UI.RadButton();
            this.btnClose = new Telerik.WinControls.UI.RadButton();
            this.lblSelectedText = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeselectAllDatabases)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectAllDatabases)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listViewDatabases)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSelectedText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDeselectAllDatabases
            // 
            resources.ApplyResources(this.btnDeselectAllDatabases, "btnDeselectAllDatabases");
            this.btnDeselectAllDatabases.Name = "btnDeselectAllDatabases";
            this.btnDeselectAllDatabases.RootElement.AccessibleDescription = resources.GetString("btnDeselectAllDatabases.RootElement.AccessibleDescription");
            this.btnDeselectAllDatabases.RootElement.AccessibleName = resources.GetString("btnDeselectAllDatabases.RootElement.AccessibleName");
            this.btnDeselectAllDatabases.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDeselectAllDatabases.RootElement.Alignment")));
            this.btnDeselectAllDatabases.RootElement.AngleTransform = ((float)(resources.GetObject("btnDeselectAllDatabases.RootElement.AngleTransform")));
            this.btnDeselectAllDatabases.RootElement.FlipText = ((bool)(resources.GetObject("btnDeselectAllDatabases.RootElement.FlipText")));
            this.btnDeselectAllDatabases.RootElement.KeyTip = resources.GetString("btnDeselectAllDatabases.RootElement.KeyTip");
            this.btnDeselectAllDatabases.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnDeselectAllDatabases.RootElement.Margin")));
            this.btnDeselectAllDatabases.RootElement.Text = resources.GetString("btnDeselectAllDatabases.RootElement.Text");
            this.btnDeselectAllDatabases.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnDeselectAllDatabases.RootElement.TextOrientation")));
            this.btnDeselectAllDatabases.RootElement.ToolTipText = resources.GetString("btnDeselectAllDatabases.RootElement.ToolTipText");
            this.btnDeselectAllDatabases.Click += new System.EventHandler(this.btnDeselectAllDatabases_Click);
            // 
            // btnSelectAllDatabases
            // 
            resources.ApplyResources(this.btnSelectAllDatabases, "btnSelectAllDatabases");
            this.btnSelectAllDatabases.Name = "btnSelectAllDatabases";
            this.btnSelectAllDatabases.RootElement.AccessibleDescription = resources.GetString("btnSelectAllDatabases.RootElement.AccessibleDescription");
            this.btnSelectAllDatabases.RootElement.AccessibleName = resources.GetString("btnSelectAllDatabases.RootElement.AccessibleName");
            this.btnSelectAllDatabases.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSelectAllDatabases.RootElement.Alignment")));
            this.btnSelectAllDatabases.RootElement.AngleTransform = ((float)(resources.GetObject("btnSelectAllDatabases.RootElement.AngleTransform")));
            this.btnSelectAllDatabases.RootElement.FlipText = ((bool)(resources.GetObject("btnSelectAllDatabases.RootElement.FlipText")));
            this.btnSelectAllDatabases.RootElement.KeyTip = resources.GetString("btnSelectAllDatabases.RootElement.KeyTip");
            this.btnSelectAllDatabases.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnSelectAllDatabases.RootElement.Margin")));
            this.btnSelectAllDatabases.RootElement.Text = resources.GetString("btnSelectAllDatabases.RootElement.Text");
            this.btnSelectAllDatabases.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnSelectAllDatabases.RootElement.TextOrientation")));
            this.btnSelectAllDatabases.RootElement.ToolTipText = resources.GetString("btnSelectAllDatabases.RootElement.ToolTipText");
            this.btnSelectAllDatabases.Click += new System.EventHandler(this.btnSelectAllDatabases_Click);
            // 
            // listViewDatabases
            // 
            resources.ApplyResources(this.listViewDatabases, "listViewDatabases");
            this.listViewDatabases.AllowEdit = false;
            listViewDetailColumn1.HeaderText = "Column 0";
            listViewDetailColumn1.Width = 400F;
            this.listViewDatabases.Columns.AddRange(new Telerik.WinControls.UI.ListViewDetailColumn[] {
            listViewDetailColumn1});
            this.listViewDatabases.Name = "listViewDatabases";
            this.listViewDatabases.RootElement.AccessibleDescription = resources.GetString("listViewDatabases.RootElement.AccessibleDescription");
            this.listViewDatabases.RootElement.AccessibleName = resources.GetString("listViewDatabases.RootElement.AccessibleName");
            this.listViewDatabases.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("listViewDatabases.RootElement.Alignment")));
            this.listViewDatabases.RootElement.AngleTransform = ((float)(resources.GetObject("listViewDatabases.RootElement.AngleTransform")));
            this.listViewDatabases.RootElement.FlipText = ((bool)(resources.GetObject("listViewDatabases.RootElement.FlipText")));
            this.listViewDatabases.RootElement.KeyTip = resources.GetString("listViewDatabases.RootElement.KeyTip");
            this.listViewDatabases.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("listViewDatabases.RootElement.Margin")));
            this.listViewDatabases.RootElement.Text = resources.GetString("listViewDatabases.RootElement.Text");
            this.listViewDatabases.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("listViewDatabases.RootElement.TextOrientation")));
            this.listViewDatabases.RootElement.ToolTipText = resources.GetString("listViewDatabases.RootElement.ToolTipText");
            this.listViewDatabases.ShowCheckBoxes = true;
            this.listViewDatabases.ItemCheckedChanged += new Telerik.WinControls.UI.ListViewItemEventHandler(this.listViewDatabases_ItemCheckedChanged);
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.RootElement.AccessibleDescription = resources.GetString("lblDescription.RootElement.AccessibleDescription");
            this.lblDescription.RootElement.AccessibleName = resources.GetString("lblDescription.RootElement.AccessibleName");
            this.lblDescription.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDescription.RootElement.Alignment")));
            this.lblDescription.RootElement.AngleTransform = ((float)(resources.GetObject("lblDescription.RootElement.AngleTransform")));
            this.lblDescription.RootElement.FlipText = ((bool)(resources.GetObject("lblDescription.RootElement.FlipText")));
            this.lblDescription.RootElement.KeyTip = resources.GetString("lblDescription.RootElement.KeyTip");
            this.lblDescription.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblDescription.RootElement.Margin")));
            this.lblDescription.RootElement.Text = resources.GetString("lblDescription.RootElement.Text");
            this.lblDescription.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblDescription.RootElement.TextOrientation")));
            this.lblDescription.RootElement.ToolTipText = resources.GetString("lblDescription.RootElement.ToolTipText");
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.DialogResult = System.Windows.Forms.DialogResult.OK;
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
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.RootElement.AccessibleDescription = resources.GetString("btnClose.RootElement.AccessibleDescription");
            this.btnClose.RootElement.AccessibleName = resources.GetString("btnClose.RootElement.AccessibleName");
            this.btnClose.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnClose.RootElement.Alignment")));
            this.btnClose.RootElement.AngleTransform = ((float)(resources.GetObject("btnClose.RootElement.AngleTransform")));
            this.btnClose.RootElement.FlipText = ((bool)(resources.GetObject("btnClose.RootElement.FlipText")));
            this.btnClose.RootElement.KeyTip = resources.GetString("btnClose.RootElement.KeyTip");
            this.btnClose.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnClose.RootElement.Margin")));
            this.btnClose.RootElement.Text = resources.GetString("btnClose.RootElement.Text");
            this.btnClose.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnClose.RootElement.TextOrientation")));
            this.btnClose.RootElement.ToolTipText = resources.GetString("btnClose.RootElement.ToolTipText");
            // 
            // lblSelectedText
            // 
            resources.ApplyResources(this.lblSelectedText, "lblSelectedText");
            this.lblSelectedText.Name = "lblSelectedText";
            this.lblSelectedText.RootElement.AccessibleDescription = resources.GetString("lblSelectedText.RootElement.AccessibleDescription");
            this.lblSelectedText.RootElement.AccessibleName = resources.GetString("lblSelectedText.RootElement.AccessibleName");
            this.lblSelectedText.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSelectedText.RootElement.Alignment")));
            this.lblSelectedText.RootElement.AngleTransform = ((float)(resources.GetObject("lblSelectedText.RootElement.AngleTransform")));
            this.lblSelectedText.RootElement.FlipText = ((bool)(resources.GetObject("lblSelectedText.RootElement.FlipText")));
            this.lblSelectedText.RootElement.KeyTip = resources.GetString("lblSelectedText.RootElement.KeyTip");
            this.lblSelectedText.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblSelectedText.RootElement.Margin")));
            this.lblSelectedText.RootElement.Text = resources.GetString("lblSelectedText.RootElement.Text");
            this.lblSelectedText.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblSelectedText.RootElement.TextOrientation")));
            this.lblSelectedText.RootElement.ToolTipText = resources.GetString("lblSelectedText.RootElement.ToolTipText");
            // 
            // MaintenanceDatabasesForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblSelectedText);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnDeselectAllDatabases);
            this.Controls.Add(this.btnSelectAllDatabases);
            this.Controls.Add(this.listViewDatabases);
            this.Controls.Add(this.lblDescription);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MaintenanceDatabasesForm";
            this.RootElement.AccessibleDescription = resources.GetString("MaintenanceDatabasesForm.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("MaintenanceDatabasesForm.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("MaintenanceDatabasesForm.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("MaintenanceDatabasesForm.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("MaintenanceDatabasesForm.RootElement.FlipText")));
            this.RootElement.KeyTip = resources.GetString("MaintenanceDatabasesForm.RootElement.KeyTip");
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("MaintenanceDatabasesForm.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("MaintenanceDatabasesForm.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("MaintenanceDatabasesForm.RootElement.TextOrientation")));
            this.RootElement.ToolTipText = resources.GetString("MaintenanceDatabasesForm.RootElement.ToolTipText");
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.MaintenanceDatabasesForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btnDeselectAllDatabases)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelectAllDatabases)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listViewDatabases)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSelectedText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Telerik.WinControls.UI.RadButton btnDeselectAllDatabases;
        public Telerik.WinControls.UI.RadButton btnSelectAllDatabases;
        private Telerik.WinControls.UI.RadListView listViewDatabases;
        private Telerik.WinControls.UI.RadLabel lblDescription;
        private Telerik.WinControls.UI.RadButton btnApply;
        private Telerik.WinControls.UI.RadButton btnClose;
        private Telerik.WinControls.UI.RadLabel lblSelectedText;
    }
}

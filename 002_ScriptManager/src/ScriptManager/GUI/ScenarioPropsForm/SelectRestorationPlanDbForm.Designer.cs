namespace ScriptManager.GUI.ScenarioPropsForm
{
    partial class SelectRestorationPlanDbForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectRestorationPlanDbForm));
            Telerik.WinControls.UI.GridViewCheckBoxColumn columnCheck = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.pictureStatus = new System.Windows.Forms.PictureBox();
            this.lblSelectDatabasesPromt = new Telerik.WinControls.UI.RadLabel();
            this.radSeparator1 = new Telerik.WinControls.UI.RadSeparator();
            this.ddServers = new Telerik.WinControls.UI.RadDropDownList();
            this.lblFolder = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.btnOK = new Telerik.WinControls.UI.RadButton();
            this.lblFileName = new Telerik.WinControls.UI.RadLabel();
            this.pictureTooltip = new System.Windows.Forms.ToolTip(this.components);
            this.gridViewDatabases = new Telerik.WinControls.UI.RadGridView();
            this.bgGetFileContentWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.pictureStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSelectDatabasesPromt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddServers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDatabases)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDatabases.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureStatus
            // 
            this.pictureStatus.Image = global::ScriptManager.Properties.Resources.warning16;
            resources.ApplyResources(this.pictureStatus, "pictureStatus");
            this.pictureStatus.Name = "pictureStatus";
            this.pictureStatus.TabStop = false;
            // 
            // lblSelectDatabasesPromt
            // 
            resources.ApplyResources(this.lblSelectDatabasesPromt, "lblSelectDatabasesPromt");
            this.lblSelectDatabasesPromt.Name = "lblSelectDatabasesPromt";
            // 
            // 
            // 
            this.lblSelectDatabasesPromt.RootElement.AccessibleDescription = resources.GetString("lblSelectDatabasesPromt.RootElement.AccessibleDescription");
            this.lblSelectDatabasesPromt.RootElement.AccessibleName = resources.GetString("lblSelectDatabasesPromt.RootElement.AccessibleName");
            this.lblSelectDatabasesPromt.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSelectDatabasesPromt.RootElement.Alignment")));
            this.lblSelectDatabasesPromt.RootElement.AngleTransform = ((float)(resources.GetObject("lblSelectDatabasesPromt.RootElement.AngleTransform")));
            this.lblSelectDatabasesPromt.RootElement.FlipText = ((bool)(resources.GetObject("lblSelectDatabasesPromt.RootElement.FlipText")));
            this.lblSelectDatabasesPromt.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblSelectDatabasesPromt.RootElement.Margin")));
            this.lblSelectDatabasesPromt.RootElement.Text = resources.GetString("lblSelectDatabasesPromt.RootElement.Text");
            this.lblSelectDatabasesPromt.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblSelectDatabasesPromt.RootElement.TextOrientation")));
            // 
            // radSeparator1
            // 
            resources.ApplyResources(this.radSeparator1, "radSeparator1");
            this.radSeparator1.Name = "radSeparator1";
            // 
            // 
            // 
            this.radSeparator1.RootElement.AccessibleDescription = resources.GetString("radSeparator1.RootElement.AccessibleDescription");
            this.radSeparator1.RootElement.AccessibleName = resources.GetString("radSeparator1.RootElement.AccessibleName");
            this.radSeparator1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radSeparator1.RootElement.Alignment")));
            this.radSeparator1.RootElement.AngleTransform = ((float)(resources.GetObject("radSeparator1.RootElement.AngleTransform")));
            this.radSeparator1.RootElement.FlipText = ((bool)(resources.GetObject("radSeparator1.RootElement.FlipText")));
            this.radSeparator1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radSeparator1.RootElement.Margin")));
            this.radSeparator1.RootElement.Text = resources.GetString("radSeparator1.RootElement.Text");
            this.radSeparator1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radSeparator1.RootElement.TextOrientation")));
            // 
            // ddServers
            // 
            resources.ApplyResources(this.ddServers, "ddServers");
            this.ddServers.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddServers.Name = "ddServers";
            // 
            // 
            // 
            this.ddServers.RootElement.AccessibleDescription = resources.GetString("ddServers.RootElement.AccessibleDescription");
            this.ddServers.RootElement.AccessibleName = resources.GetString("ddServers.RootElement.AccessibleName");
            this.ddServers.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("ddServers.RootElement.Alignment")));
            this.ddServers.RootElement.AngleTransform = ((float)(resources.GetObject("ddServers.RootElement.AngleTransform")));
            this.ddServers.RootElement.FlipText = ((bool)(resources.GetObject("ddServers.RootElement.FlipText")));
            this.ddServers.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("ddServers.RootElement.Margin")));
            this.ddServers.RootElement.Text = resources.GetString("ddServers.RootElement.Text");
            this.ddServers.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("ddServers.RootElement.TextOrientation")));
            this.ddServers.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddServers_SelectedIndexChanged);
            // 
            // lblFolder
            // 
            resources.ApplyResources(this.lblFolder, "lblFolder");
            this.lblFolder.Name = "lblFolder";
            // 
            // 
            // 
            this.lblFolder.RootElement.AccessibleDescription = resources.GetString("lblFolder.RootElement.AccessibleDescription");
            this.lblFolder.RootElement.AccessibleName = resources.GetString("lblFolder.RootElement.AccessibleName");
            this.lblFolder.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFolder.RootElement.Alignment")));
            this.lblFolder.RootElement.AngleTransform = ((float)(resources.GetObject("lblFolder.RootElement.AngleTransform")));
            this.lblFolder.RootElement.FlipText = ((bool)(resources.GetObject("lblFolder.RootElement.FlipText")));
            this.lblFolder.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblFolder.RootElement.Margin")));
            this.lblFolder.RootElement.Text = resources.GetString("lblFolder.RootElement.Text");
            this.lblFolder.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblFolder.RootElement.TextOrientation")));
            // 
            // radLabel1
            // 
            resources.ApplyResources(this.radLabel1, "radLabel1");
            this.radLabel1.Name = "radLabel1";
            // 
            // 
            // 
            this.radLabel1.RootElement.AccessibleDescription = resources.GetString("radLabel1.RootElement.AccessibleDescription");
            this.radLabel1.RootElement.AccessibleName = resources.GetString("radLabel1.RootElement.AccessibleName");
            this.radLabel1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel1.RootElement.Alignment")));
            this.radLabel1.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel1.RootElement.AngleTransform")));
            this.radLabel1.RootElement.FlipText = ((bool)(resources.GetObject("radLabel1.RootElement.FlipText")));
            this.radLabel1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel1.RootElement.Margin")));
            this.radLabel1.RootElement.Text = resources.GetString("radLabel1.RootElement.Text");
            this.radLabel1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel1.RootElement.TextOrientation")));
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            // 
            // 
            // 
            this.btnCancel.RootElement.AccessibleDescription = resources.GetString("btnCancel.RootElement.AccessibleDescription");
            this.btnCancel.RootElement.AccessibleName = resources.GetString("btnCancel.RootElement.AccessibleName");
            this.btnCancel.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.RootElement.Alignment")));
            this.btnCancel.RootElement.AngleTransform = ((float)(resources.GetObject("btnCancel.RootElement.AngleTransform")));
            this.btnCancel.RootElement.FlipText = ((bool)(resources.GetObject("btnCancel.RootElement.FlipText")));
            this.btnCancel.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnCancel.RootElement.Margin")));
            this.btnCancel.RootElement.Text = resources.GetString("btnCancel.RootElement.Text");
            this.btnCancel.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnCancel.RootElement.TextOrientation")));
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            // 
            // 
            // 
            this.btnOK.RootElement.AccessibleDescription = resources.GetString("btnOK.RootElement.AccessibleDescription");
            this.btnOK.RootElement.AccessibleName = resources.GetString("btnOK.RootElement.AccessibleName");
            this.btnOK.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOK.RootElement.Alignment")));
            this.btnOK.RootElement.AngleTransform = ((float)(resources.GetObject("btnOK.RootElement.AngleTransform")));
            this.btnOK.RootElement.FlipText = ((bool)(resources.GetObject("btnOK.RootElement.FlipText")));
            this.btnOK.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnOK.RootElement.Margin")));
            this.btnOK.RootElement.Text = resources.GetString("btnOK.RootElement.Text");
            this.btnOK.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnOK.RootElement.TextOrientation")));
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblFileName
            // 
            resources.ApplyResources(this.lblFileName, "lblFileName");
            this.lblFileName.Name = "lblFileName";
            // 
            // 
            // 
            this.lblFileName.RootElement.AccessibleDescription = resources.GetString("lblFileName.RootElement.AccessibleDescription");
            this.lblFileName.RootElement.AccessibleName = resources.GetString("lblFileName.RootElement.AccessibleName");
            this.lblFileName.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFileName.RootElement.Alignment")));
            this.lblFileName.RootElement.AngleTransform = ((float)(resources.GetObject("lblFileName.RootElement.AngleTransform")));
            this.lblFileName.RootElement.FlipText = ((bool)(resources.GetObject("lblFileName.RootElement.FlipText")));
            this.lblFileName.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblFileName.RootElement.Margin")));
            this.lblFileName.RootElement.Text = resources.GetString("lblFileName.RootElement.Text");
            this.lblFileName.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblFileName.RootElement.TextOrientation")));
            // 
            // gridViewDatabases
            // 
            resources.ApplyResources(this.gridViewDatabases, "gridViewDatabases");
            this.gridViewDatabases.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.gridViewDatabases.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridViewDatabases.EnableAnalytics = false;
            this.gridViewDatabases.ForeColor = System.Drawing.Color.Black;
            this.gridViewDatabases.MasterTemplate.AllowAddNewRow = false;
            this.gridViewDatabases.MasterTemplate.AllowCellContextMenu = false;
            this.gridViewDatabases.MasterTemplate.AllowColumnChooser = false;
            this.gridViewDatabases.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gridViewDatabases.MasterTemplate.AllowColumnReorder = false;
            this.gridViewDatabases.MasterTemplate.AllowColumnResize = false;
            this.gridViewDatabases.MasterTemplate.AllowDeleteRow = false;
            this.gridViewDatabases.MasterTemplate.AllowDragToGroup = false;
            this.gridViewDatabases.MasterTemplate.AllowRowResize = false;
            columnCheck.AllowGroup = false;
            columnCheck.AllowResize = false;
            columnCheck.AllowSort = false;
            columnCheck.EnableExpressionEditor = false;
            columnCheck.MinWidth = 20;
            columnCheck.Name = "columnCheck";
            columnCheck.Width = 20;
            gridViewTextBoxColumn1.AllowGroup = false;
            gridViewTextBoxColumn1.AllowResize = false;
            gridViewTextBoxColumn1.AllowSort = false;
            gridViewTextBoxColumn1.EnableExpressionEditor = false;
            resources.ApplyResources(gridViewTextBoxColumn1, "gridViewTextBoxColumn1");
            gridViewTextBoxColumn1.Name = "columnDbName";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 185;
            gridViewTextBoxColumn2.AllowGroup = false;
            gridViewTextBoxColumn2.AllowResize = false;
            gridViewTextBoxColumn2.AllowSort = false;
            gridViewTextBoxColumn2.EnableExpressionEditor = false;
            resources.ApplyResources(gridViewTextBoxColumn2, "gridViewTextBoxColumn2");
            gridViewTextBoxColumn2.Name = "columnRestorePoint";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 200;
            this.gridViewDatabases.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            columnCheck,
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2});
            this.gridViewDatabases.MasterTemplate.EnableGrouping = false;
            this.gridViewDatabases.MasterTemplate.EnableSorting = false;
            this.gridViewDatabases.MasterTemplate.ShowFilteringRow = false;
            this.gridViewDatabases.MasterTemplate.ShowRowHeaderColumn = false;
            this.gridViewDatabases.Name = "gridViewDatabases";
            // 
            // 
            // 
            this.gridViewDatabases.RootElement.AccessibleDescription = resources.GetString("gridViewDatabases.RootElement.AccessibleDescription");
            this.gridViewDatabases.RootElement.AccessibleName = resources.GetString("gridViewDatabases.RootElement.AccessibleName");
            this.gridViewDatabases.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("gridViewDatabases.RootElement.Alignment")));
            this.gridViewDatabases.RootElement.AngleTransform = ((float)(resources.GetObject("gridViewDatabases.RootElement.AngleTransform")));
            this.gridViewDatabases.RootElement.FlipText = ((bool)(resources.GetObject("gridViewDatabases.RootElement.FlipText")));
            this.gridViewDatabases.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("gridViewDatabases.RootElement.Margin")));
            this.gridViewDatabases.RootElement.Text = resources.GetString("gridViewDatabases.RootElement.Text");
            this.gridViewDatabases.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("gridViewDatabases.RootElement.TextOrientation")));
            this.gridViewDatabases.ShowGroupPanel = false;
            this.gridViewDatabases.ShowNoDataText = false;
            this.gridViewDatabases.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.gridViewDatabases_CellFormatting);
            this.gridViewDatabases.ValueChanged += new System.EventHandler(this.MasterTemplate_ValueChanged);
            this.gridViewDatabases.CellValueChanged += new Telerik.WinControls.UI.GridViewCellEventHandler(this.MasterTemplate_CellValueChanged);
            // 
            // bgGetFileContentWorker
            // 
            this.bgGetFileContentWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgGetFileContentWorker_DoWork);
            this.bgGetFileContentWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgGetFileContentWorker_RunWorkerCompleted);
            // 
            // SelectRestorationPlanDbForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridViewDatabases);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pictureStatus);
            this.Controls.Add(this.lblSelectDatabasesPromt);
            this.Controls.Add(this.radSeparator1);
            this.Controls.Add(this.ddServers);
            this.Controls.Add(this.lblFolder);
            this.Controls.Add(this.radLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectRestorationPlanDbForm";
            // 
            // 
            // 
            this.RootElement.AccessibleDescription = resources.GetString("SelectRestorationPlanDbForm.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("SelectRestorationPlanDbForm.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("SelectRestorationPlanDbForm.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("SelectRestorationPlanDbForm.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("SelectRestorationPlanDbForm.RootElement.FlipText")));
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("SelectRestorationPlanDbForm.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("SelectRestorationPlanDbForm.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("SelectRestorationPlanDbForm.RootElement.TextOrientation")));
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.SelectRestorationPlanDbForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSelectDatabasesPromt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddServers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFileName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDatabases.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDatabases)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox pictureStatus;
        private Telerik.WinControls.UI.RadLabel lblSelectDatabasesPromt;
        private Telerik.WinControls.UI.RadSeparator radSeparator1;
        private Telerik.WinControls.UI.RadDropDownList ddServers;
        private Telerik.WinControls.UI.RadLabel lblFolder;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private Telerik.WinControls.UI.RadButton btnOK;
        private Telerik.WinControls.UI.RadLabel lblFileName;
        private System.Windows.Forms.ToolTip pictureTooltip;
        private Telerik.WinControls.UI.RadGridView gridViewDatabases;
        private System.ComponentModel.BackgroundWorker bgGetFileContentWorker;
    }
}

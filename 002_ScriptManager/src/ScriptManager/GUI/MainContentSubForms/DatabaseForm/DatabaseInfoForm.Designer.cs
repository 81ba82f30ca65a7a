namespace ScriptManager.GUI.MainContentSubForms.DatabaseForm
{
    partial class DatabaseInfoForm
    {
        private System.ComponentModel.IContainer components;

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
            this.dbImage = new System.Windows.Forms.PictureBox();
            this.lblTitle = new Telerik.WinControls.UI.RadLabel();
            this.commandBarStripElement2 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.gridSizes = new Telerik.WinControls.UI.RadGridView();
            this.dbStatusImageList = new System.Windows.Forms.ImageList(this.components);
            this.logPanel = new Telerik.WinControls.UI.RadPanel();
            this.linkBackupDatabase = new System.Windows.Forms.LinkLabel();
            this.linkRestoreFrombackup = new System.Windows.Forms.LinkLabel();
            this.linkRefresh = new System.Windows.Forms.LinkLabel();
            this.radScrollablePanel1 = new Telerik.WinControls.UI.RadScrollablePanel();
            this.selnorenPanelDbFileSize = new ScriptManager.GUI.Custom.SelnorenPanelListView();
            this.selnorenPanelServiceLog = new ScriptManager.GUI.Custom.SelnorenPanel();
            this.selnorenPanelDbInfo = new ScriptManager.GUI.Custom.SelnorenPanelListView();
            this.linkErrorDetails = new System.Windows.Forms.LinkLabel();
            this.btnShowChart = new Telerik.WinControls.UI.RadButton();
            this.btnShowTable = new Telerik.WinControls.UI.RadButton();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.lblIncreaseDbSizeForPerios = new Telerik.WinControls.UI.RadLabel();
            this.radSplitContainer = new Telerik.WinControls.UI.RadSplitContainer();
            this.splitPanel1 = new Telerik.WinControls.UI.SplitPanel();
            this.splitPanel2 = new Telerik.WinControls.UI.SplitPanel();
            this.radSplitContainer1 = new Telerik.WinControls.UI.RadSplitContainer();
            this.lblIncreaseForPeriods = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.lblDbSizeTableInfo = new Telerik.WinControls.UI.RadLabel();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dbImage)).BeginInit();
            this.radSplitContainer.SuspendLayout();
            this.splitPanel1.SuspendLayout();
            this.splitPanel2.SuspendLayout();
            this.selnorenPanelDbFileSize.SuspendLayout();
            this.selnorenPanelServiceLog.SuspendLayout();
            this.SuspendLayout();
            // 
            // dbImage
            // 
            this.dbImage.Location = new System.Drawing.Point(10, 10);
            this.dbImage.Name = "dbImage";
            this.dbImage.Size = new System.Drawing.Size(16, 16);
            this.dbImage.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(32, 8);
            this.lblTitle.Name = "lblTitle";
            // 
            // dbStatusImageList
            // 
            this.dbStatusImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.dbStatusImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.dbStatusImageList.Images.Add(global::ScriptManager.Properties.Resources.database16);
            this.dbStatusImageList.Images.Add(global::ScriptManager.Properties.Resources.database_error16);
            // 
            // linkErrorDetails
            // 
            this.linkErrorDetails.AutoSize = true;
            this.linkErrorDetails.LinkColor = System.Drawing.Color.Red;
            this.linkErrorDetails.Location = new System.Drawing.Point(34, 32);
            this.linkErrorDetails.Name = "linkErrorDetails";
            this.linkErrorDetails.TabIndex = 0;
            this.linkErrorDetails.TabStop = true;
            this.linkErrorDetails.Text = "Error details";
            this.linkErrorDetails.Visible = false;
            this.linkErrorDetails.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkErrorDetails_LinkClicked);
            // 
            // linkBackupDatabase
            // 
            this.linkBackupDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkBackupDatabase.AutoSize = true;
            this.linkBackupDatabase.Location = new System.Drawing.Point(400, 12);
            this.linkBackupDatabase.Name = "linkBackupDatabase";
            this.linkBackupDatabase.TabIndex = 1;
            this.linkBackupDatabase.TabStop = true;
            this.linkBackupDatabase.Text = "Back up the database";
            this.linkBackupDatabase.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkBackupDatabase_LinkClicked);
            // 
            // linkRestoreFrombackup
            // 
            this.linkRestoreFrombackup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkRestoreFrombackup.AutoSize = true;
            this.linkRestoreFrombackup.Location = new System.Drawing.Point(540, 12);
            this.linkRestoreFrombackup.Name = "linkRestoreFrombackup";
            this.linkRestoreFrombackup.TabIndex = 2;
            this.linkRestoreFrombackup.TabStop = true;
            this.linkRestoreFrombackup.Text = "Restore from a backup";
            this.linkRestoreFrombackup.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkRestoreFrombackup_LinkClicked);
            // 
            // linkRefresh
            // 
            this.linkRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkRefresh.AutoSize = true;
            this.linkRefresh.Location = new System.Drawing.Point(690, 12);
            this.linkRefresh.Name = "linkRefresh";
            this.linkRefresh.TabIndex = 3;
            this.linkRefresh.TabStop = true;
            this.linkRefresh.Text = "Refresh";
            this.linkRefresh.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkRefresh_LinkClicked);
            // 
            // radSplitContainer
            // 
            this.radSplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radSplitContainer.Controls.Add(this.splitPanel1);
            this.radSplitContainer.Controls.Add(this.splitPanel2);
            this.radSplitContainer.Location = new System.Drawing.Point(0, 52);
            this.radSplitContainer.Name = "radSplitContainer";
            this.radSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radSplitContainer.Size = new System.Drawing.Size(760, 508);
            this.radSplitContainer.TabIndex = 4;
            // 
            // splitPanel1
            // 
            this.splitPanel1.Controls.Add(this.selnorenPanelDbInfo);
            this.splitPanel1.Controls.Add(this.selnorenPanelDbFileSize);
            this.splitPanel1.Location = new System.Drawing.Point(0, 0);
            this.splitPanel1.Name = "splitPanel1";
            this.splitPanel1.Size = new System.Drawing.Size(760, 344);
            this.splitPanel1.TabIndex = 0;
            // 
            // selnorenPanelDbInfo
            // 
            this.selnorenPanelDbInfo.Location = new System.Drawing.Point(4, 4);
            this.selnorenPanelDbInfo.Name = "selnorenPanelDbInfo";
            this.selnorenPanelDbInfo.Size = new System.Drawing.Size(752, 130);
            this.selnorenPanelDbInfo.TabIndex = 0;
            // 
            // selnorenPanelDbFileSize
            // 
            this.selnorenPanelDbFileSize.Controls.Add(this.gridSizes);
            this.selnorenPanelDbFileSize.Controls.Add(this.btnShowTable);
            this.selnorenPanelDbFileSize.Controls.Add(this.btnShowChart);
            this.selnorenPanelDbFileSize.Controls.Add(this.lblDbSizeTableInfo);
            this.selnorenPanelDbFileSize.Controls.Add(this.lblIncreaseForPeriods);
            this.selnorenPanelDbFileSize.Location = new System.Drawing.Point(4, 138);
            this.selnorenPanelDbFileSize.Name = "selnorenPanelDbFileSize";
            this.selnorenPanelDbFileSize.Size = new System.Drawing.Size(752, 202);
            this.selnorenPanelDbFileSize.TabIndex = 1;
            // 
            // gridSizes
            // 
            this.gridSizes.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            new Telerik.WinControls.UI.GridViewTextBoxColumn { Name = "columnFile" },
            new Telerik.WinControls.UI.GridViewTextBoxColumn { Name = "columnUsed" },
            new Telerik.WinControls.UI.GridViewTextBoxColumn { Name = "columnReserved" },
            new Telerik.WinControls.UI.GridViewTextBoxColumn { Name = "columnTotal" }});
            this.gridSizes.Location = new System.Drawing.Point(8, 30);
            this.gridSizes.MasterTemplate.AllowAddNewRow = false;
            this.gridSizes.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            this.gridSizes.MasterTemplate.ShowColumnHeaders = false;
            this.gridSizes.MasterTemplate.ShowRowHeaderColumn = false;
            this.gridSizes.Name = "gridSizes";
            this.gridSizes.ReadOnly = true;
            this.gridSizes.ShowGroupPanel = false;
            this.gridSizes.Size = new System.Drawing.Size(690, 120);
            this.gridSizes.TabIndex = 0;
            this.gridSizes.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.MasterTemplate_CellFormatting);
            this.gridSizes.CurrentRowChanging += new Telerik.WinControls.UI.CurrentRowChangingEventHandler(this.MasterTemplate_CurrentRowChanging);
            // 
            // btnShowTable
            // 
            this.btnShowTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowTable.Location = new System.Drawing.Point(704, 30);
            this.btnShowTable.Name = "btnShowTable";
            this.btnShowTable.Size = new System.Drawing.Size(42, 22);
            this.btnShowTable.TabIndex = 1;
            this.btnShowTable.Text = "Table";
            this.btnShowTable.Click += new System.EventHandler(this.ShowTableSizeInfoAsTable_Click);
            // 
            // btnShowChart
            // 
            this.btnShowChart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowChart.Location = new System.Drawing.Point(704, 56);
            this.btnShowChart.Name = "btnShowChart";
            this.btnShowChart.Size = new System.Drawing.Size(42, 22);
            this.btnShowChart.TabIndex = 2;
            this.btnShowChart.Text = "Chart";
            this.btnShowChart.Click += new System.EventHandler(this.ShowTableSizeInfoAsChart_Click);
            // 
            // lblDbSizeTableInfo
            // 
            this.lblDbSizeTableInfo.Location = new System.Drawing.Point(16, 80);
            this.lblDbSizeTableInfo.Name = "lblDbSizeTableInfo";
            this.lblDbSizeTableInfo.Visible = false;
            // 
            // lblIncreaseForPeriods
            // 
            this.lblIncreaseForPeriods.Location = new System.Drawing.Point(8, 168);
            this.lblIncreaseForPeriods.Name = "lblIncreaseForPeriods";
            // 
            // splitPanel2
            // 
            this.splitPanel2.Controls.Add(this.selnorenPanelServiceLog);
            this.splitPanel2.Location = new System.Drawing.Point(0, 348);
            this.splitPanel2.Name = "splitPanel2";
            this.splitPanel2.Size = new System.Drawing.Size(760, 160);
            this.splitPanel2.TabIndex = 1;
            // 
            // selnorenPanelServiceLog
            // 
            this.selnorenPanelServiceLog.Controls.Add(this.logPanel);
            this.selnorenPanelServiceLog.Location = new System.Drawing.Point(4, 4);
            this.selnorenPanelServiceLog.Name = "selnorenPanelServiceLog";
            this.selnorenPanelServiceLog.Size = new System.Drawing.Size(752, 152);
            this.selnorenPanelServiceLog.TabIndex = 0;
            // 
            // logPanel
            // 
            this.logPanel.Location = new System.Drawing.Point(1, 26);
            this.logPanel.Name = "logPanel";
            this.logPanel.Size = new System.Drawing.Size(750, 125);
            this.logPanel.TabIndex = 0;
            // 
            // radScrollablePanel1, radSplitContainer1, radLabel1..radLabel4, lblIncreaseDbSizeForPerios
            // 
            this.radScrollablePanel1.Name = "radScrollablePanel1";
            this.radSplitContainer1.Name = "radSplitContainer1";
            this.radLabel1.Name = "radLabel1";
            this.radLabel2.Name = "radLabel2";
            this.radLabel3.Name = "radLabel3";
            this.radLabel4.Name = "radLabel4";
            this.lblIncreaseDbSizeForPerios.Name = "lblIncreaseDbSizeForPerios";
            // 
            // DatabaseInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(760, 560);
            this.Controls.Add(this.dbImage);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.linkErrorDetails);
            this.Controls.Add(this.linkBackupDatabase);
            this.Controls.Add(this.linkRestoreFrombackup);
            this.Controls.Add(this.linkRefresh);
            this.Controls.Add(this.radSplitContainer);
            this.Name = "DatabaseInfoForm";
            this.Text = "Database";
            this.Load += new System.EventHandler(this.DatabaseInfoForm_Load);
            this.VisibleChanged += new System.EventHandler(this.DatabaseInfoForm_VisibleChanged);
            this.Resize += new System.EventHandler(this.DatabaseInfoForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dbImage)).EndInit();
            this.selnorenPanelDbFileSize.ResumeLayout(false);
            this.selnorenPanelDbFileSize.PerformLayout();
            this.selnorenPanelServiceLog.ResumeLayout(false);
            this.splitPanel1.ResumeLayout(false);
            this.splitPanel2.ResumeLayout(false);
            this.radSplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox dbImage;
        private Telerik.WinControls.UI.RadLabel lblTitle;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement2;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadGridView gridSizes;
        private System.Windows.Forms.ImageList dbStatusImageList;
        private Telerik.WinControls.UI.RadPanel logPanel;
        private System.Windows.Forms.LinkLabel linkBackupDatabase;
        private System.Windows.Forms.LinkLabel linkRestoreFrombackup;
        private System.Windows.Forms.LinkLabel linkRefresh;
        private Telerik.WinControls.UI.RadScrollablePanel radScrollablePanel1;
        private ScriptManager.GUI.Custom.SelnorenPanelListView selnorenPanelDbFileSize;
        private ScriptManager.GUI.Custom.SelnorenPanel selnorenPanelServiceLog;
        private ScriptManager.GUI.Custom.SelnorenPanelListView selnorenPanelDbInfo;
        private System.Windows.Forms.LinkLabel linkErrorDetails;
        private Telerik.WinControls.UI.RadButton btnShowChart;
        private Telerik.WinControls.UI.RadButton btnShowTable;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadLabel lblIncreaseDbSizeForPerios;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainer;
        private Telerik.WinControls.UI.SplitPanel splitPanel1;
        private Telerik.WinControls.UI.SplitPanel splitPanel2;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainer1;
        private Telerik.WinControls.UI.RadLabel lblIncreaseForPeriods;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadLabel lblDbSizeTableInfo;
        private Telerik.WinControls.UI.RadLabel radLabel4;
    }
}

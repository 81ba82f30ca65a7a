using Telerik.WinControls.UI;

namespace ScriptManager.GUI
{
    partial class ReportsForm
    {
        private System.ComponentModel.IContainer components = null;

        private RadLabel lblTitle;
        private RadPanel panelFilter;
        private RadLabel lblFrom;
        private RadDateTimePicker dateFrom;
        private RadLabel lblTo;
        private RadDateTimePicker dateTo;
        private RadCheckBox cbSucceeded;
        private RadCheckBox cbFailed;
        private RadButton btnRefresh;
        private RadTreeView treeObjects;
        private RadGridView gridView;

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
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn1 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn2 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.lblTitle = new Telerik.WinControls.UI.RadLabel();
            this.panelFilter = new Telerik.WinControls.UI.RadPanel();
            this.lblFrom = new Telerik.WinControls.UI.RadLabel();
            this.dateFrom = new Telerik.WinControls.UI.RadDateTimePicker();
            this.lblTo = new Telerik.WinControls.UI.RadLabel();
            this.dateTo = new Telerik.WinControls.UI.RadDateTimePicker();
            this.cbSucceeded = new Telerik.WinControls.UI.RadCheckBox();
            this.cbFailed = new Telerik.WinControls.UI.RadCheckBox();
            this.btnRefresh = new Telerik.WinControls.UI.RadButton();
            this.treeObjects = new Telerik.WinControls.UI.RadTreeView();
            this.gridView = new Telerik.WinControls.UI.RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelFilter)).BeginInit();
            this.panelFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSucceeded)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFailed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRefresh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeObjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = false;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(1022, 30);
            this.lblTitle.Text = ScriptManager.Properties.strings.Report_Main_Title;
            // 
            // panelFilter
            // 
            this.panelFilter.Controls.Add(this.lblFrom);
            this.panelFilter.Controls.Add(this.dateFrom);
            this.panelFilter.Controls.Add(this.lblTo);
            this.panelFilter.Controls.Add(this.dateTo);
            this.panelFilter.Controls.Add(this.cbSucceeded);
            this.panelFilter.Controls.Add(this.cbFailed);
            this.panelFilter.Controls.Add(this.btnRefresh);
            this.panelFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFilter.Name = "panelFilter";
            this.panelFilter.Size = new System.Drawing.Size(1022, 40);
            // 
            // lblFrom
            // 
            this.lblFrom.Location = new System.Drawing.Point(8, 11);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Text = ScriptManager.Properties.strings.Report_Main_FromDateWord;
            // 
            // dateFrom
            // 
            this.dateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateFrom.Location = new System.Drawing.Point(80, 9);
            this.dateFrom.Name = "dateFrom";
            this.dateFrom.Size = new System.Drawing.Size(110, 20);
            this.dateFrom.TabIndex = 0;
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(202, 11);
            this.lblTo.Name = "lblTo";
            this.lblTo.Text = ScriptManager.Properties.strings.Report_Main_ToDateWord;
            // 
            // dateTo
            // 
            this.dateTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTo.Location = new System.Drawing.Point(260, 9);
            this.dateTo.Name = "dateTo";
            this.dateTo.Size = new System.Drawing.Size(110, 20);
            this.dateTo.TabIndex = 1;
            // 
            // cbSucceeded
            // 
            this.cbSucceeded.Checked = true;
            this.cbSucceeded.Location = new System.Drawing.Point(390, 11);
            this.cbSucceeded.Name = "cbSucceeded";
            this.cbSucceeded.TabIndex = 2;
            this.cbSucceeded.Text = ScriptManager.Properties.strings.SuccessWord;
            // 
            // cbFailed
            // 
            this.cbFailed.Checked = true;
            this.cbFailed.Location = new System.Drawing.Point(490, 11);
            this.cbFailed.Name = "cbFailed";
            this.cbFailed.TabIndex = 3;
            this.cbFailed.Text = ScriptManager.Properties.strings.ErrorWord;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(590, 7);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(100, 24);
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.Text = ScriptManager.Properties.strings.RefreshWord;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // treeObjects
            // 
            this.treeObjects.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeObjects.Name = "treeObjects";
            this.treeObjects.Size = new System.Drawing.Size(240, 454);
            this.treeObjects.TabIndex = 5;
            this.treeObjects.SelectedNodeChanged += new Telerik.WinControls.UI.RadTreeView.RadTreeViewEventHandler(this.treeObjects_SelectedNodeChanged);
            // 
            // gridView
            // 
            this.gridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridView.MasterTemplate.AllowAddNewRow = false;
            this.gridView.MasterTemplate.AutoGenerateColumns = false;
            this.gridView.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewTextBoxColumn1.HeaderText = ScriptManager.Properties.strings.ColumnName_Server;
            gridViewTextBoxColumn1.Name = "Server";
            gridViewTextBoxColumn2.HeaderText = ScriptManager.Properties.strings.ColumnName_PolicyWord;
            gridViewTextBoxColumn2.Name = "Policy";
            gridViewTextBoxColumn3.HeaderText = ScriptManager.Properties.strings.ColumnName_Scenario;
            gridViewTextBoxColumn3.Name = "Scenario";
            gridViewDateTimeColumn1.Format = System.Windows.Forms.DateTimePickerFormat.Long;
            gridViewDateTimeColumn1.HeaderText = ScriptManager.Properties.strings.ColumnName_StartTime;
            gridViewDateTimeColumn1.Name = "Begin";
            gridViewDateTimeColumn2.Format = System.Windows.Forms.DateTimePickerFormat.Long;
            gridViewDateTimeColumn2.HeaderText = ScriptManager.Properties.strings.ColumnName_FinishTime;
            gridViewDateTimeColumn2.Name = "End";
            gridViewTextBoxColumn4.HeaderText = ScriptManager.Properties.strings.ColumnName_Duration;
            gridViewTextBoxColumn4.Name = "Duration";
            gridViewTextBoxColumn5.HeaderText = ScriptManager.Properties.strings.ColumnName_Status;
            gridViewTextBoxColumn5.Name = "Status";
            this.gridView.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewDateTimeColumn1,
            gridViewDateTimeColumn2,
            gridViewTextBoxColumn4,
            gridViewTextBoxColumn5});
            this.gridView.Name = "gridView";
            this.gridView.ReadOnly = true;
            this.gridView.ShowGroupPanel = false;
            this.gridView.Size = new System.Drawing.Size(782, 454);
            this.gridView.TabIndex = 6;
            this.gridView.DoubleClick += new System.EventHandler(this.gridView_DoubleClick);
            // 
            // ReportsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1022, 524);
            this.Controls.Add(this.gridView);
            this.Controls.Add(this.treeObjects);
            this.Controls.Add(this.panelFilter);
            this.Controls.Add(this.lblTitle);
            this.Name = "ReportsForm";
            this.Text = ScriptManager.Properties.strings.Report_Main_Title;
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).EndInit();
            this.panelFilter.ResumeLayout(false);
            this.panelFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSucceeded)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFailed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRefresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeObjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

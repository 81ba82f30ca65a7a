using Telerik.WinControls.UI;

namespace ScriptManager.GUI.MainContentSubForms.DatabaseForm
{
    partial class DatabaseServiceLogForm
    {
        private System.ComponentModel.IContainer components = null;

        private RadPanel filterPanel;
        private RadGridView gridView;
        private System.ComponentModel.BackgroundWorker worker;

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
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn1 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn2 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            this.filterPanel = new Telerik.WinControls.UI.RadPanel();
            this.gridView = new Telerik.WinControls.UI.RadGridView();
            this.worker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.filterPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // filterPanel
            // 
            this.filterPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.filterPanel.Name = "filterPanel";
            this.filterPanel.Size = new System.Drawing.Size(600, 40);
            // 
            // gridView
            // 
            this.gridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridView.MasterTemplate.AllowAddNewRow = false;
            this.gridView.MasterTemplate.AutoGenerateColumns = false;
            this.gridView.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewDateTimeColumn1.Format = System.Windows.Forms.DateTimePickerFormat.Long;
            gridViewDateTimeColumn1.HeaderText = ScriptManager.Properties.strings.ColumnName_StartTime;
            gridViewDateTimeColumn1.Name = "Begin";
            gridViewDateTimeColumn2.Format = System.Windows.Forms.DateTimePickerFormat.Long;
            gridViewDateTimeColumn2.HeaderText = ScriptManager.Properties.strings.ColumnName_FinishTime;
            gridViewDateTimeColumn2.Name = "End";
            gridViewTextBoxColumn1.HeaderText = ScriptManager.Properties.strings.ColumnName_Scenario;
            gridViewTextBoxColumn1.Name = "Scenario";
            gridViewTextBoxColumn2.HeaderText = ScriptManager.Properties.strings.ColumnName_Task;
            gridViewTextBoxColumn2.Name = "Task";
            gridViewTextBoxColumn3.HeaderText = ScriptManager.Properties.strings.ColumnName_Status;
            gridViewTextBoxColumn3.Name = "Status";
            this.gridView.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewDateTimeColumn1,
            gridViewDateTimeColumn2,
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3});
            this.gridView.Name = "gridView";
            this.gridView.ReadOnly = true;
            this.gridView.ShowGroupPanel = false;
            this.gridView.Size = new System.Drawing.Size(600, 260);
            this.gridView.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.gridView_CellFormatting);
            this.gridView.DoubleClick += new System.EventHandler(this.gridView_DoubleClick);
            // 
            // worker
            // 
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            // 
            // DatabaseServiceLogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 300);
            this.Controls.Add(this.gridView);
            this.Controls.Add(this.filterPanel);
            this.Name = "DatabaseServiceLogForm";
            this.Text = ScriptManager.Properties.strings.DBForm_ServiceLogBlockTitle;
            ((System.ComponentModel.ISupportInitialize)(this.filterPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

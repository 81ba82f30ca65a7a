using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI.Dialogs.Scenario
{
    partial class ExecuteScenarioForm
    {
        private System.ComponentModel.IContainer components = null;

        private RadLabel lblScenario;
        private RadGridView gridView;
        private RadLabel lblStatus;
        private LinkLabel linkShowLog;
        private RadTextBox tbLog;
        private RadButton btnCancel;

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
            this.lblScenario = new Telerik.WinControls.UI.RadLabel();
            this.gridView = new Telerik.WinControls.UI.RadGridView();
            this.lblStatus = new Telerik.WinControls.UI.RadLabel();
            this.linkShowLog = new System.Windows.Forms.LinkLabel();
            this.tbLog = new Telerik.WinControls.UI.RadTextBox();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.lblScenario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblScenario
            // 
            this.lblScenario.Location = new System.Drawing.Point(12, 10);
            this.lblScenario.Name = "lblScenario";
            this.lblScenario.Text = "";
            // 
            // gridView
            // 
            this.gridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.gridView.Location = new System.Drawing.Point(12, 34);
            this.gridView.MasterTemplate.AllowAddNewRow = false;
            this.gridView.MasterTemplate.AutoGenerateColumns = false;
            this.gridView.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewTextBoxColumn1.HeaderText = ScriptManager.Properties.strings.ColumnName_Task;
            gridViewTextBoxColumn1.Name = "Task";
            gridViewTextBoxColumn2.HeaderText = ScriptManager.Properties.strings.ColumnName_Database;
            gridViewTextBoxColumn2.Name = "Database";
            gridViewTextBoxColumn3.HeaderText = ScriptManager.Properties.strings.ColumnName_Status;
            gridViewTextBoxColumn3.Name = "Status";
            this.gridView.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3});
            this.gridView.Name = "gridView";
            this.gridView.ReadOnly = true;
            this.gridView.ShowGroupPanel = false;
            this.gridView.Size = new System.Drawing.Size(560, 220);
            this.gridView.TabIndex = 0;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(12, 262);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Text = "";
            // 
            // linkShowLog
            // 
            this.linkShowLog.AutoSize = true;
            this.linkShowLog.Location = new System.Drawing.Point(12, 286);
            this.linkShowLog.Name = "linkShowLog";
            this.linkShowLog.TabIndex = 1;
            this.linkShowLog.TabStop = true;
            this.linkShowLog.Text = ScriptManager.Properties.strings.ExecuteScenario_ShowTaskLog;
            this.linkShowLog.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkShowLog_LinkClicked);
            // 
            // tbLog
            // 
            this.tbLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLog.Location = new System.Drawing.Point(12, 308);
            this.tbLog.Multiline = true;
            this.tbLog.Name = "tbLog";
            this.tbLog.ReadOnly = true;
            this.tbLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbLog.Size = new System.Drawing.Size(560, 150);
            this.tbLog.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(472, 468);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = ScriptManager.Properties.strings.CancelWord;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ExecuteScenarioForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 504);
            this.Controls.Add(this.lblScenario);
            this.Controls.Add(this.gridView);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.linkShowLog);
            this.Controls.Add(this.tbLog);
            this.Controls.Add(this.btnCancel);
            this.MinimizeBox = false;
            this.Name = "ExecuteScenarioForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = ScriptManager.Properties.strings.ExecuteScenario_Title;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ExecuteScenarioForm_FormClosed);
            this.Load += new System.EventHandler(this.ExecuteScenarioForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lblScenario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

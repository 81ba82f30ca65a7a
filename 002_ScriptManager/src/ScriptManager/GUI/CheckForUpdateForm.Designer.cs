using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI
{
    partial class CheckForUpdateForm
    {
        private System.ComponentModel.IContainer components = null;

        private RadLabel lblStatus;
        private LinkLabel linkChanges;
        private RadButton btnDownload;
        private RadButton btnClose;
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
            this.lblStatus = new Telerik.WinControls.UI.RadLabel();
            this.linkChanges = new System.Windows.Forms.LinkLabel();
            this.btnDownload = new Telerik.WinControls.UI.RadButton();
            this.btnClose = new Telerik.WinControls.UI.RadButton();
            this.worker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDownload)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = false;
            this.lblStatus.Location = new System.Drawing.Point(12, 12);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(396, 56);
            this.lblStatus.Text = ScriptManager.Properties.strings.PleaseWait;
            this.lblStatus.TextWrap = true;
            // 
            // linkChanges
            // 
            this.linkChanges.AutoSize = true;
            this.linkChanges.Location = new System.Drawing.Point(12, 76);
            this.linkChanges.Name = "linkChanges";
            this.linkChanges.TabIndex = 2;
            this.linkChanges.TabStop = true;
            this.linkChanges.Text = ScriptManager.Properties.strings.DetailsWord;
            this.linkChanges.Visible = false;
            this.linkChanges.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkChanges_LinkClicked);
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(212, 104);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(110, 24);
            this.btnDownload.TabIndex = 0;
            this.btnDownload.Text = "Download";
            this.btnDownload.Visible = false;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(328, 104);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 24);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = ScriptManager.Properties.strings.CloseWord;
            // 
            // worker
            // 
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            // 
            // CheckForUpdateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(420, 140);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.linkChanges);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckForUpdateForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = ScriptManager.Properties.strings.FullAppName;
            this.Load += new System.EventHandler(this.CheckForUpdateForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDownload)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

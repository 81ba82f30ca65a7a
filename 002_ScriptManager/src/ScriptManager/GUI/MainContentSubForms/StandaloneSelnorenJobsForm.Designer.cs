using Telerik.WinControls.UI;

namespace ScriptManager.GUI.MainContentSubForms
{
    partial class StandaloneSelnorenJobsForm
    {
        private System.ComponentModel.IContainer components = null;

        private RadLabel lblTitle;
        private System.Windows.Forms.SplitContainer splitContainer;
        private RadLabel lblServiceLog;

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
            this.lblTitle = new Telerik.WinControls.UI.RadLabel();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.lblServiceLog = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblServiceLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = false;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(800, 32);
            this.lblTitle.Text = ScriptManager.Properties.strings.StandaloneSELNORENJob;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer.Size = new System.Drawing.Size(800, 568);
            this.splitContainer.SplitterDistance = 280;
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.lblServiceLog);
            // 
            // lblServiceLog
            // 
            this.lblServiceLog.AutoSize = false;
            this.lblServiceLog.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblServiceLog.Name = "lblServiceLog";
            this.lblServiceLog.Size = new System.Drawing.Size(800, 24);
            this.lblServiceLog.Text = "";
            // 
            // StandaloneSelnorenJobsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.lblTitle);
            this.Name = "StandaloneSelnorenJobsForm";
            this.Text = ScriptManager.Properties.strings.StandaloneSELNORENJob;
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblServiceLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

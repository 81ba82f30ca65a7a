using Telerik.WinControls.UI;

namespace ScriptManager.GUI
{
    partial class PleaseWaitSimpleForm
    {
        private System.ComponentModel.IContainer components = null;

        private RadLabel lblPleaseWait;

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
            this.lblPleaseWait = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lblPleaseWait)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPleaseWait
            // 
            this.lblPleaseWait.AutoSize = false;
            this.lblPleaseWait.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPleaseWait.Name = "lblPleaseWait";
            this.lblPleaseWait.Text = ScriptManager.Properties.strings.PleaseWait;
            this.lblPleaseWait.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PleaseWaitSimpleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(240, 60);
            this.ControlBox = false;
            this.Controls.Add(this.lblPleaseWait);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "PleaseWaitSimpleForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "";
            this.Load += new System.EventHandler(this.PleaseWaitSimpleForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lblPleaseWait)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

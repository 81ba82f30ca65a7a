using Telerik.WinControls.UI;

namespace ScriptManager.GUI
{
    partial class SplashForm
    {
        private System.ComponentModel.IContainer components = null;

        private RadLabel lblAppName;
        private RadLabel lblVersion;
        private RadLabel lblInitialization;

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
            this.lblAppName = new Telerik.WinControls.UI.RadLabel();
            this.lblVersion = new Telerik.WinControls.UI.RadLabel();
            this.lblInitialization = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lblAppName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInitialization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAppName
            // 
            this.lblAppName.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.lblAppName.Location = new System.Drawing.Point(24, 30);
            this.lblAppName.Name = "lblAppName";
            this.lblAppName.Text = ScriptManager.Properties.strings.FullAppName;
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(26, 70);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Text = ScriptManager.Properties.strings.VersionWord;
            // 
            // lblInitialization
            // 
            this.lblInitialization.Location = new System.Drawing.Point(26, 130);
            this.lblInitialization.Name = "lblInitialization";
            this.lblInitialization.Text = ScriptManager.Properties.strings.InitializationPleasWaitWord;
            // 
            // SplashForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(460, 170);
            this.Controls.Add(this.lblAppName);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblInitialization);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = ScriptManager.Properties.strings.FullAppName;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.lblAppName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInitialization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

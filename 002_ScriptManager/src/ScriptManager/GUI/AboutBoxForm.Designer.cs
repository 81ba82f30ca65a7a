using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI
{
    partial class AboutBoxForm
    {
        private System.ComponentModel.IContainer components = null;

        private RadLabel lblAppName;
        private RadLabel lblVersion;
        private RadLabel lblVisitSite;
        private LinkLabel linkSite;
        private RadButton btnOk;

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
            this.lblVisitSite = new Telerik.WinControls.UI.RadLabel();
            this.linkSite = new System.Windows.Forms.LinkLabel();
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.lblAppName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVisitSite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAppName
            // 
            this.lblAppName.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.lblAppName.Location = new System.Drawing.Point(16, 16);
            this.lblAppName.Name = "lblAppName";
            this.lblAppName.Text = ScriptManager.Properties.strings.FullAppName;
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(16, 48);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Text = ScriptManager.Properties.strings.VersionWord;
            // 
            // lblVisitSite
            // 
            this.lblVisitSite.Location = new System.Drawing.Point(16, 80);
            this.lblVisitSite.Name = "lblVisitSite";
            this.lblVisitSite.Text = ScriptManager.Properties.strings.VisitSitePhrase;
            // 
            // linkSite
            // 
            this.linkSite.AutoSize = true;
            this.linkSite.Location = new System.Drawing.Point(16, 102);
            this.linkSite.Name = "linkSite";
            this.linkSite.TabIndex = 1;
            this.linkSite.TabStop = true;
            this.linkSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSite_LinkClicked);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(284, 136);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = ScriptManager.Properties.strings.OkWord;
            // 
            // AboutBoxForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(376, 172);
            this.Controls.Add(this.lblAppName);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblVisitSite);
            this.Controls.Add(this.linkSite);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBoxForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = ScriptManager.Properties.strings.About_String;
            ((System.ComponentModel.ISupportInitialize)(this.lblAppName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVisitSite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

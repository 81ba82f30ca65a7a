using Telerik.WinControls.UI;

namespace ScriptManager.GUI
{
    partial class AskServiceCreditsForm
    {
        private System.ComponentModel.IContainer components = null;

        private RadLabel lblDomain;
        private RadTextBox tbDomain;
        private RadLabel lblUserName;
        private RadTextBox tbUserName;
        private RadLabel lblPassword;
        private RadTextBox tbPassword;
        private RadCheckBox cbKeepCredentials;
        private RadButton btnOk;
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
            this.lblDomain = new Telerik.WinControls.UI.RadLabel();
            this.tbDomain = new Telerik.WinControls.UI.RadTextBox();
            this.lblUserName = new Telerik.WinControls.UI.RadLabel();
            this.tbUserName = new Telerik.WinControls.UI.RadTextBox();
            this.lblPassword = new Telerik.WinControls.UI.RadLabel();
            this.tbPassword = new Telerik.WinControls.UI.RadTextBox();
            this.cbKeepCredentials = new Telerik.WinControls.UI.RadCheckBox();
            this.btnOk = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.tbDomain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbKeepCredentials)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDomain
            // 
            this.lblDomain.Location = new System.Drawing.Point(12, 15);
            this.lblDomain.Name = "lblDomain";
            this.lblDomain.Text = "Domain:";
            // 
            // tbDomain
            // 
            this.tbDomain.Location = new System.Drawing.Point(110, 12);
            this.tbDomain.Name = "tbDomain";
            this.tbDomain.Size = new System.Drawing.Size(220, 20);
            this.tbDomain.TabIndex = 0;
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(12, 43);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Text = ScriptManager.Properties.strings.UserWord + ":";
            // 
            // tbUserName
            // 
            this.tbUserName.Location = new System.Drawing.Point(110, 40);
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.Size = new System.Drawing.Size(220, 20);
            this.tbUserName.TabIndex = 1;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(12, 71);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = ScriptManager.Properties.strings.FtpForm_Password;
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(110, 68);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(220, 20);
            this.tbPassword.TabIndex = 2;
            // 
            // cbKeepCredentials
            // 
            this.cbKeepCredentials.Location = new System.Drawing.Point(110, 96);
            this.cbKeepCredentials.Name = "cbKeepCredentials";
            this.cbKeepCredentials.Text = "Keep credentials on this computer";
            this.cbKeepCredentials.TabIndex = 3;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(164, 130);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = ScriptManager.Properties.strings.OkWord;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(250, 130);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = ScriptManager.Properties.strings.CancelWord;
            // 
            // AskServiceCreditsForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(344, 166);
            this.Controls.Add(this.lblDomain);
            this.Controls.Add(this.tbDomain);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.tbUserName);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.cbKeepCredentials);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AskServiceCreditsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = ScriptManager.Properties.strings.FullAppName;
            ((System.ComponentModel.ISupportInitialize)(this.tbDomain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbKeepCredentials)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

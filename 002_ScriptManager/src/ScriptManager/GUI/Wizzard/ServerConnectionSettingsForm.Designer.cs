using Telerik.WinControls.UI;

namespace ScriptManager.GUI.Wizzard
{
    partial class ServerConnectionSettingsForm
    {
        private System.ComponentModel.IContainer components = null;

        private RadLabel lblServerName;
        private RadTextBox tbServerName;
        private RadCheckBox cbIntegratedSecurity;
        private RadLabel lblUser;
        private RadTextBox tbUser;
        private RadLabel lblPassword;
        private RadTextBox tbPassword;
        private RadButton btnSave;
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
            this.lblServerName = new Telerik.WinControls.UI.RadLabel();
            this.tbServerName = new Telerik.WinControls.UI.RadTextBox();
            this.cbIntegratedSecurity = new Telerik.WinControls.UI.RadCheckBox();
            this.lblUser = new Telerik.WinControls.UI.RadLabel();
            this.tbUser = new Telerik.WinControls.UI.RadTextBox();
            this.lblPassword = new Telerik.WinControls.UI.RadLabel();
            this.tbPassword = new Telerik.WinControls.UI.RadTextBox();
            this.btnSave = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.lblServerName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbServerName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIntegratedSecurity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblServerName
            // 
            this.lblServerName.Location = new System.Drawing.Point(12, 15);
            this.lblServerName.Name = "lblServerName";
            this.lblServerName.Text = ScriptManager.Properties.strings.ServerWord + ":";
            // 
            // tbServerName
            // 
            this.tbServerName.Location = new System.Drawing.Point(120, 12);
            this.tbServerName.Name = "tbServerName";
            this.tbServerName.ReadOnly = true;
            this.tbServerName.Size = new System.Drawing.Size(240, 20);
            this.tbServerName.TabStop = false;
            // 
            // cbIntegratedSecurity
            // 
            this.cbIntegratedSecurity.Location = new System.Drawing.Point(120, 42);
            this.cbIntegratedSecurity.Name = "cbIntegratedSecurity";
            this.cbIntegratedSecurity.TabIndex = 0;
            this.cbIntegratedSecurity.Text = "Windows authentication";
            this.cbIntegratedSecurity.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.cbIntegratedSecurity_ToggleStateChanged);
            // 
            // lblUser
            // 
            this.lblUser.Location = new System.Drawing.Point(12, 73);
            this.lblUser.Name = "lblUser";
            this.lblUser.Text = ScriptManager.Properties.strings.UserWord + ":";
            // 
            // tbUser
            // 
            this.tbUser.Location = new System.Drawing.Point(120, 70);
            this.tbUser.Name = "tbUser";
            this.tbUser.Size = new System.Drawing.Size(240, 20);
            this.tbUser.TabIndex = 1;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(12, 101);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = ScriptManager.Properties.strings.FtpForm_Password;
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(120, 98);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(240, 20);
            this.tbPassword.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(194, 136);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 24);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = ScriptManager.Properties.strings.SaveWord;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(280, 136);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = ScriptManager.Properties.strings.CancelWord;
            // 
            // ServerConnectionSettingsForm
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(374, 172);
            this.Controls.Add(this.lblServerName);
            this.Controls.Add(this.tbServerName);
            this.Controls.Add(this.cbIntegratedSecurity);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.tbUser);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ServerConnectionSettingsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = ScriptManager.Properties.strings.Wizard_TitleEditServer;
            ((System.ComponentModel.ISupportInitialize)(this.lblServerName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbServerName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIntegratedSecurity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

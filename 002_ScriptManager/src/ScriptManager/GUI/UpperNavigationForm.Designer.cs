using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI
{
    partial class UpperNavigationForm
    {
        private System.ComponentModel.IContainer components = null;

        private RadButton btnMain;
        private RadButton btnServiceLog;
        private RadButton btnScenarioReports;
        private RadButton btnOtherReport;
        private RadButton btnTasks;
        private RadButton btnMenu;
        private RadButton btnChat;
        private LinkLabel linkNewVersion;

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
            this.btnMain = new Telerik.WinControls.UI.RadButton();
            this.btnServiceLog = new Telerik.WinControls.UI.RadButton();
            this.btnScenarioReports = new Telerik.WinControls.UI.RadButton();
            this.btnOtherReport = new Telerik.WinControls.UI.RadButton();
            this.btnTasks = new Telerik.WinControls.UI.RadButton();
            this.btnMenu = new Telerik.WinControls.UI.RadButton();
            this.btnChat = new Telerik.WinControls.UI.RadButton();
            this.linkNewVersion = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.btnMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnServiceLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnScenarioReports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOtherReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTasks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // btnMain
            // 
            this.btnMain.Location = new System.Drawing.Point(8, 14);
            this.btnMain.Name = "btnMain";
            this.btnMain.Size = new System.Drawing.Size(150, 32);
            this.btnMain.TabIndex = 0;
            this.btnMain.Text = ScriptManager.Properties.strings.MaintetancePoliciesWord;
            this.btnMain.Click += new System.EventHandler(this.btnMain_Click);
            // 
            // btnServiceLog
            // 
            this.btnServiceLog.Location = new System.Drawing.Point(164, 14);
            this.btnServiceLog.Name = "btnServiceLog";
            this.btnServiceLog.Size = new System.Drawing.Size(150, 32);
            this.btnServiceLog.TabIndex = 1;
            this.btnServiceLog.Text = ScriptManager.Properties.strings.DBForm_ServiceLogBlockTitle;
            this.btnServiceLog.Click += new System.EventHandler(this.btnServiceLog_Click);
            // 
            // btnScenarioReports
            // 
            this.btnScenarioReports.Location = new System.Drawing.Point(320, 14);
            this.btnScenarioReports.Name = "btnScenarioReports";
            this.btnScenarioReports.Size = new System.Drawing.Size(150, 32);
            this.btnScenarioReports.TabIndex = 2;
            this.btnScenarioReports.Text = "Reports";
            this.btnScenarioReports.Click += new System.EventHandler(this.btnScenarioReports_Click);
            // 
            // btnOtherReport
            // 
            this.btnOtherReport.Location = new System.Drawing.Point(476, 14);
            this.btnOtherReport.Name = "btnOtherReport";
            this.btnOtherReport.Size = new System.Drawing.Size(150, 32);
            this.btnOtherReport.TabIndex = 3;
            this.btnOtherReport.Text = "Statistics";
            this.btnOtherReport.Click += new System.EventHandler(this.btnOtherReport_Click);
            // 
            // btnTasks
            // 
            this.btnTasks.Location = new System.Drawing.Point(632, 14);
            this.btnTasks.Name = "btnTasks";
            this.btnTasks.Size = new System.Drawing.Size(150, 32);
            this.btnTasks.TabIndex = 4;
            this.btnTasks.Text = ScriptManager.Properties.strings.TasksWord;
            this.btnTasks.Click += new System.EventHandler(this.btnTasks_Click);
            // 
            // btnMenu
            // 
            this.btnMenu.Location = new System.Drawing.Point(788, 14);
            this.btnMenu.Name = "btnMenu";
            this.btnMenu.Size = new System.Drawing.Size(80, 32);
            this.btnMenu.TabIndex = 6;
            this.btnMenu.Text = "Menu";
            this.btnMenu.Click += new System.EventHandler(this.btnMenu_Click);
            // 
            // btnChat
            // 
            this.btnChat.Image = global::ScriptManager.Properties.Resources.SendMessage32;
            this.btnChat.Location = new System.Drawing.Point(874, 14);
            this.btnChat.Name = "btnChat";
            this.btnChat.Size = new System.Drawing.Size(80, 32);
            this.btnChat.TabIndex = 7;
            this.btnChat.Text = "Chat";
            this.btnChat.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnChat.Click += new System.EventHandler(this.btnChat_Click);
            // 
            // linkNewVersion
            // 
            this.linkNewVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkNewVersion.AutoSize = true;
            this.linkNewVersion.Location = new System.Drawing.Point(960, 23);
            this.linkNewVersion.Name = "linkNewVersion";
            this.linkNewVersion.TabIndex = 5;
            this.linkNewVersion.TabStop = true;
            this.linkNewVersion.Visible = false;
            this.linkNewVersion.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkNewVersion_LinkClicked);
            // 
            // UpperNavigationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1022, 60);
            this.Controls.Add(this.btnMain);
            this.Controls.Add(this.btnServiceLog);
            this.Controls.Add(this.btnScenarioReports);
            this.Controls.Add(this.btnOtherReport);
            this.Controls.Add(this.btnTasks);
            this.Controls.Add(this.btnMenu);
            this.Controls.Add(this.btnChat);
            this.Controls.Add(this.linkNewVersion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "UpperNavigationForm";
            this.Text = "";
            ((System.ComponentModel.ISupportInitialize)(this.btnMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnServiceLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnScenarioReports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOtherReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTasks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

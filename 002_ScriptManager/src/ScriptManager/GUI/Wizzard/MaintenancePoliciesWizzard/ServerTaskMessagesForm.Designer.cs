using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.RichTextBox;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard
{
    partial class ServerTaskMessagesForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerTaskMessagesForm));
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.rbText = new Telerik.WinControls.RichTextBox.RadRichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radButton1
            // 
            resources.ApplyResources(this.radButton1, "radButton1");
            this.radButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.radButton1.Name = "radButton1";
            // 
            // 
            // 
            this.radButton1.RootElement.AccessibleDescription = resources.GetString("radButton1.RootElement.AccessibleDescription");
            this.radButton1.RootElement.AccessibleName = resources.GetString("radButton1.RootElement.AccessibleName");
            this.radButton1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radButton1.RootElement.Alignment")));
            this.radButton1.RootElement.AngleTransform = ((float)(resources.GetObject("radButton1.RootElement.AngleTransform")));
            this.radButton1.RootElement.FlipText = ((bool)(resources.GetObject("radButton1.RootElement.FlipText")));
            this.radButton1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radButton1.RootElement.Margin")));
            this.radButton1.RootElement.Text = resources.GetString("radButton1.RootElement.Text");
            this.radButton1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radButton1.RootElement.TextOrientation")));
            // 
            // rbText
            // 
            resources.ApplyResources(this.rbText, "rbText");
            this.rbText.HyperlinkToolTipFormatString = null;
            this.rbText.IsReadOnly = true;
            this.rbText.Name = "rbText";
            // 
            // 
            // 
            this.rbText.RootElement.AccessibleDescription = resources.GetString("rbText.RootElement.AccessibleDescription");
            this.rbText.RootElement.AccessibleName = resources.GetString("rbText.RootElement.AccessibleName");
            this.rbText.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("rbText.RootElement.Alignment")));
            this.rbText.RootElement.AngleTransform = ((float)(resources.GetObject("rbText.RootElement.AngleTransform")));
            this.rbText.RootElement.FlipText = ((bool)(resources.GetObject("rbText.RootElement.FlipText")));
            this.rbText.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("rbText.RootElement.Margin")));
            this.rbText.RootElement.Text = resources.GetString("rbText.RootElement.Text");
            this.rbText.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("rbText.RootElement.TextOrientation")));
            // 
            // ServerTaskMessagesForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rbText);
            this.Controls.Add(this.radButton1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ServerTaskMessagesForm";
            // 
            // 
            // 
            this.RootElement.AccessibleDescription = resources.GetString("ServerTaskMessagesForm.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("ServerTaskMessagesForm.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("ServerTaskMessagesForm.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("ServerTaskMessagesForm.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("ServerTaskMessagesForm.RootElement.FlipText")));
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("ServerTaskMessagesForm.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("ServerTaskMessagesForm.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("ServerTaskMessagesForm.RootElement.TextOrientation")));
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ServerTaskMessagesForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Telerik.WinControls.UI.RadButton radButton1;
        private RadRichTextBox rbText;


    }
}

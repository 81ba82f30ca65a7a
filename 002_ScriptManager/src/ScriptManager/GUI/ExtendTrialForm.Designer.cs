using System;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI
{
    partial class ExtendTrialForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtendTrialForm));
            this.btnApply = new Telerik.WinControls.UI.RadButton();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.btnPaste = new Telerik.WinControls.UI.RadButton();
            this.tbExtendString = new Telerik.WinControls.UI.RadTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPaste)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbExtendString)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            // 
            // 
            // 
            this.btnApply.RootElement.AccessibleDescription = resources.GetString("btnApply.RootElement.AccessibleDescription");
            this.btnApply.RootElement.AccessibleName = resources.GetString("btnApply.RootElement.AccessibleName");
            this.btnApply.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnApply.RootElement.Alignment")));
            this.btnApply.RootElement.AngleTransform = ((float)(resources.GetObject("btnApply.RootElement.AngleTransform")));
            this.btnApply.RootElement.FlipText = ((bool)(resources.GetObject("btnApply.RootElement.FlipText")));
            this.btnApply.RootElement.KeyTip = resources.GetString("btnApply.RootElement.KeyTip");
            this.btnApply.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnApply.RootElement.Margin")));
            this.btnApply.RootElement.Text = resources.GetString("btnApply.RootElement.Text");
            this.btnApply.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnApply.RootElement.TextOrientation")));
            this.btnApply.RootElement.ToolTipText = resources.GetString("btnApply.RootElement.ToolTipText");
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // radLabel1
            // 
            resources.ApplyResources(this.radLabel1, "radLabel1");
            this.radLabel1.Name = "radLabel1";
            // 
            // 
            // 
            this.radLabel1.RootElement.AccessibleDescription = resources.GetString("radLabel1.RootElement.AccessibleDescription");
            this.radLabel1.RootElement.AccessibleName = resources.GetString("radLabel1.RootElement.AccessibleName");
            this.radLabel1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel1.RootElement.Alignment")));
            this.radLabel1.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel1.RootElement.AngleTransform")));
            this.radLabel1.RootElement.FlipText = ((bool)(resources.GetObject("radLabel1.RootElement.FlipText")));
            this.radLabel1.RootElement.KeyTip = resources.GetString("radLabel1.RootElement.KeyTip");
            this.radLabel1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel1.RootElement.Margin")));
            this.radLabel1.RootElement.Text = resources.GetString("radLabel1.RootElement.Text");
            this.radLabel1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel1.RootElement.TextOrientation")));
            this.radLabel1.RootElement.ToolTipText = resources.GetString("radLabel1.RootElement.ToolTipText");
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
            this.radButton1.RootElement.KeyTip = resources.GetString("radButton1.RootElement.KeyTip");
            this.radButton1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radButton1.RootElement.Margin")));
            this.radButton1.RootElement.Text = resources.GetString("radButton1.RootElement.Text");
            this.radButton1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radButton1.RootElement.TextOrientation")));
            this.radButton1.RootElement.ToolTipText = resources.GetString("radButton1.RootElement.ToolTipText");
            // 
            // btnPaste
            // 
            resources.ApplyResources(this.btnPaste, "btnPaste");
            this.btnPaste.Name = "btnPaste";
            // 
            // 
            // 
            this.btnPaste.RootElement.AccessibleDescription = resources.GetString("btnPaste.RootElement.AccessibleDescription");
            this.btnPaste.RootElement.AccessibleName = resources.GetString("btnPaste.RootElement.AccessibleName");
            this.btnPaste.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnPaste.RootElement.Alignment")));
            this.btnPaste.RootElement.AngleTransform = ((float)(resources.GetObject("btnPaste.RootElement.AngleTransform")));
            this.btnPaste.RootElement.FlipText = ((bool)(resources.GetObject("btnPaste.RootElement.FlipText")));
            this.btnPaste.RootElement.KeyTip = resources.GetString("btnPaste.RootElement.KeyTip");
            this.btnPaste.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnPaste.RootElement.Margin")));
            this.btnPaste.RootElement.Text = resources.GetString("btnPaste.RootElement.Text");
            this.btnPaste.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnPaste.RootElement.TextOrientation")));
            this.btnPaste.RootElement.ToolTipText = resources.GetString("btnPaste.RootElement.ToolTipText");
            this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // tbExtendString
            // 
            resources.ApplyResources(this.tbExtendString, "tbExtendString");
            this.tbExtendString.AcceptsReturn = true;
            this.tbExtendString.Multiline = true;
            this.tbExtendString.Name = "tbExtendString";
            // 
            // 
            // 
            this.tbExtendString.RootElement.AccessibleDescription = resources.GetString("tbExtendString.RootElement.AccessibleDescription");
            this.tbExtendString.RootElement.AccessibleName = resources.GetString("tbExtendString.RootElement.AccessibleName");
            this.tbExtendString.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("tbExtendString.RootElement.Alignment")));
            this.tbExtendString.RootElement.AngleTransform = ((float)(resources.GetObject("tbExtendString.RootElement.AngleTransform")));
            this.tbExtendString.RootElement.FlipText = ((bool)(resources.GetObject("tbExtendString.RootElement.FlipText")));
            this.tbExtendString.RootElement.KeyTip = resources.GetString("tbExtendString.RootElement.KeyTip");
            this.tbExtendString.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("tbExtendString.RootElement.Margin")));
            this.tbExtendString.RootElement.Text = resources.GetString("tbExtendString.RootElement.Text");
            this.tbExtendString.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("tbExtendString.RootElement.TextOrientation")));
            this.tbExtendString.RootElement.ToolTipText = resources.GetString("tbExtendString.RootElement.ToolTipText");
            this.tbExtendString.TextChanged += new System.EventHandler(this.tbExtendString_TextChanged);
            // 
            // ExtendTrialForm
            // 
            this.AcceptButton = this.btnPaste;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.tbExtendString);
            this.Controls.Add(this.btnPaste);
            this.Controls.Add(this.radButton1);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.btnApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ExtendTrialForm";
            // 
            // 
            // 
            this.RootElement.AccessibleDescription = resources.GetString("ExtendTrialForm.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("ExtendTrialForm.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("ExtendTrialForm.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("ExtendTrialForm.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("ExtendTrialForm.RootElement.FlipText")));
            this.RootElement.KeyTip = resources.GetString("ExtendTrialForm.RootElement.KeyTip");
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("ExtendTrialForm.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("ExtendTrialForm.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("ExtendTrialForm.RootElement.TextOrientation")));
            this.RootElement.ToolTipText = resources.GetString("ExtendTrialForm.RootElement.ToolTipText");
            this.ShowInTaskbar = false;
            this.ThemeName = "ControlDefault";
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPaste)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbExtendString)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private RadButton btnApply;
        private RadLabel radLabel1;
        private RadButton radButton1;
        private RadButton btnPaste;
        private RadTextBox tbExtendString;
    }
}

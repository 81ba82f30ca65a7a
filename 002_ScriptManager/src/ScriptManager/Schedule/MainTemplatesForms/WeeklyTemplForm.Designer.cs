using System.ComponentModel;
using ScriptManager.Properties;
using Telerik.WinControls.UI;

namespace ScriptManager.Schedule.MainTemplatesForms
{
    partial class WeeklyTemplForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private RadLabel radLabel1;
        private RadSpinEditor radSpinEditor1;
        private RadLabel radLabel2;
        private RadCheckBox checkSunday;
        private RadCheckBox checkMonday;
        private RadCheckBox checkTuesday;
        private RadCheckBox checkWednesday;
        private RadCheckBox checkThursday;
        private RadCheckBox checkFriday;
        private RadCheckBox checkSaturday;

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
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeeklyTemplForm));
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radSpinEditor1 = new Telerik.WinControls.UI.RadSpinEditor();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.checkSunday = new Telerik.WinControls.UI.RadCheckBox();
            this.checkMonday = new Telerik.WinControls.UI.RadCheckBox();
            this.checkTuesday = new Telerik.WinControls.UI.RadCheckBox();
            this.checkWednesday = new Telerik.WinControls.UI.RadCheckBox();
            this.checkThursday = new Telerik.WinControls.UI.RadCheckBox();
            this.checkFriday = new Telerik.WinControls.UI.RadCheckBox();
            this.checkSaturday = new Telerik.WinControls.UI.RadCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSunday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkMonday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkTuesday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkWednesday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkThursday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkFriday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSaturday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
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
            this.radLabel1.ShowItemToolTips = false;
            // 
            // radSpinEditor1
            // 
            resources.ApplyResources(this.radSpinEditor1, "radSpinEditor1");
            this.radSpinEditor1.Maximum = new decimal(new int[] {
            52,
            0,
            0,
            0});
            this.radSpinEditor1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.radSpinEditor1.Name = "radSpinEditor1";
            // 
            // 
            // 
            this.radSpinEditor1.RootElement.AccessibleDescription = resources.GetString("radSpinEditor1.RootElement.AccessibleDescription");
            this.radSpinEditor1.RootElement.AccessibleName = resources.GetString("radSpinEditor1.RootElement.AccessibleName");
            this.radSpinEditor1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radSpinEditor1.RootElement.Alignment")));
            this.radSpinEditor1.RootElement.AngleTransform = ((float)(resources.GetObject("radSpinEditor1.RootElement.AngleTransform")));
            this.radSpinEditor1.RootElement.FlipText = ((bool)(resources.GetObject("radSpinEditor1.RootElement.FlipText")));
            this.radSpinEditor1.RootElement.KeyTip = resources.GetString("radSpinEditor1.RootElement.KeyTip");
            this.radSpinEditor1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radSpinEditor1.RootElement.Margin")));
            this.radSpinEditor1.RootElement.Text = resources.GetString("radSpinEditor1.RootElement.Text");
            this.radSpinEditor1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radSpinEditor1.RootElement.TextOrientation")));
            this.radSpinEditor1.RootElement.ToolTipText = resources.GetString("radSpinEditor1.RootElement.ToolTipText");
            this.radSpinEditor1.TabStop = false;
            this.radSpinEditor1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // radLabel2
            // 
            resources.ApplyResources(this.radLabel2, "radLabel2");
            this.radLabel2.Name = "radLabel2";
            // 
            // 
            // 
            this.radLabel2.RootElement.AccessibleDescription = resources.GetString("radLabel2.RootElement.AccessibleDescription");
            this.radLabel2.RootElement.AccessibleName = resources.GetString("radLabel2.RootElement.AccessibleName");
            this.radLabel2.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel2.RootElement.Alignment")));
            this.radLabel2.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel2.RootElement.AngleTransform")));
            this.radLabel2.RootElement.FlipText = ((bool)(resources.GetObject("radLabel2.RootElement.FlipText")));
            this.radLabel2.RootElement.KeyTip = resources.GetString("radLabel2.RootElement.KeyTip");
            this.radLabel2.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel2.RootElement.Margin")));
            this.radLabel2.RootElement.Text = resources.GetString("radLabel2.RootElement.Text");
            this.radLabel2.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel2.RootElement.TextOrientation")));
            this.radLabel2.RootElement.ToolTipText = resources.GetString("radLabel2.RootElement.ToolTipText");
            this.radLabel2.ShowItemToolTips = false;
            // 
            // checkSunday
            // 
            resources.ApplyResources(this.checkSunday, "checkSunday");
            this.checkSunday.Name = "checkSunday";
            // 
            // 
            // 
            this.checkSunday.RootElement.AccessibleDescription = resources.GetString("checkSunday.RootElement.AccessibleDescription");
            this.checkSunday.RootElement.AccessibleName = resources.GetString("checkSunday.RootElement.AccessibleName");
            this.checkSunday.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("checkSunday.RootElement.Alignment")));
            this.checkSunday.RootElement.AngleTransform = ((float)(resources.GetObject("checkSunday.RootElement.AngleTransform")));
            this.checkSunday.RootElement.FlipText = ((bool)(resources.GetObject("checkSunday.RootElement.FlipText")));
            this.checkSunday.RootElement.KeyTip = resources.GetString("checkSunday.RootElement.KeyTip");
            this.checkSunday.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("checkSunday.RootElement.Margin")));
            this.checkSunday.RootElement.Text = resources.GetString("checkSunday.RootElement.Text");
            this.checkSunday.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("checkSunday.RootElement.TextOrientation")));
            this.checkSunday.RootElement.ToolTipText = resources.GetString("checkSunday.RootElement.ToolTipText");
            this.checkSunday.Tag = "SUN";
            this.checkSunday.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.dayChanged);
            // 
            // checkMonday
            // 
            resources.ApplyResources(this.checkMonday, "checkMonday");
            this.checkMonday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkMonday.Name = "checkMonday";
            // 
            // 
            // 
            this.checkMonday.RootElement.AccessibleDescription = resources.GetString("checkMonday.RootElement.AccessibleDescription");
            this.checkMonday.RootElement.AccessibleName = resources.GetString("checkMonday.RootElement.AccessibleName");
            this.checkMonday.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("checkMonday.RootElement.Alignment")));
            this.checkMonday.RootElement.AngleTransform = ((float)(resources.GetObject("checkMonday.RootElement.AngleTransform")));
            this.checkMonday.RootElement.FlipText = ((bool)(resources.GetObject("checkMonday.RootElement.FlipText")));
            this.checkMonday.RootElement.KeyTip = resources.GetString("checkMonday.RootElement.KeyTip");
            this.checkMonday.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("checkMonday.RootElement.Margin")));
            this.checkMonday.RootElement.Text = resources.GetString("checkMonday.RootElement.Text");
            this.checkMonday.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("checkMonday.RootElement.TextOrientation")));
            this.checkMonday.RootElement.ToolTipText = resources.GetString("checkMonday.RootElement.ToolTipText");
            this.checkMonday.Tag = "MON";
            this.checkMonday.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.checkMonday.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.dayChanged);
            // 
            // checkTuesday
            // 
            resources.ApplyResources(this.checkTuesday, "checkTuesday");
            this.checkTuesday.Name = "checkTuesday";
            // 
            // 
            // 
            this.checkTuesday.RootElement.AccessibleDescription = resources.GetString("checkTuesday.RootElement.AccessibleDescription");
            this.checkTuesday.RootElement.AccessibleName = resources.GetString("checkTuesday.RootElement.AccessibleName");
            this.checkTuesday.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("checkTuesday.RootElement.Alignment")));
            this.checkTuesday.RootElement.AngleTransform = ((float)(resources.GetObject("checkTuesday.RootElement.AngleTransform")));
            this.checkTuesday.RootElement.FlipText = ((bool)(resources.GetObject("checkTuesday.RootElement.FlipText")));
            this.checkTuesday.RootElement.KeyTip = resources.GetString("checkTuesday.RootElement.KeyTip");
            this.checkTuesday.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("checkTuesday.RootElement.Margin")));
            this.checkTuesday.RootElement.Text = resources.GetString("checkTuesday.RootElement.Text");
            this.checkTuesday.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("checkTuesday.RootElement.TextOrientation")));
            this.checkTuesday.RootElement.ToolTipText = resources.GetString("checkTuesday.RootElement.ToolTipText");
            this.checkTuesday.Tag = "TUE";
            this.checkTuesday.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.dayChanged);
            // 
            // checkWednesday
            // 
            resources.ApplyResources(this.checkWednesday, "checkWednesday");
            this.checkWednesday.Name = "checkWednesday";
            // 
            // 
            // 
            this.checkWednesday.RootElement.AccessibleDescription = resources.GetString("checkWednesday.RootElement.AccessibleDescription");
            this.checkWednesday.RootElement.AccessibleName = resources.GetString("checkWednesday.RootElement.AccessibleName");
            this.checkWednesday.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("checkWednesday.RootElement.Alignment")));
            this.checkWednesday.RootElement.AngleTransform = ((float)(resources.GetObject("checkWednesday.RootElement.AngleTransform")));
            this.checkWednesday.RootElement.FlipText = ((bool)(resources.GetObject("checkWednesday.RootElement.FlipText")));
            this.checkWednesday.RootElement.KeyTip = resources.GetString("checkWednesday.RootElement.KeyTip");
            this.checkWednesday.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("checkWednesday.RootElement.Margin")));
            this.checkWednesday.RootElement.Text = resources.GetString("checkWednesday.RootElement.Text");
            this.checkWednesday.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("checkWednesday.RootElement.TextOrientation")));
            this.checkWednesday.RootElement.ToolTipText = resources.GetString("checkWednesday.RootElement.ToolTipText");
            this.checkWednesday.Tag = "WED";
            this.checkWednesday.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.dayChanged);
            // 
            // checkThursday
            // 
            resources.ApplyResources(this.checkThursday, "checkThursday");
            this.checkThursday.Name = "checkThursday";
            // 
            // 
            // 
            this.checkThursday.RootElement.AccessibleDescription = resources.GetString("checkThursday.RootElement.AccessibleDescription");
            this.checkThursday.RootElement.AccessibleName = resources.GetString("checkThursday.RootElement.AccessibleName");
            this.checkThursday.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("checkThursday.RootElement.Alignment")));
            this.checkThursday.RootElement.AngleTransform = ((float)(resources.GetObject("checkThursday.RootElement.AngleTransform")));
            this.checkThursday.RootElement.FlipText = ((bool)(resources.GetObject("checkThursday.RootElement.FlipText")));
            this.checkThursday.RootElement.KeyTip = resources.GetString("checkThursday.RootElement.KeyTip");
            this.checkThursday.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("checkThursday.RootElement.Margin")));
            this.checkThursday.RootElement.Text = resources.GetString("checkThursday.RootElement.Text");
            this.checkThursday.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("checkThursday.RootElement.TextOrientation")));
            this.checkThursday.RootElement.ToolTipText = resources.GetString("checkThursday.RootElement.ToolTipText");
            this.checkThursday.Tag = "THU";
            this.checkThursday.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.dayChanged);
            // 
            // checkFriday
            // 
            resources.ApplyResources(this.checkFriday, "checkFriday");
            this.checkFriday.Name = "checkFriday";
            // 
            // 
            // 
            this.checkFriday.RootElement.AccessibleDescription = resources.GetString("checkFriday.RootElement.AccessibleDescription");
            this.checkFriday.RootElement.AccessibleName = resources.GetString("checkFriday.RootElement.AccessibleName");
            this.checkFriday.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("checkFriday.RootElement.Alignment")));
            this.checkFriday.RootElement.AngleTransform = ((float)(resources.GetObject("checkFriday.RootElement.AngleTransform")));
            this.checkFriday.RootElement.FlipText = ((bool)(resources.GetObject("checkFriday.RootElement.FlipText")));
            this.checkFriday.RootElement.KeyTip = resources.GetString("checkFriday.RootElement.KeyTip");
            this.checkFriday.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("checkFriday.RootElement.Margin")));
            this.checkFriday.RootElement.Text = resources.GetString("checkFriday.RootElement.Text");
            this.checkFriday.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("checkFriday.RootElement.TextOrientation")));
            this.checkFriday.RootElement.ToolTipText = resources.GetString("checkFriday.RootElement.ToolTipText");
            this.checkFriday.Tag = "FRI";
            this.checkFriday.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.dayChanged);
            // 
            // checkSaturday
            // 
            resources.ApplyResources(this.checkSaturday, "checkSaturday");
            this.checkSaturday.Name = "checkSaturday";
            // 
            // 
            // 
            this.checkSaturday.RootElement.AccessibleDescription = resources.GetString("checkSaturday.RootElement.AccessibleDescription");
            this.checkSaturday.RootElement.AccessibleName = resources.GetString("checkSaturday.RootElement.AccessibleName");
            this.checkSaturday.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("checkSaturday.RootElement.Alignment")));
            this.checkSaturday.RootElement.AngleTransform = ((float)(resources.GetObject("checkSaturday.RootElement.AngleTransform")));
            this.checkSaturday.RootElement.FlipText = ((bool)(resources.GetObject("checkSaturday.RootElement.FlipText")));
            this.checkSaturday.RootElement.KeyTip = resources.GetString("checkSaturday.RootElement.KeyTip");
            this.checkSaturday.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("checkSaturday.RootElement.Margin")));
            this.checkSaturday.RootElement.Text = resources.GetString("checkSaturday.RootElement.Text");
            this.checkSaturday.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("checkSaturday.RootElement.TextOrientation")));
            this.checkSaturday.RootElement.ToolTipText = resources.GetString("checkSaturday.RootElement.ToolTipText");
            this.checkSaturday.Tag = "SAT";
            this.checkSaturday.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.dayChanged);
            // 
            // WeeklyTemplForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkSaturday);
            this.Controls.Add(this.checkFriday);
            this.Controls.Add(this.checkThursday);
            this.Controls.Add(this.checkWednesday);
            this.Controls.Add(this.checkTuesday);
            this.Controls.Add(this.checkMonday);
            this.Controls.Add(this.checkSunday);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.radSpinEditor1);
            this.Controls.Add(this.radLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "WeeklyTemplForm";
            this.RootElement.AccessibleDescription = resources.GetString("WeeklyTemplForm.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("WeeklyTemplForm.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("WeeklyTemplForm.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("WeeklyTemplForm.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("WeeklyTemplForm.RootElement.FlipText")));
            this.RootElement.KeyTip = resources.GetString("WeeklyTemplForm.RootElement.KeyTip");
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("WeeklyTemplForm.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("WeeklyTemplForm.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("WeeklyTemplForm.RootElement.TextOrientation")));
            this.RootElement.ToolTipText = resources.GetString("WeeklyTemplForm.RootElement.ToolTipText");
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.WeeeklyTemplForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSunday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkMonday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkTuesday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkWednesday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkThursday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkFriday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSaturday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

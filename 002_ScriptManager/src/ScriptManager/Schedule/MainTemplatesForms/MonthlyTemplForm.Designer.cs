namespace ScriptManager.Schedule.MainTemplatesForms
{
    partial class MonthlyTemplForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonthlyTemplForm));
            this.radioEveryMonthAtNDay = new Telerik.WinControls.UI.RadRadioButton();
            this.spinMonth = new Telerik.WinControls.UI.RadSpinEditor();
            this.lblMonthAt = new Telerik.WinControls.UI.RadLabel();
            this.spinDay = new Telerik.WinControls.UI.RadSpinEditor();
            this.lblDayWord = new Telerik.WinControls.UI.RadLabel();
            this.radioEveryNOfWeek = new Telerik.WinControls.UI.RadRadioButton();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.spinMonth2 = new Telerik.WinControls.UI.RadSpinEditor();
            this.comboEveryN = new Telerik.WinControls.UI.RadDropDownList();
            this.comboDayOfWeek = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.radioEveryMonthAtNDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMonthAt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDayWord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioEveryNOfWeek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinMonth2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEveryN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDayOfWeek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radioEveryMonthAtNDay
            // 
            resources.ApplyResources(this.radioEveryMonthAtNDay, "radioEveryMonthAtNDay");
            this.radioEveryMonthAtNDay.Name = "radioEveryMonthAtNDay";
            this.radioEveryMonthAtNDay.RootElement.AccessibleDescription = resources.GetString("radioEveryMonthAtNDay.RootElement.AccessibleDescription");
            this.radioEveryMonthAtNDay.RootElement.AccessibleName = resources.GetString("radioEveryMonthAtNDay.RootElement.AccessibleName");
            this.radioEveryMonthAtNDay.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radioEveryMonthAtNDay.RootElement.Alignment")));
            this.radioEveryMonthAtNDay.RootElement.AngleTransform = ((float)(resources.GetObject("radioEveryMonthAtNDay.RootElement.AngleTransform")));
            this.radioEveryMonthAtNDay.RootElement.FlipText = ((bool)(resources.GetObject("radioEveryMonthAtNDay.RootElement.FlipText")));
            this.radioEveryMonthAtNDay.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radioEveryMonthAtNDay.RootElement.Margin")));
            this.radioEveryMonthAtNDay.RootElement.Text = resources.GetString("radioEveryMonthAtNDay.RootElement.Text");
            this.radioEveryMonthAtNDay.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radioEveryMonthAtNDay.RootElement.TextOrientation")));
            this.radioEveryMonthAtNDay.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radioEveryMonthAtNDay_ToggleStateChanged);
            // 
            // spinMonth
            // 
            resources.ApplyResources(this.spinMonth, "spinMonth");
            this.spinMonth.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.spinMonth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.spinMonth.Name = "spinMonth";
            this.spinMonth.RootElement.AccessibleDescription = resources.GetString("spinMonth.RootElement.AccessibleDescription");
            this.spinMonth.RootElement.AccessibleName = resources.GetString("spinMonth.RootElement.AccessibleName");
            this.spinMonth.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("spinMonth.RootElement.Alignment")));
            this.spinMonth.RootElement.AngleTransform = ((float)(resources.GetObject("spinMonth.RootElement.AngleTransform")));
            this.spinMonth.RootElement.FlipText = ((bool)(resources.GetObject("spinMonth.RootElement.FlipText")));
            this.spinMonth.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("spinMonth.RootElement.Margin")));
            this.spinMonth.RootElement.Text = resources.GetString("spinMonth.RootElement.Text");
            this.spinMonth.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("spinMonth.RootElement.TextOrientation")));
            this.spinMonth.TabStop = false;
            this.spinMonth.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.spinMonth.ValueChanged += new System.EventHandler(this.ValuesChanged);
            // 
            // lblMonthAt
            // 
            resources.ApplyResources(this.lblMonthAt, "lblMonthAt");
            this.lblMonthAt.Name = "lblMonthAt";
            this.lblMonthAt.RootElement.AccessibleDescription = resources.GetString("lblMonthAt.RootElement.AccessibleDescription");
            this.lblMonthAt.RootElement.AccessibleName = resources.GetString("lblMonthAt.RootElement.AccessibleName");
            this.lblMonthAt.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMonthAt.RootElement.Alignment")));
            this.lblMonthAt.RootElement.AngleTransform = ((float)(resources.GetObject("lblMonthAt.RootElement.AngleTransform")));
            this.lblMonthAt.RootElement.FlipText = ((bool)(resources.GetObject("lblMonthAt.RootElement.FlipText")));
            this.lblMonthAt.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblMonthAt.RootElement.Margin")));
            this.lblMonthAt.RootElement.Text = resources.GetString("lblMonthAt.RootElement.Text");
            this.lblMonthAt.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblMonthAt.RootElement.TextOrientation")));
            // 
            // spinDay
            // 
            resources.ApplyResources(this.spinDay, "spinDay");
            this.spinDay.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.spinDay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.spinDay.Name = "spinDay";
            this.spinDay.RootElement.AccessibleDescription = resources.GetString("spinDay.RootElement.AccessibleDescription");
            this.spinDay.RootElement.AccessibleName = resources.GetString("spinDay.RootElement.AccessibleName");
            this.spinDay.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("spinDay.RootElement.Alignment")));
            this.spinDay.RootElement.AngleTransform = ((float)(resources.GetObject("spinDay.RootElement.AngleTransform")));
            this.spinDay.RootElement.FlipText = ((bool)(resources.GetObject("spinDay.RootElement.FlipText")));
            this.spinDay.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("spinDay.RootElement.Margin")));
            this.spinDay.RootElement.Text = resources.GetString("spinDay.RootElement.Text");
            this.spinDay.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("spinDay.RootElement.TextOrientation")));
            this.spinDay.TabStop = false;
            this.spinDay.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.spinDay.ValueChanged += new System.EventHandler(this.ValuesChanged);
            // 
            // lblDayWord
            // 
            resources.ApplyResources(this.lblDayWord, "lblDayWord");
            this.lblDayWord.Name = "lblDayWord";
            this.lblDayWord.RootElement.AccessibleDescription = resources.GetString("lblDayWord.RootElement.AccessibleDescription");
            this.lblDayWord.RootElement.AccessibleName = resources.GetString("lblDayWord.RootElement.AccessibleName");
            this.lblDayWord.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDayWord.RootElement.Alignment")));
            this.lblDayWord.RootElement.AngleTransform = ((float)(resources.GetObject("lblDayWord.RootElement.AngleTransform")));
            this.lblDayWord.RootElement.FlipText = ((bool)(resources.GetObject("lblDayWord.RootElement.FlipText")));
            this.lblDayWord.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblDayWord.RootElement.Margin")));
            this.lblDayWord.RootElement.Text = resources.GetString("lblDayWord.RootElement.Text");
            this.lblDayWord.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblDayWord.RootElement.TextOrientation")));
            // 
            // radioEveryNOfWeek
            // 
            resources.ApplyResources(this.radioEveryNOfWeek, "radioEveryNOfWeek");
            this.radioEveryNOfWeek.Name = "radioEveryNOfWeek";
            this.radioEveryNOfWeek.RootElement.AccessibleDescription = resources.GetString("radioEveryNOfWeek.RootElement.AccessibleDescription");
            this.radioEveryNOfWeek.RootElement.AccessibleName = resources.GetString("radioEveryNOfWeek.RootElement.AccessibleName");
            this.radioEveryNOfWeek.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radioEveryNOfWeek.RootElement.Alignment")));
            this.radioEveryNOfWeek.RootElement.AngleTransform = ((float)(resources.GetObject("radioEveryNOfWeek.RootElement.AngleTransform")));
            this.radioEveryNOfWeek.RootElement.FlipText = ((bool)(resources.GetObject("radioEveryNOfWeek.RootElement.FlipText")));
            this.radioEveryNOfWeek.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radioEveryNOfWeek.RootElement.Margin")));
            this.radioEveryNOfWeek.RootElement.Text = resources.GetString("radioEveryNOfWeek.RootElement.Text");
            this.radioEveryNOfWeek.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radioEveryNOfWeek.RootElement.TextOrientation")));
            this.radioEveryNOfWeek.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radioEveryNOfWeek_ToggleStateChanged);
            // 
            // radLabel3
            // 
            resources.ApplyResources(this.radLabel3, "radLabel3");
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.RootElement.AccessibleDescription = resources.GetString("radLabel3.RootElement.AccessibleDescription");
            this.radLabel3.RootElement.AccessibleName = resources.GetString("radLabel3.RootElement.AccessibleName");
            this.radLabel3.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel3.RootElement.Alignment")));
            this.radLabel3.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel3.RootElement.AngleTransform")));
            this.radLabel3.RootElement.FlipText = ((bool)(resources.GetObject("radLabel3.RootElement.FlipText")));
            this.radLabel3.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel3.RootElement.Margin")));
            this.radLabel3.RootElement.Text = resources.GetString("radLabel3.RootElement.Text");
            this.radLabel3.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel3.RootElement.TextOrientation")));
            // 
            // radLabel4
            // 
            resources.ApplyResources(this.radLabel4, "radLabel4");
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.RootElement.AccessibleDescription = resources.GetString("radLabel4.RootElement.AccessibleDescription");
            this.radLabel4.RootElement.AccessibleName = resources.GetString("radLabel4.RootElement.AccessibleName");
            this.radLabel4.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel4.RootElement.Alignment")));
            this.radLabel4.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel4.RootElement.AngleTransform")));
            this.radLabel4.RootElement.FlipText = ((bool)(resources.GetObject("radLabel4.RootElement.FlipText")));
            this.radLabel4.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel4.RootElement.Margin")));
            this.radLabel4.RootElement.Text = resources.GetString("radLabel4.RootElement.Text");
            this.radLabel4.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel4.RootElement.TextOrientation")));
            // 
            // spinMonth2
            // 
            resources.ApplyResources(this.spinMonth2, "spinMonth2");
            this.spinMonth2.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.spinMonth2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.spinMonth2.Name = "spinMonth2";
            this.spinMonth2.RootElement.AccessibleDescription = resources.GetString("spinMonth2.RootElement.AccessibleDescription");
            this.spinMonth2.RootElement.AccessibleName = resources.GetString("spinMonth2.RootElement.AccessibleName");
            this.spinMonth2.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("spinMonth2.RootElement.Alignment")));
            this.spinMonth2.RootElement.AngleTransform = ((float)(resources.GetObject("spinMonth2.RootElement.AngleTransform")));
            this.spinMonth2.RootElement.FlipText = ((bool)(resources.GetObject("spinMonth2.RootElement.FlipText")));
            this.spinMonth2.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("spinMonth2.RootElement.Margin")));
            this.spinMonth2.RootElement.Text = resources.GetString("spinMonth2.RootElement.Text");
            this.spinMonth2.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("spinMonth2.RootElement.TextOrientation")));
            this.spinMonth2.TabStop = false;
            this.spinMonth2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.spinMonth2.ValueChanged += new System.EventHandler(this.ValuesChanged);
            // 
            // comboEveryN
            // 
            this.comboEveryN.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            resources.ApplyResources(this.comboEveryN, "comboEveryN");
            this.comboEveryN.Name = "comboEveryN";
            this.comboEveryN.RootElement.AccessibleDescription = resources.GetString("comboEveryN.RootElement.AccessibleDescription");
            this.comboEveryN.RootElement.AccessibleName = resources.GetString("comboEveryN.RootElement.AccessibleName");
            this.comboEveryN.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("comboEveryN.RootElement.Alignment")));
            this.comboEveryN.RootElement.AngleTransform = ((float)(resources.GetObject("comboEveryN.RootElement.AngleTransform")));
            this.comboEveryN.RootElement.FlipText = ((bool)(resources.GetObject("comboEveryN.RootElement.FlipText")));
            this.comboEveryN.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("comboEveryN.RootElement.Margin")));
            this.comboEveryN.RootElement.Text = resources.GetString("comboEveryN.RootElement.Text");
            this.comboEveryN.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("comboEveryN.RootElement.TextOrientation")));
            this.comboEveryN.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.comboValueChanged);
            // 
            // comboDayOfWeek
            // 
            this.comboDayOfWeek.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            resources.ApplyResources(this.comboDayOfWeek, "comboDayOfWeek");
            this.comboDayOfWeek.Name = "comboDayOfWeek";
            this.comboDayOfWeek.RootElement.AccessibleDescription = resources.GetString("comboDayOfWeek.RootElement.AccessibleDescription");
            this.comboDayOfWeek.RootElement.AccessibleName = resources.GetString("comboDayOfWeek.RootElement.AccessibleName");
            this.comboDayOfWeek.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("comboDayOfWeek.RootElement.Alignment")));
            this.comboDayOfWeek.RootElement.AngleTransform = ((float)(resources.GetObject("comboDayOfWeek.RootElement.AngleTransform")));
            this.comboDayOfWeek.RootElement.FlipText = ((bool)(resources.GetObject("comboDayOfWeek.RootElement.FlipText")));
            this.comboDayOfWeek.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("comboDayOfWeek.RootElement.Margin")));
            this.comboDayOfWeek.RootElement.Text = resources.GetString("comboDayOfWeek.RootElement.Text");
            this.comboDayOfWeek.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("comboDayOfWeek.RootElement.TextOrientation")));
            this.comboDayOfWeek.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.comboValueChanged);
            // 
            // radLabel1
            // 
            resources.ApplyResources(this.radLabel1, "radLabel1");
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.RootElement.AccessibleDescription = resources.GetString("radLabel1.RootElement.AccessibleDescription");
            this.radLabel1.RootElement.AccessibleName = resources.GetString("radLabel1.RootElement.AccessibleName");
            this.radLabel1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel1.RootElement.Alignment")));
            this.radLabel1.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel1.RootElement.AngleTransform")));
            this.radLabel1.RootElement.FlipText = ((bool)(resources.GetObject("radLabel1.RootElement.FlipText")));
            this.radLabel1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel1.RootElement.Margin")));
            this.radLabel1.RootElement.Text = resources.GetString("radLabel1.RootElement.Text");
            this.radLabel1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel1.RootElement.TextOrientation")));
            // 
            // MonthlyTemplForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.comboDayOfWeek);
            this.Controls.Add(this.comboEveryN);
            this.Controls.Add(this.radLabel4);
            this.Controls.Add(this.radLabel3);
            this.Controls.Add(this.spinMonth2);
            this.Controls.Add(this.radioEveryNOfWeek);
            this.Controls.Add(this.lblDayWord);
            this.Controls.Add(this.spinDay);
            this.Controls.Add(this.lblMonthAt);
            this.Controls.Add(this.spinMonth);
            this.Controls.Add(this.radioEveryMonthAtNDay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MonthlyTemplForm";
            this.RootElement.AccessibleDescription = resources.GetString("MonthlyTemplForm.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("MonthlyTemplForm.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("MonthlyTemplForm.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("MonthlyTemplForm.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("MonthlyTemplForm.RootElement.FlipText")));
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("MonthlyTemplForm.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("MonthlyTemplForm.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("MonthlyTemplForm.RootElement.TextOrientation")));
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.MonthlyTemplForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radioEveryMonthAtNDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMonthAt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDayWord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioEveryNOfWeek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinMonth2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEveryN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDayOfWeek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Telerik.WinControls.UI.RadRadioButton radioEveryMonthAtNDay;
        private Telerik.WinControls.UI.RadSpinEditor spinMonth;
        private Telerik.WinControls.UI.RadLabel lblMonthAt;
        private Telerik.WinControls.UI.RadSpinEditor spinDay;
        private Telerik.WinControls.UI.RadLabel lblDayWord;
        private Telerik.WinControls.UI.RadRadioButton radioEveryNOfWeek;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadSpinEditor spinMonth2;
        private Telerik.WinControls.UI.RadDropDownList comboEveryN;
        private Telerik.WinControls.UI.RadDropDownList comboDayOfWeek;
        private Telerik.WinControls.UI.RadLabel radLabel1;
    }
}

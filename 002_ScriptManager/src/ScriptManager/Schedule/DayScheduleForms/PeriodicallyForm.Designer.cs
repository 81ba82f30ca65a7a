namespace ScriptManager.Schedule.DayScheduleForms
{
    partial class PeriodicallyForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PeriodicallyForm));
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.spinUnits = new Telerik.WinControls.UI.RadSpinEditor();
            this.comboUnitType = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.timePickerFrom = new Telerik.WinControls.UI.RadTimePicker();
            this.timePickerTo = new Telerik.WinControls.UI.RadTimePicker();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.pictureWarning = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboUnitType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timePickerFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timePickerTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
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
            // spinUnits
            // 
            resources.ApplyResources(this.spinUnits, "spinUnits");
            this.spinUnits.Name = "spinUnits";
            this.spinUnits.RootElement.AccessibleDescription = resources.GetString("spinUnits.RootElement.AccessibleDescription");
            this.spinUnits.RootElement.AccessibleName = resources.GetString("spinUnits.RootElement.AccessibleName");
            this.spinUnits.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("spinUnits.RootElement.Alignment")));
            this.spinUnits.RootElement.AngleTransform = ((float)(resources.GetObject("spinUnits.RootElement.AngleTransform")));
            this.spinUnits.RootElement.FlipText = ((bool)(resources.GetObject("spinUnits.RootElement.FlipText")));
            this.spinUnits.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("spinUnits.RootElement.Margin")));
            this.spinUnits.RootElement.Text = resources.GetString("spinUnits.RootElement.Text");
            this.spinUnits.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("spinUnits.RootElement.TextOrientation")));
            this.spinUnits.TabStop = false;
            this.spinUnits.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinUnits.ValueChanged += new System.EventHandler(this.spinUnits_ValueChanged);
            this.spinUnits.ValueChanging += new Telerik.WinControls.UI.ValueChangingEventHandler(this.spinUnits_ValueChanged);
            // 
            // comboUnitType
            // 
            resources.ApplyResources(this.comboUnitType, "comboUnitType");
            this.comboUnitType.Name = "comboUnitType";
            this.comboUnitType.RootElement.AccessibleDescription = resources.GetString("comboUnitType.RootElement.AccessibleDescription");
            this.comboUnitType.RootElement.AccessibleName = resources.GetString("comboUnitType.RootElement.AccessibleName");
            this.comboUnitType.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("comboUnitType.RootElement.Alignment")));
            this.comboUnitType.RootElement.AngleTransform = ((float)(resources.GetObject("comboUnitType.RootElement.AngleTransform")));
            this.comboUnitType.RootElement.FlipText = ((bool)(resources.GetObject("comboUnitType.RootElement.FlipText")));
            this.comboUnitType.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("comboUnitType.RootElement.Margin")));
            this.comboUnitType.RootElement.Text = resources.GetString("comboUnitType.RootElement.Text");
            this.comboUnitType.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("comboUnitType.RootElement.TextOrientation")));
            this.comboUnitType.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.comboUnitType_SelectedIndexChanged);
            // 
            // radLabel2
            // 
            resources.ApplyResources(this.radLabel2, "radLabel2");
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.RootElement.AccessibleDescription = resources.GetString("radLabel2.RootElement.AccessibleDescription");
            this.radLabel2.RootElement.AccessibleName = resources.GetString("radLabel2.RootElement.AccessibleName");
            this.radLabel2.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel2.RootElement.Alignment")));
            this.radLabel2.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel2.RootElement.AngleTransform")));
            this.radLabel2.RootElement.FlipText = ((bool)(resources.GetObject("radLabel2.RootElement.FlipText")));
            this.radLabel2.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel2.RootElement.Margin")));
            this.radLabel2.RootElement.Text = resources.GetString("radLabel2.RootElement.Text");
            this.radLabel2.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel2.RootElement.TextOrientation")));
            // 
            // timePickerFrom
            // 
            resources.ApplyResources(this.timePickerFrom, "timePickerFrom");
            this.timePickerFrom.Name = "timePickerFrom";
            this.timePickerFrom.RootElement.AccessibleDescription = resources.GetString("timePickerFrom.RootElement.AccessibleDescription");
            this.timePickerFrom.RootElement.AccessibleName = resources.GetString("timePickerFrom.RootElement.AccessibleName");
            this.timePickerFrom.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("timePickerFrom.RootElement.Alignment")));
            this.timePickerFrom.RootElement.AngleTransform = ((float)(resources.GetObject("timePickerFrom.RootElement.AngleTransform")));
            this.timePickerFrom.RootElement.FlipText = ((bool)(resources.GetObject("timePickerFrom.RootElement.FlipText")));
            this.timePickerFrom.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("timePickerFrom.RootElement.Margin")));
            this.timePickerFrom.RootElement.Text = resources.GetString("timePickerFrom.RootElement.Text");
            this.timePickerFrom.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("timePickerFrom.RootElement.TextOrientation")));
            this.timePickerFrom.TabStop = false;
            this.timePickerFrom.Value = new System.DateTime(2013, 11, 8, 0, 0, 0, 0);
            this.timePickerFrom.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // timePickerTo
            // 
            resources.ApplyResources(this.timePickerTo, "timePickerTo");
            this.timePickerTo.Name = "timePickerTo";
            this.timePickerTo.RootElement.AccessibleDescription = resources.GetString("timePickerTo.RootElement.AccessibleDescription");
            this.timePickerTo.RootElement.AccessibleName = resources.GetString("timePickerTo.RootElement.AccessibleName");
            this.timePickerTo.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("timePickerTo.RootElement.Alignment")));
            this.timePickerTo.RootElement.AngleTransform = ((float)(resources.GetObject("timePickerTo.RootElement.AngleTransform")));
            this.timePickerTo.RootElement.FlipText = ((bool)(resources.GetObject("timePickerTo.RootElement.FlipText")));
            this.timePickerTo.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("timePickerTo.RootElement.Margin")));
            this.timePickerTo.RootElement.Text = resources.GetString("timePickerTo.RootElement.Text");
            this.timePickerTo.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("timePickerTo.RootElement.TextOrientation")));
            this.timePickerTo.TabStop = false;
            this.timePickerTo.Value = new System.DateTime(2013, 11, 8, 23, 0, 0, 0);
            this.timePickerTo.ValueChanged += new System.EventHandler(this.ValueChanged);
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
            // pictureWarning
            // 
            resources.ApplyResources(this.pictureWarning, "pictureWarning");
            this.pictureWarning.Name = "pictureWarning";
            this.pictureWarning.TabStop = false;
            // 
            // PeriodicallyForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureWarning);
            this.Controls.Add(this.timePickerTo);
            this.Controls.Add(this.timePickerFrom);
            this.Controls.Add(this.radLabel3);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.comboUnitType);
            this.Controls.Add(this.spinUnits);
            this.Controls.Add(this.radLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PeriodicallyForm";
            this.RootElement.AccessibleDescription = resources.GetString("PeriodicallyForm.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("PeriodicallyForm.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("PeriodicallyForm.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("PeriodicallyForm.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("PeriodicallyForm.RootElement.FlipText")));
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("PeriodicallyForm.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("PeriodicallyForm.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("PeriodicallyForm.RootElement.TextOrientation")));
            this.ThemeName = "ControlDefault";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PeriodicallyForm_FormClosing);
            this.Load += new System.EventHandler(this.PeriodicallyForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboUnitType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timePickerFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timePickerTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadSpinEditor spinUnits;
        private Telerik.WinControls.UI.RadDropDownList comboUnitType;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadTimePicker timePickerFrom;
        private Telerik.WinControls.UI.RadTimePicker timePickerTo;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private System.Windows.Forms.PictureBox pictureWarning;
    }
}

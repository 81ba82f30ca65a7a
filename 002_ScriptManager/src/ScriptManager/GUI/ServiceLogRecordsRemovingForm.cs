/*
 * Lets the user set the service log record lifetime through a spinner bounded to 1–12. Load
 * fetches the settings object from the server wrapper singleton and shows its current value. Apply
 * writes the spinner value back into that same object and sends it whole through UpdateSettings.
 * If the fetch fails, the form shows an error and closes.
 */
namespace ScriptManager.GUI {
    public class ServiceLogRecordsRemovingForm : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Filled by GetSettings in Form_Load and reused as the entire UpdateSettings payload, so
        /// every other setting goes back as it was fetched.
        /// </summary>
        private ScriptManagerServer.Core.Types.SettingsInfo _settingsInfo;
        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadSpinEditor spinnerMonthCount;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadButton btnApply;
        private Telerik.WinControls.UI.RadButton btnCancel;
        public ServiceLogRecordsRemovingForm() {
            InitializeComponent();
        }
        /// <summary>
        /// The spinner's decimal is cast to int, and its 1–12 bounds keep the value in that range.
        /// An update error shows a message box, but the form closes either way.
        /// </summary>
        private void btnApply_Click(object sender, System.EventArgs e) {
            _settingsInfo.TimeOfLifeServiceLogRecords = (int)spinnerMonthCount.Value;
            ScriptManagerServer.SmError error = ScriptManager.Helpers.Singleton<ScriptManager.ServerWrapper>.Instance.Server.UpdateSettings(_settingsInfo);
            if (error != ScriptManagerServer.SmError.Success) {
                Telerik.WinControls.RadMessageBox.Show(this, ScriptManager.Properties.strings.ErrorUpdateConfigDb, ScriptManager.Properties.strings.ErrorWord, System.Windows.Forms.MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
            }
            Close();
        }

        private void Form_Load(object sender, System.EventArgs e) {
            // On success the stored value replaces the designer default of 6 in the spinner.
            ScriptManagerServer.SmError error = ScriptManager.Helpers.Singleton<ScriptManager.ServerWrapper>.Instance.Server.GetSettings(out _settingsInfo);
            if (error == ScriptManagerServer.SmError.Success) {
                spinnerMonthCount.Value = (decimal)_settingsInfo.TimeOfLifeServiceLogRecords;
            } else {
                Telerik.WinControls.RadMessageBox.Show(this, ScriptManager.Properties.strings.ErrorGetDataFromConfigDb, ScriptManager.Properties.strings.ErrorWord, System.Windows.Forms.MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                Close();
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScriptManager.GUI.ServiceLogRecordsRemovingForm));
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.spinnerMonthCount = new Telerik.WinControls.UI.RadSpinEditor();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.btnApply = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinnerMonthCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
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
            // 
            // spinnerMonthCount
            // 
            resources.ApplyResources(this.spinnerMonthCount, "spinnerMonthCount");
            this.spinnerMonthCount.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.spinnerMonthCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinnerMonthCount.Name = "spinnerMonthCount";
            // 
            // 
            // 
            this.spinnerMonthCount.RootElement.AccessibleDescription = resources.GetString("spinnerMonthCount.RootElement.AccessibleDescription");
            this.spinnerMonthCount.RootElement.AccessibleName = resources.GetString("spinnerMonthCount.RootElement.AccessibleName");
            this.spinnerMonthCount.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("spinnerMonthCount.RootElement.Alignment")));
            this.spinnerMonthCount.RootElement.AngleTransform = ((float)(resources.GetObject("spinnerMonthCount.RootElement.AngleTransform")));
            this.spinnerMonthCount.RootElement.FlipText = ((bool)(resources.GetObject("spinnerMonthCount.RootElement.FlipText")));
            this.spinnerMonthCount.RootElement.KeyTip = resources.GetString("spinnerMonthCount.RootElement.KeyTip");
            this.spinnerMonthCount.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("spinnerMonthCount.RootElement.Margin")));
            this.spinnerMonthCount.RootElement.Text = resources.GetString("spinnerMonthCount.RootElement.Text");
            this.spinnerMonthCount.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("spinnerMonthCount.RootElement.TextOrientation")));
            this.spinnerMonthCount.RootElement.ToolTipText = resources.GetString("spinnerMonthCount.RootElement.ToolTipText");
            this.spinnerMonthCount.TabStop = false;
            this.spinnerMonthCount.Value = new decimal(new int[] {
            6,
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
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.DialogResult = System.Windows.Forms.DialogResult.OK;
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
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // 
            // 
            this.btnCancel.RootElement.AccessibleDescription = resources.GetString("btnCancel.RootElement.AccessibleDescription");
            this.btnCancel.RootElement.AccessibleName = resources.GetString("btnCancel.RootElement.AccessibleName");
            this.btnCancel.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.RootElement.Alignment")));
            this.btnCancel.RootElement.AngleTransform = ((float)(resources.GetObject("btnCancel.RootElement.AngleTransform")));
            this.btnCancel.RootElement.FlipText = ((bool)(resources.GetObject("btnCancel.RootElement.FlipText")));
            this.btnCancel.RootElement.KeyTip = resources.GetString("btnCancel.RootElement.KeyTip");
            this.btnCancel.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnCancel.RootElement.Margin")));
            this.btnCancel.RootElement.Text = resources.GetString("btnCancel.RootElement.Text");
            this.btnCancel.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnCancel.RootElement.TextOrientation")));
            this.btnCancel.RootElement.ToolTipText = resources.GetString("btnCancel.RootElement.ToolTipText");
            // 
            // ServiceLogRecordsRemovingForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.spinnerMonthCount);
            this.Controls.Add(this.radLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ServiceLogRecordsRemovingForm";
            // 
            // 
            // 
            this.RootElement.AccessibleDescription = resources.GetString("ServiceLogRecordsRemovingForm.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("ServiceLogRecordsRemovingForm.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("ServiceLogRecordsRemovingForm.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("ServiceLogRecordsRemovingForm.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("ServiceLogRecordsRemovingForm.RootElement.FlipText")));
            this.RootElement.KeyTip = resources.GetString("ServiceLogRecordsRemovingForm.RootElement.KeyTip");
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("ServiceLogRecordsRemovingForm.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("ServiceLogRecordsRemovingForm.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("ServiceLogRecordsRemovingForm.RootElement.TextOrientation")));
            this.RootElement.ToolTipText = resources.GetString("ServiceLogRecordsRemovingForm.RootElement.ToolTipText");
            this.ShowInTaskbar = false;
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinnerMonthCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

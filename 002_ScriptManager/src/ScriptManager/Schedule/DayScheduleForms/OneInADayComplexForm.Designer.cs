namespace ScriptManager.Schedule.DayScheduleForms
{
    partial class OneInADayComplexForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OneInADayComplexForm));
            this.spinTime = new Telerik.WinControls.UI.RadTimePicker();
            this.radioOneTime = new Telerik.WinControls.UI.RadRadioButton();
            this.radioPeriodically = new Telerik.WinControls.UI.RadRadioButton();
            this.panelContent = new Telerik.WinControls.UI.RadPanel();
            this.btnAdd = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.spinTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioOneTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioPeriodically)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelContent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // spinTime
            // 
            resources.ApplyResources(this.spinTime, "spinTime");
            this.spinTime.MaxValue = new System.DateTime(((long)(0)));
            this.spinTime.MinValue = new System.DateTime(((long)(0)));
            this.spinTime.Name = "spinTime";
            this.spinTime.RootElement.AccessibleDescription = resources.GetString("spinTime.RootElement.AccessibleDescription");
            this.spinTime.RootElement.AccessibleName = resources.GetString("spinTime.RootElement.AccessibleName");
            this.spinTime.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("spinTime.RootElement.Alignment")));
            this.spinTime.RootElement.AngleTransform = ((float)(resources.GetObject("spinTime.RootElement.AngleTransform")));
            this.spinTime.RootElement.FlipText = ((bool)(resources.GetObject("spinTime.RootElement.FlipText")));
            this.spinTime.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("spinTime.RootElement.Margin")));
            this.spinTime.RootElement.Text = resources.GetString("spinTime.RootElement.Text");
            this.spinTime.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("spinTime.RootElement.TextOrientation")));
            this.spinTime.TabStop = false;
            this.spinTime.Value = new System.DateTime(2013, 11, 8, 0, 17, 56, 0);
            this.spinTime.Click += new System.EventHandler(this.spinTime_Click);
            // 
            // radioOneTime
            // 
            resources.ApplyResources(this.radioOneTime, "radioOneTime");
            this.radioOneTime.Name = "radioOneTime";
            this.radioOneTime.RootElement.AccessibleDescription = resources.GetString("radioOneTime.RootElement.AccessibleDescription");
            this.radioOneTime.RootElement.AccessibleName = resources.GetString("radioOneTime.RootElement.AccessibleName");
            this.radioOneTime.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radioOneTime.RootElement.Alignment")));
            this.radioOneTime.RootElement.AngleTransform = ((float)(resources.GetObject("radioOneTime.RootElement.AngleTransform")));
            this.radioOneTime.RootElement.FlipText = ((bool)(resources.GetObject("radioOneTime.RootElement.FlipText")));
            this.radioOneTime.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radioOneTime.RootElement.Margin")));
            this.radioOneTime.RootElement.Text = resources.GetString("radioOneTime.RootElement.Text");
            this.radioOneTime.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radioOneTime.RootElement.TextOrientation")));
            this.radioOneTime.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radioOneTime_ToggleStateChanged);
            // 
            // radioPeriodically
            // 
            resources.ApplyResources(this.radioPeriodically, "radioPeriodically");
            this.radioPeriodically.Name = "radioPeriodically";
            this.radioPeriodically.RootElement.AccessibleDescription = resources.GetString("radioPeriodically.RootElement.AccessibleDescription");
            this.radioPeriodically.RootElement.AccessibleName = resources.GetString("radioPeriodically.RootElement.AccessibleName");
            this.radioPeriodically.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radioPeriodically.RootElement.Alignment")));
            this.radioPeriodically.RootElement.AngleTransform = ((float)(resources.GetObject("radioPeriodically.RootElement.AngleTransform")));
            this.radioPeriodically.RootElement.FlipText = ((bool)(resources.GetObject("radioPeriodically.RootElement.FlipText")));
            this.radioPeriodically.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radioPeriodically.RootElement.Margin")));
            this.radioPeriodically.RootElement.Text = resources.GetString("radioPeriodically.RootElement.Text");
            this.radioPeriodically.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radioPeriodically.RootElement.TextOrientation")));
            this.radioPeriodically.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radioPeriodically_ToggleStateChanged);
            // 
            // panelContent
            // 
            resources.ApplyResources(this.panelContent, "panelContent");
            this.panelContent.Name = "panelContent";
            this.panelContent.RootElement.AccessibleDescription = resources.GetString("panelContent.RootElement.AccessibleDescription");
            this.panelContent.RootElement.AccessibleName = resources.GetString("panelContent.RootElement.AccessibleName");
            this.panelContent.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("panelContent.RootElement.Alignment")));
            this.panelContent.RootElement.AngleTransform = ((float)(resources.GetObject("panelContent.RootElement.AngleTransform")));
            this.panelContent.RootElement.FlipText = ((bool)(resources.GetObject("panelContent.RootElement.FlipText")));
            this.panelContent.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("panelContent.RootElement.Margin")));
            this.panelContent.RootElement.Text = resources.GetString("panelContent.RootElement.Text");
            this.panelContent.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("panelContent.RootElement.TextOrientation")));
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.RootElement.AccessibleDescription = resources.GetString("btnAdd.RootElement.AccessibleDescription");
            this.btnAdd.RootElement.AccessibleName = resources.GetString("btnAdd.RootElement.AccessibleName");
            this.btnAdd.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAdd.RootElement.Alignment")));
            this.btnAdd.RootElement.AngleTransform = ((float)(resources.GetObject("btnAdd.RootElement.AngleTransform")));
            this.btnAdd.RootElement.FlipText = ((bool)(resources.GetObject("btnAdd.RootElement.FlipText")));
            this.btnAdd.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnAdd.RootElement.Margin")));
            this.btnAdd.RootElement.Text = resources.GetString("btnAdd.RootElement.Text");
            this.btnAdd.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnAdd.RootElement.TextOrientation")));
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RootElement.AccessibleDescription = resources.GetString("btnCancel.RootElement.AccessibleDescription");
            this.btnCancel.RootElement.AccessibleName = resources.GetString("btnCancel.RootElement.AccessibleName");
            this.btnCancel.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.RootElement.Alignment")));
            this.btnCancel.RootElement.AngleTransform = ((float)(resources.GetObject("btnCancel.RootElement.AngleTransform")));
            this.btnCancel.RootElement.FlipText = ((bool)(resources.GetObject("btnCancel.RootElement.FlipText")));
            this.btnCancel.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnCancel.RootElement.Margin")));
            this.btnCancel.RootElement.Text = resources.GetString("btnCancel.RootElement.Text");
            this.btnCancel.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnCancel.RootElement.TextOrientation")));
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // OneInADayComplexForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.radioPeriodically);
            this.Controls.Add(this.radioOneTime);
            this.Controls.Add(this.spinTime);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OneInADayComplexForm";
            this.RootElement.AccessibleDescription = resources.GetString("OneInADayComplexForm.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("OneInADayComplexForm.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("OneInADayComplexForm.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("OneInADayComplexForm.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("OneInADayComplexForm.RootElement.FlipText")));
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("OneInADayComplexForm.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("OneInADayComplexForm.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("OneInADayComplexForm.RootElement.TextOrientation")));
            this.ThemeName = "ControlDefault";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OneInADayComplexForm_FormClosing);
            this.Load += new System.EventHandler(this.OneInADayComplex_Load);
            ((System.ComponentModel.ISupportInitialize)(this.spinTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioOneTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioPeriodically)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelContent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Telerik.WinControls.UI.RadTimePicker spinTime;
        private Telerik.WinControls.UI.RadRadioButton radioOneTime;
        private Telerik.WinControls.UI.RadRadioButton radioPeriodically;
        private Telerik.WinControls.UI.RadPanel panelContent;
        private Telerik.WinControls.UI.RadButton btnAdd;
        private Telerik.WinControls.UI.RadButton btnCancel;
    }
}

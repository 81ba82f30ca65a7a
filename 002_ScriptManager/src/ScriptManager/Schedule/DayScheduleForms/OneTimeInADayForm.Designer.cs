namespace ScriptManager.Schedule.DayScheduleForms
{
    partial class OneTimeInADayForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OneTimeInADayForm));
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.spinTime = new Telerik.WinControls.UI.RadTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinTime)).BeginInit();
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
            this.spinTime.ValueChanged += new System.EventHandler(this.spinTime_ValueChanged);
            this.spinTime.Click += new System.EventHandler(this.spinTime_Click);
            // 
            // OneTimeInADayForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spinTime);
            this.Controls.Add(this.radLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "OneTimeInADayForm";
            this.RootElement.AccessibleDescription = resources.GetString("OneTimeInADayForm.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("OneTimeInADayForm.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("OneTimeInADayForm.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("OneTimeInADayForm.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("OneTimeInADayForm.RootElement.FlipText")));
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("OneTimeInADayForm.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("OneTimeInADayForm.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("OneTimeInADayForm.RootElement.TextOrientation")));
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.OneTimeInADayForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadTimePicker spinTime;
    }
}

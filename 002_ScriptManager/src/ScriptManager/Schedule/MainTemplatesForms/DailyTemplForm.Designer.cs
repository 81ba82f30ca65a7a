using Telerik.WinControls.UI;

namespace ScriptManager.Schedule.MainTemplatesForms
{
    partial class DailyTemplForm
    {
        private System.ComponentModel.IContainer components = null;

        private RadLabel lblEveryDay;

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
            this.lblEveryDay = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lblEveryDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblEveryDay
            // 
            this.lblEveryDay.Location = new System.Drawing.Point(10, 10);
            this.lblEveryDay.Name = "lblEveryDay";
            this.lblEveryDay.Text = ScriptManager.Properties.strings.Schedule_EveryDay;
            // 
            // DailyTemplForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 100);
            this.Controls.Add(this.lblEveryDay);
            this.Name = "DailyTemplForm";
            this.Text = "";
            ((System.ComponentModel.ISupportInitialize)(this.lblEveryDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

using Telerik.WinControls.UI;

namespace ScriptManager.Schedule
{
    partial class DebugForm
    {
        private System.ComponentModel.IContainer components = null;

        private RadTextBox tbCronStrings;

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
            this.tbCronStrings = new Telerik.WinControls.UI.RadTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.tbCronStrings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // tbCronStrings
            // 
            this.tbCronStrings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCronStrings.Multiline = true;
            this.tbCronStrings.Name = "tbCronStrings";
            this.tbCronStrings.ReadOnly = true;
            this.tbCronStrings.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbCronStrings.WordWrap = false;
            // 
            // DebugForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 240);
            this.Controls.Add(this.tbCronStrings);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DebugForm";
            this.ShowInTaskbar = false;
            this.Text = "Cron strings";
            ((System.ComponentModel.ISupportInitialize)(this.tbCronStrings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

namespace ScriptManager.GUI.Custom
{
    partial class SelnorenSwitchButton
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

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelnorenSwitchButton));
            this.SuspendLayout();
            // 
            // SelnorenSwitchButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Name = "SelnorenSwitchButton";
            this.Size = new System.Drawing.Size(50, 17);
            this.Load += new System.EventHandler(this.SwitchButton_Load);
            this.Click += new System.EventHandler(this.SwitchButton_Click);
            this.MouseEnter += new System.EventHandler(this.SelnorenSwitchButton_MouseEnter);
            this.ResumeLayout(false);
        }
    }
}

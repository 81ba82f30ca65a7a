namespace ScriptManager.GUI.Downloader
{
    partial class DownloadProgressForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadProgressForm));
            this.lblStatus = new Telerik.WinControls.UI.RadLabel();
            this.progressBar = new Telerik.WinControls.UI.RadProgressBar();
            this.btnRun = new Telerik.WinControls.UI.RadButton();
            this.btnOpenFolder = new Telerik.WinControls.UI.RadButton();
            this.linkCancel = new System.Windows.Forms.LinkLabel();
            this.btnClose = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOpenFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            // 
            // 
            // 
            this.lblStatus.RootElement.AccessibleDescription = resources.GetString("lblStatus.RootElement.AccessibleDescription");
            this.lblStatus.RootElement.AccessibleName = resources.GetString("lblStatus.RootElement.AccessibleName");
            this.lblStatus.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblStatus.RootElement.Alignment")));
            this.lblStatus.RootElement.AngleTransform = ((float)(resources.GetObject("lblStatus.RootElement.AngleTransform")));
            this.lblStatus.RootElement.FlipText = ((bool)(resources.GetObject("lblStatus.RootElement.FlipText")));
            this.lblStatus.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblStatus.RootElement.Margin")));
            this.lblStatus.RootElement.Text = resources.GetString("lblStatus.RootElement.Text");
            this.lblStatus.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblStatus.RootElement.TextOrientation")));
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            // 
            // 
            // 
            this.progressBar.RootElement.AccessibleDescription = resources.GetString("progressBar.RootElement.AccessibleDescription");
            this.progressBar.RootElement.AccessibleName = resources.GetString("progressBar.RootElement.AccessibleName");
            this.progressBar.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("progressBar.RootElement.Alignment")));
            this.progressBar.RootElement.AngleTransform = ((float)(resources.GetObject("progressBar.RootElement.AngleTransform")));
            this.progressBar.RootElement.FlipText = ((bool)(resources.GetObject("progressBar.RootElement.FlipText")));
            this.progressBar.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("progressBar.RootElement.Margin")));
            this.progressBar.RootElement.Text = resources.GetString("progressBar.RootElement.Text");
            this.progressBar.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("progressBar.RootElement.TextOrientation")));
            // 
            // btnRun
            // 
            resources.ApplyResources(this.btnRun, "btnRun");
            this.btnRun.Name = "btnRun";
            // 
            // 
            // 
            this.btnRun.RootElement.AccessibleDescription = resources.GetString("btnRun.RootElement.AccessibleDescription");
            this.btnRun.RootElement.AccessibleName = resources.GetString("btnRun.RootElement.AccessibleName");
            this.btnRun.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRun.RootElement.Alignment")));
            this.btnRun.RootElement.AngleTransform = ((float)(resources.GetObject("btnRun.RootElement.AngleTransform")));
            this.btnRun.RootElement.FlipText = ((bool)(resources.GetObject("btnRun.RootElement.FlipText")));
            this.btnRun.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnRun.RootElement.Margin")));
            this.btnRun.RootElement.Text = resources.GetString("btnRun.RootElement.Text");
            this.btnRun.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnRun.RootElement.TextOrientation")));
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // btnOpenFolder
            // 
            resources.ApplyResources(this.btnOpenFolder, "btnOpenFolder");
            this.btnOpenFolder.Name = "btnOpenFolder";
            // 
            // 
            // 
            this.btnOpenFolder.RootElement.AccessibleDescription = resources.GetString("btnOpenFolder.RootElement.AccessibleDescription");
            this.btnOpenFolder.RootElement.AccessibleName = resources.GetString("btnOpenFolder.RootElement.AccessibleName");
            this.btnOpenFolder.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOpenFolder.RootElement.Alignment")));
            this.btnOpenFolder.RootElement.AngleTransform = ((float)(resources.GetObject("btnOpenFolder.RootElement.AngleTransform")));
            this.btnOpenFolder.RootElement.FlipText = ((bool)(resources.GetObject("btnOpenFolder.RootElement.FlipText")));
            this.btnOpenFolder.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnOpenFolder.RootElement.Margin")));
            this.btnOpenFolder.RootElement.Text = resources.GetString("btnOpenFolder.RootElement.Text");
            this.btnOpenFolder.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnOpenFolder.RootElement.TextOrientation")));
            this.btnOpenFolder.Click += new System.EventHandler(this.btnOpenFolder_Click);
            // 
            // linkCancel
            // 
            resources.ApplyResources(this.linkCancel, "linkCancel");
            this.linkCancel.Name = "linkCancel";
            this.linkCancel.TabStop = true;
            this.linkCancel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkCancel_LinkClicked);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            // 
            // 
            // 
            this.btnClose.RootElement.AccessibleDescription = resources.GetString("btnClose.RootElement.AccessibleDescription");
            this.btnClose.RootElement.AccessibleName = resources.GetString("btnClose.RootElement.AccessibleName");
            this.btnClose.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnClose.RootElement.Alignment")));
            this.btnClose.RootElement.AngleTransform = ((float)(resources.GetObject("btnClose.RootElement.AngleTransform")));
            this.btnClose.RootElement.FlipText = ((bool)(resources.GetObject("btnClose.RootElement.FlipText")));
            this.btnClose.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnClose.RootElement.Margin")));
            this.btnClose.RootElement.Text = resources.GetString("btnClose.RootElement.Text");
            this.btnClose.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnClose.RootElement.TextOrientation")));
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // DownloadProgressForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.linkCancel);
            this.Controls.Add(this.btnOpenFolder);
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lblStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "DownloadProgressForm";
            // 
            // 
            // 
            this.RootElement.AccessibleDescription = resources.GetString("DownloadProgressForm.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("DownloadProgressForm.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("DownloadProgressForm.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("DownloadProgressForm.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("DownloadProgressForm.RootElement.FlipText")));
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("DownloadProgressForm.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("DownloadProgressForm.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("DownloadProgressForm.RootElement.TextOrientation")));
            this.ShowInTaskbar = false;
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.DownloadProgressForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOpenFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadLabel lblStatus;
        private Telerik.WinControls.UI.RadProgressBar progressBar;
        private Telerik.WinControls.UI.RadButton btnRun;
        private Telerik.WinControls.UI.RadButton btnOpenFolder;
        private System.Windows.Forms.LinkLabel linkCancel;
        private Telerik.WinControls.UI.RadButton btnClose;


    }
}

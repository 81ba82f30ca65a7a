namespace ScriptManager.GUI.Downloader
{
    partial class NewVersionChangesListForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewVersionChangesListForm));
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.btnClose = new Telerik.WinControls.UI.RadButton();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.radSeparator1 = new Telerik.WinControls.UI.RadSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // webBrowser
            // 
            resources.ApplyResources(this.webBrowser, "webBrowser");
            this.webBrowser.AllowWebBrowserDrop = false;
            this.webBrowser.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser.Name = "webBrowser";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            // 
            // 
            // 
            this.btnClose.RootElement.AccessibleDescription = resources.GetString("btnClose.RootElement.AccessibleDescription");
            this.btnClose.RootElement.AccessibleName = resources.GetString("btnClose.RootElement.AccessibleName");
            this.btnClose.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnClose.RootElement.Alignment")));
            this.btnClose.RootElement.AngleTransform = ((float)(resources.GetObject("btnClose.RootElement.AngleTransform")));
            this.btnClose.RootElement.FlipText = ((bool)(resources.GetObject("btnClose.RootElement.FlipText")));
            this.btnClose.RootElement.KeyTip = resources.GetString("btnClose.RootElement.KeyTip");
            this.btnClose.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnClose.RootElement.Margin")));
            this.btnClose.RootElement.Text = resources.GetString("btnClose.RootElement.Text");
            this.btnClose.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnClose.RootElement.TextOrientation")));
            this.btnClose.RootElement.ToolTipText = resources.GetString("btnClose.RootElement.ToolTipText");
            // 
            // radPanel1
            // 
            resources.ApplyResources(this.radPanel1, "radPanel1");
            this.radPanel1.Controls.Add(this.radSeparator1);
            this.radPanel1.Controls.Add(this.webBrowser);
            this.radPanel1.Controls.Add(this.btnClose);
            this.radPanel1.Name = "radPanel1";
            // 
            // 
            // 
            this.radPanel1.RootElement.AccessibleDescription = resources.GetString("radPanel1.RootElement.AccessibleDescription");
            this.radPanel1.RootElement.AccessibleName = resources.GetString("radPanel1.RootElement.AccessibleName");
            this.radPanel1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radPanel1.RootElement.Alignment")));
            this.radPanel1.RootElement.AngleTransform = ((float)(resources.GetObject("radPanel1.RootElement.AngleTransform")));
            this.radPanel1.RootElement.FlipText = ((bool)(resources.GetObject("radPanel1.RootElement.FlipText")));
            this.radPanel1.RootElement.KeyTip = resources.GetString("radPanel1.RootElement.KeyTip");
            this.radPanel1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radPanel1.RootElement.Margin")));
            this.radPanel1.RootElement.Text = resources.GetString("radPanel1.RootElement.Text");
            this.radPanel1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radPanel1.RootElement.TextOrientation")));
            this.radPanel1.RootElement.ToolTipText = resources.GetString("radPanel1.RootElement.ToolTipText");
            // 
            // radSeparator1
            // 
            resources.ApplyResources(this.radSeparator1, "radSeparator1");
            this.radSeparator1.Name = "radSeparator1";
            // 
            // 
            // 
            this.radSeparator1.RootElement.AccessibleDescription = resources.GetString("radSeparator1.RootElement.AccessibleDescription");
            this.radSeparator1.RootElement.AccessibleName = resources.GetString("radSeparator1.RootElement.AccessibleName");
            this.radSeparator1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radSeparator1.RootElement.Alignment")));
            this.radSeparator1.RootElement.AngleTransform = ((float)(resources.GetObject("radSeparator1.RootElement.AngleTransform")));
            this.radSeparator1.RootElement.FlipText = ((bool)(resources.GetObject("radSeparator1.RootElement.FlipText")));
            this.radSeparator1.RootElement.KeyTip = resources.GetString("radSeparator1.RootElement.KeyTip");
            this.radSeparator1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radSeparator1.RootElement.Margin")));
            this.radSeparator1.RootElement.Text = resources.GetString("radSeparator1.RootElement.Text");
            this.radSeparator1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radSeparator1.RootElement.TextOrientation")));
            this.radSeparator1.RootElement.ToolTipText = resources.GetString("radSeparator1.RootElement.ToolTipText");
            // 
            // NewVersionChangesListForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.radPanel1);
            this.Name = "NewVersionChangesListForm";
            // 
            // 
            // 
            this.RootElement.AccessibleDescription = resources.GetString("NewVersionChangesListForm.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("NewVersionChangesListForm.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("NewVersionChangesListForm.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("NewVersionChangesListForm.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("NewVersionChangesListForm.RootElement.FlipText")));
            this.RootElement.KeyTip = resources.GetString("NewVersionChangesListForm.RootElement.KeyTip");
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("NewVersionChangesListForm.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("NewVersionChangesListForm.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("NewVersionChangesListForm.RootElement.TextOrientation")));
            this.RootElement.ToolTipText = resources.GetString("NewVersionChangesListForm.RootElement.ToolTipText");
            this.ShowInTaskbar = false;
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.NewVersionChangesListForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.WebBrowser webBrowser;
        private Telerik.WinControls.UI.RadButton btnClose;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private Telerik.WinControls.UI.RadSeparator radSeparator1;
    }
}

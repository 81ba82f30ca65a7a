using ScriptManager.Properties;
namespace ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard {
    partial class OpenFileFolderOnRemoteServerForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenFileFolderOnRemoteServerForm));
			this.treeFileSystem = new Telerik.WinControls.UI.RadTreeView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.btnChoose = new Telerik.WinControls.UI.RadButton();
			this.btnCancel = new Telerik.WinControls.UI.RadButton();
			this._timer = new System.Windows.Forms.Timer(this.components);
			this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
			((System.ComponentModel.ISupportInitialize)(this.treeFileSystem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnChoose)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// treeFileSystem
			// 
			resources.ApplyResources(this.treeFileSystem, "treeFileSystem");
			this.treeFileSystem.ImageList = this.imageList1;
			this.treeFileSystem.Name = "treeFileSystem";
			// 
			// 
			// 
			this.treeFileSystem.RootElement.AccessibleDescription = resources.GetString("treeFileSystem.RootElement.AccessibleDescription");
			this.treeFileSystem.RootElement.AccessibleName = resources.GetString("treeFileSystem.RootElement.AccessibleName");
			this.treeFileSystem.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("treeFileSystem.RootElement.Alignment")));
			this.treeFileSystem.RootElement.AngleTransform = ((float)(resources.GetObject("treeFileSystem.RootElement.AngleTransform")));
			this.treeFileSystem.RootElement.FlipText = ((bool)(resources.GetObject("treeFileSystem.RootElement.FlipText")));
			this.treeFileSystem.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("treeFileSystem.RootElement.Margin")));
			this.treeFileSystem.RootElement.Text = resources.GetString("treeFileSystem.RootElement.Text");
			this.treeFileSystem.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("treeFileSystem.RootElement.TextOrientation")));
			this.treeFileSystem.ShowLines = true;
			this.treeFileSystem.SpacingBetweenNodes = -1;
			this.treeFileSystem.SelectedNodeChanged += new Telerik.WinControls.UI.RadTreeView.RadTreeViewEventHandler(this.treeFileSystem_SelectedNodeChanged);
			this.treeFileSystem.NodeExpandedChanging += new Telerik.WinControls.UI.RadTreeView.RadTreeViewCancelEventHandler(this.treeFileSystem_NodeExpandedChanging);
			this.treeFileSystem.NodeExpandedChanged += new Telerik.WinControls.UI.RadTreeView.TreeViewEventHandler(this.treeFileSystem_NodeExpandedChanged);
			((Telerik.WinControls.UI.RadTreeViewElement)(this.treeFileSystem.GetChildAt(0))).ShowLines = true;
			((Telerik.WinControls.UI.RadTreeViewElement)(this.treeFileSystem.GetChildAt(0))).NodeSpacing = -1;
			((Telerik.WinControls.UI.RadTreeViewElement)(this.treeFileSystem.GetChildAt(0))).ShowHorizontalLine = false;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "server16.png");
			this.imageList1.Images.SetKeyName(1, "hard_disk16.png");
			this.imageList1.Images.SetKeyName(2, "folder16.png");
			this.imageList1.Images.SetKeyName(3, "folder_open16.png");
			this.imageList1.Images.SetKeyName(4, "document16.png");
			this.imageList1.Images.SetKeyName(5, "stop16.png");
			// 
			// btnChoose
			// 
			resources.ApplyResources(this.btnChoose, "btnChoose");
			this.btnChoose.Name = "btnChoose";
			// 
			// 
			// 
			this.btnChoose.RootElement.AccessibleDescription = resources.GetString("btnChoose.RootElement.AccessibleDescription");
			this.btnChoose.RootElement.AccessibleName = resources.GetString("btnChoose.RootElement.AccessibleName");
			this.btnChoose.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnChoose.RootElement.Alignment")));
			this.btnChoose.RootElement.AngleTransform = ((float)(resources.GetObject("btnChoose.RootElement.AngleTransform")));
			this.btnChoose.RootElement.FlipText = ((bool)(resources.GetObject("btnChoose.RootElement.FlipText")));
			this.btnChoose.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnChoose.RootElement.Margin")));
			this.btnChoose.RootElement.Text = resources.GetString("btnChoose.RootElement.Text");
			this.btnChoose.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnChoose.RootElement.TextOrientation")));
			this.btnChoose.Click += new System.EventHandler(this.btnChoose_Click);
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
			this.btnCancel.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnCancel.RootElement.Margin")));
			this.btnCancel.RootElement.Text = resources.GetString("btnCancel.RootElement.Text");
			this.btnCancel.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnCancel.RootElement.TextOrientation")));
			// 
			// _timer
			// 
			this._timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// backgroundWorker
			// 
			this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
			this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
			// 
			// OpenFileFolderOnRemoteServerForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnChoose);
			this.Controls.Add(this.treeFileSystem);
			this.MinimizeBox = false;
			this.Name = "OpenFileFolderOnRemoteServerForm";
			// 
			// 
			// 
			this.RootElement.AccessibleDescription = resources.GetString("OpenFileFolderOnRemoteServerForm.RootElement.AccessibleDescription");
			this.RootElement.AccessibleName = resources.GetString("OpenFileFolderOnRemoteServerForm.RootElement.AccessibleName");
			this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("OpenFileFolderOnRemoteServerForm.RootElement.Alignment")));
			this.RootElement.AngleTransform = ((float)(resources.GetObject("OpenFileFolderOnRemoteServerForm.RootElement.AngleTransform")));
			this.RootElement.ApplyShapeToControl = true;
			this.RootElement.FlipText = ((bool)(resources.GetObject("OpenFileFolderOnRemoteServerForm.RootElement.FlipText")));
			this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("OpenFileFolderOnRemoteServerForm.RootElement.Margin")));
			this.RootElement.Text = resources.GetString("OpenFileFolderOnRemoteServerForm.RootElement.Text");
			this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("OpenFileFolderOnRemoteServerForm.RootElement.TextOrientation")));
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.OpenFileFolderOnRemoteServerForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.treeFileSystem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnChoose)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private Telerik.WinControls.UI.RadTreeView treeFileSystem;
		private Telerik.WinControls.UI.RadButton btnChoose;
		private Telerik.WinControls.UI.RadButton btnCancel;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Timer _timer;
		private System.ComponentModel.BackgroundWorker backgroundWorker;
    }
}

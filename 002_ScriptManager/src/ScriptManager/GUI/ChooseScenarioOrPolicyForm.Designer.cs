using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ScriptManager.GUI
{
    partial class ChooseScenarioOrPolicyForm : Telerik.WinControls.UI.RadForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseScenarioOrPolicyForm));
            this.treeView = new Telerik.WinControls.UI.RadTreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnChoose = new Telerik.WinControls.UI.RadButton();
            this.btnCanel = new Telerik.WinControls.UI.RadButton();
            this.btnView = new Telerik.WinControls.UI.RadButton();

            ((System.ComponentModel.ISupportInitialize)this.treeView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnChoose).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnCanel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // treeView
            // 
            resources.ApplyResources(this.treeView, "treeView");
            this.treeView.ImageList = this.imageList1;
            this.treeView.Name = "treeView";
            // 
            // 
            // 
            resources.ApplyResources(this.treeView.RootElement, "treeView.RootElement");
            this.treeView.ShowLines = true;
            this.treeView.SpacingBetweenNodes = -1;
            this.treeView.SelectedNodeChanged += new Telerik.WinControls.UI.RadTreeView.RadTreeViewEventHandler(this.treeView_SelectedNodeChanged);
            this.treeView.NodeMouseDoubleClick += new Telerik.WinControls.UI.RadTreeView.TreeViewEventHandler(this.treeView_NodeMouseDoubleClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(SERVER_IMAGE_INDEX, "server16.png");
            this.imageList1.Images.SetKeyName(POLICY_IMAGE_INDEX, "MaintenancePolicy16.png");
            this.imageList1.Images.SetKeyName(SCENARIO_IMAGE_INDEX, "scenario16.png");
            this.imageList1.Images.SetKeyName(STANDALONE_POLICY_IMAGE_INDEX, "standalone_qmbjob.png");
            // 
            // btnChoose
            // 
            resources.ApplyResources(this.btnChoose, "btnChoose");
            this.btnChoose.Name = "btnChoose";
            // 
            // 
            // 
            resources.ApplyResources(this.btnChoose.RootElement, "btnChoose.RootElement");
            this.btnChoose.Click += new System.EventHandler(this.btnChoose_Click);
            // 
            // btnCanel
            // 
            resources.ApplyResources(this.btnCanel, "btnCanel");
            this.btnCanel.Name = "btnCanel";
            // 
            // 
            // 
            resources.ApplyResources(this.btnCanel.RootElement, "btnCanel.RootElement");
            this.btnCanel.Click += new System.EventHandler(this.btnCanel_Click);
            // 
            // btnView
            // 
            resources.ApplyResources(this.btnView, "btnView");
            this.btnView.Name = "btnView";
            // 
            // 
            // 
            resources.ApplyResources(this.btnView.RootElement, "btnView.RootElement");
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // ChooseScenarioOrPolicyForm
            // 
            this.AcceptButton = this.btnChoose;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.btnCanel);
            this.Controls.Add(this.btnChoose);
            this.Controls.Add(this.treeView);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChooseScenarioOrPolicyForm";
            // 
            // 
            // 
            resources.ApplyResources(this.RootElement, "ChooseScenarioOrPolicyForm.RootElement");
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.ChooseScenarioOrPolicyForm_Load);
            ((System.ComponentModel.ISupportInitialize)this.treeView).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnChoose).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnCanel).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnView).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Telerik.WinControls.UI.RadTreeView treeView;
        private Telerik.WinControls.UI.RadButton btnChoose;
        private Telerik.WinControls.UI.RadButton btnCanel;
        private Telerik.WinControls.UI.RadButton btnView;
        private System.Windows.Forms.ImageList imageList1;

    }
}

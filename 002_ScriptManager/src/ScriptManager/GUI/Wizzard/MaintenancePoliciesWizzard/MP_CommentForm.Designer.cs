using Telerik.WinControls;
using Telerik.WinControls.UI;
using ScriptManager.Properties;

namespace ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard
{
    partial class MP_CommentForm
    {
        private System.ComponentModel.IContainer components = null;
        
        private RadTextBox tbDescriptionEdit;
        private RadButton radButton1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MP_CommentForm));
            this.tbDescriptionEdit = new Telerik.WinControls.UI.RadTextBox();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.tbDescriptionEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // tbDescriptionEdit
            // 
            resources.ApplyResources(this.tbDescriptionEdit, "tbDescriptionEdit");
            this.tbDescriptionEdit.Multiline = true;
            this.tbDescriptionEdit.Name = "tbDescriptionEdit";
            this.tbDescriptionEdit.ReadOnly = true;
            // 
            // tbDescriptionEdit.RootElement
            // 
            this.tbDescriptionEdit.RootElement.AccessibleDescription = resources.GetString("tbDescriptionEdit.RootElement.AccessibleDescription");
            this.tbDescriptionEdit.RootElement.AccessibleName = resources.GetString("tbDescriptionEdit.RootElement.AccessibleName");
            this.tbDescriptionEdit.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("tbDescriptionEdit.RootElement.Alignment")));
            this.tbDescriptionEdit.RootElement.AngleTransform = ((float)(resources.GetObject("tbDescriptionEdit.RootElement.AngleTransform")));
            this.tbDescriptionEdit.RootElement.FlipText = ((bool)(resources.GetObject("tbDescriptionEdit.RootElement.FlipText")));
            this.tbDescriptionEdit.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("tbDescriptionEdit.RootElement.Margin")));
            this.tbDescriptionEdit.RootElement.Text = resources.GetString("tbDescriptionEdit.RootElement.Text");
            this.tbDescriptionEdit.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("tbDescriptionEdit.RootElement.TextOrientation")));
            this.tbDescriptionEdit.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // radButton1
            // 
            this.radButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.radButton1, "radButton1");
            this.radButton1.Name = "radButton1";
            // 
            // radButton1.RootElement
            // 
            this.radButton1.RootElement.AccessibleDescription = resources.GetString("radButton1.RootElement.AccessibleDescription");
            this.radButton1.RootElement.AccessibleName = resources.GetString("radButton1.RootElement.AccessibleName");
            this.radButton1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radButton1.RootElement.Alignment")));
            this.radButton1.RootElement.AngleTransform = ((float)(resources.GetObject("radButton1.RootElement.AngleTransform")));
            this.radButton1.RootElement.FlipText = ((bool)(resources.GetObject("radButton1.RootElement.FlipText")));
            this.radButton1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radButton1.RootElement.Margin")));
            this.radButton1.RootElement.Text = resources.GetString("radButton1.RootElement.Text");
            this.radButton1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radButton1.RootElement.TextOrientation")));
            // 
            // MP_CommentForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radButton1);
            this.Controls.Add(this.tbDescriptionEdit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MP_CommentForm";
            this.RootElement.AccessibleDescription = resources.GetString("MP_CommentForm.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("MP_CommentForm.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("MP_CommentForm.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("MP_CommentForm.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("MP_CommentForm.RootElement.FlipText")));
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("MP_CommentForm.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("MP_CommentForm.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("MP_CommentForm.RootElement.TextOrientation")));
            this.Load += new System.EventHandler(this.MP_CommentForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tbDescriptionEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

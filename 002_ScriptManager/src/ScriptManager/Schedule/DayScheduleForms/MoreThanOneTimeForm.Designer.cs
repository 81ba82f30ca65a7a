namespace ScriptManager.Schedule.DayScheduleForms
{
    partial class MoreThanOneTimeForm
    {
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MoreThanOneTimeForm));
            this.listScheduleItems = new Telerik.WinControls.UI.RadListControl();
            this.btnAdd = new Telerik.WinControls.UI.RadButton();
            this.btnRemove = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.listScheduleItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // listScheduleItems
            // 
            resources.ApplyResources(this.listScheduleItems, "listScheduleItems");
            this.listScheduleItems.Name = "listScheduleItems";
            this.listScheduleItems.RootElement.AccessibleDescription = resources.GetString("listScheduleItems.RootElement.AccessibleDescription");
            this.listScheduleItems.RootElement.AccessibleName = resources.GetString("listScheduleItems.RootElement.AccessibleName");
            this.listScheduleItems.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("listScheduleItems.RootElement.Alignment")));
            this.listScheduleItems.RootElement.AngleTransform = ((float)(resources.GetObject("listScheduleItems.RootElement.AngleTransform")));
            this.listScheduleItems.RootElement.FlipText = ((bool)(resources.GetObject("listScheduleItems.RootElement.FlipText")));
            this.listScheduleItems.RootElement.KeyTip = resources.GetString("listScheduleItems.RootElement.KeyTip");
            this.listScheduleItems.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("listScheduleItems.RootElement.Margin")));
            this.listScheduleItems.RootElement.Text = resources.GetString("listScheduleItems.RootElement.Text");
            this.listScheduleItems.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("listScheduleItems.RootElement.TextOrientation")));
            this.listScheduleItems.RootElement.ToolTipText = resources.GetString("listScheduleItems.RootElement.ToolTipText");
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
            this.btnAdd.RootElement.KeyTip = resources.GetString("btnAdd.RootElement.KeyTip");
            this.btnAdd.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnAdd.RootElement.Margin")));
            this.btnAdd.RootElement.Text = resources.GetString("btnAdd.RootElement.Text");
            this.btnAdd.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnAdd.RootElement.TextOrientation")));
            this.btnAdd.RootElement.ToolTipText = resources.GetString("btnAdd.RootElement.ToolTipText");
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.RootElement.AccessibleDescription = resources.GetString("btnRemove.RootElement.AccessibleDescription");
            this.btnRemove.RootElement.AccessibleName = resources.GetString("btnRemove.RootElement.AccessibleName");
            this.btnRemove.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRemove.RootElement.Alignment")));
            this.btnRemove.RootElement.AngleTransform = ((float)(resources.GetObject("btnRemove.RootElement.AngleTransform")));
            this.btnRemove.RootElement.FlipText = ((bool)(resources.GetObject("btnRemove.RootElement.FlipText")));
            this.btnRemove.RootElement.KeyTip = resources.GetString("btnRemove.RootElement.KeyTip");
            this.btnRemove.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnRemove.RootElement.Margin")));
            this.btnRemove.RootElement.Text = resources.GetString("btnRemove.RootElement.Text");
            this.btnRemove.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnRemove.RootElement.TextOrientation")));
            this.btnRemove.RootElement.ToolTipText = resources.GetString("btnRemove.RootElement.ToolTipText");
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // MoreThanOneTimeForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.listScheduleItems);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MoreThanOneTimeForm";
            this.RootElement.AccessibleDescription = resources.GetString("MoreThanOneTimeForm.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("MoreThanOneTimeForm.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("MoreThanOneTimeForm.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("MoreThanOneTimeForm.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("MoreThanOneTimeForm.RootElement.FlipText")));
            this.RootElement.KeyTip = resources.GetString("MoreThanOneTimeForm.RootElement.KeyTip");
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("MoreThanOneTimeForm.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("MoreThanOneTimeForm.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("MoreThanOneTimeForm.RootElement.TextOrientation")));
            this.RootElement.ToolTipText = resources.GetString("MoreThanOneTimeForm.RootElement.ToolTipText");
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.MoreThanOneTimeForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.listScheduleItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Telerik.WinControls.UI.RadListControl listScheduleItems;
        private Telerik.WinControls.UI.RadButton btnAdd;
        private Telerik.WinControls.UI.RadButton btnRemove;
    }
}

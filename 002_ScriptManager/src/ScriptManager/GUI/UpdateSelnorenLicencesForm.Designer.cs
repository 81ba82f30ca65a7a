using System;
using System.Drawing;
using System.Windows.Forms;

namespace ScriptManager.GUI
{
    partial class UpdateSelnorenLicencesForm
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Zwolnij wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować 
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateSelnorenLicencesForm));
            this.btnClose = new Telerik.WinControls.UI.RadButton();
            this.logRichTextEdit = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Name = "btnClose";
            this.btnClose.RootElement.AccessibleDescription = resources.GetString("btnClose.RootElement.AccessibleDescription");
            this.btnClose.RootElement.AccessibleName = resources.GetString("btnClose.RootElement.AccessibleName");
            this.btnClose.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnClose.RootElement.Alignment")));
            this.btnClose.RootElement.AngleTransform = ((float)(resources.GetObject("btnClose.RootElement.AngleTransform")));
            this.btnClose.RootElement.FlipText = ((bool)(resources.GetObject("btnClose.RootElement.FlipText")));
            this.btnClose.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnClose.RootElement.Margin")));
            this.btnClose.RootElement.Text = resources.GetString("btnClose.RootElement.Text");
            this.btnClose.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnClose.RootElement.TextOrientation")));
            // 
            // logRichTextEdit
            // 
            resources.ApplyResources(this.logRichTextEdit, "logRichTextEdit");
            this.logRichTextEdit.Name = "logRichTextEdit";
            // 
            // UpdateSelnorenLicencesForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.logRichTextEdit);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "UpdateSelnorenLicencesForm";
            this.RootElement.AccessibleDescription = resources.GetString("UpdateSelnorenLicencesForm.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("UpdateSelnorenLicencesForm.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("UpdateSelnorenLicencesForm.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("UpdateSelnorenLicencesForm.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("UpdateSelnorenLicencesForm.RootElement.FlipText")));
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("UpdateSelnorenLicencesForm.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("UpdateSelnorenLicencesForm.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("UpdateSelnorenLicencesForm.RootElement.TextOrientation")));
            this.ShowInTaskbar = false;
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.UpdateSelnorenLicencesForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadButton btnClose;
        private System.Windows.Forms.RichTextBox logRichTextEdit;

    }
}

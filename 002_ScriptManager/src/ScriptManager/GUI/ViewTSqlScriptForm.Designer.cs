using System.ComponentModel;

namespace ScriptManager.GUI
{
    partial class ViewTSqlScriptForm
    {
        private IContainer components;
        private ScintillaNET.Scintilla codeView;
        private Telerik.WinControls.UI.RadButton radButton1;
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof (ViewTSqlScriptForm));
            this.codeView = new ScintillaNET.Scintilla();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize) (this.codeView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this)).BeginInit();
            this.SuspendLayout();
            // 
            // codeView
            // 
            resources.ApplyResources(this.codeView, "codeView");
            this.codeView.ConfigurationManager.Language = "mssql";
            this.codeView.Name = "codeView";
            this.codeView.Styles.BraceBad.FontName = "Verdana";
            this.codeView.Styles.BraceLight.FontName = "Verdana";
            this.codeView.Styles.ControlChar.FontName = "Verdana";
            this.codeView.Styles.Default.BackColor = System.Drawing.SystemColors.Window;
            this.codeView.Styles.Default.FontName = "Verdana";
            this.codeView.Styles.IndentGuide.FontName = "Verdana";
            this.codeView.Styles.LastPredefined.FontName = "Verdana";
            this.codeView.Styles.LineNumber.FontName = "Verdana";
            this.codeView.Styles.Max.FontName = "Verdana";
            // 
            // radButton1
            // 
            resources.ApplyResources(this.radButton1, "radButton1");
            this.radButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.radButton1.Name = "radButton1";
            // 
            // 
            // 
            this.radButton1.RootElement.AccessibleDescription = resources.GetString("radButton1.RootElement.AccessibleDescription");
            this.radButton1.RootElement.AccessibleName = resources.GetString("radButton1.RootElement.AccessibleName");
            this.radButton1.RootElement.Alignment = ((System.Drawing.ContentAlignment) (resources.GetObject("radButton1.RootElement.Alignment")));
            this.radButton1.RootElement.AngleTransform = ((float) (resources.GetObject("radButton1.RootElement.AngleTransform")));
            this.radButton1.RootElement.FlipText = ((bool) (resources.GetObject("radButton1.RootElement.FlipText")));
            this.radButton1.RootElement.KeyTip = resources.GetString("radButton1.RootElement.KeyTip");
            this.radButton1.RootElement.Margin = ((System.Windows.Forms.Padding) (resources.GetObject("radButton1.RootElement.Margin")));
            this.radButton1.RootElement.Text = resources.GetString("radButton1.RootElement.Text");
            this.radButton1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation) (resources.GetObject("radButton1.RootElement.TextOrientation")));
            this.radButton1.RootElement.ToolTipText = resources.GetString("radButton1.RootElement.ToolTipText");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radButton1);
            this.Controls.Add(this.codeView);
            this.MinimizeBox = false;
            this.Name = "ViewTSqlScriptForm";
            // 
            // 
            // 
            this.RootElement.AccessibleDescription = resources.GetString("ViewTSqlScriptForm.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("ViewTSqlScriptForm.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment) (resources.GetObject("ViewTSqlScriptForm.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float) (resources.GetObject("ViewTSqlScriptForm.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool) (resources.GetObject("ViewTSqlScriptForm.RootElement.FlipText")));
            this.RootElement.KeyTip = resources.GetString("ViewTSqlScriptForm.RootElement.KeyTip");
            this.RootElement.Margin = ((System.Windows.Forms.Padding) (resources.GetObject("ViewTSqlScriptForm.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("ViewTSqlScriptForm.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation) (resources.GetObject("ViewTSqlScriptForm.RootElement.TextOrientation")));
            this.RootElement.ToolTipText = resources.GetString("ViewTSqlScriptForm.RootElement.ToolTipText");
            this.ShowInTaskbar = false;
            this.ThemeName = "ControlDefault";
            ((System.ComponentModel.ISupportInitialize) (this.codeView)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

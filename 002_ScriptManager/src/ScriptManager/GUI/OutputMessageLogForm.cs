/*
 * Shows output messages in a read-only rich text box, each coloured by whether it is an error,
 * under a label that shows a description. The constructor stores the messages and description. The
 * Load handler fills the label and calls OutputMessages. OutputMessages builds one HTML string
 * through AppendText and imports it into the box in a single step.
 */
using System.Text;
using ScriptManagerServer.Core.Types;
using Telerik.WinControls.RichTextBox.FileFormats.Html;

namespace ScriptManager.GUI {
    public class OutputMessageLogForm : Telerik.WinControls.UI.RadForm
    {
        private readonly OutputMessageInfo[] _detailedRestoreLog;
        private readonly string _desription;
        private System.Drawing.Font _font;
        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.UI.RadButton radButton1;
        private Telerik.WinControls.UI.RadLabel lblErrorDescription;
        private Telerik.WinControls.RichTextBox.RadRichTextBox richTextBox;

        public OutputMessageLogForm(OutputMessageInfo[] detailedRestoreLog, string desription) {
            _detailedRestoreLog = detailedRestoreLog;
            _desription = desription;
            InitializeComponent();
            _font = new System.Drawing.Font("Arial", 8.25f);
        }

        private void OutputMessageLogForm_Load(object sender, System.EventArgs e) {
            richTextBox.IsReadOnly = true;
            lblErrorDescription.Text = _desription;
            lblErrorDescription.LabelElement.ToolTipText = _desription;
            OutputMessages();
        }

        /// <summary>
        /// A null array leaves the box empty. Otherwise each message gets a trailing newline so it
        /// ends with a line break, and the assembled HTML replaces the box's document at once.
        /// </summary>
        private void OutputMessages() {
            if (_detailedRestoreLog != null) {
                StringBuilder html = new StringBuilder();

                foreach (OutputMessageInfo info in _detailedRestoreLog) {
                    AppendText(html, info.Message + "\n", info.IsError);
                }

                HtmlFormatProvider provider = new HtmlFormatProvider();
                richTextBox.Document = provider.Import(html.ToString());
            }
        }

        public void AppendText(StringBuilder html, string text, bool isError) {
            // Non-error text is dark green and error text is red; the style also fixes the font
            // family and size.
            string color = "#006400";
            if (isError) {
                color = "#FF0000";
            }

            // Double newlines collapse to a single break before single newlines are converted, so
            // "a\n\nb\n" becomes "a<br>b<br>".
            string newText = text.Replace("\n\n", "<br>").Replace("\n", "<br>");
            string result = string.Format("<span style=\"font-family:Segoe UI;font-size:12;color:{0}\">{1}</span>", color, newText);
            html.Append(result);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScriptManager.GUI.OutputMessageLogForm));
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.lblErrorDescription = new Telerik.WinControls.UI.RadLabel();
            this.richTextBox = new Telerik.WinControls.RichTextBox.RadRichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblErrorDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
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
            this.radButton1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radButton1.RootElement.Alignment")));
            this.radButton1.RootElement.AngleTransform = ((float)(resources.GetObject("radButton1.RootElement.AngleTransform")));
            this.radButton1.RootElement.FlipText = ((bool)(resources.GetObject("radButton1.RootElement.FlipText")));
            this.radButton1.RootElement.KeyTip = resources.GetString("radButton1.RootElement.KeyTip");
            this.radButton1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radButton1.RootElement.Margin")));
            this.radButton1.RootElement.Text = resources.GetString("radButton1.RootElement.Text");
            this.radButton1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radButton1.RootElement.TextOrientation")));
            this.radButton1.RootElement.ToolTipText = resources.GetString("radButton1.RootElement.ToolTipText");
            // 
            // lblErrorDescription
            // 
            resources.ApplyResources(this.lblErrorDescription, "lblErrorDescription");
            this.lblErrorDescription.Name = "lblErrorDescription";
            // 
            // 
            // 
            this.lblErrorDescription.RootElement.AccessibleDescription = resources.GetString("lblErrorDescription.RootElement.AccessibleDescription");
            this.lblErrorDescription.RootElement.AccessibleName = resources.GetString("lblErrorDescription.RootElement.AccessibleName");
            this.lblErrorDescription.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblErrorDescription.RootElement.Alignment")));
            this.lblErrorDescription.RootElement.AngleTransform = ((float)(resources.GetObject("lblErrorDescription.RootElement.AngleTransform")));
            this.lblErrorDescription.RootElement.FlipText = ((bool)(resources.GetObject("lblErrorDescription.RootElement.FlipText")));
            this.lblErrorDescription.RootElement.KeyTip = resources.GetString("lblErrorDescription.RootElement.KeyTip");
            this.lblErrorDescription.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblErrorDescription.RootElement.Margin")));
            this.lblErrorDescription.RootElement.Text = resources.GetString("lblErrorDescription.RootElement.Text");
            this.lblErrorDescription.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblErrorDescription.RootElement.TextOrientation")));
            this.lblErrorDescription.RootElement.ToolTipText = resources.GetString("lblErrorDescription.RootElement.ToolTipText");
            // 
            // richTextBox
            // 
            resources.ApplyResources(this.richTextBox, "richTextBox");
            // 
            // 
            // 
            this.richTextBox.HyperlinkToolTipFormatString = ((string)(resources.GetObject("richTextBox.HyperlinkToolTipFormatString")));
            this.richTextBox.Name = "richTextBox";
            // 
            // 
            // 
            this.richTextBox.RootElement.AccessibleDescription = resources.GetString("richTextBox.RootElement.AccessibleDescription");
            this.richTextBox.RootElement.AccessibleName = resources.GetString("richTextBox.RootElement.AccessibleName");
            this.richTextBox.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("richTextBox.RootElement.Alignment")));
            this.richTextBox.RootElement.AngleTransform = ((float)(resources.GetObject("richTextBox.RootElement.AngleTransform")));
            this.richTextBox.RootElement.FlipText = ((bool)(resources.GetObject("richTextBox.RootElement.FlipText")));
            this.richTextBox.RootElement.KeyTip = resources.GetString("richTextBox.RootElement.KeyTip");
            this.richTextBox.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("richTextBox.RootElement.Margin")));
            this.richTextBox.RootElement.Text = resources.GetString("richTextBox.RootElement.Text");
            this.richTextBox.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("richTextBox.RootElement.TextOrientation")));
            this.richTextBox.RootElement.ToolTipText = resources.GetString("richTextBox.RootElement.ToolTipText");
            // 
            // OutputMessageLogForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.richTextBox);
            this.Controls.Add(this.lblErrorDescription);
            this.Controls.Add(this.radButton1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OutputMessageLogForm";
            // 
            // 
            // 
            this.RootElement.AccessibleDescription = resources.GetString("OutputMessageLogForm.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("OutputMessageLogForm.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("OutputMessageLogForm.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("OutputMessageLogForm.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("OutputMessageLogForm.RootElement.FlipText")));
            this.RootElement.KeyTip = resources.GetString("OutputMessageLogForm.RootElement.KeyTip");
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("OutputMessageLogForm.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("OutputMessageLogForm.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("OutputMessageLogForm.RootElement.TextOrientation")));
            this.RootElement.ToolTipText = resources.GetString("OutputMessageLogForm.RootElement.ToolTipText");
            this.ShowItemToolTips = false;
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.OutputMessageLogForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblErrorDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

// Stand-in for Telerik UI for WinForms (not served here): the message box, the desktop alert and the rich
// text box with its HTML import. Written from the GUI's own calls only. The message box is a small modal form
// whose button captions come from the current RadMessageLocalizationProvider; the alert is a borderless
// top-most window that closes itself; HTML is shown as plain text.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Telerik.WinControls.Localization;

namespace Telerik.WinControls
{
    public static class RadMessageBox
    {
        public static DialogResult Show(string text) => Show(null, text, string.Empty, MessageBoxButtons.OK, RadMessageIcon.None);
        public static DialogResult Show(string text, string caption) => Show(null, text, caption, MessageBoxButtons.OK, RadMessageIcon.None);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => Show(null, text, caption, buttons, RadMessageIcon.None);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon) => Show(null, text, caption, buttons, icon);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon, MessageBoxDefaultButton defaultButton) => Show(null, text, caption, buttons, icon, defaultButton);
        public static DialogResult Show(IWin32Window owner, string text) => Show(owner, text, string.Empty, MessageBoxButtons.OK, RadMessageIcon.None);
        public static DialogResult Show(IWin32Window owner, string text, string caption) => Show(owner, text, caption, MessageBoxButtons.OK, RadMessageIcon.None);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) => Show(owner, text, caption, buttons, RadMessageIcon.None);

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon,
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            var results = ResultsOf(buttons);
            var provider = LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider;
            using (var form = new Form
            {
                Text = caption ?? string.Empty, FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false,
                ShowInTaskbar = owner == null, StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent,
            })
            {
                var iconImage = icon == RadMessageIcon.Error ? SystemIcons.Error : icon == RadMessageIcon.Exclamation ? SystemIcons.Exclamation
                    : icon == RadMessageIcon.Question ? SystemIcons.Question : icon == RadMessageIcon.Info ? SystemIcons.Information : null;
                int left = 12;
                if (iconImage != null) { form.Controls.Add(new PictureBox { Image = iconImage.ToBitmap(), Bounds = new Rectangle(12, 14, 32, 32) }); left = 56; }
                var size = TextRenderer.MeasureText(text ?? string.Empty, form.Font, new Size(420, 0), TextFormatFlags.WordBreak);
                form.Controls.Add(new Label { Text = text ?? string.Empty, Bounds = new Rectangle(left, 16, size.Width + 8, size.Height + 4), UseMnemonic = false });
                int width = Math.Max(left + size.Width + 24, results.Length * 88 + 24);
                int top = Math.Max(56, size.Height + 32);
                for (int i = 0; i < results.Length; i++)
                {
                    var b = new Button { Text = provider.GetLocalizedString(results[i].ToString()), DialogResult = results[i], Bounds = new Rectangle(width - (results.Length - i) * 88, top, 80, 25) };
                    form.Controls.Add(b);
                    if (i == (int)defaultButton / 0x100) form.AcceptButton = b;
                    if (results[i] == DialogResult.Cancel || results[i] == DialogResult.No || results.Length == 1) form.CancelButton = b;
                }
                form.ClientSize = new Size(width, top + 37);
                return owner == null ? form.ShowDialog() : form.ShowDialog(owner);
            }
        }

        private static DialogResult[] ResultsOf(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                default: return new[] { DialogResult.OK };
            }
        }
    }
}

namespace Telerik.WinControls.UI
{
    public enum AlertScreenPosition { Manual, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }

    /// <summary>The alert's window.</summary>
    public class DesktopAlertPopup : Form
    {
        internal readonly Label Caption = new Label { Dock = DockStyle.Top, Height = 22, Font = new Font(Control.DefaultFont, FontStyle.Bold), Padding = new Padding(6, 4, 0, 0) };
        internal readonly Label Content = new Label { Dock = DockStyle.Fill, Padding = new Padding(6), UseMnemonic = false };
        public DesktopAlertPopup()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow; ShowInTaskbar = false; TopMost = true; StartPosition = FormStartPosition.Manual;
            Size = new Size(320, 110); BackColor = SystemColors.Info;
            Controls.Add(Content); Controls.Add(Caption);
            Content.Click += (s, e) => Close();
        }
        protected override bool ShowWithoutActivation => true;
    }

    /// <summary>A small window with a caption and a text that closes after AutoCloseDelay seconds.</summary>
    public class RadDesktopAlert : Component
    {
        private readonly Timer _timer = new Timer();
        public RadDesktopAlert() { _timer.Tick += (s, e) => { _timer.Stop(); Popup.Hide(); }; }
        public RadDesktopAlert(IContainer container) : this() { container?.Add(this); }
        public DesktopAlertPopup Popup { get; } = new DesktopAlertPopup();
        public string CaptionText { get; set; }
        public string ContentText { get; set; }
        public int AutoCloseDelay { get; set; } = 10;
        /// <summary>
        /// The animation frame counts and the options and pin button flags are only stored here;
        /// Telerik's alert animates and shows those buttons as they are set.
        /// </summary>
        public int FadeAnimationFrames { get; set; }
        public int PopupAnimationFrames { get; set; }
        public AlertScreenPosition ScreenPosition { get; set; } = AlertScreenPosition.BottomRight;
        public bool ShowOptionsButton { get; set; }
        public bool ShowPinButton { get; set; }

        public void Show()
        {
            Popup.Caption.Text = RadElement.PlainText(CaptionText);
            Popup.Content.Text = RadElement.PlainText(ContentText);
            // Any ScreenPosition other than Manual puts the popup at the bottom right of the
            // primary screen's working area in this stub, whereas Telerik places the alert at the
            // corner or edge that the value names.
            if (ScreenPosition != AlertScreenPosition.Manual)
            {
                var wa = Screen.PrimaryScreen.WorkingArea;
                Popup.Location = new Point(wa.Right - Popup.Width - 8, wa.Bottom - Popup.Height - 8);
            }
            var location = Popup.Location;
            Popup.Show();
            Popup.Location = location;
            _timer.Stop();
            if (AutoCloseDelay > 0) { _timer.Interval = AutoCloseDelay * 1000; _timer.Start(); }
        }

        protected override void Dispose(bool disposing) { if (disposing) { _timer.Dispose(); Popup.Dispose(); } base.Dispose(disposing); }
    }
}

namespace Telerik.WinControls.RichTextBox.Model
{
    /// <summary>A document: its text.</summary>
    public class RadDocument
    {
        public string Text { get; set; } = string.Empty;
    }
}

namespace Telerik.WinControls.RichTextBox.FileFormats.Html
{
    using Telerik.WinControls.RichTextBox.Model;

    /// <summary>Reads HTML into a document as plain text: block ends and &lt;br&gt; become line breaks, tags are dropped.</summary>
    public class HtmlFormatProvider
    {
        /// <summary>
        /// Telerik's import builds a formatted document of paragraphs and spans, while this stub
        /// keeps only the plain text, so all formatting is lost.
        /// </summary>
        public RadDocument Import(string html)
        {
            var s = Regex.Replace(html ?? string.Empty, @"<(script|style)[^>]*>.*?</\1>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            s = Regex.Replace(s, @"\r?\n", " ");
            s = Regex.Replace(s, @"<br\s*/?>|</(p|div|tr|li|h[1-6]|table)>", "\r\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"</t[dh]>", "\t", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, "<[^>]*>", string.Empty);
            return new RadDocument { Text = System.Net.WebUtility.HtmlDecode(s).Trim() };
        }
    }
}

namespace Telerik.WinControls.RichTextBox
{
    using Telerik.WinControls.RichTextBox.Model;

    /// <summary>A rich text box showing its Document's text: a WinForms RichTextBox inside.</summary>
    public class RadRichTextBox : RadControlBase
    {
        private readonly System.Windows.Forms.RichTextBox _box;
        private RadDocument _document = new RadDocument();
        public RadRichTextBox() { _box = Host(new System.Windows.Forms.RichTextBox { BorderStyle = BorderStyle.None, DetectUrls = true }); }
        public RadDocument Document { get => _document; set { _document = value ?? new RadDocument(); _box.Text = _document.Text; } }
        public bool IsReadOnly { get => _box.ReadOnly; set => _box.ReadOnly = value; }
        /// <summary>
        /// Only stored in this stub; Telerik uses it to format the tool tip shown over hyperlinks.
        /// </summary>
        public string HyperlinkToolTipFormatString { get; set; }
    }
}

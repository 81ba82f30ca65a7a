/*
 * Builds in code a modeless window for one NotificationInfo: a docked header, a read-only text box
 * and an OK button. The constructor is private, so a window is made only through Show.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PrinoBex.Properties;
using ScriptManagerServer;

namespace PrinoBex
{
    /// <summary>
    /// Shows one notification: its server (or the common group) as the title, its date and short
    /// text, and its full description.
    /// </summary>
    internal class ViewNotificationForm : Form
    {
        private readonly Label _labelHeader;
        private readonly TextBox _textDescription;
        private readonly Button _buttonClose;

        public static void Show(NotificationInfo info, IWin32Window owner)
        {
            ViewNotificationForm form = new ViewNotificationForm(info);
            // The form is modeless: the call returns at once, and the window stays above its
            // owner.
            form.Show(owner);
        }

        private ViewNotificationForm(NotificationInfo info)
        {
            // A height of 44 with padding 6 leaves room for two lines: the date in general format
            // and the short description.
            _labelHeader = new Label
                               {
                                   Dock = DockStyle.Top,
                                   Height = 44,
                                   Padding = new Padding(6),
                                   Font = new Font(Font, FontStyle.Bold),
                                   Text = info.CreationDate.ToString("G") + Environment.NewLine + info.ShortDescription
                               };

            // A null or empty full description falls back to the short text.
            _textDescription = new TextBox
                                   {
                                       Dock = DockStyle.Fill,
                                       Multiline = true,
                                       ReadOnly = true,
                                       ScrollBars = ScrollBars.Vertical,
                                       Text = String.IsNullOrEmpty(info.FullDescription) ? info.ShortDescription : info.FullDescription
                                   };

            _buttonClose = new Button {Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK};
            // On a modeless window the button's DialogResult does not close it, so the click
            // handler closes it.
            _buttonClose.Click += (sender, args) => Close();

            // The Fill box is added first, so it is docked last and takes only the space left by
            // the header and the button.
            Controls.Add(_textDescription);
            Controls.Add(_labelHeader);
            Controls.Add(_buttonClose);

            // A null or empty server name shows the common group name instead.
            Text = String.IsNullOrEmpty(info.ServerName) ? strings.CommonNotificationsGroupName : info.ServerName;
            ClientSize = new Size(460, 280);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            // Enter and Esc both press OK, which closes the window.
            AcceptButton = CancelButton = _buttonClose;
        }
    }
}

/*
 * Shows a modal warning after removing a publication fails and returns the user's choice: cancel,
 * retry or delete locally only. Ask builds and shows the dialog, then reads the private _choice,
 * which stays Cancel unless a button handler sets it. The Retry and LocalOnly buttons store their
 * choice and set DialogResult, which closes the form. When a URL is given, a clickable link
 * appears under the message.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ScriptManager.GUI.Custom;
using ScriptManager.Properties;
using Telerik.WinControls.UI;
using Telerik.WinControls;

namespace ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard.ConnectionForms
{
    /// <summary>
    /// Диалог «публикация не снялась»: три взаимоисключающих исхода — отмена / удалить только локально / повторить.
    /// </summary>
    public class DisconnectFailedForm : RadForm
    {
        /// <summary>
        /// Value returned by Ask; Cancel is also returned when the dialog closes any other way.
        /// </summary>
        public enum Choice
        {
            Cancel,
            Retry,
            LocalOnly
        }

        private readonly string _url;
        private Choice _choice;

        /// <summary>Спрашивает пользователя, что делать после неуспешного снятия публикации. По умолчанию <see cref="Choice.Cancel"/>.</summary>
        public static Choice Ask(IWin32Window owner, string message, string url)
        {
            using (DisconnectFailedForm form = new DisconnectFailedForm(message, url))
            {
                form.ShowDialog(owner);
                // _choice is read before the using block disposes the form; ShowDialog's own
                // result isn't used.
                return form._choice;
            }
        }

        private DisconnectFailedForm(string message, string url)
        {
            _choice = Choice.Cancel;
            // Null becomes empty, so a null URL simply leaves out the link.
            _url = url ?? "";
            BuildForm(message ?? "");
        }

        private void BuildForm(string message)
        {
            SuspendLayout();

            Text = strings.RemoteDisconnect_FailedTitle;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(540, 188);

            Icon icon = ConnectionFormsHelper.GetApplicationIcon();
            if (icon != null)
                Icon = icon;

            PictureBox iconBox = new PictureBox { Image = SystemIcons.Warning.ToBitmap(), SizeMode = PictureBoxSizeMode.AutoSize, Location = new Point(16, 16) };
            Controls.Add(iconBox);

            // The width 540 - 64 - 12 = 464 fills the space to the right of the warning icon.
            RadLabel lblMessage = new RadLabel { Text = message, Location = new Point(64, 14), Size = new Size(ClientSize.Width - 64 - 12, 104), AutoSize = false, TextAlignment = ContentAlignment.TopLeft };
            Controls.Add(lblMessage);

            if (_url.Length > 0)
            {
                SelnorenLinkText link = ConnectionFormsHelper.CreateLink(_url, new Point(64, 122), linkUrl_Click);
                Controls.Add(link);

                // Поднимаем ссылку к реальному низу текста после Load.
                Load += delegate
                {
                    // Measures the wrapped text at the label width minus 8; a height of 0 lets the
                    // measured height grow with the text.
                    Size textSize = TextRenderer.MeasureText(message, lblMessage.Font, new Size(lblMessage.Width - 8, 0), TextFormatFlags.WordBreak);
                    // Math.Min only ever moves the link up from y 122; for example, text 30 px
                    // tall puts it at 14 + 30 + 8 = 52.
                    link.Top = Math.Min(link.Top, lblMessage.Top + textSize.Height + 8);
                };
            }

            // Buttons are laid out right to left from rightEdge 528 with 6 px gaps: Cancel at x
            // 438, LocalOnly at 242 and Retry at 126.
            int btnTop = 150;
            int clientW = ClientSize.Width;
            int rightEdge = clientW - 12;

            RadButton btnCancel = new RadButton { Text = strings.CancelWord, Location = new Point(rightEdge - 90, btnTop), Size = new Size(90, 26), DialogResult = DialogResult.Cancel };
            Controls.Add(btnCancel);

            RadButton btnLocalOnly = new RadButton { Text = strings.RemoteDisconnect_LocalOnly, Location = new Point(rightEdge - 90 - 6 - 190, btnTop), Size = new Size(190, 26) };
            btnLocalOnly.Click += delegate { CloseWith(Choice.LocalOnly); };
            Controls.Add(btnLocalOnly);

            RadButton btnRetry = new RadButton { Text = strings.RemoteDisconnect_Retry, Location = new Point(rightEdge - 90 - 6 - 190 - 6 - 110, btnTop), Size = new Size(110, 26) };
            btnRetry.Click += delegate { CloseWith(Choice.Retry); };
            Controls.Add(btnRetry);

            // Enter picks Retry; Esc presses Cancel, which leaves _choice as Cancel.
            AcceptButton = btnRetry;
            CancelButton = btnCancel;

            ConnectionFormsHelper.FinishBuild(this);
        }

        private void linkUrl_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(_url);
            }
            catch (Exception ex)
            {
                // The URL is added to the error text after a newline.
                RadMessageBox.Show(this, ex.Message + Environment.NewLine + _url, strings.WarningWord, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
            }
        }

        private void CloseWith(Choice choice)
        {
            _choice = choice;
            // Setting DialogResult closes the modal form; Ask ignores the value and reads _choice
            // instead.
            DialogResult = DialogResult.OK;
        }
    }
}

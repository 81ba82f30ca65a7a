/*
 * Wraps the designer's credential dialog in four properties that a caller sets before ShowDialog
 * and reads after it. OK closes the dialog with DialogResult.OK only when a user name is given.
 * Cancel closes it through the button's Cancel result.
 */
using System;
using System.Windows.Forms;
using ScriptManager.Properties;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI
{
    /// <summary>
    /// Asks for the Windows account the GUI connects to the service with, and whether it is to be
    /// kept for the next start.
    /// </summary>
    public partial class AskServiceCreditsForm : RadForm
    {
        public AskServiceCreditsForm()
        {
            InitializeComponent();
        }

        public string DomainName
        {
            // Domain and user name are trimmed on read, while the password is returned untrimmed.
            get { return tbDomain.Text.Trim(); }
            // A null value leaves the box empty.
            set { tbDomain.Text = value ?? ""; }
        }

        public string Username
        {
            get { return tbUserName.Text.Trim(); }
            set { tbUserName.Text = value ?? ""; }
        }

        public string Password
        {
            get { return tbPassword.Text; }
            set { tbPassword.Text = value ?? ""; }
        }

        public bool KeepCredentials
        {
            get { return cbKeepCredentials.Checked; }
            set { cbKeepCredentials.Checked = value; }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // An empty or all-space user name keeps the dialog open with a warning. Domain and
            // password may be empty.
            if (Username.Length == 0)
            {
                RadMessageBox.Show(this, strings.InvalidUserNameOrPass, strings.WarningWord,
                    MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return;
            }
            // Setting DialogResult closes the modal dialog.
            DialogResult = DialogResult.OK;
        }
    }
}

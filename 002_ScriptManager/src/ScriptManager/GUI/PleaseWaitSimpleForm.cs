using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI
{
    /// <summary>
    /// A small modeless "please wait" window without buttons; the caller closes it when its work
    /// is done.
    /// </summary>
    public partial class PleaseWaitSimpleForm : RadForm
    {
        public PleaseWaitSimpleForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the form centred over owner. With async set, the caller goes on with a blocking
        /// call on the UI thread, so the form is painted at once, before that call starts.
        /// </summary>
        public static PleaseWaitSimpleForm ShowForm(IWin32Window owner, bool async)
        {
            var form = new PleaseWaitSimpleForm();
            form.Show(owner);
            if (async)
            {
                form.Refresh();
            }
            return form;
        }

        private void PleaseWaitSimpleForm_Load(object sender, EventArgs e)
        {
            // Show(owner) does not centre on the owner, so it is done here.
            if (Owner != null)
            {
                Location = new Point(Owner.Left + (Owner.Width - Width) / 2, Owner.Top + (Owner.Height - Height) / 2);
            }
        }
    }
}

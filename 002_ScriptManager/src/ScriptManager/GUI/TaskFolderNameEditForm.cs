using System;
using System.Windows.Forms;
using ScriptManager.Properties;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI
{
    /// <summary>
    /// Asks for the name of a new task folder, or a new name for an existing one. The caller reads
    /// the name from FolderName after OK.
    /// </summary>
    public partial class TaskFolderNameEditForm : RadForm
    {
        /// <summary>
        /// folderName is the current name, or null for a new folder.
        /// </summary>
        public TaskFolderNameEditForm(string folderName)
        {
            InitializeComponent();
            FolderName.Text = folderName ?? "";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            FolderName.Text = FolderName.Text.Trim();
            if (FolderName.Text.Length == 0)
            {
                RadMessageBox.Show(this, strings.TaskFolderEditForm_InvalidFolderName, strings.WarningWord,
                    MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}

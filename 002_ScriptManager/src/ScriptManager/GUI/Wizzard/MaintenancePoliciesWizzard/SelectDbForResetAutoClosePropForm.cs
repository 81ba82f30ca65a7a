/*
 * Dialog that lists the databases whose auto-close flag is on, each with a check box, so the user
 * can pick which ones to reset. The constructor fills the grid once from the given list and tags
 * each row with its size info. Each time the form becomes visible, and again before the picks are
 * read, rows whose info no longer has the flag set are removed. Unchecking a box asks for
 * confirmation, and the Apply button closes the dialog with OK.
 */
using System.Collections.Generic;
using Telerik.WinControls;
using Telerik.WinControls.UI;

using ScriptManagerServer.Core.SQLServerHelper;

namespace ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard
{
    using strings = ScriptManager.Properties.strings;

    public partial class SelectDbForResetAutoClosePropForm : RadForm
    {
        /// <summary>
        /// Rows are tagged with these same objects, so a later change to their auto-close flag
        /// shows when the grid is refreshed.
        /// </summary>
        private readonly List<DbServerSizeInfo> _databases;

        public SelectDbForResetAutoClosePropForm(List<DbServerSizeInfo> databases)
        {
            _databases = databases;

            // The grid columns exist only after InitializeComponent, so the headers and rows are
            // set after it.
            InitializeComponent();

            SetColumsName();

            FillDatabasesGrid();
        }

        public List<string> GetSelectedDbList()
        {
            UpdateDatabasesGrid();

            List<string> result = new List<string>();

            // Column 0 is the check box and column 1 the database name, matching the order in
            // which the designer adds them.
            foreach (GridViewRowInfo dbRow in gridDatabases.Rows)
            {
                // Check for enables check or not
                if (System.Convert.ToBoolean(dbRow.Cells[0].Value))
                {
                    result.Add(dbRow.Cells[1].Value.ToString());
                }
            }

            return result;
        }

        private void SelectDbForResetAutoClosePropForm_VisibleChanged(object sender, System.EventArgs e)
        {
            if (this.Visible)
                UpdateDatabasesGrid();
        }

        private void gridDatabases_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            RadCheckBoxEditor checkBoxEditor = sender as RadCheckBoxEditor;
            // Only unchecking through a check-box editor prompts. Answering No cancels the change,
            // so the box stays checked. Checking a box never prompts.
            if (checkBoxEditor != null && !System.Convert.ToBoolean(e.NewValue))
            {
                System.Windows.Forms.DialogResult ask = RadMessageBox.Show(this,
                    strings.OTP_Wizard_Warn_RefuseResetAutoCloseProp, strings.WarningWord,
                    System.Windows.Forms.MessageBoxButtons.YesNo,
                    Telerik.WinControls.RadMessageIcon.Exclamation);
                e.Cancel = (ask == System.Windows.Forms.DialogResult.No);
            }
        }

        private void SetColumsName()
        {
            // Columns are looked up by the names given to them in the designer.
            gridDatabases.Columns["emptyColumn"].HeaderText = "";
            gridDatabases.Columns["columnDatabase"].HeaderText = strings.DataBaseWord;
        }

        private void UpdateDatabasesGrid()
        {
            List<GridViewRowInfo> rowForDelete = new List<GridViewRowInfo>();

            // Rows to drop are gathered first and removed in a second loop, so the collection is
            // not changed while it is being enumerated.
            foreach (GridViewRowInfo dbRow in gridDatabases.Rows)
            {
                DbServerSizeInfo dbInfo = dbRow.Tag as DbServerSizeInfo;
                // Rows without a DbServerSizeInfo tag are always kept.
                if (dbInfo != null)
                {
                    bool needAlter = NeedPerformOneTimeProcedures.NeedResetAutoCloseProp(dbInfo);
                    if (!needAlter)
                    {
                        rowForDelete.Add(dbRow);
                    }
                }
            }

            foreach (GridViewRowInfo dbRow in rowForDelete)
            {
                gridDatabases.Rows.Remove(dbRow);
            }
        }

        private void FillDatabasesGrid()
        {
            gridDatabases.Rows.Clear();
            foreach (DbServerSizeInfo dbInfo in _databases)
            {
                bool needAlter = NeedPerformOneTimeProcedures.NeedResetAutoCloseProp(dbInfo);
                if (needAlter)
                {
                    // New rows start checked, so every listed database is reset unless the user
                    // unchecks it.
                    int indexRow = gridDatabases.Rows.Add(new object[] { true, dbInfo.DbName });
                    gridDatabases.Rows[indexRow].Tag = dbInfo;
                }
            }
        }
    }
}

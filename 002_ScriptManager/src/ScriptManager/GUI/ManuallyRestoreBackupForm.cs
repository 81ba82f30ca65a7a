/*
 * Restores a database on a server, either from the backups of a database chosen there or from one
 * full backup block inside a backup file on that server, optionally to a chosen point in time.
 * ShowForm opens the dialog only after a connection test, and the radio handlers switch which
 * inputs are enabled. Choosing a file starts a background read of the full backups it holds, and
 * the chosen block is kept in _backupFileInfo and _sourceDb. btnExecute_Click checks the inputs
 * for the active source, then StartRestoreAsync hands everything to a progress form and closes
 * this dialog.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using ScriptManagerServer.Core.Types;
using Telerik.WinControls;
using System.Globalization;
using ScriptManagerServer.Core.SQLServerHelper;
using ScriptManagerServer;

namespace ScriptManager.GUI
{
    public partial class ManuallyRestoreBackupForm: Telerik.WinControls.UI.RadForm
    {
        private readonly ServerInfo _serverInfo;
        private readonly string _defaultBackupPath;
        /// <summary>
        /// Name of the database whose backup is restored. RestoreFromDatabase sets it from the
        /// source box and FillBackupInfo sets it from the chosen backup block, and it is passed on
        /// to the progress form.
        /// </summary>
        private string _sourceDb;
        /// <summary>
        /// Non-null only after a full backup block has been chosen from a file; null means restore
        /// from the database's own backups. btnExecute_Click also compares its File with the path
        /// box, so a path edited after the read is rejected.
        /// </summary>
        private BackupFileInfo _backupFileInfo;

        /// <summary>
        /// Opened in ChooseBackupUnitFromFile and closed in the worker's completion handler, so
        /// each background read must be paired with exactly one wait form.
        /// </summary>
        PleaseWaitSimpleForm _pleaseWaitForm;

        public static void ShowForm(
            IWin32Window parentForm,
            ServerInfo serverInfo,
            string defaultDbName,
            string defaultBackupPath)
        {
            // The restore dialog opens only if the connection test in the wait form ends with
            // SmError.Success; otherwise nothing more is shown.
            var pleaseWaitForm = new PleaseWaitForm(serverInfo, PleaseWaitMode.TestSqlConnection, true, false);
            pleaseWaitForm.ShowDialog(parentForm);

            if (pleaseWaitForm.ErrorCode == SmError.Success)
            {
                var form = new ManuallyRestoreBackupForm(serverInfo, defaultDbName, defaultBackupPath);
                form.ShowDialog(parentForm);
            }
        }

        /// <summary>
        /// Private so that the dialog is only created through ShowForm, after the connection test
        /// has passed.
        /// </summary>
        private ManuallyRestoreBackupForm(
            ServerInfo serverInfo,
            string defaultDbName,
            string defaultBackupPath)
        {
            _serverInfo = serverInfo;
            _defaultBackupPath = defaultBackupPath;
            InitializeComponent();

            // Both database boxes start with the same default name, so a plain database restore
            // overwrites the source database unless the destination is changed.
            tbSrcDatabase.Text = tbDestDatabase.Text = defaultDbName;
        }

        private void ManuallyRestoreBackupForm_Load(object sender, EventArgs e)
        {
            // Lets the picker choose a time as well as a date, shown as the installed UI culture's
            // short date pattern followed by its long time pattern.
            dateTimePickerBackupCheckpoint.DateTimePickerElement.ShowTimePicker = true;
            dateTimePickerBackupCheckpoint.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dateTimePickerBackupCheckpoint.CustomFormat = CultureInfo.InstalledUICulture.DateTimeFormat.ShortDatePattern + " " + CultureInfo.InstalledUICulture.DateTimeFormat.LongTimePattern;
 
            (dateTimePickerBackupCheckpoint.DateTimePickerElement.CurrentBehavior as RadDateTimePickerCalendar).DropDownMinSize =
               new System.Drawing.Size(400, 350);
            // Replaces the fixed value set in InitializeComponent with the current time.
            dateTimePickerBackupCheckpoint.Value = DateTime.Now;
            _backupFileInfo = null;
        }

        private void radioSourceDatabase_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            // Reacts only when this radio turns on. It hides the label describing the chosen
            // backup, re-enables the point-in-time options and disables the file inputs.
            if (radioSourceDatabase.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                lblChoosedDatabase.Visible = false;
                btnChooseSrcDatabase.Enabled = true;

                radioRestoreToSpecificDate.Enabled = dateTimePickerBackupCheckpoint.Enabled = true;
                btnSelectBackupFile.Enabled = tbSourceDbFile.Enabled = false;
            }
        }

        private void radioSourceFile_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            // File mode disables the point-in-time options and forces restore to the last backup.
            if (radioSourceFile.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                btnChooseSrcDatabase.Enabled = false;

                radioRestoreToSpecificDate.Enabled = dateTimePickerBackupCheckpoint.Enabled = false;
                btnSelectBackupFile.Enabled = true;
                radioRestoreToLastBackup.IsChecked = true;

                if(_backupFileInfo == null)
                {
                    // Runs btnSelectBackupFile_Click at once. If the user cancels while the path
                    // box is empty, that handler switches back to database source.
                    btnSelectBackupFile.PerformClick();
                }
            }
        }

        private void radioRestoreToLastBackup_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // Runs on any toggle change of this radio, on or off, and disables the picker.
            dateTimePickerBackupCheckpoint.Enabled = false;
        }

        private void radioRestoreToSpecificDate_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // Runs on any toggle change of this radio, on or off, and enables the picker.
            dateTimePickerBackupCheckpoint.Enabled = true;
        }

        private void btnSelectBackupFile_Click(object sender, EventArgs e)
        {
            string defPath = _defaultBackupPath;
            string defFileName = null;

            // When a path is already typed, the remote browser opens at its folder with its file
            // name preselected; otherwise it opens at the default backup path.
            if (tbSourceDbFile.Text.Length > 0)
            {
                defFileName = System.IO.Path.GetFileName(tbSourceDbFile.Text);
                defPath = System.IO.Path.GetDirectoryName(tbSourceDbFile.Text);
            }
            var openFileFolderForm = new ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard.OpenFileFolderOnRemoteServerForm(_serverInfo, defPath, defFileName, false, true);
            var res = openFileFolderForm.ShowDialog(this);
            if (res == DialogResult.OK)
            {
                tbSourceDbFile.Text = openFileFolderForm.SelectedPath;
                // On OK, the new path is read in the background to find the full backups it
                // contains.
                ChooseBackupUnitFromFile();
            }
            else
            {
                // A cancel with no path falls back to database source, so file mode is not left
                // without a file.
                if (tbSourceDbFile.Text.Length == 0)
                {
                    radioSourceDatabase.PerformClick();
                }
            }
        }

        private void btnExecute_Click(object sender, EventArgs e)
        {
            if (radioSourceDatabase.IsChecked)
            {
                // Database mode needs only a destination name. The source box is read-only and
                // filled from the chooser.
                if (tbDestDatabase.Text.Length == 0)
                {
                    RadMessageBox.Show(this, Properties.strings.RestoreDbBackup_DbDestNotSpecified, Properties.strings.ErrorWord, System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error);
                    return;
                }

                RestoreFromDatabase();
            }
            else
            {
                // Rejects file mode when no block was chosen, when the read found nothing or
                // failed, or when the path was typed after the last read.
                if (_backupFileInfo == null || _backupFileInfo.File != tbSourceDbFile.Text)
                {
                    RadMessageBox.Show(this, Properties.strings.RestoreDbBackup_ErrorNoBackupsinFile, Properties.strings.WarningWord, System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    return;
                }

                StartRestoreAsync();
            }
        }

        private void linkDetailedRestoreLog_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        private void btnChooseSrcDatabase_Click(object sender, EventArgs e)
        {
            // A null or empty result, as from a cancelled chooser, leaves the source box
            // unchanged.
            var dbName = ChooseDatabaseForm.ChooseDatabase(this, _serverInfo, false, null);
            if (!string.IsNullOrEmpty(dbName))
            {
                tbSrcDatabase.Text = dbName;
            }
        }

        private void btnChooseDstDatabase_Click(object sender, EventArgs e)
        {
            // Same pattern as the source chooser, but fills the destination box.
            var dbName = ChooseDatabaseForm.ChooseDatabase(this, _serverInfo, false, null);
            if (!string.IsNullOrEmpty(dbName))
            {
                tbDestDatabase.Text = dbName;
            }
        }

        private void StartRestoreAsync()
        {
            // The dialog is hidden while the modal progress form runs and is closed afterwards, so
            // each execute ends this dialog.
            this.Hide();
            var form = new SqlTaskProgressForm();
            form.RestoreFromBackup(_serverInfo, _sourceDb, tbDestDatabase.Text, GetRestoreDateTime(), checkBoxCheckDatabase.IsChecked, _backupFileInfo);
            form.ShowDialog(this);
            this.Close();
        }

        private void bgWorkerGetDbNameFromBackupFile_DoWork(object sender, DoWorkEventArgs e)
        {
            FullBackupBlockInfo[] fullBackupBlockInfos = null;
            string error;
            // Runs on the worker thread and reads tbSourceDbFile.Text there; the code, message and
            // block list go back to the UI thread through e.Result as one tuple.
            SmError smError = ScriptManager.Helpers.Singleton<ServerWrapper>.Instance.Server.GetAllFullBackupsInfoFromFile(out fullBackupBlockInfos, out error, _serverInfo, tbSourceDbFile.Text);
            e.Result = new Tuple<SmError, string, FullBackupBlockInfo[]>(smError, error, fullBackupBlockInfos);
        }

        private void bgWorkerGetDbNameFromBackupFile_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread. The wait form is closed first, so any message box that
            // follows is not hidden behind it.
            _pleaseWaitForm.Close();

            // A server call that threw is shown as a failed read.
            var result = e.Error != null
                ? new Tuple<SmError, string, FullBackupBlockInfo[]>(SmError.Error, e.Error.Message, null)
                : e.Result as Tuple<SmError, string, FullBackupBlockInfo[]>;
            var smError = result.Item1;
            var error = result.Item2;
            var fullBackupBlockInfos = result.Item3;
            FullBackupBlockInfo selectedFullBackupBlockInfo = null;

            // On failure the server's message is shown, and _backupFileInfo keeps its previous
            // value.
            if (smError != SmError.Success)
            {
                RadMessageBox.Show(this, error, Properties.strings.ErrorWord, System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            else
            {
                // Zero blocks gives a warning, one block is taken without asking, and with several
                // the user picks one; cancelling that choice returns to database source.
                if (fullBackupBlockInfos == null || fullBackupBlockInfos.Length == 0)
                {
                    RadMessageBox.Show(this, Properties.strings.RestoreDbBackup_ErrorNoBackupsinFile, Properties.strings.WarningWord, System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                }
                else if (fullBackupBlockInfos.Length == 1)
                {
                    selectedFullBackupBlockInfo = fullBackupBlockInfos[0];
                    FillBackupInfo(fullBackupBlockInfos[0]);
                }
                else
                {
                    var form = new FullBackupCopyChooseForm(fullBackupBlockInfos, tbSourceDbFile.Text);
                    var res = form.ShowDialog(this);
                    if (res == DialogResult.OK) 
                    {
                        // SelectedItemIndex indexes the same array that was given to the chooser.
                        selectedFullBackupBlockInfo = fullBackupBlockInfos[form.SelectedItemIndex];
                        FillBackupInfo(selectedFullBackupBlockInfo);
                    }
                    else
                    {
                        radioSourceDatabase.PerformClick();
                    }
                }

                if (selectedFullBackupBlockInfo != null)
                {
                    // A chosen block also fills the destination box with its database name, which
                    // the user can still change before executing.
                    tbDestDatabase.Text = selectedFullBackupBlockInfo.DbName;
                }
            }
        }

        private void RestoreFromDatabase()
        {
            // Clears any file selection, so the progress form gets no file info and restores from
            // the source database's own backups.
            _sourceDb = tbSrcDatabase.Text;
            _backupFileInfo = null;
            StartRestoreAsync();
        }

        private void ChooseBackupUnitFromFile()
        {
            // Hides the previous block description until the new read completes.
            lblChoosedDatabase.Visible = false;

            _pleaseWaitForm = PleaseWaitSimpleForm.ShowForm(this, false);
            bgWorkerGetDbNameFromBackupFile.RunWorkerAsync();
        }

        private DateTime? GetRestoreDateTime()
        {
            // Null means restore to the last backup; otherwise the picker's value is the stop
            // time.
            DateTime? restoreTime = null;

            if (radioRestoreToSpecificDate.IsChecked)
            {
                restoreTime = dateTimePickerBackupCheckpoint.Value;
            }

            return restoreTime;
        }

        private void FillBackupInfo(FullBackupBlockInfo fullBackupBlockInfo)
        {
            _sourceDb = fullBackupBlockInfo.DbName;
            // Describes the block as a full backup at its position within the file. StopAt is
            // taken now, and because file mode forces the last-backup option it is null here.
            _backupFileInfo = new BackupFileInfo();
            _backupFileInfo.BackupStart = fullBackupBlockInfo.Creation;
            _backupFileInfo.BackupType = ScriptManagerServer.Core.Types.BackupType.Full;
            _backupFileInfo.File = tbSourceDbFile.Text;
            _backupFileInfo.Position = fullBackupBlockInfo.Position;
            _backupFileInfo.StopAt = GetRestoreDateTime();

            // The label shows the block's database name and creation time, so the user can confirm
            // which block will be restored.
            lblChoosedDatabase.Text = string.Format(Properties.strings.RestoreDbBackup_BackupFileInfo, fullBackupBlockInfo.DbName, ScriptManager.Helpers.DateStringConverter.Convert(_backupFileInfo.BackupStart));
            lblChoosedDatabase.Visible = true;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            var result = false;
            // F1 opens this form's help topic and reports the key as handled.
            if (keyData == Keys.F1)
            {
                result = true;
                SelnorenShowHelp.Instance.ShowHelp(SelnorenShowHelp.RESTORE_BACKUP_FORM);
            }
            return result;
        }

        private void linkHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the same help topic as F1.
            SelnorenShowHelp.Instance.ShowHelp(SelnorenShowHelp.RESTORE_BACKUP_FORM);
        }
    }
}

/*
 * Shows progress for one long server operation: a full database backup, a restore from backup, or
 * a SQL task run once for the server or once per database. The caller first calls Backup,
 * RestoreFromBackup or ExecuteSqlTask to store parameters and set the mode, then shows the form.
 * Load subscribes to the server callbacks and starts the work on a background task. Callbacks and
 * worker results arrive off the UI thread and are posted back with BeginInvoke into the status
 * label and the coloured log. ProcessFinished records the outcome, and closing unsubscribes and
 * returns OK only for Success.
 */
using ScriptManager.Properties;
using ScriptManagerServer.Core.SQLServerHelper;
using ScriptManagerServer.Core.Types;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using ScriptManager.Helpers;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI
{
    /// <summary>
    /// Acts as both the backup/restore callback sink and the task-execution callback sink, so a
    /// single ServerWrapper subscription pair feeds all three operation kinds into the same log and
    /// status controls.
    /// </summary>
    public class SqlTaskProgressForm : Telerik.WinControls.UI.RadForm, IScriptManagerBackupCallback, ITaskExecutionCallback
    {
        /// <summary>
        /// Selects which server call Load starts and which cancel call the Cancel button makes;
        /// None, the constructor default, makes Load start nothing.
        /// </summary>
        private enum Mode
        {
            None,
            Backup,
            RestoreFromBackup,
            ExecuteSqlTask
        }
        
        /// <summary>
        /// Form heights before DPI scaling through SMUtils.GetWithRatio: collapsed shows only the
        /// status area, expanded also shows the log box.
        /// </summary>
        const int COLLAPSIBLE_HEIGHT = 120;
        const int EXPANDABLE_HEIGHT = 280;

        private Mode _mode;
        /// <summary>
        /// True from the setup call until ProcessFinished or a cancel click; it decides whether
        /// btnCloseCancel cancels or closes, and the per-database worker reads it to stop between
        /// databases.
        /// </summary>
        private bool _processInProgress;
        /// <summary>
        /// Stays Unknown until ProcessFinished runs, so closing after a cancel that never got a
        /// finish callback yields DialogResult.Cancel.
        /// </summary>
        private ScriptManagerServer.SmError _result;
        private bool _isExpanded;
        /// <summary>
        /// Guards ChangeFormHeigh against re-entry while its DoEvents loop is running.
        /// </summary>
        private bool _isAnimating;
        private ServerInfo _serverInfo;
        private MaintenancePolicyInfo _policyInfo;
        private TaskInfo _taskInfo;
        private List<string> _databasesForTask;

        /// <summary>
        /// Restore parameters kept from RestoreFromBackup until Load hands them to the server;
        /// _sourceDb is also the database name for a backup.
        /// </summary>
        string _sourceDb;
        string _destDb;
        DateTime? _restoreDateTime;
        bool _needCheck;
        BackupFileInfo _backupFileInfo;

        /// <summary>
        /// Backup parameters kept from Backup until Load passes them to CreateFullDatabaseBackup2.
        /// </summary>
        private string _backupFileNameTemplate;
        bool _copyOnlyBackup;
        bool _checkBackup;
        ScriptManagerServer.BackupCompressionFlag _backupCompressionFlag;

        /// <summary>
        /// State for per-block colouring in logRichTextEdit_TextBlockFormatting: the index of the
        /// highest block already coloured and the colour chosen for each block.
        /// </summary>
        Color _colorForLastAddedString;
        int _lastColoredBlock;
        Dictionary<int, Color> _textBlocksColors;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox imgStatus;
        private Telerik.WinControls.UI.RadLabel lblTitle;
        private Telerik.WinControls.UI.RadButton btnHideCollapse;
        private Telerik.WinControls.UI.RadLabel lblShowHideTaskLog;
        private Telerik.WinControls.UI.RadSeparator radSeparator1;
        private Telerik.WinControls.UI.RadButton btnCloseCancel;
        private Telerik.WinControls.UI.RadLabel lblStatus;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private System.Windows.Forms.RichTextBox logRichTextEdit;
        private Telerik.WinControls.UI.RadLabel lblDatabase;
        private Telerik.WinControls.UI.RadLabel lblDatabaseName;

        public SqlTaskProgressForm()
        {
            InitializeComponent();
            logRichTextEdit.BackColor = Color.White;

            _isExpanded = false;
            // Starts collapsed; the log is revealed only through btnHideCollapse.
            Height = SMUtils.GetWithRatio(COLLAPSIBLE_HEIGHT);
            _result = ScriptManagerServer.SmError.Unknown;
            _mode = Mode.None;
        }

        /// <summary>
        /// Only stores parameters and fills the labels; nothing reaches the server until the form's
        /// Load event runs.
        /// </summary>
        public void Backup(ServerInfo serverInfo, 
            string dbName, 
            MaintenancePolicyInfo maintenancePolicyInfo, 
            string fileNameTemplate,
            bool copyOnlyBackup,
            bool checkBackup,
            ScriptManagerServer.BackupCompressionFlag backupCompressionFlag)
        {
            _mode = Mode.Backup;
            Text = String.Format(strings.Backup_Database_CreateFullBackup, dbName);

            _serverInfo = serverInfo;
            _sourceDb = dbName;
            _policyInfo = maintenancePolicyInfo;
            _backupFileNameTemplate = fileNameTemplate;
            _copyOnlyBackup = copyOnlyBackup;
            _checkBackup = checkBackup;

            lblTitle.Text = String.Format(strings.Backup_Database, dbName);
            lblTitle.LabelElement.ToolTipText = lblTitle.Text;

            lblStatus.Text = "";

            lblDatabaseName.Text = dbName;

            // Marks the operation as running before it starts, so an early click on the button
            // cancels instead of closing.
            _processInProgress = true;

            _backupCompressionFlag = backupCompressionFlag;
        }

        public void RestoreFromBackup(ServerInfo serverInfo, string sourceDb, string destDb, DateTime? restoreDateTime, bool needCheck, BackupFileInfo backupFileInfo)
        {
            _mode = Mode.RestoreFromBackup;
            _serverInfo = serverInfo;
            _sourceDb = sourceDb;
            _destDb = destDb;
            _restoreDateTime = restoreDateTime;
            _needCheck = needCheck;
            _backupFileInfo = backupFileInfo;

            // An empty destination selects the temporary-database title, and lblDatabaseName then
            // shows the empty destDb.
            if (String.IsNullOrEmpty(destDb))
            {
                lblTitle.Text = String.Format(strings.RestoreBackup_FromDbToTempDb, sourceDb);
            }
            else
            {
                lblTitle.Text = String.Format(strings.RestoreBackup_FromDbToDb, sourceDb, destDb);
            }

            Text = strings.RestoreDatabaseFromBackup_Title;

            lblTitle.LabelElement.ToolTipText = lblTitle.Text;

            lblStatus.Text = "";

            lblDatabaseName.Text = destDb;

            _processInProgress = true;
        }

        /// <summary>
        /// dbNames is read only when taskInfo.UseDatabase is true; otherwise the task runs once
        /// against the server.
        /// </summary>
        public void ExecuteSqlTask(ServerInfo serverInfo, MaintenancePolicyInfo policyInfo, TaskInfo taskInfo, List<string> dbNames)
        {
            _serverInfo = serverInfo;
            _policyInfo = policyInfo;
            _taskInfo = taskInfo;
            _databasesForTask = dbNames;
            _mode = Mode.ExecuteSqlTask;

            Text = strings.TaskExecutingTitle;
            lblTitle.Text = lblTitle.LabelElement.ToolTipText = taskInfo.Name;
            lblStatus.Text = strings.ExecutingWord;

            _processInProgress = true;
        }

        /// <summary>
        /// Runs once when the form is first shown and both subscribes and starts the work, so a
        /// setup method must already have been called.
        /// </summary>
        private void SqlTaskProgressForm_Load(object sender, EventArgs e)
        {
            _textBlocksColors = new Dictionary<int, Color>();
            _lastColoredBlock = -1;
            imgStatus.Image = Resources.animated_progress_green24;

            // Subscribing before the task starts ensures that early callbacks such as StartBackup
            // reach this form.
            Singleton<ServerWrapper>.Instance.Subscibe((IScriptManagerBackupCallback)this);
            Singleton<ServerWrapper>.Instance.Subscibe((ITaskExecutionCallback)this);


            // Backup and restore tasks do not report completion themselves; the outcome arrives
            // through FinishBackup or FinishRestoringBackup, whereas SQL tasks post their own
            // result to ProcessFinished.
            switch (_mode)
            {
                case Mode.RestoreFromBackup:
                    {
                        // A Task created and then started behaves like Task.Run, keeping the
                        // blocking server call off the UI thread.
                        Task task = new Task(() =>
                            {
                                Singleton<ServerWrapper>.Instance.Server.RestoreBackup(_serverInfo,
                                                                                       _sourceDb,
                                                                                       _destDb,
                                                                                       _restoreDateTime,
                                                                                       _needCheck,
                                                                                       _backupFileInfo);
                            });

                        task.Start();
                        break;
                    }
                case Mode.Backup:
                    {
                        Task task = new Task(() =>
                        {
                            Singleton<ServerWrapper>.Instance.Server.CreateFullDatabaseBackup2(_serverInfo, _sourceDb, _policyInfo, _backupFileNameTemplate, _copyOnlyBackup, _checkBackup, _backupCompressionFlag);
                        });

                        task.Start();
                        break;
                    }
                case Mode.ExecuteSqlTask:
                    {
                        if(_taskInfo.UseDatabase)
                        {
                            StartTaskForDbAsync();
                        }
                        else
                        {
                            StartTaskForServerAsync();
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Runs the task once with a null database name and hides the database row, since no
        /// database applies.
        /// </summary>
        private void StartTaskForServerAsync()
        {
            lblDatabase.Visible = lblDatabaseName.Visible = false;

            Task task = new Task(() =>
                {
                    ScriptManagerServer.SmError err = Singleton<ServerWrapper>.Instance.Server.ExecuteSqlServerTask(
                        _serverInfo,
                        _policyInfo, 
                        _taskInfo, 
                        null);
                    
                    
                    // The returned error code is marshalled to the UI thread because
                    // ProcessFinished updates controls.
                    BeginInvoke((MethodInvoker)delegate
                        {
                            ProcessFinished(err);
                        });
                });

            task.Start();
        }

        /// <summary>
        /// Runs the task for each listed database in order and folds the per-database results into
        /// one overall code.
        /// </summary>
        private void StartTaskForDbAsync()
        {
            Task task = new Task(() =>
                {
                    ScriptManagerServer.SmError res = ScriptManagerServer.SmError.Success;
                    var processedDatabases = new List<string>();

                    foreach (var dbName in _databasesForTask)
                    {
                        // The copy gives each posted delegate its own name, so the label shows the
                        // database being processed at the time of posting.
                        var dbName1 = dbName;
                        MethodInvoker method = delegate
                        {
                            lblDatabaseName.Text = dbName1;
                        };
                        BeginInvoke(method);

                        ScriptManagerServer.SmError err = 
                            Singleton<ServerWrapper>.Instance.Server.ExecuteSqlServerTask(
                            _serverInfo,
                            _policyInfo, 
                            _taskInfo, 
                            dbName);

                        // Cancellation is checked only after the current database call returns, so
                        // a cancel takes effect between databases. A cancelled database is not
                        // added to the processed list.
                        if(!_processInProgress)
                        {
                            res = ScriptManagerServer.SmError.Canceled;
                            break;
                        }

                        // A failure marks the whole run as Error but the loop continues. For
                        // databases A, B and C where B fails, the result is Error and the label
                        // ends as "A,C".
                        if (err != ScriptManagerServer.SmError.Success)
                        {
                            res = ScriptManagerServer.SmError.Error;
                        }
                        else
                        {
                            processedDatabases.Add(dbName);
                        }
                    }

                    // With an empty database list the result stays Success and the label becomes
                    // an empty string.
                    BeginInvoke((MethodInvoker)delegate
                        {
                            lblDatabaseName.Text = string.Join(",", processedDatabases);
                            lblDatabaseName.LabelElement.ToolTipText = lblDatabaseName.Text;
                            ProcessFinished(res);
                        });
                });

            task.Start();
        }

        /// <summary>
        /// Unsubscribes both callback roles so that closed forms receive no further server
        /// messages.
        /// </summary>
        private void BackupProgressForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Singleton<ServerWrapper>.Instance.Unsubscibe((IScriptManagerBackupCallback)this);
            Singleton<ServerWrapper>.Instance.Unsubscibe((ITaskExecutionCallback)this);
        }
        
        private void btnHideCollapse_Click(object sender, EventArgs e)
        {            
            // The icon is chosen after the resize because ChangeFormHeigh flips _isExpanded at its
            // end.
            ChangeFormHeigh();

            if(_isExpanded)
                btnHideCollapse.Image = Resources.circle_green_up16;
            else
                btnHideCollapse.Image = Resources.circle_green_bottom16;
                
        }

        /// <summary>
        /// The same button serves as Cancel while the operation runs and as Close afterwards.
        /// </summary>
        private void btnCloseCancel_Click(object sender, EventArgs e)
        {
            if(_processInProgress)
            {
                // Restore uses its own stop call; backup and SQL-task modes both go through
                // CancelSqlServerTask.
                if (_mode == Mode.RestoreFromBackup)
                {
                    Singleton<ServerWrapper>.Instance.Server.StopBackupRestore();
                }
                else
                {
                    Singleton<ServerWrapper>.Instance.Server.CancelSqlServerTask();
                }

                // The form stays open after a cancel request so the final log lines and the finish
                // callback can still arrive; the next click closes it.
                btnCloseCancel.Text = strings.CloseWord;
                _processInProgress = false;
            }
            else
            {
                // OK is returned only when the recorded result is Success; Canceled, Error and
                // Unknown all give Cancel.
                DialogResult = DialogResult.OK;
                if (_result != ScriptManagerServer.SmError.Success)
                    DialogResult = DialogResult.Cancel;

                Close();
            }
        }

        /// <summary>
        /// Animates the height toward the other state in 13-pixel steps, pumping messages so each
        /// step repaints. Example at ratio 1 from 120 to 280: the height grows to 276, then 289,
        /// the loop stops, and it is snapped to 280.
        /// </summary>
        private void ChangeFormHeigh()
        {
            // DoEvents can process a second click during the loop, and this flag turns that click
            // into a no-op.
            if (_isAnimating) return;
            _isAnimating = true;
            int height = SMUtils.GetWithRatio(EXPANDABLE_HEIGHT);
            if (_isExpanded)
                height = SMUtils.GetWithRatio(COLLAPSIBLE_HEIGHT);

            int step = 13;

            // Shrinking uses a negative step, and the loop then runs until the height drops below
            // the target.
            if (Size.Height > height)
                step = -1 * step;

            bool loop = true;

            while (loop)
            {
                Height += step;
                System.Windows.Forms.Application.DoEvents();

                if (step > 0)
                    loop = (Height <= height);
                else
                    loop = (height <= Height);
            }

            // Snaps to the exact target because the last step usually overshoots.
            Height = height;

            // The state flips only after the animation, so during the loop _isExpanded still
            // describes the starting state.
            _isExpanded = !_isExpanded;
            _isAnimating = false;
        }

        /// <summary>
        /// Добавляет текст в заполненный элемент richtext за концом последней строки.
        /// </summary>
        /// <param name="txt">текст для добавления</param>
        /// <param name="isError">Является ли выводимое сообщения об ошибке</param>
        private void AppendText(string txt, bool isError)
        {
            //Добавление в журнал событий
            logRichTextEdit.BeginInvoke(new MethodInvoker(() =>
                {
                    txt += "\n";
                    // Putting a zero-length selection at the end makes SelectionColor apply to the
                    // text appended next: red for errors and dark green otherwise.
                    logRichTextEdit.SelectionStart = logRichTextEdit.TextLength;
                    logRichTextEdit.SelectionLength = 0;
                    logRichTextEdit.SelectionColor = isError ? Color.Red : Color.DarkGreen;
                    logRichTextEdit.AppendText(txt);
                    // Restores the default colour so later typed or appended text does not inherit
                    // the message colour.
                    logRichTextEdit.SelectionColor = logRichTextEdit.ForeColor;
                }));
        }

        /// <summary>
        /// Colours log blocks by index. A block past the last coloured one gets the current colour
        /// and is recorded, while an earlier block gets its recorded colour again when
        /// re-formatted.
        /// </summary>
        private void logRichTextEdit_TextBlockFormatting(object sender, TextBlockFormattingEventArgs e)
        {
            // Returns while the dictionary is still null, that is, for any formatting before Load
            // creates it.
            if (_textBlocksColors == null) return;
            var textBlockElement = e.TextBlock as TextBlockElement;
            if (_lastColoredBlock < textBlockElement.Index)
            {
                textBlockElement.ForeColor = _colorForLastAddedString;
                _lastColoredBlock = textBlockElement.Index;
                _textBlocksColors.Add(textBlockElement.Index, _colorForLastAddedString);
            }
            else
            {
                Color color;
                if (_textBlocksColors.TryGetValue(textBlockElement.Index, out color))
                {
                    textBlockElement.ForeColor = color;
                }
                else
                {
                    // An earlier block with no recorded colour falls back to the colour stored
                    // under key 0.
                    if(_textBlocksColors.Count > 0)
                        textBlockElement.ForeColor = _textBlocksColors[0];
                }
            }
        }

        #region IScriptManagerBackupCallback
        /// <summary>
        /// Backup progress callbacks arrive on a server thread, so each one posts its UI update
        /// with BeginInvoke.
        /// </summary>
        public void StartBackup()
        {
            BeginInvoke(new MethodInvoker(() =>
                {
                    lblStatus.Text = strings.Backup_Database_InProgress;
                }));
        }

        public void BackupProgress(string message, bool isError)
        {
            BeginInvoke(new MethodInvoker(() =>
                {
                    AppendText(message, isError);
                }));
        }

        /// <summary>
        /// The backup finish code becomes the form result and ends the progress state.
        /// </summary>
        public void FinishBackup(ScriptManagerServer.SmError error)
        {
            BeginInvoke(new MethodInvoker(() =>
                {
                    ProcessFinished(error);
                }));
        }
        #endregion

        #region IScriptManagerBackupRestoreCallback
        public void StartGeneratingRestoreBackupScript()
        {
            BeginInvoke(new MethodInvoker(() =>
                {
                    // Skips the initialization text when the running SQL task is itself a
                    // backup-restoration plan; with no task (a plain restore) the text is shown.
                    if (_taskInfo == null || _taskInfo.Type != TaskTypeEnum.ApplyBackupRestorationPlan)
                    {
                        lblStatus.Text = ScriptManager.Properties.strings.InitializationPleasWaitWord;
                    }
                }));
        }

        public void FinishGeneratingRestoreBackupScript(ScriptManagerServer.SmError err, int nBackupFiles)
        {
        }

        public void StartRestoreBackup()
        {
            BeginInvoke(new MethodInvoker(() =>
                {
                    lblStatus.Text = ScriptManager.Properties.strings.RestoreBackup_StatusRestoring;
                }));
        }

        public void RestoreBackupProgress(string message, bool isError)
        {
            BeginInvoke(new MethodInvoker(() =>
                {
                    AppendText(message, isError);
                }));
        }

        /// <summary>
        /// Restore completion is delivered here rather than by the worker task started in Load.
        /// </summary>
        public void FinishRestoringBackup(ScriptManagerServer.SmError error)
        {
            BeginInvoke(new MethodInvoker(() =>
                {
                    ProcessFinished(error);
                }));
        }

        #endregion

        #region ITaskExecutionCallback
        /// <summary>
        /// Messages printed by SQL tasks go into the same coloured log as backup and restore
        /// messages.
        /// </summary>
        public void MessageOutput(string message, bool isError)
        {
            BeginInvoke(new MethodInvoker(() =>
                {
                    AppendText(message, isError);
                }));
        }


        public void SqlTaskExecutionFinished(ScriptManagerServer.SmError error)
        {
            BeginInvoke((MethodInvoker)delegate
                {
                });
        }

        #endregion
        
        /// <summary>
        /// Must run on the UI thread; every caller reaches it through BeginInvoke.
        /// </summary>
        private void ProcessFinished(ScriptManagerServer.SmError error)
        {
            _result = error;
            if (error == ScriptManagerServer.SmError.Success)
            {
                lblStatus.Text = strings.FinishedWithSuccess;
                imgStatus.Image = Resources.ok24;
            }
            else if (error == ScriptManagerServer.SmError.Canceled)
            {
                lblStatus.Text = strings.CanceledWord;
                // A cancelled run shows the same error icon as a failure, and only the status text
                // differs.
                imgStatus.Image = Resources.error24;
            }
            else
            {
                lblStatus.Text = strings.FinishedWithErrorWord;
                imgStatus.Image = Resources.error24;
            }
            btnCloseCancel.Text = strings.CloseWord;

            // Clearing the flag makes the next button click close the form and lets a running
            // per-database loop stop at its next check.
            _processInProgress = false;
        }

        /// <summary>
        /// Disposes the designer component container, if one was created, before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls from the form's resource file and wires the Click, Load and
        /// FormClosed handlers that drive the whole form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlTaskProgressForm));
            this.lblTitle = new Telerik.WinControls.UI.RadLabel();
            this.lblShowHideTaskLog = new Telerik.WinControls.UI.RadLabel();
            this.radSeparator1 = new Telerik.WinControls.UI.RadSeparator();
            this.btnCloseCancel = new Telerik.WinControls.UI.RadButton();
            this.lblStatus = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.btnHideCollapse = new Telerik.WinControls.UI.RadButton();
            this.imgStatus = new System.Windows.Forms.PictureBox();
            this.logRichTextEdit = new System.Windows.Forms.RichTextBox();
            this.lblDatabase = new Telerik.WinControls.UI.RadLabel();
            this.lblDatabaseName = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShowHideTaskLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCloseCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHideCollapse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDatabase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDatabaseName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.RootElement.AccessibleDescription = resources.GetString("lblTitle.RootElement.AccessibleDescription");
            this.lblTitle.RootElement.AccessibleName = resources.GetString("lblTitle.RootElement.AccessibleName");
            this.lblTitle.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTitle.RootElement.Alignment")));
            this.lblTitle.RootElement.AngleTransform = ((float)(resources.GetObject("lblTitle.RootElement.AngleTransform")));
            this.lblTitle.RootElement.FlipText = ((bool)(resources.GetObject("lblTitle.RootElement.FlipText")));
            this.lblTitle.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblTitle.RootElement.Margin")));
            this.lblTitle.RootElement.Text = resources.GetString("lblTitle.RootElement.Text");
            this.lblTitle.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblTitle.RootElement.TextOrientation")));
            // 
            // lblShowHideTaskLog
            // 
            resources.ApplyResources(this.lblShowHideTaskLog, "lblShowHideTaskLog");
            this.lblShowHideTaskLog.Name = "lblShowHideTaskLog";
            this.lblShowHideTaskLog.RootElement.AccessibleDescription = resources.GetString("lblShowHideTaskLog.RootElement.AccessibleDescription");
            this.lblShowHideTaskLog.RootElement.AccessibleName = resources.GetString("lblShowHideTaskLog.RootElement.AccessibleName");
            this.lblShowHideTaskLog.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblShowHideTaskLog.RootElement.Alignment")));
            this.lblShowHideTaskLog.RootElement.AngleTransform = ((float)(resources.GetObject("lblShowHideTaskLog.RootElement.AngleTransform")));
            this.lblShowHideTaskLog.RootElement.FlipText = ((bool)(resources.GetObject("lblShowHideTaskLog.RootElement.FlipText")));
            this.lblShowHideTaskLog.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblShowHideTaskLog.RootElement.Margin")));
            this.lblShowHideTaskLog.RootElement.Text = resources.GetString("lblShowHideTaskLog.RootElement.Text");
            this.lblShowHideTaskLog.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblShowHideTaskLog.RootElement.TextOrientation")));
            // 
            // radSeparator1
            // 
            resources.ApplyResources(this.radSeparator1, "radSeparator1");
            this.radSeparator1.Name = "radSeparator1";
            this.radSeparator1.RootElement.AccessibleDescription = resources.GetString("radSeparator1.RootElement.AccessibleDescription");
            this.radSeparator1.RootElement.AccessibleName = resources.GetString("radSeparator1.RootElement.AccessibleName");
            this.radSeparator1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radSeparator1.RootElement.Alignment")));
            this.radSeparator1.RootElement.AngleTransform = ((float)(resources.GetObject("radSeparator1.RootElement.AngleTransform")));
            this.radSeparator1.RootElement.FlipText = ((bool)(resources.GetObject("radSeparator1.RootElement.FlipText")));
            this.radSeparator1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radSeparator1.RootElement.Margin")));
            this.radSeparator1.RootElement.Text = resources.GetString("radSeparator1.RootElement.Text");
            this.radSeparator1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radSeparator1.RootElement.TextOrientation")));
            // 
            // btnCloseCancel
            // 
            resources.ApplyResources(this.btnCloseCancel, "btnCloseCancel");
            this.btnCloseCancel.Name = "btnCloseCancel";
            this.btnCloseCancel.RootElement.AccessibleDescription = resources.GetString("btnCloseCancel.RootElement.AccessibleDescription");
            this.btnCloseCancel.RootElement.AccessibleName = resources.GetString("btnCloseCancel.RootElement.AccessibleName");
            this.btnCloseCancel.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCloseCancel.RootElement.Alignment")));
            this.btnCloseCancel.RootElement.AngleTransform = ((float)(resources.GetObject("btnCloseCancel.RootElement.AngleTransform")));
            this.btnCloseCancel.RootElement.FlipText = ((bool)(resources.GetObject("btnCloseCancel.RootElement.FlipText")));
            this.btnCloseCancel.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnCloseCancel.RootElement.Margin")));
            this.btnCloseCancel.RootElement.Text = resources.GetString("btnCloseCancel.RootElement.Text");
            this.btnCloseCancel.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnCloseCancel.RootElement.TextOrientation")));
            this.btnCloseCancel.Click += new System.EventHandler(this.btnCloseCancel_Click);
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.RootElement.AccessibleDescription = resources.GetString("lblStatus.RootElement.AccessibleDescription");
            this.lblStatus.RootElement.AccessibleName = resources.GetString("lblStatus.RootElement.AccessibleName");
            this.lblStatus.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblStatus.RootElement.Alignment")));
            this.lblStatus.RootElement.AngleTransform = ((float)(resources.GetObject("lblStatus.RootElement.AngleTransform")));
            this.lblStatus.RootElement.FlipText = ((bool)(resources.GetObject("lblStatus.RootElement.FlipText")));
            this.lblStatus.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblStatus.RootElement.Margin")));
            this.lblStatus.RootElement.Text = resources.GetString("lblStatus.RootElement.Text");
            this.lblStatus.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblStatus.RootElement.TextOrientation")));
            // 
            // radLabel2
            // 
            resources.ApplyResources(this.radLabel2, "radLabel2");
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.RootElement.AccessibleDescription = resources.GetString("radLabel2.RootElement.AccessibleDescription");
            this.radLabel2.RootElement.AccessibleName = resources.GetString("radLabel2.RootElement.AccessibleName");
            this.radLabel2.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel2.RootElement.Alignment")));
            this.radLabel2.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel2.RootElement.AngleTransform")));
            this.radLabel2.RootElement.FlipText = ((bool)(resources.GetObject("radLabel2.RootElement.FlipText")));
            this.radLabel2.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel2.RootElement.Margin")));
            this.radLabel2.RootElement.Text = resources.GetString("radLabel2.RootElement.Text");
            this.radLabel2.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel2.RootElement.TextOrientation")));
            // 
            // radLabel3
            // 
            resources.ApplyResources(this.radLabel3, "radLabel3");
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.RootElement.AccessibleDescription = resources.GetString("radLabel3.RootElement.AccessibleDescription");
            this.radLabel3.RootElement.AccessibleName = resources.GetString("radLabel3.RootElement.AccessibleName");
            this.radLabel3.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel3.RootElement.Alignment")));
            this.radLabel3.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel3.RootElement.AngleTransform")));
            this.radLabel3.RootElement.FlipText = ((bool)(resources.GetObject("radLabel3.RootElement.FlipText")));
            this.radLabel3.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel3.RootElement.Margin")));
            this.radLabel3.RootElement.Text = resources.GetString("radLabel3.RootElement.Text");
            this.radLabel3.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel3.RootElement.TextOrientation")));
            // 
            // btnHideCollapse
            // 
            this.btnHideCollapse.Image = global::ScriptManager.Properties.Resources.circle_green_bottom16;
            resources.ApplyResources(this.btnHideCollapse, "btnHideCollapse");
            this.btnHideCollapse.Name = "btnHideCollapse";
            this.btnHideCollapse.RootElement.AccessibleDescription = resources.GetString("btnHideCollapse.RootElement.AccessibleDescription");
            this.btnHideCollapse.RootElement.AccessibleName = resources.GetString("btnHideCollapse.RootElement.AccessibleName");
            this.btnHideCollapse.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnHideCollapse.RootElement.Alignment")));
            this.btnHideCollapse.RootElement.AngleTransform = ((float)(resources.GetObject("btnHideCollapse.RootElement.AngleTransform")));
            this.btnHideCollapse.RootElement.FlipText = ((bool)(resources.GetObject("btnHideCollapse.RootElement.FlipText")));
            this.btnHideCollapse.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnHideCollapse.RootElement.Margin")));
            this.btnHideCollapse.RootElement.Text = resources.GetString("btnHideCollapse.RootElement.Text");
            this.btnHideCollapse.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnHideCollapse.RootElement.TextOrientation")));
            this.btnHideCollapse.Click += new System.EventHandler(this.btnHideCollapse_Click);
            ((Telerik.WinControls.UI.RadButtonElement)(this.btnHideCollapse.GetChildAt(0))).Image = global::ScriptManager.Properties.Resources.circle_green_bottom16;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.btnHideCollapse.GetChildAt(0).GetChildAt(2))).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // imgStatus
            // 
            resources.ApplyResources(this.imgStatus, "imgStatus");
            this.imgStatus.Name = "imgStatus";
            this.imgStatus.TabStop = false;
            // 
            // logRichTextEdit
            // 
            resources.ApplyResources(this.logRichTextEdit, "logRichTextEdit");
            this.logRichTextEdit.Name = "logRichTextEdit";
            this.logRichTextEdit.ReadOnly = true;
            // 
            // lblDatabase
            // 
            resources.ApplyResources(this.lblDatabase, "lblDatabase");
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.RootElement.AccessibleDescription = resources.GetString("lblDatabase.RootElement.AccessibleDescription");
            this.lblDatabase.RootElement.AccessibleName = resources.GetString("lblDatabase.RootElement.AccessibleName");
            this.lblDatabase.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDatabase.RootElement.Alignment")));
            this.lblDatabase.RootElement.AngleTransform = ((float)(resources.GetObject("lblDatabase.RootElement.AngleTransform")));
            this.lblDatabase.RootElement.FlipText = ((bool)(resources.GetObject("lblDatabase.RootElement.FlipText")));
            this.lblDatabase.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblDatabase.RootElement.Margin")));
            this.lblDatabase.RootElement.Text = resources.GetString("lblDatabase.RootElement.Text");
            this.lblDatabase.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblDatabase.RootElement.TextOrientation")));
            // 
            // lblDatabaseName
            // 
            resources.ApplyResources(this.lblDatabaseName, "lblDatabaseName");
            this.lblDatabaseName.Name = "lblDatabaseName";
            this.lblDatabaseName.RootElement.AccessibleDescription = resources.GetString("lblDatabaseName.RootElement.AccessibleDescription");
            this.lblDatabaseName.RootElement.AccessibleName = resources.GetString("lblDatabaseName.RootElement.AccessibleName");
            this.lblDatabaseName.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDatabaseName.RootElement.Alignment")));
            this.lblDatabaseName.RootElement.AngleTransform = ((float)(resources.GetObject("lblDatabaseName.RootElement.AngleTransform")));
            this.lblDatabaseName.RootElement.FlipText = ((bool)(resources.GetObject("lblDatabaseName.RootElement.FlipText")));
            this.lblDatabaseName.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblDatabaseName.RootElement.Margin")));
            this.lblDatabaseName.RootElement.Text = resources.GetString("lblDatabaseName.RootElement.Text");
            this.lblDatabaseName.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblDatabaseName.RootElement.TextOrientation")));
            // 
            // SqlTaskProgressForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.lblDatabase);
            this.Controls.Add(this.logRichTextEdit);
            this.Controls.Add(this.lblDatabaseName);
            this.Controls.Add(this.radLabel3);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnCloseCancel);
            this.Controls.Add(this.radSeparator1);
            this.Controls.Add(this.lblShowHideTaskLog);
            this.Controls.Add(this.btnHideCollapse);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.imgStatus);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SqlTaskProgressForm";
            this.RootElement.AccessibleDescription = resources.GetString("SqlTaskProgressForm.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("SqlTaskProgressForm.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("SqlTaskProgressForm.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("SqlTaskProgressForm.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("SqlTaskProgressForm.RootElement.FlipText")));
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("SqlTaskProgressForm.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("SqlTaskProgressForm.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("SqlTaskProgressForm.RootElement.TextOrientation")));
            this.ShowInTaskbar = false;
            this.ThemeName = "ControlDefault";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BackupProgressForm_FormClosed);
            this.Load += new System.EventHandler(this.SqlTaskProgressForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShowHideTaskLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCloseCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHideCollapse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDatabase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDatabaseName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

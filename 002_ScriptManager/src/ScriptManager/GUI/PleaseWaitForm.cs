/*
 * Shows a borderless modal "please wait" dialog that runs one server operation, chosen by the
 * mode, on a BackgroundWorker and then reports its outcome. Load sets a title for the mode, starts
 * a 500 ms timer that animates dots, and starts the worker. The worker calls the server wrapper
 * singleton and writes its results into the public fields, which callers read after the dialog
 * closes. OnFinish runs back on the UI thread: it stops the timer, turns error codes into
 * messages, and may close the form through AutoCloseIfNeeded. Param, CustomErrorText and
 * DisableCancel must be set after construction and before the form loads.
 */
namespace ScriptManager.GUI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Helpers;
    using Microsoft.Win32;
    using Properties;
    using ScriptManagerServer;
    using ScriptManagerServer.Core.Types;
    using Telerik.WinControls.UI;

    public class PleaseWaitForm : RadForm
    {
        /// <summary>
        /// Passed by ref to several server calls (GetLicenceInfo, GetServerInfoAndAddExtension,
        /// UpdateSqlExtension, GetDatabaseNames), so the worker may replace or update it. It stays
        /// null when the SMTP constructor is used.
        /// </summary>
        public ServerInfo ServerInfo;
        public string     ErrorDescription;
        /// <summary>
        /// Set by the worker, set to Canceled by the button while the worker is busy, and
        /// overwritten with Error in OnFinish if the worker threw.
        /// </summary>
        public SmError    ErrorCode;
        public LogicalDisksInfo[] ServerDisksArray;
        public string[]   ServerDbNames;
        public OutputMessageInfo[] OutputMessages;
        public MaintenancePolicyInfo Policyinfo;
        public string CustomErrorText;
        /// <summary>
        /// Mode-specific input and sometimes output. It holds a ConnectionInfo for
        /// TestRemoteFolderConnection, a bool for GetDatabaseNames and SetBackupCompression, a
        /// MaintenancePolicyInfo for CopyMaintenancePolicy, a Tuple&lt;int, string&gt; for
        /// DeleteScenario (swapped for a Tuple&lt;string, string&gt; afterwards) and an id for
        /// DeleteMaintenancePolicy. GetServerInfoAndAddExtension writes back whether the extension
        /// update failed.
        /// </summary>
        public object Param;
        public bool DisableCancel;

        private readonly PleaseWaitMode _mode;
        /// <summary>
        /// Index into the dot animation; it cycles from 0 to 5.
        /// </summary>
        private int          _dotsCount;
        private SettingsInfo _settingsInfo;
        private readonly bool _autoCloseOnSuccess;
        /// <summary>
        /// Not readonly because the worker turns it on when the extension update fails.
        /// </summary>
        private bool _autoCloseOnError;

        private IContainer components;
        private BackgroundWorker backgroundWorker;
        private RadPanel radPanel1;
        private RadLabel lblInfo;
        private RadButton btnCloseCancel;
        private RadLabel lblTitle;
        private Timer timer;
        private RadTextBox tbError;

        /// <summary>
        /// Resets Param to null, so any Param value must be assigned after this constructor runs.
        /// </summary>
        public PleaseWaitForm(ServerInfo serverInfo, PleaseWaitMode mode, bool autoCloseOnSuccess = false, bool autoCloseOnError = false)
        {
            InitializeComponent();
            _mode = mode;
            this.ServerInfo = serverInfo;
            _autoCloseOnSuccess = autoCloseOnSuccess;
            _autoCloseOnError = autoCloseOnError;
            this.Param = null;
            this.DisableCancel = false;
            btnCloseCancel.Text = strings.CancelWord;
        }

        /// <summary>
        /// Only for SMTP testing. ServerInfo stays null, and the button keeps its designer text
        /// "Cancel".
        /// </summary>
        public PleaseWaitForm(SettingsInfo settingsInfo)
        {
            InitializeComponent();
            _settingsInfo = settingsInfo;
            _mode = PleaseWaitMode.TestSmtpSettings;
            _autoCloseOnSuccess = false;
            _autoCloseOnError = false;
        }

        /// <summary>
        /// Public hook that replaces the shown error. It goes through the same CustomErrorText
        /// override and length-based layout as OnFinish.
        /// </summary>
        public void ChangeErrorDescription(string error)
        {
            this.ErrorDescription = error;
            this.ChangeTextBoxErrorSize();
        }

        private void PleaseWaitForm_Load(object sender, EventArgs e)
        {
            this.lblInfo.Text = strings.PleaseWait;
            this.timer.Interval = 500;
            this.timer.Start();
            // DisableCancel is read only here, so setting it after the form loads has no effect.
            this.btnCloseCancel.Enabled = !this.DisableCancel;

            if (_mode == PleaseWaitMode.TestSmtpSettings)
            {
                lblTitle.Text = strings.Wizard_CheckSmtpSettingsTitle;
            }
            else if (_mode == PleaseWaitMode.TestSqlConnection)
            {
                lblTitle.Text = strings.Wizard_CheckSqlConnectionTitle;
            }
            else if (_mode == PleaseWaitMode.TestRemoteFolderConnection)
            {
                lblTitle.Text = strings.ConnectionForm_ConnectionCheck;
            }
            else if (_mode == PleaseWaitMode.GetServerInfoAndAddExtension
                || _mode == PleaseWaitMode.GetDatabaseNames
                || _mode == PleaseWaitMode.GetDisksInformarion
                || _mode == PleaseWaitMode.GetLicenceInfo)
            {
                lblTitle.Text = strings.Wizard_RetreivingServerInfo;
            }
            else if (_mode == PleaseWaitMode.DisableWindowsFiberUsing)
            {
                lblTitle.Text = strings.Wizard_WinFibersModeDisablingTitle;
            }
            else if (_mode == PleaseWaitMode.CopyMaintenancePolicy)
            {
                lblTitle.Text = strings.CopingMaintenancePolicy;
            }
            else if (_mode == PleaseWaitMode.SetBackupCompression)
            {
                // SetBackupCompression shows no title. Modes not listed here keep the designer
                // title.
                lblTitle.Text = "";
            }
            else if (_mode == PleaseWaitMode.DeleteScenario)
            {
                lblTitle.Text = strings.DeletingScenario;
            }
            else if (_mode == PleaseWaitMode.DeleteMaintenancePolicy)
            {
                lblTitle.Text = strings.DeletingMaintenancePolicy;
            }
            else if (_mode == PleaseWaitMode.DeleteServer)
            {
                lblTitle.Text = strings.UnregisteringServer;
            }
            else if (_mode == PleaseWaitMode.UpdateSqlExtension)
            {
                lblTitle.Text = strings.PleaseWait_UpdateExtensionTitle;
            }
            // The worker starts only after the title is set. Centering happens right after, on the
            // UI thread, before any worker result can arrive.
            this.backgroundWorker.RunWorkerAsync();
            CenterLabel(lblTitle);
            CenterLabel(lblInfo);
        }

      
        /// <summary>
        /// Runs on a worker thread, so it touches only fields and never controls. Each mode makes
        /// its server calls and leaves the final status in ErrorCode for OnFinish.
        /// </summary>
        private void testSmtpSettings_DoWork(object sender, DoWorkEventArgs e)
        {
            if (_mode == PleaseWaitMode.TestSmtpSettings)
            {
                this.ErrorCode = Singleton<ServerWrapper>.Instance.Server.TestSmtpAccount(
                    out this.ErrorDescription, 
                    _settingsInfo,
                    strings.Wizard_TestMessageBody,
                    strings.Wizard_TestMessageSubject);
            }
            else if( _mode == PleaseWaitMode.TestSqlConnection)
            {
                this.ErrorCode = Singleton<ServerWrapper>.Instance.Server.CheckSqlServerAccount(
                    out this.ErrorDescription,
                    this.ServerInfo);
            }
            else if (_mode == PleaseWaitMode.TestRemoteFolderConnection)
            {
                // A non-ConnectionInfo Param gives null here, which is passed on as is.
                var info = Param as ScriptManagerServer.Core.Types.Connections.ConnectionInfo;
                this.ErrorCode = Singleton<ServerWrapper>.Instance.Server.TestFolderConnection(
                    out this.OutputMessages,
                    this.ServerInfo,
                    info);
            }
            else if (_mode == PleaseWaitMode.GetDisksInformarion)
            {
                this.ErrorCode = Singleton<ServerWrapper>.Instance.Server.GetDisksInformation(
                    out this.ServerDisksArray,
                    out this.ErrorDescription,
                    this.ServerInfo);
            }
            else if (_mode == PleaseWaitMode.GetLicenceInfo)
            {
                this.ErrorCode = Singleton<ServerWrapper>.Instance.Server.CheckSqlServerAccount(
                    out this.ErrorDescription,
                    this.ServerInfo);

                // IsAval is called only when the account check succeeded. Its return value is
                // ignored; only its ref update of ServerInfo is kept.
                if (this.ErrorCode == SmError.Success)
                {
                    Singleton<ServerWrapper>.Instance.Server.IsAval(ref this.ServerInfo);
                }
            }
            else if ( _mode == PleaseWaitMode.GetServerInfoAndAddExtension)
            {
                this.ErrorCode = Singleton<ServerWrapper>.Instance.Server.CheckSqlServerAccount(
                    out this.ErrorDescription,
                    this.ServerInfo);

                if (this.ErrorCode == SmError.Success)
                {
                    // False records that the extension step was reached. It is set to true below
                    // if that step fails.
                    this.Param = false;

                    // Add extension (sP) to sql server
                    ErrorCode = Singleton<ServerWrapper>.Instance.Server.UpdateSqlExtensionFiles(ref ServerInfo);

                    // Each step runs only if the previous one returned Success, so ErrorCode ends
                    // up as the first failure or Success after the disk query.
                    if (ErrorCode == SmError.Success)
                    {
                        // Get server info
                        this.ErrorCode = Singleton<ServerWrapper>.Instance.Server.GetSqlServerInfo(
                            ref ServerInfo,
                            out ErrorDescription,
                        _mode == PleaseWaitMode.GetServerInfoAndAddExtension
                            );

                        if (this.ErrorCode == SmError.Success)
                        {
                            this.ErrorCode = Singleton<ServerWrapper>.Instance.Server.GetDisksInformation(
                                        out ServerDisksArray,
                                        out ErrorDescription,
                                        ServerInfo);
                        }
                    }
                    else
                    {
                        // A failed extension update flags Param and forces the dialog to close on
                        // error, whatever the constructor argument was.
                        Param = true;
                        _autoCloseOnError = true;
                    }

                }
                
            }
            else if (_mode == PleaseWaitMode.UpdateSqlExtension)
            {
                // Add extension (sP) to sql server
                this.ErrorCode = Singleton<ServerWrapper>.Instance.Server.UpdateSqlExtensionFiles(ref ServerInfo);
            }
            else if (_mode == PleaseWaitMode.GetDatabaseNames)
            {
                // Starts as Success so that, when Param is null or false, the refresh is skipped
                // and database names are fetched directly.
                this.ErrorCode = SmError.Success;

                // Param must be null or a boxed bool here; any other type makes the cast throw,
                // which OnFinish reports as an error.
                if ( Param   != null
                    && (bool)Param)
                {
                this.ErrorCode = Singleton<ServerWrapper>.Instance.Server.GetSqlServerInfo2(
                        ref this.ServerInfo,
                        out ErrorDescription);
                }

                if (this.ErrorCode == SmError.Success)
                {
                    this.ErrorCode = Singleton<ServerWrapper>.Instance.Server.GetDbNamesFromServer(
                        out this.ServerDbNames,
                        out this.ErrorDescription,
                        this.ServerInfo,
                        DatabaseStatusQuery.OnlineOnly);
                }
            }
            else if (_mode == PleaseWaitMode.DisableWindowsFiberUsing)
            {
                this.ErrorCode = Singleton<ServerWrapper>.Instance.Server.DisablePoolingOptionParameter(out ErrorDescription,
                                                                                                        this.ServerInfo);
            }
            else if (_mode == PleaseWaitMode.SetBackupCompression)
            {
                // Convert.ToBoolean(null) yields false, so a missing Param turns compression off.
                this.ErrorCode = Singleton<ServerWrapper>.Instance.Server.SetBackupCompression(out ErrorDescription, this.ServerInfo, Convert.ToBoolean(this.Param));
            }
            else if (_mode == PleaseWaitMode.CopyMaintenancePolicy)
            {
                this.ErrorCode = Singleton<ServerWrapper>.Instance.Server.CopyMaintenancePolicyToOtherServer(
                    out this.Policyinfo, 
                    out this.ErrorDescription, 
                    (MaintenancePolicyInfo)this.Param, 
                    this.ServerInfo);
            }
            else if (_mode == PleaseWaitMode.DeleteScenario)
            {
                // Param must be a Tuple<int, string> of scenario id and name; otherwise tpl is
                // null and the next line throws.
                var tpl = Param as Tuple<int, string>;
                var id = tpl.Item1;
                var scenName = tpl.Item2;
                string scenarioTaskName;
                this.ErrorCode = Singleton<ServerWrapper>.Instance.Server.DeleteScenario(out scenarioTaskName, id);
                // Replaced with (scenario name, task name) so OnFinish can format the
                // ScenarioIsInTaskExecuteScenario message.
                this.Param = new Tuple<string, string>(scenName, scenarioTaskName);
            }
            else if (_mode == PleaseWaitMode.DeleteMaintenancePolicy)
            {
                // A null Param converts to id 0.
                var id = Convert.ToInt32(this.Param);
                this.ErrorCode = Singleton<ServerWrapper>.Instance.Server.DeleteMaintenancePolicy(id);
            }
            else if (_mode == PleaseWaitMode.DeleteServer)
            {
                this.ErrorCode = Singleton<ServerWrapper>.Instance.Server.DeleteServer(this.ServerInfo.Id);
            }
        }

        /// <summary>
        /// Runs on the UI thread after the worker ends. The outcome is taken from ErrorCode; an
        /// exception thrown by the worker is first recorded there as a failure.
        /// </summary>
        private void OnFinish(object sender, RunWorkerCompletedEventArgs e)
        {
            // Stopping the timer first keeps a late tick from overwriting the result text set
            // below.
            this.timer.Stop();
            if (e.Error != null)
            {
                this.ErrorCode = SmError.Error;
                this.ErrorDescription = e.Error.Message;
            }
            // From now on the button only closes the form.
            btnCloseCancel.Text = strings.CloseWord;
            if (this.ErrorCode == SmError.Success)
            {
                // Only the test modes get a success message. Other modes keep the last animated
                // text in lblInfo.
                if (this._mode == PleaseWaitMode.TestSmtpSettings)
                {
                    this.lblInfo.Text = string.Format(strings.Wizard_TestLetterSuccessfullySent, _settingsInfo.EmailNotificationReceivers);
                }
                else if (_mode == PleaseWaitMode.TestSqlConnection || _mode == PleaseWaitMode.TestRemoteFolderConnection)
                {
                    this.lblInfo.Text = strings.Wizard_TestSqlConnectionOK;
                }
                CenterLabel(lblInfo);
            }
            else
            {
                // With integrated security the message names the service account from the server
                // instead of ServerInfo.User. The server's own description is discarded.
                if (this.ErrorCode == SmError.AccountIsNotSysAdmin)
                {
                    var user = ServerInfo.User;
                    if (ServerInfo.IntegratedSecurity)
                    {
                        user = Singleton<ServerWrapper>.Instance.Server.GetSeriveUsername();
                    }

                    this.ErrorDescription = string.Format(strings.Wizard_SqlAccountNotSysAdmin, user);
                }
                else if (this.ErrorCode == SmError.ServerIsAlreadyRegistered)
                {
                    this.ErrorDescription = string.Format(strings.Wizard_ServerIsAlreadyRegistered, this.ServerInfo.Name);

                }
                else if (this.ErrorCode == SmError.ServerOffline)
                {
                    var user = ServerInfo.User;
                    if (ServerInfo.IntegratedSecurity)
                    {
                        user = Singleton<ServerWrapper>.Instance.Server.GetSeriveUsername();
                    }

                    this.ErrorDescription = string.Format(strings.ServerUnavailable, this.ServerInfo.Name, user);

                }

                else if (this.ErrorCode == SmError.ScenarioIsInTaskExecuteScenario)
                {
                    // Relies on DeleteScenario having replaced Param with a Tuple<string, string>.
                    var tpl = Param as Tuple<string, string>;
                    this.ErrorDescription = string.Format(strings.ScenarioIsUsedByTask, tpl.Item1, tpl.Item2);
                }

                // Every failure path goes through here, even when no branch above rewrote the
                // description.
                this.ChangeTextBoxErrorSize();
            }

            // Runs on both success and failure; the flags decide whether the form closes.
            this.AutoCloseIfNeeded();
        }

        /// <summary>
        /// Chooses and lays out the error text. A non-empty CustomErrorText overrides everything,
        /// and an empty description falls back to a generic message. Text over 55 characters goes
        /// into the multiline red text box and the form grows; shorter text is shown in red in
        /// lblInfo. For example, a 60-character message uses the text box.
        /// </summary>
        private void ChangeTextBoxErrorSize()
        {
            if ( !string.IsNullOrEmpty(CustomErrorText))
            {
                this.ErrorDescription = CustomErrorText;
            }

            if ( string.IsNullOrEmpty(this.ErrorDescription))
            {
                this.ErrorDescription = strings.ErrorCouldNotPerformOperation;
            }

            if (this.ErrorDescription.Length > 55)
            {
                this.tbError.Visible = true;
                this.tbError.TextBoxElement.ForeColor = Color.Red;
                this.tbError.TextBoxElement.Fill.BackColor = Color.Transparent;
                this.tbError.Text = this.ErrorDescription;
                this.GrowFormHeigh();
            }
            else
            {
                this.lblInfo.Text = this.ErrorDescription;
                this.lblInfo.ForeColor = Color.Red;
                CenterLabel(lblInfo);
                

            }
        }

        /// <summary>
        /// Centers horizontally using integer halves. With the form 321 wide and a 61-wide label:
        /// 160 - 30 = 130.
        /// </summary>
        private void CenterLabel(RadLabel label)
        {
            label.Location = new Point(30, label.Location.Y);
            var possition = this.Size.Width / 2 - label.Size.Width / 2;
            label.Location = new Point(possition, label.Location.Y);
          
        }

        /// <summary>
        /// Closes with DialogResult.OK on success when _autoCloseOnSuccess is set, on
        /// PoolingOptionIsEnabled whatever the flags, and on any other failure when
        /// _autoCloseOnError is set. Because OK is returned even on errors, callers must check
        /// ErrorCode. It returns whether the form was closed.
        /// </summary>
        private bool AutoCloseIfNeeded()
        {
            var locked = this.ErrorCode == SmError.Success && this._autoCloseOnSuccess
                         || ErrorCode == SmError.PoolingOptionIsEnabled;

            if (!locked)
            {
                // don't close form
                if ( this.ErrorCode != SmError.Success)
                {
                    // there is a error
                    if (this._autoCloseOnError)
                    {
                        locked = true;
                    }
                }
            }

            if ( locked)
            {
                // Close form
                this.DialogResult = DialogResult.OK;
                this.Close();
            }

            return locked;
        }

        /// <summary>
        /// Animates the form taller by the gap between the text box and the label. With the
        /// designer sizes, 97 + 81 - 18 = 160 is reached in 21 steps of 3 px, about 273 ms of
        /// sleeps. DoEvents repaints between steps, and the last step may overshoot by up to 2 px.
        /// </summary>
        private void GrowFormHeigh()
        {
            // Grow the form
            var newSize = this.Height + this.tbError.Height - this.lblInfo.Height;

            while (this.Height < newSize)
            {
                this.Height += 3;
                System.Threading.Thread.Sleep(13);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Cancelling only records Canceled and closes the form; nothing here signals the worker to
        /// stop.
        /// </summary>
        private void CloseCancel_Click(object sender, EventArgs e)
        {
            if (this.backgroundWorker.IsBusy)
            {
                this.ErrorCode = SmError.Canceled;
            }
            this.Close();
        }

        /// <summary>
        /// Ticks every 500 ms. _dotsCount runs 1 to 5, showing one to five dots, then the next tick
        /// resets it to 0 and shows plain text, so a full cycle takes 3 s.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            var dots = new[] { ".", "..", "...", "....", "....." };

            if (_dotsCount == dots.Length)
            {
                _dotsCount = 0;
                this.lblInfo.Text = strings.PleaseWait;
                return;
            }

            _dotsCount++;
            this.lblInfo.Text = string.Format("{0}  {1}", strings.PleaseWait, dots[_dotsCount - 1]);
        }

        /// <summary>
        /// The timer was created with components as its container, so disposing components also
        /// releases it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the worker's DoWork and RunWorkerCompleted, the timer tick, the button click and
        /// Load. Designer sizes here feed the centering and height math above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.backgroundWorker = new BackgroundWorker();
            this.radPanel1 = new RadPanel();
            this.tbError = new RadTextBox();
            this.lblInfo = new RadLabel();
            this.btnCloseCancel = new RadButton();
            this.lblTitle = new RadLabel();
            this.timer = new Timer(this.components);
            ((ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((ISupportInitialize)(this.tbError)).BeginInit();
            ((ISupportInitialize)(this.lblInfo)).BeginInit();
            ((ISupportInitialize)(this.btnCloseCancel)).BeginInit();
            ((ISupportInitialize)(this.lblTitle)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.DoWork += new DoWorkEventHandler(this.testSmtpSettings_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.OnFinish);
            // 
            // radPanel1
            // 
            this.radPanel1.Controls.Add(this.tbError);
            this.radPanel1.Controls.Add(this.lblInfo);
            this.radPanel1.Controls.Add(this.btnCloseCancel);
            this.radPanel1.Controls.Add(this.lblTitle);
            this.radPanel1.Dock = DockStyle.Fill;
            this.radPanel1.Location = new Point(0, 0);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new Size(321, 97);
            this.radPanel1.TabIndex = 2;
            // 
            // tbError
            // 
            this.tbError.AutoSize = false;
            this.tbError.ForeColor = Color.Red;
            this.tbError.Location = new Point(13, 27);
            this.tbError.Multiline = true;
            this.tbError.Name = "tbError";
            this.tbError.Size = new Size(296, 81);
            this.tbError.TabIndex = 5;
            this.tbError.Visible = false;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoScroll = true;
            this.lblInfo.Font = new Font("Segoe UI", 8.25F);
            this.lblInfo.Location = new Point(126, 26);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(61, 18);
            this.lblInfo.TabIndex = 4;
            this.lblInfo.Text = "Please wait";
            this.lblInfo.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // btnCloseCancel
            // 
            this.btnCloseCancel.Anchor = AnchorStyles.Bottom;
            this.btnCloseCancel.Location = new Point(105, 61);
            this.btnCloseCancel.Name = "btnCloseCancel";
            this.btnCloseCancel.Size = new Size(110, 24);
            this.btnCloseCancel.TabIndex = 3;
            this.btnCloseCancel.Text = "Cancel";
            this.btnCloseCancel.Click += new EventHandler(this.CloseCancel_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold);
            this.lblTitle.Location = new Point(105, 3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(117, 18);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "Check SMTP settings";
            this.lblTitle.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // timer
            // 
            this.timer.Tick += new EventHandler(this.timer_Tick);
            // 
            // PleaseWaitForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(321, 97);
            this.ControlBox = false;
            this.Controls.Add(this.radPanel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "PleaseWaitForm";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "";
            this.ThemeName = "ControlDefault";
            this.Load += new EventHandler(this.PleaseWaitForm_Load);
            ((ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            this.radPanel1.PerformLayout();
            ((ISupportInitialize)(this.tbError)).EndInit();
            ((ISupportInitialize)(this.lblInfo)).EndInit();
            ((ISupportInitialize)(this.btnCloseCancel)).EndInit();
            ((ISupportInitialize)(this.lblTitle)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Shows a modal dialog that takes a one-off backup of one database. ShowForm first runs a wait
 * form that tests the SQL connection, and builds this dialog only when that test reports success.
 * The constructor sets up the compression check box from the server's capabilities. On load, the
 * form fills in the path label and title, and turns off copy-only for version 8 servers. Clicking
 * create hands the chosen options and a file name template to a progress form, hides this dialog
 * while that runs, then closes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ScriptManager.Helpers;
using ScriptManagerServer;
using ScriptManagerServer.Core.Types;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI
{
    public class ManuallyBackupForm : RadForm
    {
        /// <summary>
        /// Entry point for the dialog, since the constructor is private; the connection test must
        /// run to completion before the form is built.
        /// </summary>
        public static void ShowForm(
            IWin32Window parentForm,
            ServerInfo serverInfo,
            string dbForBackup,
            MaintenancePolicyInfo maintenancePolicyInfo)
        {
            PleaseWaitForm waitForm;
            waitForm = new PleaseWaitForm(
                serverInfo,
                PleaseWaitMode.TestSqlConnection,
                true,
                false);
            waitForm.ShowDialog(parentForm);

            // Any other error code returns without showing anything, so the user sees only what
            // the wait form reported.
            if (waitForm.ErrorCode == SmError.Success)
            {
                var form = new ManuallyBackupForm(dbForBackup, maintenancePolicyInfo, serverInfo);
                form.ShowDialog(parentForm);
            }
        }

        private readonly string _dbForBackup;
        private readonly MaintenancePolicyInfo _maintenancePolicyInfo;
        private readonly ServerInfo _serverInfo;
        /// <summary>
        /// A value of -1 means the server version has not been fetched yet; IsServerVersionIs2000
        /// fills it on first use.
        /// </summary>
        private int _serverVersion = -1;

        private IContainer components;
        private RadCheckBox checkBoxCheckBackup;
        private RadCheckBox checkCopyOnlyBackup;
        private RadLabel lblBackupPathInfo;
        private RadButton radButton1;
        private RadButton btnCreate;
        private LinkLabel linkHelp;
        private PictureBox pictureBox2;
        private RadCheckBox checkCompressBackup;

        private ManuallyBackupForm(
            string dbForBackup,
            MaintenancePolicyInfo maintenancePolicyInfo,
            ServerInfo serverInfo)
        {
            _dbForBackup = dbForBackup;
            _maintenancePolicyInfo = maintenancePolicyInfo;
            _serverInfo = serverInfo;

            InitializeComponent();

            // When the server lacks compression, the box is disabled but still shows the server's
            // UseCompression setting; GetCompressionFlag ignores it in that case.
            checkCompressBackup.Enabled = _serverInfo.SupportsCompression;
            checkCompressBackup.IsChecked = _serverInfo.UseCompression;

            if (!_serverInfo.SupportsCompression)
            {
                // Appends the localized "not supported" word in lowercase and in parentheses to
                // the caption.
                checkCompressBackup.Text += " (" + Properties.strings.NotSupportedWord.FirstCharToLower() + ")";
            }
        }

        private void ManuallyBackupForm_Load(object sender, EventArgs e)
        {
            AcceptButton = btnCreate;
            lblBackupPathInfo.Text = string.Format(
                Properties.strings.CreateBackupForm_BackupPathInfo,
                _dbForBackup,
                _maintenancePolicyInfo.BackupPath);

            if (IsServerVersionIs2000())
            {
                // The chained assignment both unchecks and disables the box, so a version 8 server
                // never receives a copy-only request from this form.
                checkCopyOnlyBackup.Enabled = checkCopyOnlyBackup.IsChecked = false;
            }

            Text = string.Format(Properties.strings.Backup_Database_CreateFullBackup, _dbForBackup);
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            // Gives "%instance%_%database%_%backuptype%_%timestamp%.bak"; the placeholders are
            // passed on unchanged to the progress form.
            string backupFileNameTemplate = string.Format(
                "{0}_{1}_{2}_{3}.bak",
                "%instance%",
                "%database%",
                "%backuptype%",
                "%timestamp%");

            var progressForm = new SqlTaskProgressForm();
            progressForm.Backup(
                _serverInfo,
                _dbForBackup,
                _maintenancePolicyInfo,
                backupFileNameTemplate,
                checkCopyOnlyBackup.IsChecked,
                checkBoxCheckBackup.IsChecked,
                GetCompressionFlag());
            // The dialog is hidden rather than closed so it can own the modal progress form, and
            // it is closed only after that form returns.
            Hide();
            progressForm.ShowDialog(this);
            Close();
        }

        /// <summary>
        /// Default is sent when the server cannot compress; otherwise the check box picks Compress
        /// or NotCompress explicitly.
        /// </summary>
        private BackupCompressionFlag GetCompressionFlag()
        {
            BackupCompressionFlag compressionFlag = BackupCompressionFlag.Default;
            if (_serverInfo.SupportsCompression)
            {
                compressionFlag = (checkCompressBackup.IsChecked
                    ? BackupCompressionFlag.Compress
                    : BackupCompressionFlag.NotCompress);
            }
            return compressionFlag;
        }

        /// <summary>
        /// Queries the server at most once per form. The cached value 8 is the version this form
        /// treats as 2000.
        /// </summary>
        private bool IsServerVersionIs2000()
        {
            if (_serverVersion < 0)
            {
                _serverVersion = Singleton<ServerWrapper>.Instance.Server.GetServerVersion(_serverInfo);
            }
            return _serverVersion == 8;
        }

        /// <summary>
        /// F1 opens the same help topic as the help link; the method returns false for every other
        /// key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool handled = false;
            if (keyData == Keys.F1)
            {
                handled = true;
                SelnorenShowHelp.Instance.ShowHelp(SelnorenShowHelp.CREATE_BACKUP_FORM);
            }
            return handled;
        }

        private void linkHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SelnorenShowHelp.Instance.ShowHelp(SelnorenShowHelp.CREATE_BACKUP_FORM);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reads eight root-element properties from the form's resources, using keys built as the
        /// control name plus ".RootElement.", plus the property name.
        /// </summary>
        private void ApplyRootElementResources(ComponentResourceManager resources, RadControl control, string name)
        {
            control.RootElement.AccessibleDescription = resources.GetString(name + ".RootElement.AccessibleDescription");
            control.RootElement.AccessibleName = resources.GetString(name + ".RootElement.AccessibleName");
            control.RootElement.Alignment = (ContentAlignment)resources.GetObject(name + ".RootElement.Alignment");
            control.RootElement.AngleTransform = (float)resources.GetObject(name + ".RootElement.AngleTransform");
            control.RootElement.FlipText = (bool)resources.GetObject(name + ".RootElement.FlipText");
            control.RootElement.Margin = (Padding)resources.GetObject(name + ".RootElement.Margin");
            control.RootElement.Text = resources.GetString(name + ".RootElement.Text");
            control.RootElement.TextOrientation = (Orientation)resources.GetObject(name + ".RootElement.TextOrientation");
        }

        /// <summary>
        /// The check-backup box starts checked, so verification is requested unless the user clears
        /// it.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ManuallyBackupForm));
            checkBoxCheckBackup = new RadCheckBox();
            checkCopyOnlyBackup = new RadCheckBox();
            lblBackupPathInfo = new RadLabel();
            radButton1 = new RadButton();
            btnCreate = new RadButton();
            linkHelp = new LinkLabel();
            pictureBox2 = new PictureBox();
            checkCompressBackup = new RadCheckBox();
            ((ISupportInitialize)checkBoxCheckBackup).BeginInit();
            ((ISupportInitialize)checkCopyOnlyBackup).BeginInit();
            ((ISupportInitialize)lblBackupPathInfo).BeginInit();
            ((ISupportInitialize)radButton1).BeginInit();
            ((ISupportInitialize)btnCreate).BeginInit();
            ((ISupportInitialize)pictureBox2).BeginInit();
            ((ISupportInitialize)checkCompressBackup).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            SuspendLayout();
            //
            // checkBoxCheckBackup
            //
            checkBoxCheckBackup.CheckState = CheckState.Checked;
            resources.ApplyResources(checkBoxCheckBackup, "checkBoxCheckBackup");
            checkBoxCheckBackup.Name = "checkBoxCheckBackup";
            ApplyRootElementResources(resources, checkBoxCheckBackup, "checkBoxCheckBackup");
            checkBoxCheckBackup.ToggleState = ToggleState.On;
            //
            // checkCopyOnlyBackup
            //
            resources.ApplyResources(checkCopyOnlyBackup, "checkCopyOnlyBackup");
            checkCopyOnlyBackup.Name = "checkCopyOnlyBackup";
            ApplyRootElementResources(resources, checkCopyOnlyBackup, "checkCopyOnlyBackup");
            //
            // lblBackupPathInfo
            //
            resources.ApplyResources(lblBackupPathInfo, "lblBackupPathInfo");
            lblBackupPathInfo.ForeColor = Color.DimGray;
            lblBackupPathInfo.Name = "lblBackupPathInfo";
            ApplyRootElementResources(resources, lblBackupPathInfo, "lblBackupPathInfo");
            //
            // radButton1
            //
            radButton1.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(radButton1, "radButton1");
            radButton1.Name = "radButton1";
            ApplyRootElementResources(resources, radButton1, "radButton1");
            //
            // btnCreate
            //
            resources.ApplyResources(btnCreate, "btnCreate");
            btnCreate.Name = "btnCreate";
            ApplyRootElementResources(resources, btnCreate, "btnCreate");
            btnCreate.Click += btnCreate_Click;
            //
            // linkHelp
            //
            resources.ApplyResources(linkHelp, "linkHelp");
            linkHelp.Name = "linkHelp";
            linkHelp.TabStop = true;
            linkHelp.LinkClicked += linkHelp_LinkClicked;
            //
            // pictureBox2
            //
            resources.ApplyResources(pictureBox2, "pictureBox2");
            pictureBox2.Name = "pictureBox2";
            pictureBox2.TabStop = false;
            //
            // checkCompressBackup
            //
            resources.ApplyResources(checkCompressBackup, "checkCompressBackup");
            checkCompressBackup.Name = "checkCompressBackup";
            ApplyRootElementResources(resources, checkCompressBackup, "checkCompressBackup");
            //
            // ManuallyBackupForm
            //
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(checkCompressBackup);
            Controls.Add(linkHelp);
            Controls.Add(pictureBox2);
            Controls.Add(btnCreate);
            Controls.Add(radButton1);
            Controls.Add(lblBackupPathInfo);
            Controls.Add(checkCopyOnlyBackup);
            Controls.Add(checkBoxCheckBackup);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ManuallyBackupForm";
            RootElement.AccessibleDescription = resources.GetString("ManuallyBackupForm.RootElement.AccessibleDescription");
            RootElement.AccessibleName = resources.GetString("ManuallyBackupForm.RootElement.AccessibleName");
            RootElement.Alignment = (ContentAlignment)resources.GetObject("ManuallyBackupForm.RootElement.Alignment");
            RootElement.AngleTransform = (float)resources.GetObject("ManuallyBackupForm.RootElement.AngleTransform");
            RootElement.ApplyShapeToControl = true;
            RootElement.FlipText = (bool)resources.GetObject("ManuallyBackupForm.RootElement.FlipText");
            RootElement.Margin = (Padding)resources.GetObject("ManuallyBackupForm.RootElement.Margin");
            RootElement.Text = resources.GetString("ManuallyBackupForm.RootElement.Text");
            RootElement.TextOrientation = (Orientation)resources.GetObject("ManuallyBackupForm.RootElement.TextOrientation");
            ShowInTaskbar = false;
            ThemeName = "ControlDefault";
            Load += ManuallyBackupForm_Load;
            ((ISupportInitialize)checkBoxCheckBackup).EndInit();
            ((ISupportInitialize)checkCopyOnlyBackup).EndInit();
            ((ISupportInitialize)lblBackupPathInfo).EndInit();
            ((ISupportInitialize)radButton1).EndInit();
            ((ISupportInitialize)btnCreate).EndInit();
            ((ISupportInitialize)pictureBox2).EndInit();
            ((ISupportInitialize)checkCompressBackup).EndInit();
            ((ISupportInitialize)this).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

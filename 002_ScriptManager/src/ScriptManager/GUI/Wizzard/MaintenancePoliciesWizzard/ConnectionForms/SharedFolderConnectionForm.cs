/*
 * Edits one folder connection. On Load, the controls are filled from ConnectionInfo if one was
 * passed in; otherwise the designer defaults stay. The radio handlers decide which credential
 * fields can be edited. Folder browsing and connection testing go straight to the fixed server if
 * one was given; otherwise they show a server menu, and _serverContextMenuAction records which of
 * the two actions the menu click should finish. Apply validates the fields, writes the controls
 * back into ConnectionInfo, and adds or updates the record through the server wrapper.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard.ConnectionForms;
using ScriptManager.Properties;
using ScriptManager.Helpers;
using ScriptManagerServer.Core.Types.Connections;
using ScriptManagerServer.Core.Types;
using Telerik.WinControls;
using System.Drawing;

namespace ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard.ConnectionForms
{
    public partial class SharedFolderConnectionForm : RadForm
    {
        /// <summary>
        /// Records which deferred action a server-menu click completes. It is set just before
        /// ShowContextMenuWithServers and is never reset back to None.
        /// </summary>
        private enum ServerContextMenuAction
        {
            None = 0,DoTestConnection = 1,SelectFolderOnTheServer = 2,
        }
        /// <summary>
        /// Null means a new record. After a successful Apply it holds the saved object, and for a
        /// new record its Id is the one returned by AddNewConnection.
        /// </summary>
        public ConnectionInfo ConnectionInfo = null;

        /// <summary>
        /// Fetched on the first menu display and reused after that. If the fetch leaves it null,
        /// the next menu display tries again.
        /// </summary>
        private ServerInfo[] _servers = null;

        /// <summary>
        /// When non-null, folder browsing and testing use this server directly and no menu is
        /// shown.
        /// </summary>
        private readonly ServerInfo _serverInfo = null;

        /// <summary>
        /// The server picked last from the menu. It is listed first, in bold, the next time the
        /// menu appears.
        /// </summary>
        private ServerInfo _lastSelectedServerInfo = null;

        private ServerContextMenuAction _serverContextMenuAction = ServerContextMenuAction.None;

        /// <summary>
        /// Only fields are stored here. The controls are filled later, in the Load handler.
        /// </summary>
        public SharedFolderConnectionForm(ServerInfo serverInfo, ConnectionInfo connectionInfo = null)
        {
            _serverInfo = serverInfo;
            ConnectionInfo = connectionInfo;
            InitializeComponent();
        }

        /// <summary>
        /// UpdateData(false) does nothing when ConnectionInfo is null, so a new connection starts
        /// with the designer defaults: remote folder and specified account.
        /// </summary>
        private void ShareConnectionForm_Load(object sender, EventArgs e)
        {
            SetTextForWindowsAuthRadioButton();
            UpdateData(false);
        }

        /// <summary>
        /// Acts only when this button becomes checked. The fields are enabled again by the
        /// specified-account handler when that button gets the check.
        /// </summary>
        private void rbWindowsAuth_CheckStateChanged(object sender, EventArgs e)
        {
            if (rbWindowsAuth.IsChecked)
                tbUserName.Enabled = tbPassword.Enabled = false;
        }

        private void rbSpecifiedAccount_CheckStateChanged(object sender, EventArgs e)
        {
            if (rbSpecifiedAccount.IsChecked)
                tbUserName.Enabled = tbPassword.Enabled = true;
        }

        /// <summary>
        /// Re-enables the specified-account option that local-folder mode disables. It does not
        /// re-check it, so Windows authentication stays selected until the user changes it.
        /// </summary>
        private void rbCopyToRemoteFolder_CheckStateChanged(object sender, EventArgs e)
        {
            if(rbCopyToRemoteFolder.IsChecked)
            {
                rbSpecifiedAccount.Enabled = true;
            }
        }

        /// <summary>
        /// A folder local to the server can only use Windows authentication, so that option is
        /// forced and the alternative is disabled.
        /// </summary>
        private void rbCopyToLocalFolderOnSqlServer_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (rbCopyToLocalFolderOnSqlServer.IsChecked)
            {
                rbWindowsAuth.IsChecked = true;
                rbSpecifiedAccount.Enabled = false;
            }
        }

        /// <summary>
        /// Remote mode opens the folder dialog of this machine. Local mode browses the server's
        /// folders, either directly or after a server is picked from the menu.
        /// </summary>
        private void btnSelectFolder_Click(object sender, EventArgs e)
        {
            if (rbCopyToRemoteFolder.IsChecked)
            {
                SelectLocalFolderDialog();
            }
            else if (rbCopyToLocalFolderOnSqlServer.IsChecked)
            {
                if (_serverInfo != null)
                    SelectFolderOnTheServer(_serverInfo);
                else
                {
                    _serverContextMenuAction = ServerContextMenuAction.SelectFolderOnTheServer;
                    ShowContextMenuWithServers();
                }
            }
        }

        /// <summary>
        /// Passes false so that an empty connection name does not block a test.
        /// </summary>
        private void TestConnection_Click(object sender, EventArgs e)
        {
            if (ValidateForm(false))
            {
                if (_serverInfo != null)
                    TestConnection(_serverInfo);
                else
                {
                    _serverContextMenuAction = ServerContextMenuAction.DoTestConnection;
                    ShowContextMenuWithServers();
                }
            }
        }

        /// <summary>
        /// Reads the ServerInfo that AddServerToContextMenu stored in Tag. It remembers that server
        /// for the next menu, then runs whichever action was recorded.
        /// </summary>
        private void OnSelectServerMenuItem(object sender, EventArgs eventArgs)
        {
            RadMenuItem menuItem = sender as RadMenuItem;
            if (menuItem != null)
            {
                _lastSelectedServerInfo = menuItem.Tag as ServerInfo;
                if (_serverContextMenuAction == ServerContextMenuAction.DoTestConnection)
                    TestConnection(_lastSelectedServerInfo);
                else if (_serverContextMenuAction == ServerContextMenuAction.SelectFolderOnTheServer)
                    SelectFolderOnTheServer(_lastSelectedServerInfo);
            }
        }

        /// <summary>
        /// DialogResult is set only after SaveToDatabase returns, so the modal form closes only
        /// once the save call has completed.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (ValidateForm(true))
            {
                SaveToDatabase();
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Builds a temporary connection that is never stored on the form. Trailing backslashes are
        /// removed from the text box itself, so "\\host\share\\" becomes "\\host\share" on screen
        /// too. IsLocalFolder is true in local mode, or for any path not starting with two
        /// backslashes, so "D:\Backup" counts as local even in remote mode.
        /// </summary>
        private void TestConnection(ServerInfo serverInfo)
        {
            //deleting unexpectend \ at the end of path
            while (tbPath.Text.EndsWith(@"\"))
                tbPath.Text = tbPath.Text.Substring(0, tbPath.Text.Length - 1);

            var connection = new FolderConnectionInfo
                                 {
                                     Folder = tbPath.Text,
                                     IsLocalFolder =
                                         rbCopyToLocalFolderOnSqlServer.IsChecked ||
                                         !tbPath.Text.Trim().StartsWith(@"\\"),
                                     IsWinAuthorization =
                                         rbWindowsAuth.IsChecked,
                                     User = tbUserName.Text,
                                     Password = tbPassword.Text
                                 };
            var conn = new ConnectionInfo{Name = tbConnectionName.Text,ConnectionType = ConnectionType.Folder, Connection = connection}; 

            // The wait form runs the test against the given server. A Cancel result skips the
            // error prompt. Answering Yes to the prompt shows the collected output messages.
            PleaseWaitForm plwf = new PleaseWaitForm(serverInfo, PleaseWaitMode.TestRemoteFolderConnection, false, true);
            plwf.Param = conn;
            var dlgRes = plwf.ShowDialog(this);
            if(dlgRes != DialogResult.Cancel && plwf.ErrorCode != ScriptManagerServer.SmError.Success)
            {
                var res = RadMessageBox.Show(this, strings.TestConnectionFailed, strings.WarningWord, MessageBoxButtons.YesNo, RadMessageIcon.Error);
                if(res == DialogResult.Yes)
                {
                    var form = new OutputMessageLogForm(plwf.OutputMessages, "");
                    form.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// A chosen path also replaces the connection name, overwriting anything already typed
        /// there.
        /// </summary>
        private void SelectFolderOnTheServer(ServerInfo serverInfo)
        {
            using (var form = new OpenFileFolderOnRemoteServerForm(serverInfo, tbPath.Text, null,true,false))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    tbPath.Text = form.SelectedPath;
                    tbConnectionName.Text = tbPath.Text;
                }
            }
        }

        /// <summary>
        /// The dialog starts at the current path. On OK, the path and the connection name both take
        /// the chosen folder.
        /// </summary>
        private void SelectLocalFolderDialog()
        {
            using (var browserDialog = new FolderBrowserDialog())
            {
                browserDialog.SelectedPath = tbPath.Text;
                if(browserDialog.ShowDialog(this) == DialogResult.OK)
                {
                    tbPath.Text = browserDialog.SelectedPath;
                    tbConnectionName.Text = tbPath.Text;
                }
            }
        }

        /// <summary>
        /// Checks run in order and only the first failure is reported. Text that is only whitespace
        /// counts as empty. The password is never checked, so it may be blank.
        /// </summary>
        private bool ValidateForm(bool validateConnectionName)
        {
            bool valid = true;
            string message = null;
            if(validateConnectionName && tbConnectionName.Text.Trim().Length == 0)
            {
                valid = false;
                message = ScriptManager.Properties.strings.ConnectionForm_ConnectionNameCannotBeEmpty;
            }
            if(valid && tbPath.Text.Trim().Length == 0)
            {
                valid = false;
                message = ScriptManager.Properties.strings.ConnectionForm_PathCannotBeEmpty;
            }
            if(valid && rbSpecifiedAccount.IsChecked && tbUserName.Text.Trim().Length == 0)
            {
                valid = false;
                message = ScriptManager.Properties.strings.ConnectionForm_UserCannotBeEmpty;
            }
            if(!valid)
            {
                RadMessageBox.Show(this, message, ScriptManager.Properties.strings.WarningWord, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            return valid;
        }

        private void SetTextForWindowsAuthRadioButton()
        {
            rbWindowsAuth.Text = strings.Wizard_SqlAuthModeWin;
        }

        /// <summary>
        /// A new record gets an empty FolderConnectionInfo first, so the cast in UpdateData
        /// succeeds. AddNewConnection then fills newId by ref, and that value is copied to Id.
        /// </summary>
        private void SaveToDatabase()
        {
            bool isNewRecord = ConnectionInfo == null;
            if (isNewRecord)
            {
                ConnectionInfo = new ConnectionInfo();
                ConnectionInfo.Connection = new FolderConnectionInfo();
            }
            UpdateData(true);
            if (isNewRecord)
            {
                int newId = 0;
                Singleton<ServerWrapper>.Instance.Server.AddNewConnection(ConnectionInfo, ref newId);
                ConnectionInfo.Id = newId;
            }
            else
                Singleton<ServerWrapper>.Instance.Server.UpdateConnectionInfo(ConnectionInfo);
        }

        /// <summary>
        /// true copies controls into ConnectionInfo; false copies ConnectionInfo into controls.
        /// Unlike TestConnection, the write path keeps any trailing backslashes in the folder. On
        /// read, the local-folder radio is set before Windows authentication, so its toggle handler
        /// can force Windows authentication and disable the account option before
        /// IsWinAuthorization is applied.
        /// </summary>
        private void UpdateData(bool fromControls)
        {
            if (fromControls)
            {
                ConnectionInfo.Name = tbConnectionName.Text;
                ConnectionInfo.ConnectionType = ConnectionType.Folder;
                FolderConnectionInfo info = ConnectionInfo.Connection as FolderConnectionInfo;
                if(info != null)
                {
                info.Folder = tbPath.Text;
                info.IsLocalFolder = rbCopyToLocalFolderOnSqlServer.IsChecked || !tbPath.Text.Trim().StartsWith(@"\\");
                info.IsWinAuthorization = rbWindowsAuth.IsChecked;
                info.User = tbUserName.Text;
                info.Password = tbPassword.Text;
                }
                
            }
            else
            {
                if (ConnectionInfo != null)
                {	
                	tbConnectionName.Text = ConnectionInfo.Name;
                	var folderConnectionInfo = ConnectionInfo.Connection as FolderConnectionInfo;
	                tbPath.Text = folderConnectionInfo.Folder;
	                rbCopyToLocalFolderOnSqlServer.IsChecked = folderConnectionInfo.IsLocalFolder;
		            rbWindowsAuth.IsChecked = folderConnectionInfo.IsWinAuthorization;
	                tbUserName.Text = folderConnectionInfo.User;
	                tbPassword.Text = folderConnectionInfo.Password;
                }
            }
        }

        /// <summary>
        /// Returns silently when the server list is empty. The last chosen server is added first
        /// and then skipped by Id in the loop, so it is not listed twice. The menu opens at the
        /// mouse cursor.
        /// </summary>
        private void ShowContextMenuWithServers()
        {
            if (_servers == null)
                Singleton<ServerWrapper>.Instance.Server.GetServerList(out _servers);
            if (_servers != null)
            {
                if (_servers.Length == 0)
                    return;

                RadContextMenu menu = new RadContextMenu();
                int skipServerId = 0;
                if(_lastSelectedServerInfo != null)
                {
                    var lastMenu = AddServerToContextMenu(menu, _lastSelectedServerInfo);
                    // The same family and size with bold added, marking the previous choice.
                    var font = new Font(lastMenu.Font.FontFamily, lastMenu.Font.Size, FontStyle.Bold);
                    lastMenu.Font = font;
                    skipServerId = _lastSelectedServerInfo.Id;
                }
                foreach (ServerInfo serverInfo in _servers)
                {
                    if(skipServerId != serverInfo.Id)
                        AddServerToContextMenu(menu, serverInfo);
                }

                menu.Show(System.Windows.Forms.Cursor.Position);
            }
        }

        /// <summary>
        /// Each item carries its ServerInfo in Tag and is wired to OnSelectServerMenuItem. The item
        /// is returned so the caller can restyle it.
        /// </summary>
        private RadMenuItem AddServerToContextMenu(RadContextMenu menu, ServerInfo serverInfo)
        {
            RadMenuItem menuItem = null;
            RadMenuItem item = new RadMenuItem();
            item.Text = serverInfo.Name;
            item.Tag = serverInfo;
            menuItem = item;
            menuItem.Click += new EventHandler(OnSelectServerMenuItem);
            menu.Items.Add(menuItem);
            return menuItem;
        }

	    /// <summary>
	    /// F1 opens the help topic for this form and is reported as handled. Any other key returns
	    /// false without calling the base implementation.
	    /// </summary>
	    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool result = false;
            if (keyData == Keys.F1)
            {
                result = true;
                SelnorenShowHelp.Instance.ShowHelp(SelnorenShowHelp.FOLDER_CONNECTION_FORM);
            }
            return result;
        }
        /// <summary>
        /// Opens the same help topic as F1.
        /// </summary>
        private void linkHelp_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            SelnorenShowHelp.Instance.ShowHelp(SelnorenShowHelp.FOLDER_CONNECTION_FORM);
        }
    }

}

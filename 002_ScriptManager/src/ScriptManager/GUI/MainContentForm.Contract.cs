/*
 * Handles the servers tree's status updates and its user actions. Status reports can arrive off
 * the UI thread: they find the server node, read snapshots of its policy and database children
 * through synchronous Invoke calls, and then post the icon changes back with BeginInvoke.
 * Selecting a node swaps the embedded detail form shown on the right and sets the parent window's
 * minimum size. The context menu is rebuilt for the node type each time it opens. Menu and toolbar
 * handlers find their server, policy or database by walking up from the selected node with
 * GetTreeNode, then call the server wrapper or a wait dialog, and only on success patch the tree
 * and raise change events.
 */
using ScriptManagerServer;
using System.Collections.Generic;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ScriptManager.GUI.ContentForms;
using ScriptManager.Helpers;
using ScriptManager.Properties;
using ScriptManager.GUI.MainContentSubForms;
using ScriptManager.GUI.MainContentSubForms.DatabaseForm;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using ScriptManager.GUI.Wizzard;
using ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard;
using ScriptManager.GUI.Wizzard.OTP_Wizard;
using ScriptManager.GUI.Options;
using ScriptManagerServer.Core.Types;
using ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard.ConnectionForms;
using Telerik.WinControls.Themes;
using ScriptManager.GUI.Custom;
using ScriptManagerServer.Core.SQLServerHelper;
using Telerik.WinControls.Enumerations;
using ScriptManager.Helpers.SQLServerHelper;

namespace ScriptManager.GUI
{
    using DatabaseStatus = ScriptManagerServer.DatabaseStatus;
    public partial class MainContentForm
    {
        // update servers status
        public void SetDatabasesStatus(int serverId, DbServerStatusInfo[] statuses)
        {
            // The same server node is reused for every status in the array, so the lookup happens
            // once per call rather than once per database.
            RadTreeNode serverNode = GetServerNode(serverId);
	        // Each status is handled on its own; an empty array changes nothing.
	        foreach (var dbStatusInfo in statuses)
    	        SetDatabaseStatus(serverNode, dbStatusInfo);
        }

		// update servers status
        void IDatabaseStatusReceiver.SetDatabaseStatus(int serverId, DbServerStatusInfo dbStatusInfo)
        {
			// Single-status counterpart of SetDatabasesStatus, reached through the
			// IDatabaseStatusReceiver interface rather than through the public method.
			RadTreeNode serverNode = GetServerNode(serverId);
			SetDatabaseStatus(serverNode, dbStatusInfo);
        }

		/// <summary>
		/// Collects the matching nodes on the calling thread, then queues only the icon update to
		/// the UI thread with BeginInvoke, so the caller does not wait for the tree to change.
		/// </summary>
		private void SetDatabaseStatus(RadTreeNode serverNode, DbServerStatusInfo dbStatusInfo)
		{
			// One database can appear under several policies of the same server, so every match is
			// gathered, not just the first.
			var dbNodes = new List<RadTreeNode>();
			GetDbNodes(serverNode, dbStatusInfo.Name, dbNodes);
			// The list is fully built before the delegate is queued; the closure captures the list
			// and this status for the later UI-thread run.
			this.BeginInvoke((MethodInvoker)(() =>
			{
				foreach (var dbNode in dbNodes)
					SetDbNodeStatus(dbNode, dbStatusInfo.Status);
			}));
		}

		/// <summary>
		/// Walks two levels below the server node: its children are policies, and their children
		/// are the candidates. A candidate matches when GetNodeType classifies it as a database and
		/// its text equals dbName by ordinal, case-sensitive comparison. For example, a server with
		/// policies P1 {A, B} and P2 {B} yields two nodes for dbName B.
		/// </summary>
		private void GetDbNodes(RadTreeNode serverNode, string dbName, List<RadTreeNode> dbNodes)
		{
			// Clears the caller's list first, so a reused list never carries stale matches.
			dbNodes.Clear();
			// Each level is read through a snapshot taken on the UI thread, which is what lets
			// this method run from a worker thread.
			IEnumerable<RadTreeNode> policyNodes = this.CopyChildNodesFromMainThread(serverNode);
			foreach (var policyNode in policyNodes)
			{
				IEnumerable<RadTreeNode> polCopy = this.CopyChildNodesFromMainThread(policyNode);
				foreach (var policyDbNode in polCopy)
				{
					if (GetNodeType(policyDbNode) == NodeType.Database && policyDbNode.Text.Equals(dbName))
						dbNodes.Add(policyDbNode);
				}
			}
		}

		/// <summary>
		/// Writes ImageIndex only when the icon actually changes, so repeated identical status
		/// reports leave the node untouched.
		/// </summary>
		private void SetDbNodeStatus(RadTreeNode dbNode, DatabaseStatus status)
		{
			int imageIndex = GetDatabaseIconStatus(status);
			if (dbNode.ImageIndex != imageIndex)
				dbNode.ImageIndex = imageIndex;
		}

		/// <summary>
		/// Linear scan of the top-level nodes by ServerInfo.Id; returns null when no node has that
		/// id. The node list is snapshotted first, so this overload can be called off the UI
		/// thread.
		/// </summary>
		private RadTreeNode GetServerNode(int serverId)
		{
			IEnumerable<RadTreeNode> serverNodes = this.CopyChildNodesFromMainThread(null);
			RadTreeNode serverNode = null;
			foreach (var node in serverNodes)
			{
				ServerInfo serverInfo = node.Tag as ServerInfo;
				if (serverInfo.Id == serverId)
				{
					serverNode = node;
					break;
				}
			}
			return serverNode;
		}

		/// <summary>
		/// Runs the copy on the UI thread with Invoke, which blocks until it finishes, so res is
		/// set on return. The caller then iterates a fixed array that later tree edits cannot
		/// change. A null parent means the tree's top-level nodes.
		/// </summary>
		private IEnumerable<RadTreeNode> CopyChildNodesFromMainThread(RadTreeNode parentNode)
		{
			RadTreeNode[] res = null;
			this.Invoke((MethodInvoker)(() =>
			{
				RadTreeNodeCollection nodes = serversTree.Nodes;
				if (parentNode != null)
					nodes = parentNode.Nodes;
				res = new RadTreeNode[nodes.Count];
				nodes.CopyTo(res, 0);
			}));
			return res;
		}

        /// <summary>
        /// Maps a database status to a tree icon index. Online and Recovering share the plain
        /// database icon. Any status not listed returns -1, which SetDbNodeStatus assigns as is.
        /// </summary>
        private static int GetDatabaseIconStatus(DatabaseStatus status)
        {
            int imageIndex = -1;
            if (status == DatabaseStatus.Online || status == DatabaseStatus.Recovering)
                imageIndex = DATABASE_IMAGE_INDEX;
            else if (status == DatabaseStatus.Offline)
                imageIndex = DATABASE_OFFLINE_IMAGE_INDEX;
            else if (status == DatabaseStatus.Restoring)
                imageIndex = DATABASE_RESTORING_IMAGE_INDEX;
            else if (status == DatabaseStatus.Suspect)
                imageIndex = DATABASE_SUSPECT_IMAGE_INDEX;
            else if (status == DatabaseStatus.Emergency)
                imageIndex = DATABASE_EMERGENCY_IMAGE_INDEX;

            return imageIndex;
        }

		private void refreshAllButton_Click(object sender, EventArgs e)
		{
			// Reloads the whole tree from the server and then queues database status checks again.
			RebuildServersTree();
		}

		private void showMainMenuButton_Click(object sender, EventArgs e)
		{
			// Cursor.Position is in screen coordinates, so the menu opens at the mouse pointer.
			ShowMainMenu(Cursor.Position);
		}

        /// <summary>
        /// Rebuilds the menu's items every time it opens, based on the selected node's Tag type.
        /// Servers get the server items plus decrypt and restore. Policies get the task submenu,
        /// plus add, edit, copy, change and delete when they are not standalone-job policies.
        /// Database nodes get backup, restore, tasks, exclude and change databases. The same item
        /// objects are shared with ShowMainMenu, so Clear detaches them before they are re-added.
        /// </summary>
        private void serversTree_ContextMenuOpening(object sender, Telerik.WinControls.UI.TreeViewContextMenuOpeningEventArgs e)
        {
            if (e.Node != null)
            {
					e.Menu.Items.Clear();
					if (e.Node.Tag is ServerInfo)
					{
                        // The add-policy item is shared and its caption depends on context; the
                        // policy branch sets a different text, so each branch must set it before
                        // showing.
                        addMaintenancePolicyMenuItem.Text = strings.AddMaintenancePolicy;
                        e.Menu.Items.AddRange(addServerMenuItem, serverPropertiesMenuItem, removeServerMenuItem,
                            checkServerConnectionMenuItem, installOlaSpMenuItem, new RadMenuSeparatorItem(), addMaintenancePolicyMenuItem, new RadMenuSeparatorItem(),
                            decryptBackupFilesMenuItem, new RadMenuSeparatorItem(), restoreBackupMenuItem, restoreBackupUsingXmlRestPlan);
                        // Servers below the SQL 2005 version constant cannot install the
                        // procedures. Nothing in this handler re-enables the item;
                        // SetMenuAndToolbarItems resets Enabled on the next selection change.
                        if ((e.Node.Tag as ServerInfo).Version < SQLVersionHelper.SQL_VERSION_2005)
                            installOlaSpMenuItem.Enabled = false;
					}
					else if (e.Node.Tag is MaintenancePolicyInfo)
					{
                        var mpInfo = e.Node.Tag as MaintenancePolicyInfo;
                        addMaintenancePolicyMenuItem.Text = strings.AddWord;
                        // Standalone-job policies get only the task submenu.
                        if (!mpInfo.ForStandaloneSelnorenJobs)
                            e.Menu.Items.AddRange(addMaintenancePolicyMenuItem, editPolicyPropertiesMenuItem,
                                copyPolicyMenuItem, chnageDatabasesMenuItem, deletePolicyMenuItem, new RadMenuSeparatorItem());
                        e.Menu.Items.Add(executeTaskSubMenu);
					}
					else if (e.Node.Tag is NodeType || e.Node.Tag is DatabaseInfoForm)
					{
						// Database nodes carry NodeType.Database as their Tag (see
						// FillMaintenancePolicyNode); the DatabaseInfoForm check mirrors the rule
						// in GetNodeType.
						e.Menu.Items.AddRange(backupDatabaseMenuItem, restoreBackupMenuItem, executeTaskSubMenu, excludeDBFromPolicyMenuItem, new RadMenuSeparatorItem(), chnageDatabasesMenuItem);
					}
            }
		}

		/// <summary>
		/// Runs before the selection moves and clears the highlight that the Changed handler
		/// painted on the old node.
		/// </summary>
		private void serversTree_SelectedNodeChanging(object sender, Telerik.WinControls.UI.RadTreeViewCancelEventArgs e)
		{
			// back the color of selected node
			RadTreeNode prevSelectedNode = serversTree.SelectedNode;
			if (prevSelectedNode != null)
				prevSelectedNode.BackColor = Color.Transparent;
		}

		/// <summary>
		/// Swaps the right-hand detail form for the new selection. While FillMaintenancePolicyNode
		/// rebuilds database nodes, the flag makes this return at once, so selection events raised
		/// during node removal and insertion are ignored. Selecting the same node again does
		/// nothing. A null selection always passes, including the direct calls with null arguments
		/// made when the tree is empty, and it shows the placeholder form.
		/// </summary>
		private void serversTree_SelectedNodeChanged(object sender, Telerik.WinControls.UI.RadTreeViewEventArgs e)
		{
		    if (_treeIsFeelingNow)
		        return;

			// switch showing of forms
			var selectedNode = serversTree.SelectedNode;
			if (selectedNode == null || selectedNode != _prevSelectedNode)
			{
				// set the color of selected node
				if (selectedNode != null)
				{
					selectedNode.BackColor = Color.LightGray;
                    selectedNode.TreeViewElement.BorderWidth = 0;
				}
				_prevSelectedNode = selectedNode;
				
				if (_visibleForm != null)
					_visibleForm.Hide();
				// The placeholder stays in effect when the node type is None.
				Form formToShow = _fakeForm;

				// Before switching, stores the parent window's current size on the form shown
				// last; that Tag starts as a default size set in CreateSubForms.
				if (_lastSelectedForm != null)
					_lastSelectedForm.Tag = _parentForm.Size;

				// Classifies the node by the Tag of the selected node; for any type other than
				// None, selectedNode is non-null from here on.
				var nodeType = this.GetNodeType();
				if (nodeType == NodeType.None)
				{
					formToShow = _fakeForm;
					_parentForm.MinimumSize = DEFAULT_SIZE_FOR_DB_FORM;
				}
				else if (nodeType == NodeType.Server)
				{
					var serverInfo = selectedNode.Tag as ServerInfo;
					// The child count of a server node is its number of policy nodes; the data
					// object is cached per node by GetServerInfoFormData.
					var serverInfoFormData = GetServerInfoFormData(selectedNode, selectedNode.Nodes.Count);
					_serverInfoForm.SetInfo(serverInfo, serverInfoFormData);
					formToShow = _serverInfoForm;
                    _parentForm.MinimumSize = DEFAULT_SIZE_FOR_SERVER_FORM;
				}
				else if (nodeType == NodeType.MaintenancePolicy)
				{
					// Policy nodes are direct children of server nodes, so Parent holds the
					// ServerInfo.
					var serverInfo = selectedNode.Parent.Tag as ServerInfo;
					var policyInfo = selectedNode.Tag as MaintenancePolicyInfo;
					// Standalone-job policies use their own form; every other policy uses the
					// general policy form.
					if (policyInfo != null && policyInfo.ForStandaloneSelnorenJobs)
					{
						_standaloneSelnorenJobsForm.SetInfo(serverInfo, policyInfo);
						formToShow = _standaloneSelnorenJobsForm;
					}
					else
					{
						_maintanancePolicyInfoForm.SetInfo(serverInfo, policyInfo);
						formToShow = _maintanancePolicyInfoForm;
					}
                    _parentForm.MinimumSize = DEFAULT_SIZE_FOR_MP_FORM;
				}
				else if (nodeType == NodeType.Database)
				{
					// Database nodes sit two levels below the server: Parent is the policy and
					// Parent.Parent is the server. The database is identified only by the node's
					// text.
					var serverInfo = selectedNode.Parent.Parent.Tag as ServerInfo;
				    var policyInfo = selectedNode.Parent.Tag as MaintenancePolicyInfo;
				    String databaseName = selectedNode.Text;
				    _databaseInfoForm.SetData(serverInfo, policyInfo, databaseName);
					formToShow = _databaseInfoForm;
                    _parentForm.MinimumSize = DEFAULT_SIZE_FOR_DB_FORM;
				}

				// _lastSelectedForm only ever holds a real detail form, never the placeholder, so
				// the size stored in its Tag survives an empty selection.
				if (nodeType != NodeType.None)
					_lastSelectedForm = formToShow;
				// Each sub-form is a non-top-level child of the right split panel (see
				// CreateSubForms) and is docked to fill it.
				formToShow.Dock = DockStyle.Fill;
				formToShow.Show();
				_visibleForm = formToShow;

				// Recomputes which menu items and toolbar buttons are enabled for the new node
				// type.
				SetMenuAndToolbarItems();
			}
		}

		/// <summary>
		/// Asks for confirmation, then deletes the server's registration through a wait dialog that
		/// cannot be cancelled. The node is removed and the server-count change is broadcast only
		/// when the result is SmError.Success; any other result leaves the tree as it was and shows
		/// an error.
		/// </summary>
		private void removeServer_Click(object sender, EventArgs e)
		{
			// Walks up from the selected node to its server, so this also works while a policy or
			// database is selected.
			RadTreeNode selectedServerNode = this.GetTreeNode(NodeType.Server);
			ServerInfo selectedServerInfo = selectedServerNode.Tag as ServerInfo;
			if (selectedServerInfo != null)
			{
				string mbText = String.Format(strings.SureUnregisterServer,
					selectedServerInfo.Name, strings.FullAppName);
				var dialogResult = RadMessageBox.Show(this, mbText, strings.WarningWord,
					MessageBoxButtons.YesNo, RadMessageIcon.Exclamation);
				if (dialogResult == DialogResult.Yes)
				{
                    var form = new PleaseWaitForm(selectedServerInfo, PleaseWaitMode.DeleteServer, true, true);
                    form.DisableCancel = true;
					form.ShowDialog(this);
					if (form.ErrorCode == SmError.Success)
					{
						selectedServerNode.Remove();
						// Removing the last server leaves no selection and no event to rely on, so
						// the handler is called directly to show the placeholder form and disable
						// the menus.
						if (serversTree.Nodes.Count == 0)
							this.serversTree_SelectedNodeChanged(null, null);
                        SelnorenEventsRedirector.Instance.ServersCountChanged(selectedServerInfo.Id, true);
					}
					else
						RadMessageBox.Show(this, strings.ServerUregisterError, strings.ErrorWord,
							MessageBoxButtons.OK, RadMessageIcon.Error);
				}
			}
		}

        /// <summary>
        /// Reads the server from the server info form, whose ServerInfo is filled by SetInfo when a
        /// server node is selected. An offline or unchecked server gets a warning and no reinstall.
        /// </summary>
        private void installOlaSpMenuItem_Click(object sender, EventArgs e)
        {
            if (_serverInfoForm.ServerInfo.ConnectionStatus != ConnectionStatus.Online)
            {
                RadMessageBox.Show(this, strings.CannotPerfomOperation,
                    "", MessageBoxButtons.OK, RadMessageIcon.Exclamation);

                return;
            }

            var dialogResult = RadMessageBox.Show(this, strings.OlaSolutionReinstall,
                    strings.WarningWord, MessageBoxButtons.YesNo);

            if (dialogResult == DialogResult.Yes)
            {
                // The wait form is modeless. The reinstall call runs synchronously on the UI
                // thread, and the form is closed once that call returns.
                var waitForm = new PleaseWaitSimpleForm();
                waitForm.Show(this);
                OutputMessageInfo[] operations;
                // When the call fails, operations carries the per-step messages that the log
                // dialog displays.
                bool isSuccess = Singleton<ServerWrapper>.Instance.Server.ReinstallOlaScripts(out operations, _serverInfoForm.ServerInfo);

                waitForm.Close();
                if (isSuccess)
                    RadMessageBox.Show(this, strings.OlaHallengrenSPReinstalled,
                        "", MessageBoxButtons.OK, RadMessageIcon.Info);
                else
                {
                    using (OutputMessageLogForm sf = new OutputMessageLogForm(operations, strings.OlaHallengrenSPReinstallFailed))
                    {
                        sf.ShowDialog(this);
                    }
                }
            }
        }

        private void restoreBackupUsingXmlRestPlan_Click(object sender, EventArgs e)
        {
            RadTreeNode selectedServerNode = this.GetTreeNode(NodeType.Server);
            ServerInfo selectedServerInfo = selectedServerNode.Tag as ServerInfo;

            // The dialog works on the server found above the current selection and is disposed
            // when it closes.
            using (ManuallyRestoreBackupFromRestPlanForm wForm = new ManuallyRestoreBackupFromRestPlanForm(selectedServerInfo))
            {
                wForm.ShowDialog(this);
            }
        }

		/// <summary>
		/// Same confirm, wait and remove pattern as server removal. On success the policy node is
		/// removed and a policy-count change is broadcast; on failure an error box is shown and the
		/// tree is unchanged.
		/// </summary>
		private void removeMaintenancePolicy_Click(object sender, EventArgs e)
		{
			RadTreeNode selectedPolicyNode = this.GetTreeNode(NodeType.MaintenancePolicy);
			MaintenancePolicyInfo selectedPolicyInfo = selectedPolicyNode.Tag as MaintenancePolicyInfo;
			if (selectedPolicyInfo != null)
			{
				string mbText = String.Format(strings.SureUnregisterMaintenancePolicy, selectedPolicyInfo.Name);
				var dialogResult = RadMessageBox.Show(this, mbText, strings.WarningWord,
					MessageBoxButtons.YesNo, RadMessageIcon.Exclamation);
				if (dialogResult == DialogResult.Yes)
				{
                    // No ServerInfo is passed; the policy id placed in Param identifies what to
                    // delete.
                    var form = new PleaseWaitForm(null, PleaseWaitMode.DeleteMaintenancePolicy, true, true);
					form.Param = selectedPolicyInfo.Id;
                    form.DisableCancel = true;
                    form.ShowDialog(this);
					if (form.ErrorCode == SmError.Success)
					{
						selectedPolicyNode.Remove();
                        SelnorenEventsRedirector.Instance.PoliciesCountChanged(selectedPolicyInfo.Id, true);
					}
					else
						RadMessageBox.Show(this, strings.MaintenancePolicyUregisterError,
							strings.ErrorWord, MessageBoxButtons.OK,
							RadMessageIcon.Error);
				}
			}
		}

        /// <summary>
        /// Takes the database name from the selected node's text and finds the server and policy by
        /// walking up. SetMenuAndToolbarItems enables this item only when a database node is
        /// selected.
        /// </summary>
        private void backupDatabaseMenuItem_Click(object sender, EventArgs e)
        {
            var serverInfo = GetTreeNode(NodeType.Server).Tag as ServerInfo;
            var policyInfo = GetTreeNode(NodeType.MaintenancePolicy).Tag as MaintenancePolicyInfo;
            string databaseName = serversTree.SelectedNode.Text;
            DatabaseInfoForm.BackupDatabase(serverInfo, databaseName, policyInfo, this);
        }

        private void decryptBackupFilesMenuItem_Click(object sender, EventArgs e)
        {
            ConnectionFormsHelper.RunDecryptTool(this);
        }

		/// <summary>
		/// Builds the restore defaults from whatever is selected. The backup path comes from the
		/// policy above the selection if there is one, and otherwise falls back to the fixed
		/// default server path. The database name stays empty unless a database node is selected.
		/// Example: with a server node selected, dbName is "" and the path is the default.
		/// </summary>
		private void restoreBackupMenuItem_Click(object sender, EventArgs e)
		{
            string dbName = string.Empty;
            string backupFilePath = string.Empty;
            ServerInfo serverInfo = GetTreeNode(NodeType.Server).Tag as ServerInfo;

			RadTreeNode selectedPolicyNode = GetTreeNode(NodeType.MaintenancePolicy);
			if (selectedPolicyNode != null)
			{
                MaintenancePolicyInfo mpInfo = GetTreeNode(NodeType.MaintenancePolicy).Tag as MaintenancePolicyInfo;
                if (mpInfo != null)
                    backupFilePath = mpInfo.BackupPath;
            }
            // Also covers a policy whose BackupPath is empty.
            if (String.IsNullOrEmpty(backupFilePath))
                backupFilePath = OpenFileFolderOnRemoteServerForm.DEFAULT_SERVER_BACKUP_PATH;

			RadTreeNode databaseNode = GetTreeNode(NodeType.Database);
			if (databaseNode != null)
                dbName = databaseNode.Text;

            ManuallyRestoreBackupForm.ShowForm(this, serverInfo, dbName, backupFilePath);
		}

		/// <summary>
		/// Runs the task stored in the clicked item's Tag. If the server's licence state is
		/// unknown, the server is first refreshed through a wait dialog. A selected database node
		/// means that one database. Otherwise, a database-using task on a policy node lets the user
		/// pick from the policy's databases. The task runs only when at least one database was
		/// chosen or when the task needs none.
		/// </summary>
		private void executeTaskMenuItem_Click(object sender, EventArgs e)
		{
			var menuItem = sender as RadMenuItem;
			TaskInfo taskInfo = menuItem.Tag as TaskInfo;
			ServerInfo serverInfo = GetTreeNode(NodeType.Server).Tag as ServerInfo;
			MaintenancePolicyInfo policyInfo = GetTreeNode(NodeType.MaintenancePolicy).Tag as MaintenancePolicyInfo;

		    if (LicenceHelper.IsLicenceUnknown(serverInfo))
		    {
		        PleaseWaitForm wForm = new PleaseWaitForm(serverInfo, PleaseWaitMode.GetLicenceInfo, true, false);
		        wForm.ShowDialog(this);
		        // Replaces the local reference with the wait form's refreshed copy; the tree
		        // node's Tag is not updated here.
		        serverInfo = wForm.ServerInfo;
		    }

            // Servers that are not online skip execution without a message.
            if (serverInfo.ConnectionStatus == ConnectionStatus.Online)
			{
                List<String> dbNameList = null;

				if (GetNodeType() == NodeType.Database)
				{
					dbNameList = new List<string>();
					String dbName = serversTree.SelectedNode.Text;
                    dbNameList.Add(dbName);
				}
                else if (taskInfo.UseDatabase)
                {
				    MaintenanceDatabasesForm choseDbForm = null;
					// Only a policy node offers the chooser. On any other node choseDbForm stays
					// null, dbNameList stays null, and a database-using task does not run.
					if (GetNodeType() == NodeType.MaintenancePolicy)
					{
                        // For server SRV1 and task Rebuild the header reads "SRV1 (Rebuild)".
                        String headerText = String.Format("{0} ({1})", serverInfo.Name, taskInfo.Name);
						choseDbForm = new MaintenanceDatabasesForm(serverInfo,
                            policyInfo.DataBaseArray.GetMPDatabasesNamesAsArray(),
							headerText, strings.ChooseDatabases, true, false);
					}

		            if (choseDbForm != null)
		            {
		                using (choseDbForm)
		                {
		                    var dialogResult = choseDbForm.ShowDialog(this);
		                    // The selection is read before the result is checked; any close other
		                    // than OK discards it, so nothing runs.
		                    dbNameList = (List<String>) choseDbForm.SelectedDatabases;
		                    if (dialogResult != DialogResult.OK)
		                        dbNameList = null;
		                }
		            }
		        }

				// Example: a task with UseDatabase false runs with a null list, while a database
				// task with an empty chosen list is skipped.
				if ((dbNameList != null && dbNameList.Count > 0) || !taskInfo.UseDatabase)
                {
                    // The task is started before the progress dialog is shown modally.
                    SqlTaskProgressForm sqlTaskProgressForm = new SqlTaskProgressForm();
					sqlTaskProgressForm.ExecuteSqlTask(serverInfo, policyInfo, taskInfo, dbNameList);
					sqlTaskProgressForm.ShowDialog(this);
				}
			}
		}

        /// <summary>
        /// Removes the selected database from the policy's in-memory database array, then saves the
        /// policy and redraws its node through AddRemoveDabasesFromPolicy, once the user confirms.
        /// </summary>
        private void excludeDBFromPolicyMenuItem_Click(object sender, EventArgs e)
        {
            RadTreeNode serverNode = GetTreeNode(NodeType.Server);
            RadTreeNode policyNode = GetTreeNode(NodeType.MaintenancePolicy);
            RadTreeNode dbNode = GetTreeNode(NodeType.Database);

            ServerInfo serverInfo = serverNode.Tag as ServerInfo;
            MaintenancePolicyInfo policyInfo = policyNode.Tag as MaintenancePolicyInfo;


            string mbText = String.Format(strings.ExcludeDB_FromMaintenancePolicy, dbNode.Text);
            var dialogResult = RadMessageBox.Show(this, mbText, strings.WarningWord, MessageBoxButtons.YesNo, RadMessageIcon.Question);
            if (dialogResult == DialogResult.Yes)
            {
                // Drops every entry whose Name equals the node text by ordinal, case-sensitive
                // comparison, not only the first one.
                policyInfo.DataBaseArray = policyInfo.DataBaseArray.Where(db => !db.Name.Equals(dbNode.Text)).ToArray();

                string seletedMP = null;
                // Records the index and name of the selected child so that selection can be
                // restored after the policy node is refilled.
                int selectedPosition = GetSelectedPosition(policyNode, out seletedMP);
                AddRemoveDabasesFromPolicy(policyInfo, policyNode, selectedPosition, seletedMP);
            }
        }

        /// <summary>
        /// Copies the policy to a server picked in a dialog. On success it adds the copy under that
        /// server, expands and selects it, and then opens the edit-policy wizard.
        /// </summary>
        private void copyPolicyMenuItem_Click(object sender, EventArgs e)
        {
            RadTreeNode selectedServerNode = this.GetTreeNode(NodeType.Server);
            ServerInfo serverInfo = selectedServerNode.Tag as ServerInfo;

            RadTreeNode selectedPolicyNode = this.GetTreeNode(NodeType.MaintenancePolicy);
            MaintenancePolicyInfo policyInfo = selectedPolicyNode.Tag as MaintenancePolicyInfo;

            using (var chooseForm = new ChooseServerForm(serverInfo))
            {
                var dialogResult = chooseForm.ShowDialog(this);
                // An OK result without a chosen server falls to the else branch, which shows an
                // error because the result is not Cancel.
                if (dialogResult == DialogResult.OK && chooseForm.SelectedServer != null)
                {
                    ServerInfo selectedServer = chooseForm.SelectedServer;
                    var form = new PleaseWaitForm(selectedServer, PleaseWaitMode.CopyMaintenancePolicy, true, false);
                    form.Param = policyInfo;
                    dialogResult = form.ShowDialog(this);
                    // Success is judged only by the wait form's ErrorCode.
                    if (form.ErrorCode == SmError.Success)
                    {
                        // Finds the target server node by id; it can differ from the source
                        // server.
                        RadTreeNode serverNode = GetServerNode(selectedServer);
                        RadTreeNode policyNode = AddPolicyNode(serverNode, form.Policyinfo);
                        serverNode.Expand();
                        policyNode.Selected = true;
                        // Passing the edit-policy item as sender routes startWizard_Click into its
                        // EditPolicy branch, which works on the selected node, so it relies on the
                        // copy having just been selected.
                        startWizard_Click(editPolicyPropertiesMenuItem, null);
                    }
                }
                else if (dialogResult != DialogResult.Cancel)
                {
                    RadMessageBox.Show(this, strings.SrvCommonError,
                        strings.ErrorWord, MessageBoxButtons.OK,
                        RadMessageIcon.Error);
                }
            }
        }

        /// <summary>
        /// Chooses a mode from the control that raised the click. The start-wizard item and the add
        /// or edit server sources open the main WizardForm; the add and edit policy sources open
        /// MP_WizardForm directly. An unrecognised sender keeps the AllPages default.
        /// </summary>
        private void startWizard_Click(object sender, EventArgs e)
		{
			ServerInfo serverInfo = null;
			bool showMainWizard = true;
            SelnorenWizardMode wizardMode = SelnorenWizardMode.AllPages;
			if (sender == startWizardMenuItem)
                wizardMode = SelnorenWizardMode.AllPages;
			else if (sender == serverPropertiesMenuItem || sender == editServerButton)
			{
				RadTreeNode selectedServerNode = this.GetTreeNode(NodeType.Server);
				serverInfo = selectedServerNode.Tag as ServerInfo;
                wizardMode = SelnorenWizardMode.EditServer;
			}
            else if (sender == addServerMenuItem || sender == addServerButton)
                wizardMode = SelnorenWizardMode.AddServer;
            else if (sender == addMaintenancePolicyMenuItem || sender == addMaintenancePolicyButton)
            {
                wizardMode = SelnorenWizardMode.AddPolicy;
                showMainWizard = false;
            }
            else if (sender == editPolicyPropertiesMenuItem || sender == editMaintenancePolicyButton)
            {
                wizardMode = SelnorenWizardMode.EditPolicy;
                showMainWizard = false;
            }

			// main wizard
			if (showMainWizard)
			{
				// serverInfo is null in every mode except EditServer.
				var startWizard = new WizardForm(wizardMode, serverInfo, null, true);
				if (startWizard.ShowDialog(this) == DialogResult.OK)
				{
                    if (wizardMode == SelnorenWizardMode.AddServer ||
                        wizardMode == SelnorenWizardMode.AllPages ||
                        wizardMode == SelnorenWizardMode.EditServer)
                    {
                        RadTreeNode serverNode = null;
                        // Editing keeps the existing server node; the add and full modes create a
                        // new node and request its connection check.
                        if (wizardMode == SelnorenWizardMode.EditServer)
                            serverNode = this.GetTreeNode(NodeType.Server);
                        else
                            serverNode = this.AddServerNode(startWizard.ServerInfo, true);
                        // The wizard's finish choice decides the next step: start the full policy
                        // wizard, open the standalone-scenario dialog on the server's first child,
                        // or just select the server.
                        if (startWizard.FinishWizardMode == SelnorenFinishWizardMode.CreatePolicy)
						    this.AddPolicy(serverNode, EMPWizardMode.Full);
                        else if (startWizard.FinishWizardMode == SelnorenFinishWizardMode.CreateStandaloneScenario)
                        {
                            serverNode.Expand();
                            // This branch needs the server node to have at least one child, since
                            // the first child is selected before the scenario dialog opens.
                            serverNode.Nodes[0].Selected = true;
                            _standaloneSelnorenJobsForm.ShowAddScenarioDialog();
                        }
                        else
							serverNode.Selected = true;
                        // Puts the wizard's ServerInfo into the node's Tag, so later lookups see
                        // an edited server's new data.
                        serverNode.Tag = startWizard.ServerInfo;
                    }
				}
				startWizard.Dispose();
			}

			// add policy wizard
			else if (wizardMode == SelnorenWizardMode.AddPolicy)
			{
				RadTreeNode selectedServerNode = this.GetTreeNode(NodeType.Server);
				this.AddPolicy(selectedServerNode, EMPWizardMode.AddPolicy);
			}

			// edit policy wizard
			else if (wizardMode == SelnorenWizardMode.EditPolicy)
			{
				RadTreeNode selectedServerNode = this.GetTreeNode(NodeType.Server);
				RadTreeNode selectedPolicyNode = this.GetTreeNode(NodeType.MaintenancePolicy);
				serverInfo = selectedServerNode.Tag as ServerInfo;
				MaintenancePolicyInfo policyInfo = selectedPolicyNode.Tag as MaintenancePolicyInfo;

				// On OK, the OTP wizard is offered, then the node's Tag, text and database
				// children are replaced from the wizard result. After that the policy form is
				// refreshed and both change events are raised.
				using (MP_WizardForm pWizard = new MP_WizardForm(EMPWizardMode.EditPolicy, serverInfo, policyInfo))
				{
					var dr = pWizard.ShowDialog(this);
					if (dr == DialogResult.OK)
					{
                        OTP_WizardForm.ShowIfNeed(serverInfo, pWizard.MaintenancePolicyInfo, pWizard.SelectedDbList, false);
						policyInfo = pWizard.MaintenancePolicyInfo;
						selectedPolicyNode.Tag = policyInfo;
						selectedPolicyNode.Text = policyInfo.Name;
						this.FillMaintenancePolicyNode(policyInfo, selectedPolicyNode);
						_maintanancePolicyInfoForm.SetInfo(serverInfo, policyInfo);
                        SelnorenEventsRedirector.Instance.PolicyDatabasesChanged(policyInfo.Id);
                        SelnorenEventsRedirector.Instance.PolicyPropertiesChanged(policyInfo.Id);
					}
				}
			}
		}

		/// <summary>
		/// Lets the user choose the policy's databases. SMUtils.SelectMpDbInfos turns the chosen
		/// names into MPDatabaseInfo entries; they are computed even on cancel but applied only on
		/// OK.
		/// </summary>
		private void ChangeDatabases(object sender, EventArgs e)
		{
			RadTreeNode serverNode = this.GetTreeNode(NodeType.Server);
			RadTreeNode policyNode = this.GetTreeNode(NodeType.MaintenancePolicy);
			ServerInfo server = serverNode.Tag as ServerInfo;
			MaintenancePolicyInfo policy = policyNode.Tag as MaintenancePolicyInfo;
            MaintenanceDatabasesForm changeDbForm = null;
            DialogResult dr;
            MPDatabaseInfo[] selectedDbInfos = null;

			using (changeDbForm = new MaintenanceDatabasesForm(server, policy.DataBaseArray.GetMPDatabasesNamesAsArray(),
                policy.Name, strings.MP_ChangeDBs_Attentions, false, false))
			{
                dr = changeDbForm.ShowDialog(this);
                // Read inside the using block, while the dialog object has not yet been disposed.
                selectedDbInfos = SMUtils.SelectMpDbInfos(policy, changeDbForm.SelectedDatabases.ToArray());
            }

            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                policy.DataBaseArray = selectedDbInfos;
				// Runs after the array is replaced, so the check sees the new database set.
				BackupCopingSettingsForm.CheckDatabasesToBeContainedInConnection(policy);
                string selectedDbName;
                // Captures the selection before the node's children are rebuilt.
                int selectedPosition = GetSelectedPosition(policyNode, out selectedDbName);
                AddRemoveDabasesFromPolicy(policy, policyNode, selectedPosition, selectedDbName);
                OTP_WizardForm.ShowIfNeed(server, policy, null, false);
            }
		}

        /// <summary>
        /// Saves the policy through the server wrapper. On success it rebuilds the policy's
        /// database nodes, restores the selection and raises PolicyDatabasesChanged. When no child
        /// was selected (position -1) or the policy now has no databases, the policy node itself is
        /// selected instead.
        /// </summary>
        private void AddRemoveDabasesFromPolicy(MaintenancePolicyInfo policyInfo, RadTreeNode policyNode, int selectedDbPosition, String selectedDbName)
        {
            SmError err = Singleton<ServerWrapper>.Instance.Server.UpdateMaintenancePolicy(policyInfo);
            if (err == SmError.Success)
            {
                FillMaintenancePolicyNode(policyInfo, policyNode);

                if (selectedDbPosition > -1 && policyNode.Nodes.Count > 0)
                    SetSelectedNode(policyNode, selectedDbPosition, selectedDbName);
                else
                    policyNode.Selected = true;
                
                SelnorenEventsRedirector.Instance.PolicyDatabasesChanged(policyInfo.Id);
            }
            else
            {
                RadMessageBox.Show(this, strings.MP_Wizard_MaintenancePolicyAddError, strings.ErrorWord);
            }
        }

        /// <summary>
        /// Matches by ServerInfo.Id like the id overload, but it reads the live node collection
        /// directly, without Invoke.
        /// </summary>
        private RadTreeNode GetServerNode(ServerInfo serverInfo)
        {
            RadTreeNode parentNode = null;
            for (int i = 0; i < serversTree.Nodes.Count; i++)
            {
                if ((serversTree.Nodes[i].Tag as ServerInfo).Id == serverInfo.Id)
                {
                    parentNode = serversTree.Nodes[i];
                    break;
                }
            }
            return parentNode;
        }

        /// <summary>
        /// Returns the index and text of the first selected direct child, or -1 and null when no
        /// child is selected.
        /// </summary>
        private int GetSelectedPosition(RadTreeNode node, out String nodeName)
        {
            int selected = -1;
            nodeName = null;
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                if (node.Nodes[i].Selected)
                {
                    selected = i;
                    nodeName = node.Nodes[i].Text;
                    break;
                }
            }
            return selected;
        }

        /// <summary>
        /// Reselects by name first, because refilling can shift positions. If the name is gone, it
        /// falls back to the old index clamped to the last child. Example: with three children and
        /// index 2 removed, two remain, so index 1 is selected. The caller ensures there is at
        /// least one child.
        /// </summary>
        private void SetSelectedNode(RadTreeNode parent, int selectedPos, String selectedName)
        {
            bool isFound = false;
            foreach (var child in parent.Nodes)
            {
                if (child.Text.Equals(selectedName))
                {
                    child.Selected = true;
                    isFound = true;
                    break;
                }
            }
            if (!isFound)
            {
                if (selectedPos >= parent.Nodes.Count)
                    selectedPos = parent.Nodes.Count - 1;
                parent.Nodes[selectedPos].Selected = true;
            }
        }

		/// <summary>
		/// Walks from the selected node up through its parents until a node of the requested type
		/// is found. Returns null when there is no match, when nothing is selected, or when None is
		/// requested. Example: with a database selected, asking for Server returns its grandparent.
		/// </summary>
		private RadTreeNode GetTreeNode(NodeType requestNodeType)
		{
			RadTreeNode node = null;
			if (requestNodeType != NodeType.None)
			{
				node = serversTree.SelectedNode;
                while (node != null)
			    {
			        NodeType nodeType = this.GetNodeType(node);
                    if (nodeType == requestNodeType)
				        break;
                    node = node.Parent;
                }
			}
			return node;
		}

        private void appMenuItemSettings_Click(object sender, EventArgs e)
        {
            var form = new OptionsForm();
            form.ShowDialog(this);
        }

        private void appMenuItemCheckForUpdate_Click(object sender, EventArgs e)
        {
            var form = new CheckForUpdateForm(false);
            form.ShowDialog(this);
        }

        private void appMenuItemHelp_Click(object sender, EventArgs e)
        {
            SelnorenShowHelp.Instance.ShowHelp();
        }

        private void appMenuItemAbout_Click(object sender, EventArgs e)
        {
            // The about box is disposed when it closes; the other app-menu dialogs here are shown
            // without a using block.
            using (var aboutForm = new AboutBoxForm())
            {
                aboutForm.ShowDialog(this);
            }
        }

        private void appMenuItemExit_Click(object sender, EventArgs e)
        {
            // Closes the first form in Application.OpenForms before ending the message loop.
            Application.OpenForms[0].Close();
            Application.Exit();
        }
    }
}

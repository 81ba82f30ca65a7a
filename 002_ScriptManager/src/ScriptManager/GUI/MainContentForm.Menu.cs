/*
 * Holds the form's menu entry points and tree queries. Callbacks from the policy sub-forms become
 * colour changes in the tree or simulated clicks on the matching menu items. The main menu is
 * assembled when requested, and node types are inferred from Tag types. F1 picks a help topic from
 * the panel clicked last, which WndProc tracks by watching left clicks reported to the parent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ScriptManager.Properties;
using ScriptManager.GUI.Wizzard;
using ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard;
using ScriptManagerServer.Core.Types;
using Telerik.WinControls.UI;
using ScriptManager.GUI.ContentForms;
using ScriptManager.GUI.Custom;
using ScriptManager.GUI.Options;
using ScriptManager.GUI.MainContentSubForms.DatabaseForm;
using ScriptManager.Helpers.SQLServerHelper;

namespace ScriptManager.GUI
{
    public partial class MainContentForm
    {
        /// <summary>
        /// Node types are inferred from Tag types, except database nodes, which carry
        /// NodeType.Database itself as their Tag.
        /// </summary>
        private enum NodeType { None, Server, MaintenancePolicy, Database };

        /// <summary>
        /// Set by FillMaintenancePolicyNode while it rebuilds database nodes, so selection handling
        /// is skipped during that time.
        /// </summary>
        private bool _treeIsFeelingNow;

        void IMaintenancePolicyCallBack.ActiveFlagChanged(int policyId, bool isActive)
        {
            var policyNode = GetMaintenancePolicyNode(policyId);
            if (policyNode != null)
            {
                // Active policies take the server node's colour, so re-enabling a policy undoes
                // the disabled colour on it and its databases.
                Color color = policyNode.Parent.ForeColor;
                if (!isActive)
                    color = GuiDesignInfo.MAIN_TREE_DISABLE_POLICY_COLOR;
                policyNode.ForeColor = color;
                foreach (RadTreeNode dbNode in policyNode.Nodes)
                    dbNode.ForeColor = color;
            }
        }

        void IMaintenancePolicyCallBack.EditProperties(int policyId)
        {
            // The policy id is not used: PerformClick goes through startWizard_Click with this
            // button as sender, so the selected node decides which policy is edited.
            editMaintenancePolicyButton.PerformClick();
        }

        void IMaintenancePolicyCallBack.ChangeDatabases(int policyId)
        {
            // Like the edit callback, this acts on the currently selected policy rather than on
            // the id.
            chnageDatabasesMenuItem.PerformClick();
        }

        void IMaintenancePolicyCallBack.PropertiesChanged(int policyId)
        {
        }

        void IMaintenancePolicyCallBack.DatabasesChanged(int policyId)
        {
        }

        public void ShowAppMenu(Point position)
        {
            appContextMenu.Show(position);
        }

        public void ShowMainMenu(Point position)
        {
            // The items are shared with the node context menu, so they are cleared and re-added in
            // a fixed order each time.
            mainContextMenu.Items.Clear();
            mainContextMenu.Items.AddRange(radMenuServerHeaderItem, addServerMenuItem, serverPropertiesMenuItem,
                removeServerMenuItem, checkServerConnectionMenuItem, installOlaSpMenuItem, restoreBackupUsingXmlRestPlan, radMenuMaintenancePolicyHeaderItem,
                addMaintenancePolicyMenuItem, editPolicyPropertiesMenuItem, copyPolicyMenuItem, chnageDatabasesMenuItem,
                deletePolicyMenuItem, radMenuDatabaseHeaderItem, backupDatabaseMenuItem,
                restoreBackupMenuItem, executeTaskSubMenu, excludeDBFromPolicyMenuItem);

            RadTreeNode selectedServerNode = GetTreeNode(NodeType.Server);
            if (selectedServerNode != null)
            {
                ServerInfo selectedServerInfo = selectedServerNode.Tag as ServerInfo;
                // Same version rule as the node context menu; Enabled is reset only by
                // SetMenuAndToolbarItems.
                if (selectedServerInfo != null && selectedServerInfo.Version < SQLVersionHelper.SQL_VERSION_2005)
                    installOlaSpMenuItem.Enabled = false;
            }

            mainContextMenu.Show(position);
        }

        public void StartMainWizard()
        {
            // Runs startWizard_Click with the start item as sender, which selects the AllPages
            // mode.
            startWizardMenuItem.PerformClick();
        }

        public void CheckServerConnection()
        {
            checkServerConnectionMenuItem.PerformClick();
        }

        public void CheckDatabaseStatus(ServerInfo serverInfo, string dbName)
        {
            DatabaseStatusChecker.Instance.CheckStatus(this, serverInfo, dbName);
        }

        public void RebuildServersTree()
        {
            // FillTree clears the nodes again itself; true requests a connection check for each
            // server it adds.
            serversTree.Nodes.Clear();
            FillTree(true);
            // check database status
            DatabaseStatusChecker.Instance.CheckStatus(this);
        }

        /// <summary>
        /// Returns null when no policy node under any server has the id.
        /// </summary>
        public RadTreeNode GetMaintenancePolicyNode(int policyId)
        {
            RadTreeNode node = null;
            foreach (RadTreeNode serverNode in serversTree.Nodes)
            {
                foreach (RadTreeNode policyNode in serverNode.Nodes)
                {
                    MaintenancePolicyInfo policyInfo = policyNode.Tag as MaintenancePolicyInfo;
                    if (policyInfo != null && policyInfo.Id == policyId)
                    {
                        node = policyNode;
                        break;
                    }
                }
            }
            return node;
        }

        /// <summary>
        /// Uses the current selection when no node is given. A ServerInfo Tag means server,
        /// MaintenancePolicyInfo means policy, and a NodeType or DatabaseInfoForm Tag means
        /// database; anything else, or no node, gives None.
        /// </summary>
        private NodeType GetNodeType(RadTreeNode node = null)
        {
            NodeType type = NodeType.None;
            
            if (node == null)
                node = serversTree.SelectedNode;
            if (node != null)
            {
                if (node.Tag is ServerInfo)
                    type = NodeType.Server;
                else if (node.Tag is MaintenancePolicyInfo)
                    type = NodeType.MaintenancePolicy;
                else if (node.Tag is NodeType || node.Tag is DatabaseInfoForm)
                    type = NodeType.Database;
            }

            return type;
        }

        public void ProcessF1Key()
        {
            string helpId = SelnorenShowHelp.WELCOME;
            if (serversTree.Nodes.Count == 0)
                SelnorenShowHelp.Instance.ShowHelp();
            else
            {
                // The left panel maps to the main-menu topic; otherwise the right panel's first
                // control is compared with each sub-form, and no match keeps WELCOME.
                if (_isActiveLeftPanel)
                    helpId = SelnorenShowHelp.MAIN_MENU;
                else
                {
                    var visibleControl = this.splitContainer.SplitPanels[1].Controls[0];

                    if (visibleControl == _serverInfoForm)
                        helpId = SelnorenShowHelp.SERVER_FORM;
                    else if (visibleControl == _maintanancePolicyInfoForm)
                        helpId = SelnorenShowHelp.MP_FORM;
                    else if (visibleControl == _standaloneSelnorenJobsForm)
                        helpId = SelnorenShowHelp.STANDALONE_SELNOREN_JOBS_FORM;
                    else if (visibleControl == _databaseInfoForm)
                        helpId = SelnorenShowHelp.DB_FORM;
                }
            }

            SelnorenShowHelp.Instance.ShowHelp(helpId);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                ProcessF1Key();
                // Returning true marks F1 as handled, so it goes no further.
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private bool _isActiveLeftPanel = true;
        /// <summary>
        /// 0x210 is WM_PARENTNOTIFY and 0x201 is WM_LBUTTONDOWN. LParam packs x in the low word and
        /// y in the high word, in this form's client coordinates despite the variable name. The
        /// point is converted to the split container's coordinates to find which panel was hit.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // Trap mouse clicks
            if (m.Msg == 0x210 && (int)m.WParam == 0x201)
            {
                // Check the window that the click was in
                long longPos = (long)m.LParam;
                var xPos = (int)(longPos & 0xFFFF);
                var yPos = (int)(longPos >> 16);
                var screenPoint = new Point(xPos, yPos);
                var wnd = this.GetChildAtPoint(screenPoint);
                if (wnd == this.splitContainer)
                {
                    var inClientCoords = wnd.PointToClient(this.PointToScreen(screenPoint));
                    var compWhereClicked = wnd.GetChildAtPoint(inClientCoords);
                    if (compWhereClicked == this.splitPanel1)
                        _isActiveLeftPanel = true;
                    else if (compWhereClicked == this.splitPanel2)
                        _isActiveLeftPanel = false;
                }
            }
            // Always passes the message on, so the click itself is still handled normally.
            base.WndProc(ref m);
        }
    }
}

/*
 * Builds the servers tree from the server wrapper: one node per server, one child per maintenance
 * policy, and under each policy one child per database. FillMaintenancePolicyNode also handles
 * edits: it compares the existing database nodes with the policy's array and removes and adds by
 * case-insensitive name, so unchanged nodes keep their icons and selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ScriptManager.Properties;
using ScriptManagerServer;
using ScriptManagerServer.Core.Types;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using ScriptManager.GUI.Custom;
using ScriptManager.Helpers;
using ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard;
using ScriptManager.GUI.Wizzard;

namespace ScriptManager.GUI
{
    public partial class MainContentForm
    {
        /// <summary>
        /// Per-node dot counters for servers whose connection check is being animated; created on
        /// first use.
        /// </summary>
        private Dictionary<RadTreeNode, int> _dictDotsCountForAnimation;
        /// <summary>
        /// Timers for the running dot animations; created on first use.
        /// </summary>
        private List<Timer> _listTimersForDotsAnimation;

        public void FillTree(bool checkServerConnections)
        {
            // Any exception while filling is reported as the service not running; an SmError
            // failure shows its own message.
            try
            {
                serversTree.Nodes.Clear();
                ServerInfo[] serverInfos;
                SmError err = Singleton<ServerWrapper>.Instance.Server.GetServerList(out serverInfos);
                if (err != SmError.Success)
                {
                    RadMessageBox.Show(this, ErrorMessages.GetMessage(err));
                    return;
                }

                foreach (ServerInfo serverInfo in serverInfos)
                    this.AddServerNode(serverInfo, checkServerConnections);

                // Selecting the first server runs the selection handler, which shows that server's
                // detail form.
                if (serversTree.Nodes.Count > 0)
                    serversTree.SelectedNode = serversTree.Nodes[0];
            }
            catch (Exception)
            {
                RadMessageBox.Show(this, strings.SrvErrorServiceNotStarted, strings.ErrorWord);
            }
        }

        private RadTreeNode AddServerNode(ServerInfo serverInfo, bool checkConnection)
        {
            RadTreeNode serverNode = new RadTreeNode(serverInfo.Name);
            serverNode.Tag = serverInfo;
            serverNode.ImageIndex = SERVER_IMAGE_INDEX;
            serverNode.ToolTipText = serverNode.Name;
            FillServerNode(serverNode, serverInfo.Id);
            serverNode.ContextMenu = serverContextMenu;
            serversTree.Nodes.Add(serverNode);
            // A status request is made only when the caller asks for one.
            if (checkConnection)
                ServerConnectionChecker.Instance.GetServerStatus(serverInfo);
            return serverNode;
        }

        private void FillServerNode(RadTreeNode serverNode, int serverId)
        {
            FillMaintanancePoliciesForServer(serverNode, serverId);
        }

        private void FillMaintanancePoliciesForServer(RadTreeNode parentNode, int serverId)
        {
            MaintenancePolicyInfo[] policyInfoArray = null;
            // On an error a message box is shown and the server node is left with no policy
            // children.
            SmError err = Singleton<ServerWrapper>.Instance.Server.GetMaintenancePolicyList(out policyInfoArray, serverId);
            if (err != SmError.Success)
            {
                MessageBox.Show(ErrorMessages.GetMessage(err), strings.ErrorWord);
                return;
            }

            foreach (var policyInfo in policyInfoArray)
            {
                RadTreeNode policyNode = new RadTreeNode(policyInfo.Name);
                if (!policyInfo.IsActive)
                    policyNode.ForeColor = GuiDesignInfo.MAIN_TREE_DISABLE_POLICY_COLOR;
                policyNode.Tag = policyInfo;
                policyNode.ImageIndex = POLICY_IMAGE_INDEX;
                // Standalone-job policies get their own icon instead of the default.
                if (policyInfo.ForStandaloneSelnorenJobs)
                    policyNode.ImageIndex = STANDALONE_POLICY_IMAGE_INDEX;
                policyNode.ContextMenu = maintenancePolicyContextMenu;
                policyNode.ToolTipText = policyNode.Text;
                parentNode.Nodes.Add(policyNode);

                this.FillMaintenancePolicyNode(policyInfo, policyNode);
            }
        }

        private void FillMaintenancePolicyNode(MaintenancePolicyInfo maintenancePolicyInfo, RadTreeNode mpNode)
        {
            if (maintenancePolicyInfo.DataBaseArray != null)
            {
                // The flag and BeginUpdate bracket the rebuild, and the flag makes
                // serversTree_SelectedNodeChanged ignore events raised inside it. Both are reset
                // only when the loop completes normally.
                _treeIsFeelingNow = true;
                serversTree.TreeViewElement.BeginUpdate();

                // LINQ Reverse buffers the nodes first, so removing from the collection does not
                // disturb the loop.
                foreach (var node in mpNode.Nodes.Reverse())
                {
                    if (!maintenancePolicyInfo.DataBaseArray.Any(dbInfo => dbInfo.Name.Equals(node.Text, StringComparison.OrdinalIgnoreCase)))
                    {
                        node.BeginEdit();
                        mpNode.Nodes.Remove(node);
                        node.EndEdit();
                    }
                }

                foreach (MPDatabaseInfo dbInfo in maintenancePolicyInfo.DataBaseArray)
                {
                    // Adds only names that are not already present, ignoring case; for example, an
                    // existing node "Sales" satisfies an array entry "SALES".
                    if (!mpNode.Nodes.Any(node => node.Text.Equals(dbInfo.Name, StringComparison.OrdinalIgnoreCase)))
                    {
                        RadTreeNode dbNode = new RadTreeNode(dbInfo.Name);
                        if (!maintenancePolicyInfo.IsActive)
                            dbNode.ForeColor = GuiDesignInfo.MAIN_TREE_DISABLE_POLICY_COLOR;
                        dbNode.ImageIndex = DATABASE_IMAGE_INDEX;
                        dbNode.ContextMenu = databaseContextMenu;
                        dbNode.ToolTipText = dbNode.Text;
                        // The enum value itself is the Tag, which GetNodeType uses to recognise
                        // database nodes.
                        dbNode.Tag = NodeType.Database;
                        mpNode.Nodes.Add(dbNode);
                    }
                }
                serversTree.TreeViewElement.EndUpdate();
                _treeIsFeelingNow = false;
            }
        }
    }
}

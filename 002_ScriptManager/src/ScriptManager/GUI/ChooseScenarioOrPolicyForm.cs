/*
 * Shows a modal dialog with a three-level tree of servers, their maintenance policies and the
 * scenarios of each policy, so the user can pick one scenario. FillTree starts the load chain:
 * AddServerNode calls FillServerNode, which calls FillMaintenancePolicyNode, and each level is
 * fetched from the shared server wrapper. Each node's Tag holds its info object, and the
 * scenario-level Tag is what the Choose and View buttons depend on. After Choose, the caller reads
 * the public Selected fields once DialogResult is OK.
 */
using System;
using System.Windows.Forms;
using ScriptManager.Helpers;
using ScriptManager.Properties;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI
{
    public partial class ChooseScenarioOrPolicyForm : RadForm
    {
        /// <summary>
        /// The designer's SetKeyName calls use these constants, so each value must match the
        /// position of its picture in the image list stream.
        /// </summary>
        private const int SERVER_IMAGE_INDEX = 0;
        private const int POLICY_IMAGE_INDEX = 1;
        private const int SCENARIO_IMAGE_INDEX = 2;
        private const int STANDALONE_POLICY_IMAGE_INDEX = 3;

        public ScriptManagerServer.Core.Types.ScenarioInfo SelectedScenarioInfo;
        public string SelectedPolicyName;
        public string SelectedServerName;

        /// <summary>
        /// When true, only policies marked ForStandaloneSelnorenJobs are listed. The flag is also
        /// passed to the properties form.
        /// </summary>
        private readonly bool _standlaloneSelnorenJobsOnly;
        /// <summary>
        /// The default of 0 means nothing is preselected. Only a positive id starts the search on
        /// load.
        /// </summary>
        private readonly int _scenarioIdToSelect;

        public ChooseScenarioOrPolicyForm(bool standlaloneSelnorenJobsOnly, int scenarioIdToSelect = 0)
        {
            _standlaloneSelnorenJobsOnly = standlaloneSelnorenJobsOnly;
            _scenarioIdToSelect = scenarioIdToSelect;
            InitializeComponent();
            // The title is set after InitializeComponent, so any Text applied from resources there
            // does not override it.
            Text = strings.ChooseScenarioToCopy_Title;
        }

        private void ChooseScenarioOrPolicyForm_Load(object sender, EventArgs e)
        {
            // The tree must be filled before the search, because SelectScenario only walks nodes
            // that already exist. Passing null starts it at the root nodes.
            FillTree();
            if (_scenarioIdToSelect > 0)
            {
                SelectScenario(null);
            }
        }

        private void treeView_SelectedNodeChanged(object sender, RadTreeViewEventArgs e)
        {
            // View and Choose are enabled only for scenario nodes. Selecting a server or policy
            // node disables both.
            var standalonePolicy =   e.Node.Tag as ScriptManagerServer.Core.Types.ScenarioInfo != null 
                                   ? true : false;
            EnableButtons(standalonePolicy);
        }

        private void EnableButtons(bool enable)
        {
            btnView.Enabled = btnChoose.Enabled = enable;
        }

        private void FillTree()
        {
            treeView.Nodes.Clear();            
            ScriptManagerServer.Core.Types.ServerInfo[] servers;
            var res = Singleton<ServerWrapper>.Instance.Server.GetServerList(out servers);
            // If the server list fails, a message is shown and the tree stays empty.
            if (res != ScriptManagerServer.SmError.Success)
            {
                RadMessageBox.Show(this, ErrorMessages.GetMessage(res));
                return;
            }            
            foreach (ScriptManagerServer.Core.Types.ServerInfo server in servers)
            {
                AddServerNode(server);
            }                  
        }

        private RadTreeNode AddServerNode(ScriptManagerServer.Core.Types.ServerInfo serverInfo)
        {
            var nodeServer = new RadTreeNode(serverInfo.Name);
            nodeServer.Tag = serverInfo;
            nodeServer.ImageIndex = SERVER_IMAGE_INDEX;
            nodeServer.ToolTipText = nodeServer.Name;
            // Child nodes are filled before the server node is added to the tree.
            FillServerNode(nodeServer, serverInfo.Id);
            treeView.Nodes.Add(nodeServer);
            return nodeServer;
        }

        private void FillServerNode(RadTreeNode serverNode, int serverId)
        {
            ScriptManagerServer.Core.Types.MaintenancePolicyInfo[] policies = null;
            var res = Singleton<ServerWrapper>.Instance.Server.GetMaintenancePolicyList(out policies, serverId);
            // A failure here leaves this server node without children. The loop in FillTree still
            // goes on to the other servers.
            if (res != ScriptManagerServer.SmError.Success)
            {
                MessageBox.Show(ErrorMessages.GetMessage(res), strings.ErrorWord);
                return;
            }
            RadTreeNode nodePolicy;
            foreach (ScriptManagerServer.Core.Types.MaintenancePolicyInfo mpi in policies)
            {
                // Without the flag, every policy is listed, and standalone ones only get a
                // different icon.
                if (_standlaloneSelnorenJobsOnly && !mpi.ForStandaloneSelnorenJobs)
                    continue;
                nodePolicy = new RadTreeNode(mpi.Name);
                nodePolicy.Tag = mpi;
                nodePolicy.ImageIndex = POLICY_IMAGE_INDEX;
                if (mpi.ForStandaloneSelnorenJobs)
                {
                    nodePolicy.ImageIndex = STANDALONE_POLICY_IMAGE_INDEX;
                }
                nodePolicy.ToolTipText = nodePolicy.Text;
                serverNode.Nodes.Add(nodePolicy);
                // The policy node is added before its scenarios are fetched, so a failed fetch
                // leaves it visible but empty.
                FillMaintenancePolicyNode(mpi, nodePolicy); 
            } 
        }

        private void FillMaintenancePolicyNode(ScriptManagerServer.Core.Types.MaintenancePolicyInfo mpi, 
                                               RadTreeNode nodePolicy)
        {
            ScriptManagerServer.Core.Types.ScenarioInfo[] scenarios;
            var res = Singleton<ServerWrapper>.Instance.Server.GetScenarioList(out scenarios, mpi.Id);
            if (res != ScriptManagerServer.SmError.Success)
            {
                MessageBox.Show(ErrorMessages.GetMessage(res), strings.ErrorWord);
                return;
            }
            RadTreeNode nodeScenario;
            foreach (ScriptManagerServer.Core.Types.ScenarioInfo scenario in scenarios)
            {
                nodeScenario = new RadTreeNode(scenario.Name);
                nodeScenario.ImageIndex = SCENARIO_IMAGE_INDEX;
                nodeScenario.ToolTipText = nodeScenario.Text;
                nodeScenario.Tag = scenario;
                nodePolicy.Nodes.Add(nodeScenario);
            }
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            // The button is enabled only for scenario nodes. ShowScenarioForm still ignores a null
            // result.
            ScriptManagerServer.Core.Types.ScenarioInfo scenarioInfo 
                    = treeView.SelectedNode.Tag as ScriptManagerServer.Core.Types.ScenarioInfo;
            ShowScenarioForm(scenarioInfo);
        }

        private void btnChoose_Click(object sender, EventArgs e)
        {            
            // A non-scenario selection sets this field to null and leaves the dialog open.
            SelectedScenarioInfo = treeView.SelectedNode.Tag as ScriptManagerServer.Core.Types.ScenarioInfo;
            if (SelectedScenarioInfo != null)
            {
                // This relies on scenarios always sitting two levels under a server. The parent's
                // Text is the policy name and the grandparent's Text is the server name.
                SelectedPolicyName = treeView.SelectedNode.Parent.Text;
                SelectedServerName = treeView.SelectedNode.Parent.Parent.Text;
                DialogResult = DialogResult.OK;
            }
        }


        private void btnCanel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void treeView_NodeMouseDoubleClick(object sender, RadTreeViewEventArgs e)
        {
            // Double-clicking a server or policy node does not close the dialog, because
            // btnChoose_Click ignores nodes whose Tag is not a ScenarioInfo.
            btnChoose.PerformClick();
        }

        #region Вызов формы свойств сценария

        /// <summary>
        /// Окно просмотра свойств сценария
        /// </summary>
        /// <param name="scenarioInfo">Параметры сценария</param>
        private void ShowScenarioForm(ScriptManagerServer.Core.Types.ScenarioInfo scenarioInfo)
        {
            if (scenarioInfo != null)
            {
                // The policy and server info come from the Tags of the parent and grandparent
                // nodes, again assuming the three-level layout.
                var mpi = treeView.SelectedNode.Parent.Tag as ScriptManagerServer.Core.Types.MaintenancePolicyInfo;
                var sinfo = treeView.SelectedNode.Parent.Parent.Tag as ScriptManagerServer.Core.Types.ServerInfo;
                var form = new ScenarioPropsForm.ScenarioPropsForm(sinfo,
                    mpi, _standlaloneSelnorenJobsOnly, scenarioInfo, false, false, false, true);
                form.ShowDialog(this);
            }
        }

        #endregion

        /// <summary>
        /// Находит сценарий по scenarioId и выделяет его
        /// </summary>
        /// <returns>Возвращает true, если найден </returns>
        private bool SelectScenario(RadTreeNode parentNode)
        {
            // A null parent means the search starts at the tree's roots.
            RadTreeNodeCollection Nodes = treeView.Nodes;

            if (parentNode != null)
            {
                Nodes = parentNode.Nodes;
            }

            bool wasFound = false;

            ScriptManagerServer.Core.Types.ScenarioInfo scenarioInfo;            

            foreach (RadTreeNode nodeX in Nodes)
            {

                // Nodes that are not scenarios are searched recursively. Example: id 7 under
                // server A and policy P goes roots → A → P → the scenario with id 7, which is
                // selected, and true then breaks the loop at each level.
                if (nodeX.Tag is ScriptManagerServer.Core.Types.ScenarioInfo)
                {
                    
                    scenarioInfo = nodeX.Tag as ScriptManagerServer.Core.Types.ScenarioInfo;

                    // сценарий найдем, если он совпадает с тем, который в конструкторе
                    if (scenarioInfo.Id == _scenarioIdToSelect)
                    {
                        nodeX.Selected = true;
                        wasFound = true;
                    }
                }
                else 
                {
                    // Overwriting wasFound here is harmless, because the loop breaks as soon as it
                    // becomes true. If several nodes share the id, the first in tree order wins.
                    if (nodeX.Nodes.Count > 0)
                        wasFound = SelectScenario(nodeX);
                }

                if (wasFound)
                {
                    break;
                }

            }

            // False means no node matched, and the current selection is left unchanged.
            return wasFound;
        }

    }
}

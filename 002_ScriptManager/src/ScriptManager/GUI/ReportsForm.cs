/*
 * Shows scenario runs in a grid for a date range and for whatever node is selected in a server,
 * policy and scenario tree. SetReportType picks one of two data sources, loads the tree on its
 * first successful call, then builds the report. The refresh button reloads the tree as well, and
 * a change of tree selection rebuilds the report only once the tree is loaded. Each row keeps its
 * execution row id in Tag, which a double click uses to fetch and show that run's log item in a
 * modal dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ScriptManager.GUI.Reports.ScenariosReport.DataSource;
using ScriptManager.Helpers;
using ScriptManager.Properties;
using ScriptManagerServer.Core.Types;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI
{
    /// <summary>
    /// The reports view of the main window. It lists scenario runs for a period and for the server,
    /// policy or scenario chosen in the tree: the scenario log (ReportType.ScenarioReports) or the
    /// execution statistics with a success/failure filter (ReportType.OtherReport). A double click
    /// opens the run's execution log.
    /// </summary>
    public partial class ReportsForm : RadForm
    {
        /// <summary>
        /// Holds the enum's default value until SetReportType runs. BuildReport reads it on every
        /// rebuild, including rebuilds started by the tree or the refresh button.
        /// </summary>
        private ReportType _reportType;
        /// <summary>
        /// FillTree clears the nodes and selects the root, and both can raise SelectedNodeChanged.
        /// While this flag is false, that handler skips BuildReport, so the report is built once,
        /// after the tree is complete.
        /// </summary>
        private bool _treeFilled;

        public ReportsForm()
        {
            InitializeComponent();

            // The default period runs from the first day of the current month through today.
            dateFrom.Value = ScenarioLogReportDataSource.GetFirstDayOfMonth();
            dateTo.Value = DateTime.Today;
        }

        public void SetReportType(ReportType reportType)
        {
            _reportType = reportType;

            // Any report type other than OtherReport is treated as the scenario log, which hides
            // both status check boxes.
            bool statistics = reportType == ReportType.OtherReport;
            lblTitle.Text = statistics ? "Scenario execution statistics" : strings.Report_Main_Title;
            cbSucceeded.Visible = cbFailed.Visible = statistics;

            // The tree is loaded only on the first call that succeeds; later calls just rebuild
            // the grid.
            if (!_treeFilled)
            {
                try
                {
                    FillTree();
                }
                catch (ServerWrapperException)
                {
                    MessageBox.Show(strings.SrvErrorServiceNotStarted);
                    // Returning here leaves _treeFilled false and builds no report, so the next
                    // call tries to load the tree again.
                    return;
                }
                _treeFilled = true;
            }
            BuildReport();
        }

        /// <summary>
        /// Servers, their policies and the policies' scenarios; the root node stands for all.
        /// </summary>
        private void FillTree()
        {
            treeObjects.Nodes.Clear();
            // The root node has no Tag, so selecting it means every server.
            RadTreeNode rootNode = treeObjects.Nodes.Add(strings.Report_Main_ServersWord);

            ServerInfo[] servers;
            // A null server list leaves only the root node in the tree.
            Singleton<ServerWrapper>.Instance.Server.GetServerList(out servers);
            if (servers != null)
            {
                foreach (ServerInfo server in servers)
                {
                    RadTreeNode serverNode = rootNode.Nodes.Add(server.Name);
                    serverNode.Tag = server;

                    MaintenancePolicyInfo[] policies;
                    Singleton<ServerWrapper>.Instance.Server.GetMaintenancePolicyList(out policies, server.Id);
                    // With no policy list, the server node stays in the tree without children.
                    if (policies == null)
                        continue;

                    foreach (MaintenancePolicyInfo policy in policies)
                    {
                        RadTreeNode policyNode = serverNode.Nodes.Add(policy.Name);
                        policyNode.Tag = policy;

                        ScenarioInfo[] scenarios;
                        Singleton<ServerWrapper>.Instance.Server.GetScenarioList(out scenarios, policy.Id);
                        if (scenarios == null)
                            continue;

                        foreach (ScenarioInfo scenario in scenarios)
                        {
                            RadTreeNode scenarioNode = policyNode.Nodes.Add(scenario.Name);
                            scenarioNode.Tag = scenario;
                        }
                    }
                }
            }
            rootNode.Expand();
            // Selecting the root makes the first report cover all objects.
            treeObjects.SelectedNode = rootNode;
        }

        private void BuildReport()
        {
            gridView.Rows.Clear();

            // Taking Date drops the time of day. The upper bound is one tick before midnight of
            // the day after dateTo, so runs late on the last day still match.
            DateTime from = dateFrom.Value.Date;
            // The whole last day is included.
            DateTime to = dateTo.Value.Date.AddDays(1).AddTicks(-1);

            RadTreeNode node = treeObjects.SelectedNode;
            object tag = node == null ? null : node.Tag;
            // The id is found by walking up from the selected node, so policy and scenario
            // selections still pass their server's id.
            int serverId = GetServerId(node);

            try
            {
                if (_reportType == ReportType.OtherReport)
                {
                    ReportObjectType objectType = ReportObjectType.All;
                    // Nothing selected, or the root selected, gives type All with id 0.
                    int objectId = 0;
                    if (tag is ServerInfo)
                    {
                        objectType = ReportObjectType.Server;
                        objectId = serverId;
                    }
                    else if (tag is MaintenancePolicyInfo)
                    {
                        objectType = ReportObjectType.MaintenancePolicy;
                        objectId = ((MaintenancePolicyInfo)tag).Id;
                    }
                    else if (tag is ScenarioInfo)
                    {
                        objectType = ReportObjectType.Scenario;
                        objectId = ((ScenarioInfo)tag).Id;
                    }

                    var items = new ScenarioStatsReportDataSource().GetScenarioExecutionHistory(objectId, (int)objectType,
                        serverId, from, to, cbSucceeded.Checked, cbFailed.Checked);
                    foreach (var item in items)
                    {
                        AddRow(item.ExecRowID, item.ServerName, item.MaintenancePolicyName, item.ScenarioName,
                            item.StartTime, item.EndTime, item.Error);
                    }
                }
                else
                {
                    // Stays null for the root or when nothing is selected, and is passed to the
                    // source as is.
                    object mpIds = null;
                    if (tag is ServerInfo)
                    {
                        // Every child of a server node is a policy node built by FillTree, so the
                        // cast holds. A server without policies gives an empty array.
                        mpIds = node.Nodes.Select(n => (object)((MaintenancePolicyInfo)n.Tag).Id).ToArray();
                    }
                    else if (tag is MaintenancePolicyInfo)
                    {
                        mpIds = new object[] { ((MaintenancePolicyInfo)tag).Id };
                    }
                    else if (tag is ScenarioInfo)
                    {
                        // A scenario node's parent is always its policy node in the tree.
                        mpIds = new object[] { ((MaintenancePolicyInfo)node.Parent.Tag).Id };
                    }

                    List<ScenarioLogReportItem> items = new ScenarioLogReportDataSource().GetItems(from, to, mpIds);
                    foreach (var item in items)
                    {
                        // The log source filters by policy only, so a chosen scenario is filtered here.
                        if (tag is ScenarioInfo && item.ScenarioId != ((ScenarioInfo)tag).Id)
                            continue;

                        // The log item's fields have different names but fill the same seven
                        // columns as the statistics rows.
                        AddRow(item.ExecRowID, item.ServerName, item.MaintenancePlanName, item.ScenarioName,
                            item.StartScenario, item.EndScenario, item.Result);
                    }
                }
            }
            catch (ServerWrapperException)
            {
                // The grid was cleared at the start, so a failed load leaves it empty rather than
                // showing the previous report.
                MessageBox.Show(strings.SrvErrorServiceNotStarted);
            }
        }

        private static int GetServerId(RadTreeNode node)
        {
            // Walks from the node toward the root and returns the first server id it finds. The
            // root, or no node at all, gives 0.
            for (; node != null; node = node.Parent)
            {
                var server = node.Tag as ServerInfo;
                if (server != null)
                    return server.Id;
            }
            return 0;
        }

        private void AddRow(int execRowId, string serverName, string policyName, string scenarioName,
            DateTime start, DateTime end, string result)
        {
            // The values must stay in the designer's column order: Server, Policy, Scenario,
            // Begin, End, Duration and Status.
            int index = gridView.Rows.Add(serverName, policyName, scenarioName, start, end,
                DateTimeHelper.GetDuration(start, end), result);
            // The id is stored as a boxed int, which gridView_DoubleClick checks for before it
            // uses it.
            gridView.Rows[index].Tag = execRowId;
        }

        /// <summary>
        /// Reloads the tree too, so servers, policies and scenarios added since are offered.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // The flag is set back to true only if FillTree returns without throwing.
            _treeFilled = false;
            FillTree();
            _treeFilled = true;
            BuildReport();
        }

        private void treeObjects_SelectedNodeChanged(object sender, RadTreeViewEventArgs e)
        {
            if (_treeFilled)
            {
                BuildReport();
            }
        }

        private void gridView_DoubleClick(object sender, EventArgs e)
        {
            GridViewRowInfo row = gridView.CurrentRow;
            // Rows without an int Tag are ignored, and so are clicks when no row is current.
            if (row == null || !(row.Tag is int))
            {
                return;
            }

            ScenarioServiceLogItem logItem;
            Singleton<ServerWrapper>.Instance.Server.GetScenarioServiceLogItem(out logItem, (int)row.Tag);
            // If the server returns no log item, nothing is shown.
            if (logItem != null)
            {
                using (var form = new ScenarioServiceLogForm(logItem))
                {
                    form.ShowDialog(this);
                }
            }
        }
    }
}

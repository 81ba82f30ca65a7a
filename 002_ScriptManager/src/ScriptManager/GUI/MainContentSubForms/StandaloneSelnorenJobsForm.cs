/*
 * Hosts two child forms in a horizontal split: a scenarios list above and a scenario service log
 * below. The constructor creates both and wires the scenario list's selection, start and
 * completion delegates to the log form. SetInfo supplies the server and policy later and fills the
 * scenario list. The label above the log names the selected scenario.
 */
using System.Windows.Forms;
using ScriptManager.GUI.MainContentSubForms.MaintenancePolicy;
using ScriptManager.Properties;
using ScriptManagerServer.Core.Types;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI.MainContentSubForms
{
    /// <summary>
    /// Right-hand panel for the policy node that holds a server's standalone SELNOREN jobs: its
    /// scenarios on top and the service log of the selected scenario below. Unlike an ordinary
    /// policy it has no databases, switch or comment.
    /// </summary>
    public partial class StandaloneSelnorenJobsForm : RadForm
    {
        private MaintenancePolicyInfo _policyInfo;
        private ServerInfo _serverInfo;

        private MaintenancePolicyScenariosForm _scenariosForm;
        private MaintenancePolicyServiceLogForm _scenarioLogForm;

        public StandaloneSelnorenJobsForm()
        {
            InitializeComponent();

            CreateScenariosForm();
            CreateServiceLogForm();
        }

        public void SetInfo(ServerInfo serverInfo, MaintenancePolicyInfo policyInfo)
        {
            // The server info is replaced on every call, even when the policy is the same.
            _serverInfo = serverInfo;

            // As in MaintenancePolicyInfoForm, the list is reloaded only for another policy object.
            if (_policyInfo != policyInfo)
            {
                _policyInfo = policyInfo;
                _scenariosForm.FillScenariosListTable(policyInfo, _serverInfo);
            }
        }

        public void ShowAddScenarioDialog()
        {
            _scenariosForm.ShowAddScenarioDialog();
        }

        private void CreateScenariosForm()
        {
            // _policyInfo is still null here, because the constructor runs before any SetInfo
            // call.
            _scenariosForm = new MaintenancePolicyScenariosForm(_policyInfo);
            _scenariosForm.SelectedScenarioChangedDelegate = SelectedScenarioChanged;
            _scenariosForm.ScenarioStartedDelegate = ScenarioStarted;
            _scenariosForm.ScenarioCompletedDelegate = ScenarioCompleted;
            // The form is hosted as a child control, which needs a non-top-level form.
            _scenariosForm.TopLevel = false;
            _scenariosForm.FormBorderStyle = FormBorderStyle.None;
            _scenariosForm.StartPosition = FormStartPosition.Manual;
            _scenariosForm.Dock = DockStyle.Fill;

            splitContainer.Panel1.Controls.Add(_scenariosForm);
            _scenariosForm.Show();
        }

        private void CreateServiceLogForm()
        {
            _scenarioLogForm = new MaintenancePolicyServiceLogForm();
            _scenarioLogForm.Dock = DockStyle.Fill;

            splitContainer.Panel2.Controls.Add(_scenarioLogForm);
            // Docking is laid out from the back of the z-order, so bringing the log form to the
            // front makes it fill only the space left below the top-docked label.
            _scenarioLogForm.BringToFront();
            _scenarioLogForm.Show();
        }

        private void SelectedScenarioChanged(string scenarioName, int scenarioId)
        {
            // Any id below 1 means no scenario is selected.
            if (scenarioId < 1)
            {
                // Every id below 1 is mapped to -1, so ChangeScenario gets one value for no
                // selection; for example, 0 becomes -1.
                scenarioId = -1;
                lblServiceLog.Text = "";
            }
            else
            {
                lblServiceLog.Text = string.Format(strings.MPForm_ServiceLogForScenario, scenarioName);
            }
            _scenarioLogForm.ChangeScenario(scenarioId);
        }

        private void ScenarioStarted(int scenarioId)
        {
            // A started run adds a new log entry for the scenario.
            _scenarioLogForm.AddServiceLogItem(scenarioId);
        }

        private void ScenarioCompleted(int scenarioId)
        {
            // A completed run updates the latest log entry rather than adding one.
            _scenarioLogForm.UpdateLastServiceLogItem(scenarioId);
        }
    }
}

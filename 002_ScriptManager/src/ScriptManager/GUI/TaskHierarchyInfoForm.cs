using ScriptManagerServer.Core.Types;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI
{
    /// <summary>
    /// Lists the scenarios (with their server and maintenance policy) that use a task, which is
    /// why it cannot be deleted.
    /// </summary>
    public partial class TaskHierarchyInfoForm : RadForm
    {
        public TaskHierarchyInfoForm(TaskHierarchyInfo[] hierarchyList)
        {
            InitializeComponent();

            foreach (TaskHierarchyInfo info in hierarchyList)
            {
                gridView.Rows.Add(info.ServerName, info.MaintenancePolicyName, info.ScenarioName);
            }
        }
    }
}

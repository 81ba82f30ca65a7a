/*
 * Scope choices for scenario report data: all, server, policy, scenario.
 */
namespace ScriptManager.GUI.Reports.ScenariosReport.DataSource
{
	public enum ReportObjectType
	{
		All,
		Server,
		MaintenancePolicy,
		Scenario
	}
}

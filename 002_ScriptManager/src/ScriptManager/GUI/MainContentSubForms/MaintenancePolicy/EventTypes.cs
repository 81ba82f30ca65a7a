/*
 * Delegates for scenario events. Selection carries a name and an id; start, completion, change,
 * addition and deletion carry only the scenario id.
 */
namespace ScriptManager.GUI.MainContentSubForms.MaintenancePolicy
{
	public delegate void SelectedScenarioChanged( string scenarioName, int scenarioId );
	public delegate void ScenarioStarted( int scenarioId );
	public delegate void ScenarioCompleted( int scenarioId );
	public delegate void ScenarioChanged( int scenarioId );
	public delegate void ScenarioAdded( int scenarioId );
	public delegate void ScenarioDeleted( int scenarioId );
}

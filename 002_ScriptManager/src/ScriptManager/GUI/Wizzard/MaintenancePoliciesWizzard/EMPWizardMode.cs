/*
 * Modes for the maintenance policies wizard, ranging from a full run to changing databases.
 */
namespace ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard
{
	public enum EMPWizardMode
	{
		Full,
		AddPolicy,
		EditPolicy,
		ChangeDatabases
	}
}

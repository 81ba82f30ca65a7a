/*
 * Start modes for the wizard, and the three actions a finish can select.
 */
using Telerik.WinControls.UI;

namespace ScriptManager.GUI.Wizzard
{
	public enum SelnorenWizardMode
	{
		AllPages,
		SmtpSettingsOnly,
		AddServer,
		EditServer,
		EditPolicy,
		AddPolicy
	}

	public enum SelnorenFinishWizardMode
	{
		CreatePolicy,
		CreateStandaloneScenario,
		CloseWizard
	}
}

/*
 * Task edit modes, plus the progress and error states of loading server files and databases.
 */
namespace ScriptManager.GUI.ScenarioPropsForm
{
	public enum TaskEditmode
	{
		Add,
		Edit,
		EditCopy
	}

	public enum FormStatus
	{
		ServerNotSelected,
		GettingFilesFromServer,
		FilesGettingError,
		FilesGotSuccessfully,
		DatabasesGettingError,
		DatabasesGotSuccessfully
	}
}

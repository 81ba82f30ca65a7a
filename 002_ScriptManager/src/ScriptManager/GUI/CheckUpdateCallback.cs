/*
 * Declares the new-version callback and the two modes of the update form.
 */
namespace ScriptManager.GUI
{
	public interface ICheckUpdateCallback
	{
		void NewVersionFound(string newVersion, string urlToChangeList, string urlToDownload);
	}

	enum FormMode
	{
		CheckUpdate,
		ShowDownloadPromt
	}
}

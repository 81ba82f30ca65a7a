using System;
using System.Linq;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI
{
	public enum UpperVisibleFormType
	{
		Main,
		ServiceLog,
		ScenarioReports,
		OtherReport,
		Tasks
	}

	/// <summary>
	/// Indexes of the task tree images in TasksForm's image list.
	/// </summary>
	public enum SmImageIndex
	{
		Folder = 0,
		ScriptTask = 1,
		FolderOpen = 2
	}

	public enum ReportType
	{
		ScenarioReports,
		OtherReport
	}

	public enum TasksFormMode
	{
		SelectTask,
		EditTasks,
		EditTasksInMainForm
	}

	/// <summary>
	/// Either bound may be null, leaving that end of the date range open.
	/// </summary>
	public delegate void RefreshForDates( DateTime? from, DateTime? dateTo );
}

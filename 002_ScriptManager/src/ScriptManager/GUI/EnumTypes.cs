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
